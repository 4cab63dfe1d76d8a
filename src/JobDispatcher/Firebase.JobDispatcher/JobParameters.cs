/*
 * Makes Java JobParameters readable from C#: it describes a job through its tag, service name,
 * extras bundle, trigger, trigger reason, retry strategy, lifetime, recurrence, constraints and
 * replace flag. IJobParametersInvoker wraps a Java instance. Each getter looks up its Java method
 * ID once, against the instance's class, calls it over JNI and converts the result: booleans and
 * ints arrive directly, strings through GetString, the constraint array through GetArray, and
 * objects by wrapping the returned local reference. The static n_* callbacks serve the opposite
 * direction, turning each C# result into a JNI value for Java. The class reference taken in the
 * constructor is released in Dispose.
 */
using System;
using Android.Runtime;

namespace Firebase.JobDispatcher
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']"
	[Register ("com/firebase/jobdispatcher/JobParameters", "", "Firebase.JobDispatcher.IJobParametersInvoker")]
	public partial interface IJobParameters : IJavaObject {

		/// <summary>
		/// Maps to Java getExtras; the Java Bundle reaches C# as Android.OS.Bundle.
		/// </summary>
		global::Android.OS.Bundle Extras {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']/method[@name='getExtras' and count(parameter)=0]"
			[Register ("getExtras", "()Landroid/os/Bundle;", "GetGetExtrasHandler:Firebase.JobDispatcher.IJobParametersInvoker, Xamarin.Firebase.JobDispatcher")] get;
		}

		/// <summary>
		/// Maps to Java isRecurring, signature ()Z.
		/// </summary>
		bool IsRecurring {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']/method[@name='isRecurring' and count(parameter)=0]"
			[Register ("isRecurring", "()Z", "GetIsRecurringHandler:Firebase.JobDispatcher.IJobParametersInvoker, Xamarin.Firebase.JobDispatcher")] get;
		}

		/// <summary>
		/// Maps to Java getLifetime, signature ()I, so the value is a plain int whose meaning the
		/// Java side defines.
		/// </summary>
		int Lifetime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']/method[@name='getLifetime' and count(parameter)=0]"
			[Register ("getLifetime", "()I", "GetGetLifetimeHandler:Firebase.JobDispatcher.IJobParametersInvoker, Xamarin.Firebase.JobDispatcher")] get;
		}

		/// <summary>
		/// Maps to Java getRetryStrategy; the returned Java object is wrapped as RetryStrategy.
		/// </summary>
		global::Firebase.JobDispatcher.RetryStrategy RetryStrategy {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']/method[@name='getRetryStrategy' and count(parameter)=0]"
			[Register ("getRetryStrategy", "()Lcom/firebase/jobdispatcher/RetryStrategy;", "GetGetRetryStrategyHandler:Firebase.JobDispatcher.IJobParametersInvoker, Xamarin.Firebase.JobDispatcher")] get;
		}

		/// <summary>
		/// Maps to Java getService, which returns a Java string that is converted to a C# string.
		/// </summary>
		string Service {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']/method[@name='getService' and count(parameter)=0]"
			[Register ("getService", "()Ljava/lang/String;", "GetGetServiceHandler:Firebase.JobDispatcher.IJobParametersInvoker, Xamarin.Firebase.JobDispatcher")] get;
		}

		/// <summary>
		/// Maps to Java getTag, converted the same way as Service.
		/// </summary>
		string Tag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']/method[@name='getTag' and count(parameter)=0]"
			[Register ("getTag", "()Ljava/lang/String;", "GetGetTagHandler:Firebase.JobDispatcher.IJobParametersInvoker, Xamarin.Firebase.JobDispatcher")] get;
		}

		/// <summary>
		/// Maps to Java getTrigger; the result is wrapped as JobTrigger.
		/// </summary>
		global::Firebase.JobDispatcher.JobTrigger Trigger {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']/method[@name='getTrigger' and count(parameter)=0]"
			[Register ("getTrigger", "()Lcom/firebase/jobdispatcher/JobTrigger;", "GetGetTriggerHandler:Firebase.JobDispatcher.IJobParametersInvoker, Xamarin.Firebase.JobDispatcher")] get;
		}

		/// <summary>
		/// Maps to Java getTriggerReason; the result is wrapped as TriggerReason.
		/// </summary>
		global::Firebase.JobDispatcher.TriggerReason TriggerReason {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']/method[@name='getTriggerReason' and count(parameter)=0]"
			[Register ("getTriggerReason", "()Lcom/firebase/jobdispatcher/TriggerReason;", "GetGetTriggerReasonHandler:Firebase.JobDispatcher.IJobParametersInvoker, Xamarin.Firebase.JobDispatcher")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']/method[@name='getConstraints' and count(parameter)=0]"
		[Register ("getConstraints", "()[I", "GetGetConstraintsHandler:Firebase.JobDispatcher.IJobParametersInvoker, Xamarin.Firebase.JobDispatcher")]
		int[] GetConstraints ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']/method[@name='shouldReplaceCurrent' and count(parameter)=0]"
		[Register ("shouldReplaceCurrent", "()Z", "GetShouldReplaceCurrentHandler:Firebase.JobDispatcher.IJobParametersInvoker, Xamarin.Firebase.JobDispatcher")]
		bool ShouldReplaceCurrent ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.firebase.jobdispatcher']/interface[@name='JobParameters']"
	[Register ("com/firebase/jobdispatcher/JobParameters", DoNotGenerateAcw=true)]
	internal class IJobParametersInvoker : Java.Lang.Object, IJobParameters {
		/// <summary>
		/// JNI member table shared by all instances; java_class_ref, JniPeerMembers and
		/// ThresholdType come from it.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/firebase/jobdispatcher/JobParameters", typeof (IJobParametersInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class; every method ID lookup below
		/// uses it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the JobParameters interface type, used only for the instance-of check in
		/// Validate.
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
		/// Wraps a raw handle as IJobParameters, with transfer saying whether the handle's
		/// reference is taken over.
		/// </summary>
		public static  new IJobParameters GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IJobParameters> (handle, transfer);
		}

		/// <summary>
		/// Called in the constructor's base initializer, so a handle of the wrong Java type is
		/// rejected before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.firebase.jobdispatcher.JobParameters"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference once; resetting it to zero makes a later Dispose skip the
		/// delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IJobParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference tied to the current native frame, so it is
			// kept as a global reference for later lookups and the local one is deleted at once.
			var lref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (lref);
			JNIEnv.DeleteLocalRef (lref);
		}

		/// <summary>
		/// Delegate for Java calls of getExtras on a C# implementation, built on first request and
		/// then reused.
		/// </summary>
		static Delegate cb_getExtras;
#pragma warning disable 0169
		/// <summary>
		/// Found by the runtime through the handler name in the Register attribute on
		/// IJobParameters.Extras, so renaming it breaks that link.
		/// </summary>
		static Delegate GetGetExtrasHandler ()
		{
			if (cb_getExtras == null)
				cb_getExtras = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExtras);
			return cb_getExtras;
		}

		static IntPtr n_GetExtras (IntPtr jnienv, IntPtr native__this)
		{
			IJobParameters __this = Java.Lang.Object.GetObject<IJobParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the bundle to Java as a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Extras);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID; like the other id_* fields it stays zero until the first call.
		/// </summary>
		IntPtr id_getExtras;
		public Android.OS.Bundle Extras {
			get {
				if (id_getExtras == IntPtr.Zero)
					id_getExtras = JNIEnv.GetMethodID (class_ref, "getExtras", "()Landroid/os/Bundle;");
				// The local reference returned by Java is handed to GetObject with
				// TransferLocalRef, so the wrapper owns and releases it.
				return Java.Lang.Object.GetObject<Android.OS.Bundle> (JNIEnv.CallObjectMethod (Handle, id_getExtras), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isRecurring;
#pragma warning disable 0169
		static Delegate GetIsRecurringHandler ()
		{
			if (cb_isRecurring == null)
				cb_isRecurring = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRecurring);
			return cb_isRecurring;
		}

		static bool n_IsRecurring (IntPtr jnienv, IntPtr native__this)
		{
			IJobParameters __this = Java.Lang.Object.GetObject<IJobParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRecurring;
		}
#pragma warning restore 0169

		IntPtr id_isRecurring;
		public bool IsRecurring {
			get {
				if (id_isRecurring == IntPtr.Zero)
					id_isRecurring = JNIEnv.GetMethodID (class_ref, "isRecurring", "()Z");
				// Calls Java isRecurring and returns the boolean as is.
				return JNIEnv.CallBooleanMethod (Handle, id_isRecurring);
			}
		}

		static Delegate cb_getLifetime;
#pragma warning disable 0169
		static Delegate GetGetLifetimeHandler ()
		{
			if (cb_getLifetime == null)
				cb_getLifetime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLifetime);
			return cb_getLifetime;
		}

		static int n_GetLifetime (IntPtr jnienv, IntPtr native__this)
		{
			IJobParameters __this = Java.Lang.Object.GetObject<IJobParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lifetime;
		}
#pragma warning restore 0169

		IntPtr id_getLifetime;
		public int Lifetime {
			get {
				if (id_getLifetime == IntPtr.Zero)
					id_getLifetime = JNIEnv.GetMethodID (class_ref, "getLifetime", "()I");
				// Calls Java getLifetime and returns the int without conversion or range checks.
				return JNIEnv.CallIntMethod (Handle, id_getLifetime);
			}
		}

		static Delegate cb_getRetryStrategy;
#pragma warning disable 0169
		static Delegate GetGetRetryStrategyHandler ()
		{
			if (cb_getRetryStrategy == null)
				cb_getRetryStrategy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRetryStrategy);
			return cb_getRetryStrategy;
		}

		static IntPtr n_GetRetryStrategy (IntPtr jnienv, IntPtr native__this)
		{
			IJobParameters __this = Java.Lang.Object.GetObject<IJobParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The C# RetryStrategy goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.RetryStrategy);
		}
#pragma warning restore 0169

		IntPtr id_getRetryStrategy;
		public RetryStrategy RetryStrategy {
			get {
				if (id_getRetryStrategy == IntPtr.Zero)
					id_getRetryStrategy = JNIEnv.GetMethodID (class_ref, "getRetryStrategy", "()Lcom/firebase/jobdispatcher/RetryStrategy;");
				// Wraps the returned reference as RetryStrategy and takes over the local
				// reference, as Extras does.
				return Java.Lang.Object.GetObject<RetryStrategy> (JNIEnv.CallObjectMethod (Handle, id_getRetryStrategy), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getService;
#pragma warning disable 0169
		static Delegate GetGetServiceHandler ()
		{
			if (cb_getService == null)
				cb_getService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetService);
			return cb_getService;
		}

		static IntPtr n_GetService (IntPtr jnienv, IntPtr native__this)
		{
			IJobParameters __this = Java.Lang.Object.GetObject<IJobParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Strings have no managed wrapper, so the C# string is turned into a new Java string
			// whose local reference goes to the Java caller.
			return JNIEnv.NewString (__this.Service);
		}
#pragma warning restore 0169

		IntPtr id_getService;
		public string Service {
			get {
				if (id_getService == IntPtr.Zero)
					id_getService = JNIEnv.GetMethodID (class_ref, "getService", "()Ljava/lang/String;");
				// GetString turns the returned Java string into a C# string and, through
				// TransferLocalRef, also releases the local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getService), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTag;
#pragma warning disable 0169
		static Delegate GetGetTagHandler ()
		{
			if (cb_getTag == null)
				cb_getTag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTag);
			return cb_getTag;
		}

		static IntPtr n_GetTag (IntPtr jnienv, IntPtr native__this)
		{
			IJobParameters __this = Java.Lang.Object.GetObject<IJobParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as n_GetService, applied to the tag.
			return JNIEnv.NewString (__this.Tag);
		}
#pragma warning restore 0169

		IntPtr id_getTag;
		public string Tag {
			get {
				if (id_getTag == IntPtr.Zero)
					id_getTag = JNIEnv.GetMethodID (class_ref, "getTag", "()Ljava/lang/String;");
				// Converted and released the same way as Service.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTag), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTrigger;
#pragma warning disable 0169
		static Delegate GetGetTriggerHandler ()
		{
			if (cb_getTrigger == null)
				cb_getTrigger = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrigger);
			return cb_getTrigger;
		}

		static IntPtr n_GetTrigger (IntPtr jnienv, IntPtr native__this)
		{
			IJobParameters __this = Java.Lang.Object.GetObject<IJobParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the C# trigger to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Trigger);
		}
#pragma warning restore 0169

		IntPtr id_getTrigger;
		public JobTrigger Trigger {
			get {
				if (id_getTrigger == IntPtr.Zero)
					id_getTrigger = JNIEnv.GetMethodID (class_ref, "getTrigger", "()Lcom/firebase/jobdispatcher/JobTrigger;");
				// The returned trigger reference is taken over by the wrapper.
				return Java.Lang.Object.GetObject<JobTrigger> (JNIEnv.CallObjectMethod (Handle, id_getTrigger), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTriggerReason;
#pragma warning disable 0169
		static Delegate GetGetTriggerReasonHandler ()
		{
			if (cb_getTriggerReason == null)
				cb_getTriggerReason = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTriggerReason);
			return cb_getTriggerReason;
		}

		static IntPtr n_GetTriggerReason (IntPtr jnienv, IntPtr native__this)
		{
			IJobParameters __this = Java.Lang.Object.GetObject<IJobParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TriggerReason);
		}
#pragma warning restore 0169

		IntPtr id_getTriggerReason;
		public TriggerReason TriggerReason {
			get {
				if (id_getTriggerReason == IntPtr.Zero)
					id_getTriggerReason = JNIEnv.GetMethodID (class_ref, "getTriggerReason", "()Lcom/firebase/jobdispatcher/TriggerReason;");
				// Wrapped as TriggerReason, with the local reference taken over by the wrapper.
				return Java.Lang.Object.GetObject<TriggerReason> (JNIEnv.CallObjectMethod (Handle, id_getTriggerReason), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getConstraints;
#pragma warning disable 0169
		static Delegate GetGetConstraintsHandler ()
		{
			if (cb_getConstraints == null)
				cb_getConstraints = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConstraints);
			return cb_getConstraints;
		}

		static IntPtr n_GetConstraints (IntPtr jnienv, IntPtr native__this)
		{
			IJobParameters __this = Java.Lang.Object.GetObject<IJobParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a Java int[] from the C# array the implementation returns, and hands that
			// array's reference to the Java caller.
			return JNIEnv.NewArray (__this.GetConstraints ());
		}
#pragma warning restore 0169

		IntPtr id_getConstraints;
		public int[] GetConstraints ()
		{
			if (id_getConstraints == IntPtr.Zero)
				id_getConstraints = JNIEnv.GetMethodID (class_ref, "getConstraints", "()[I");
			// GetArray reads the Java int[] into a C# array of int elements, which the cast
			// exposes as int[]; TransferLocalRef makes it release the local reference afterwards.
			return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getConstraints), JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		static Delegate cb_shouldReplaceCurrent;
#pragma warning disable 0169
		static Delegate GetShouldReplaceCurrentHandler ()
		{
			if (cb_shouldReplaceCurrent == null)
				cb_shouldReplaceCurrent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldReplaceCurrent);
			return cb_shouldReplaceCurrent;
		}

		static bool n_ShouldReplaceCurrent (IntPtr jnienv, IntPtr native__this)
		{
			IJobParameters __this = Java.Lang.Object.GetObject<IJobParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the C# implementation's boolean straight back to Java.
			return __this.ShouldReplaceCurrent ();
		}
#pragma warning restore 0169

		IntPtr id_shouldReplaceCurrent;
		public bool ShouldReplaceCurrent ()
		{
			if (id_shouldReplaceCurrent == IntPtr.Zero)
				id_shouldReplaceCurrent = JNIEnv.GetMethodID (class_ref, "shouldReplaceCurrent", "()Z");
			// Calls Java shouldReplaceCurrent, which takes no arguments, and returns its boolean
			// unchanged.
			return JNIEnv.CallBooleanMethod (Handle, id_shouldReplaceCurrent);
		}

	}
}
