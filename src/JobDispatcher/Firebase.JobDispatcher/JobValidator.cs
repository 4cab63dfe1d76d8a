/*
 * Binds the Java interface com.firebase.jobdispatcher.JobValidator, which carries no methods here,
 * and wraps Java objects that implement it. A handle asked for as IJobValidator becomes an
 * IJobValidatorInvoker through its (handle, transfer) constructor, which checks the object's
 * class. The invoker then holds a global reference to that class as ThresholdClass until Dispose
 * frees it.
 */
using System;
using Android.Runtime;

namespace Firebase.JobDispatcher
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobValidator']"
	[Register ("com/firebase/jobdispatcher/JobValidator", "", "Firebase.JobDispatcher.IJobValidatorInvoker")]
	public partial interface IJobValidator : IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobValidator']"
	[Register ("com/firebase/jobdispatcher/JobValidator", DoNotGenerateAcw=true)]
	internal class IJobValidatorInvoker : Java.Lang.Object, IJobValidator {
		internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/firebase/jobdispatcher/JobValidator", typeof (IJobValidatorInvoker));

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static  new IJobValidator GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IJobValidator> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs as the base-constructor argument, so a handle of another class throws before
			// the base constructor takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.firebase.jobdispatcher.JobValidator"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IJobValidatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference; promoting it to a global one keeps the class
			// valid after this call, and the local one is freed at once.
			var lref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (lref);
			JNIEnv.DeleteLocalRef (lref);
		}
	}
}
