/*
 * Lets C# both call and implement Java JobCallback, whose single method jobFinished takes an int
 * result and returns nothing. IJobCallbackInvoker wraps a Java instance: it checks the handle,
 * keeps a global reference to the object's class for method lookups, and calls jobFinished over
 * JNI with the result in a one-slot argument array. Java calls on a C# implementation take the
 * reverse path, through n_JobFinished_I, using the delegate that GetJobFinished_IHandler builds
 * once and caches.
 */
using System;
using Android.Runtime;

namespace Firebase.JobDispatcher
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobCallback']"
	[Register ("com/firebase/jobdispatcher/JobCallback", "", "Firebase.JobDispatcher.IJobCallbackInvoker")]
	public partial interface IJobCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobCallback']/method[@name='jobFinished' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("jobFinished", "(I)V", "GetJobFinished_IHandler:Firebase.JobDispatcher.IJobCallbackInvoker, Xamarin.Firebase.JobDispatcher")]
		void JobFinished (int result);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobCallback']"
	[Register ("com/firebase/jobdispatcher/JobCallback", DoNotGenerateAcw=true)]
	internal class IJobCallbackInvoker : Java.Lang.Object, IJobCallback {
		/// <summary>
		/// JNI member table shared by all instances; java_class_ref and the threshold type are read
		/// from it.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/firebase/jobdispatcher/JobCallback", typeof (IJobCallbackInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class, used for the jobFinished lookup
		/// and freed in Dispose.
		/// </summary>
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

		public static  new IJobCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IJobCallback> (handle, transfer);
		}

		/// <summary>
		/// Rejects, before the base constructor runs, a handle whose object is not a JobCallback,
		/// and names its actual class in the exception.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.firebase.jobdispatcher.JobCallback"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it keeps a repeated Dispose from deleting the same
		/// global reference again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IJobCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass lasts only for the current native
			// frame, so it is kept as a global reference and the local one is deleted.
			var lref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (lref);
			JNIEnv.DeleteLocalRef (lref);
		}

		static Delegate cb_jobFinished_I;
#pragma warning disable 0169
		static Delegate GetJobFinished_IHandler ()
		{
			if (cb_jobFinished_I == null)
				cb_jobFinished_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_JobFinished_I);
			return cb_jobFinished_I;
		}

		/// <summary>
		/// Looks up the C# implementation without owning its handle and passes the int result
		/// through unchanged.
		/// </summary>
		static void n_JobFinished_I (IntPtr jnienv, IntPtr native__this, int result)
		{
			IJobCallback __this = Java.Lang.Object.GetObject<IJobCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.JobFinished (result);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance, found on first call against class_ref.
		/// </summary>
		IntPtr id_jobFinished_I;
		public unsafe void JobFinished (int result)
		{
			if (id_jobFinished_I == IntPtr.Zero)
				id_jobFinished_I = JNIEnv.GetMethodID (class_ref, "jobFinished", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The result goes to Java as a JNI int in a single stack-allocated slot; jobFinished
			// is void, so nothing comes back.
			__args [0] = new JValue (result);
			JNIEnv.CallVoidMethod (Handle, id_jobFinished_I, __args);
		}

	}
}
