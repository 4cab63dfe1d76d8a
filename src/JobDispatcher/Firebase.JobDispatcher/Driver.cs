/*
 * Makes the Java com.firebase.jobdispatcher.Driver interface usable from C#, in both directions.
 * IDriver maps each member to a Java method name and JNI signature through its Register
 * attributes. IDriverInvoker wraps a Java object that implements Driver: on each call it looks up
 * the Java method ID once per instance, against the object's own class, and invokes it over JNI.
 * When Java calls into a C# implementation instead, the static n_* methods receive the call, and
 * the Get*Handler methods named in the attributes create their delegates lazily. The invoker holds
 * a global reference to the Java class until Dispose releases it.
 */
using System;
using Android.Runtime;

namespace Firebase.JobDispatcher
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='Driver']"
	[Register ("com/firebase/jobdispatcher/Driver", "", "Firebase.JobDispatcher.IDriverInvoker")]
	public partial interface IDriver : IJavaObject {

		/// <summary>
		/// Maps to Java isAvailable, whose signature ()Z means no arguments and a boolean result.
		/// </summary>
		bool IsAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='Driver']/method[@name='isAvailable' and count(parameter)=0]"
			[Register ("isAvailable", "()Z", "GetIsAvailableHandler:Firebase.JobDispatcher.IDriverInvoker, Xamarin.Firebase.JobDispatcher")] get;
		}

		/// <summary>
		/// Maps to Java getValidator; the returned Java JobValidator reaches C# wrapped as
		/// IJobValidator.
		/// </summary>
		global::Firebase.JobDispatcher.IJobValidator Validator {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='Driver']/method[@name='getValidator' and count(parameter)=0]"
			[Register ("getValidator", "()Lcom/firebase/jobdispatcher/JobValidator;", "GetGetValidatorHandler:Firebase.JobDispatcher.IDriverInvoker, Xamarin.Firebase.JobDispatcher")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='Driver']/method[@name='cancel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("cancel", "(Ljava/lang/String;)I", "GetCancel_Ljava_lang_String_Handler:Firebase.JobDispatcher.IDriverInvoker, Xamarin.Firebase.JobDispatcher")]
		int Cancel (string tag);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='Driver']/method[@name='cancelAll' and count(parameter)=0]"
		[Register ("cancelAll", "()I", "GetCancelAllHandler:Firebase.JobDispatcher.IDriverInvoker, Xamarin.Firebase.JobDispatcher")]
		int CancelAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='Driver']/method[@name='schedule' and count(parameter)=1 and parameter[1][@type='com.firebase.jobdispatcher.Job']]"
		[Register ("schedule", "(Lcom/firebase/jobdispatcher/Job;)I", "GetSchedule_Lcom_firebase_jobdispatcher_Job_Handler:Firebase.JobDispatcher.IDriverInvoker, Xamarin.Firebase.JobDispatcher")]
		int Schedule (global::Firebase.JobDispatcher.Job job);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='Driver']"
	[Register ("com/firebase/jobdispatcher/Driver", DoNotGenerateAcw=true)]
	internal class IDriverInvoker : Java.Lang.Object, IDriver {
		/// <summary>
		/// JNI member table for the Java type name, shared by every invoker instance;
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/firebase/jobdispatcher/Driver", typeof (IDriverInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which may be a concrete
		/// class implementing Driver. It is set in the constructor, used for every method ID lookup
		/// and as ThresholdClass, and freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the Driver interface type itself, not the object's class; Validate uses it for
		/// the instance-of check.
		/// </summary>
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

		/// <summary>
		/// Wraps a raw handle as IDriver; transfer says whether this call takes over the handle's
		/// reference.
		/// </summary>
		public static  new IDriver GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IDriver> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement Driver
		/// fails at once with an InvalidCastException naming the object's real class, and never
		/// becomes a wrapper whose calls would fail later.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.firebase.jobdispatcher.Driver"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference and sets it to zero, so a second Dispose cannot delete it
		/// twice; the base then disposes the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDriverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, valid only during the current native
			// frame, so it is promoted to a global reference that lives as long as the invoker,
			// and the local one is deleted straight away.
			var lref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (lref);
			JNIEnv.DeleteLocalRef (lref);
		}

		/// <summary>
		/// Delegate for Java-to-C# calls of isAvailable, created on the first request and reused
		/// after that.
		/// </summary>
		static Delegate cb_isAvailable;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the handler name in the Register attribute on
		/// IDriver.IsAvailable, so its name and signature must stay in step with that string.
		/// </summary>
		static Delegate GetIsAvailableHandler ()
		{
			if (cb_isAvailable == null)
				cb_isAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAvailable);
			return cb_isAvailable;
		}

		/// <summary>
		/// Receives a Java call of isAvailable on a C# implementation: it looks up the managed
		/// object for the handle without taking ownership and returns its property.
		/// </summary>
		static bool n_IsAvailable (IntPtr jnienv, IntPtr native__this)
		{
			IDriver __this = Java.Lang.Object.GetObject<IDriver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAvailable;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID, looked up against class_ref on first use, so it belongs to this
		/// instance's class.
		/// </summary>
		IntPtr id_isAvailable;
		public bool IsAvailable {
			get {
				if (id_isAvailable == IntPtr.Zero)
					id_isAvailable = JNIEnv.GetMethodID (class_ref, "isAvailable", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAvailable);
			}
		}

		static Delegate cb_getValidator;
#pragma warning disable 0169
		static Delegate GetGetValidatorHandler ()
		{
			if (cb_getValidator == null)
				cb_getValidator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValidator);
			return cb_getValidator;
		}

		static IntPtr n_GetValidator (IntPtr jnienv, IntPtr native__this)
		{
			IDriver __this = Java.Lang.Object.GetObject<IDriver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The validator goes back to Java as a new local JNI reference, which the Java caller
			// receives.
			return JNIEnv.ToLocalJniHandle (__this.Validator);
		}
#pragma warning restore 0169

		IntPtr id_getValidator;
		public IJobValidator Validator {
			get {
				if (id_getValidator == IntPtr.Zero)
					id_getValidator = JNIEnv.GetMethodID (class_ref, "getValidator", "()Lcom/firebase/jobdispatcher/JobValidator;");
				// CallObjectMethod returns a local reference; TransferLocalRef lets GetObject take
				// ownership of it, so the wrapper releases it rather than leaking it.
				return Java.Lang.Object.GetObject<IJobValidator> (JNIEnv.CallObjectMethod (Handle, id_getValidator), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_cancel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCancel_Ljava_lang_String_Handler ()
		{
			if (cb_cancel_Ljava_lang_String_ == null)
				cb_cancel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Cancel_Ljava_lang_String_);
			return cb_cancel_Ljava_lang_String_;
		}

		static int n_Cancel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
		{
			IDriver __this = Java.Lang.Object.GetObject<IDriver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string argument without deleting its reference, which still
			// belongs to the Java caller.
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Cancel (tag);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_cancel_Ljava_lang_String_;
		public unsafe int Cancel (string tag)
		{
			if (id_cancel_Ljava_lang_String_ == IntPtr.Zero)
				id_cancel_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "cancel", "(Ljava/lang/String;)I");
			// Creates a local Java string for the tag. It is deleted right after the call, because
			// the reference is needed only while Java runs cancel.
			IntPtr native_tag = JNIEnv.NewString (tag);
			// Arguments go to JNI as a stack-allocated JValue array with one slot per Java
			// parameter, which is why the method is unsafe.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_tag);
			// The int returned by Java cancel is passed back unchanged; its meaning is up to the
			// Java implementation.
			int __ret = JNIEnv.CallIntMethod (Handle, id_cancel_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			return __ret;
		}

		static Delegate cb_cancelAll;
#pragma warning disable 0169
		static Delegate GetCancelAllHandler ()
		{
			if (cb_cancelAll == null)
				cb_cancelAll = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_CancelAll);
			return cb_cancelAll;
		}

		static int n_CancelAll (IntPtr jnienv, IntPtr native__this)
		{
			IDriver __this = Java.Lang.Object.GetObject<IDriver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CancelAll ();
		}
#pragma warning restore 0169

		IntPtr id_cancelAll;
		public int CancelAll ()
		{
			if (id_cancelAll == IntPtr.Zero)
				id_cancelAll = JNIEnv.GetMethodID (class_ref, "cancelAll", "()I");
			// Same pattern as Cancel, minus arguments: the ID is looked up once, then Java
			// cancelAll is called and its int returned as is.
			return JNIEnv.CallIntMethod (Handle, id_cancelAll);
		}

		static Delegate cb_schedule_Lcom_firebase_jobdispatcher_Job_;
#pragma warning disable 0169
		static Delegate GetSchedule_Lcom_firebase_jobdispatcher_Job_Handler ()
		{
			if (cb_schedule_Lcom_firebase_jobdispatcher_Job_ == null)
				cb_schedule_Lcom_firebase_jobdispatcher_Job_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Schedule_Lcom_firebase_jobdispatcher_Job_);
			return cb_schedule_Lcom_firebase_jobdispatcher_Job_;
		}

		static int n_Schedule_Lcom_firebase_jobdispatcher_Job_ (IntPtr jnienv, IntPtr native__this, IntPtr native_job)
		{
			IDriver __this = Java.Lang.Object.GetObject<IDriver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java job without taking ownership of its reference.
			Job job = Java.Lang.Object.GetObject<Job> (native_job, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Schedule (job);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_schedule_Lcom_firebase_jobdispatcher_Job_;
		public unsafe int Schedule (Job job)
		{
			if (id_schedule_Lcom_firebase_jobdispatcher_Job_ == IntPtr.Zero)
				id_schedule_Lcom_firebase_jobdispatcher_Job_ = JNIEnv.GetMethodID (class_ref, "schedule", "(Lcom/firebase/jobdispatcher/Job;)I");
			JValue* __args = stackalloc JValue [1];
			// A null job reaches Java as a null reference (zero handle); otherwise the job's
			// existing handle is passed, so no reference is created or deleted here.
			__args [0] = new JValue (job == null ? IntPtr.Zero : ((Java.Lang.Object) job).Handle);
			int __ret = JNIEnv.CallIntMethod (Handle, id_schedule_Lcom_firebase_jobdispatcher_Job_, __args);
			return __ret;
		}

	}

}
