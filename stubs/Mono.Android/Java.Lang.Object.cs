// Stand-in (stubs/Mono.Android) for Mono.Android.dll's Java.Lang.Object: the managed peer of a Java
// object of the in-process Java VM (JavaVm.cs).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IJavaPeerable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		// An object of the app's own that only implements bound interfaces gets a Java object of its own.
		public Object () => SetHandle (JavaVm.NewLocalRef (new java.lang.Object ()), JniHandleOwnership.TransferLocalRef);

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		// Holds a global reference of its own, and joins this peer to the Java object if it has none yet.
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = JNIEnv.NewGlobalRef (value);
			JavaVm.Take (value, transfer);
			JavaVm.Peers.TryAdd (JavaVm.Resolve (Handle), this);
		}

		public void Dispose () => Dispose (true);

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			var javaObject = JavaVm.Resolve (Handle);
			if (JavaVm.Peers.TryGetValue (javaObject, out var peer) && peer == this)
				JavaVm.Peers.Remove (javaObject);
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T> (handle, transfer);

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			(T) JavaVm.GetObject (handle, transfer, typeof (T));
	}
}
