/*
 * Exposes the Java job service class of the job dispatcher library to managed code as an abstract
 * Android service. Managed calls to the inherited service lifecycle methods are forwarded
 * non-virtually to the Java implementation through the shared _members table. The Java runtime
 * calls back into managed OnStartJob and OnStopJob through static native callback delegates that
 * are built on first request and cached. JobServiceInvoker gives the abstract type a concrete
 * wrapper whose two job methods dispatch on the Java side. Every call finds its Java method by a
 * name-plus-JNI-signature string, so those strings must match the Java declarations exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Firebase.JobDispatcher
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobService']"
	[global::Android.Runtime.Register ("com/firebase/jobdispatcher/JobService", DoNotGenerateAcw=true)]
	public abstract class JobService : global::Android.App.Service
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobService']/field[@name='RESULT_FAIL_NORETRY']"
		[Register ("RESULT_FAIL_NORETRY")]
		public const int ResultFailNoretry = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobService']/field[@name='RESULT_FAIL_RETRY']"
		[Register ("RESULT_FAIL_RETRY")]
		public const int ResultFailRetry = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobService']/field[@name='RESULT_SUCCESS']"
		[Register ("RESULT_SUCCESS")]
		public const int ResultSuccess = (int) 0;

		/// <summary>
		/// Lookup table for this Java class and its methods. The constructor, every forwarded call
		/// and the class handle below all go through it, keyed by the Java type name given here.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/firebase/jobdispatcher/JobService", typeof (JobService));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members. `new` hides the parent's property
		/// of the same name, so this wrapper reports its own Java class rather than the service
		/// base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's table makes the inherited peer machinery resolve members against
		/// the job service class, not the parent service.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this marks this class as the boundary the binding runtime
		/// compares against when it decides how a call must be dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer tells the base class how to treat the
		/// incoming reference.
		/// </summary>
		protected JobService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe JobService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already attached a Java peer, creating another one would
			// leave two Java objects for one wrapper, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Creation passes the runtime type from GetType(), so a managed subclass is created
			// against its own Java class. Start, then SetHandle, then Finish must run in this
			// order, so the handle is bound before construction completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the new local reference to the wrapper, which takes over
			// managing it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Sealed so subclasses cannot replace it. The call always goes to the Java implementation,
		/// not to any managed override.
		/// </summary>
		[global::Android.Runtime.Register ("dump", "(Ljava/io/FileDescriptor;Ljava/io/PrintWriter;[Ljava/lang/String;)V", "")]
		protected sealed override unsafe void Dump (global::Java.IO.FileDescriptor fd, global::Java.IO.PrintWriter writer, string[] args)
		{
			// args is copied into a new Java array. This method must release that array in the
			// finally block.
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				// Arguments go into a stack-allocated JNI argument block. A null fd or writer is
				// passed as a zero handle, which JNI treats as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (fd == null ? IntPtr.Zero : ((global::Java.Lang.Object) fd).Handle);
				__args [1] = new JniArgumentValue (writer == null ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				__args [2] = new JniArgumentValue (native_args);
				// The non-virtual invoke runs the Java class's own dump and not an override, so it
				// cannot loop back into this managed method.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("dump.(Ljava/io/FileDescriptor;Ljava/io/PrintWriter;[Ljava/lang/String;)V", this, __args);
			} finally {
				// Only when args was supplied, the array contents are copied back into args and
				// the local reference is freed. Doing this in finally releases the reference even
				// if the Java call throws.
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
			}
		}

		/// <summary>
		/// Forwards to the Java jobFinished with the parameters' handle (zero for null) and the
		/// flag as a JNI boolean.
		/// </summary>
		[global::Android.Runtime.Register ("jobFinished", "(Lcom/firebase/jobdispatcher/JobParameters;Z)V", "")]
		public unsafe void JobFinished (global::Firebase.JobDispatcher.IJobParameters jobParameters, bool needsReschedule)
		{
			const string __id = "jobFinished.(Lcom/firebase/jobdispatcher/JobParameters;Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The explicit cast assumes every IJobParameters is also a Java.Lang.Object. Any other
			// implementation throws InvalidCastException here before Java is reached.
			__args [0] = new JniArgumentValue (jobParameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) jobParameters).Handle);
			__args [1] = new JniArgumentValue (needsReschedule);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Sealed, like the lifecycle overrides that follow, so subclasses cannot change binding;
		/// the call goes straight to the Java onBind.
		/// </summary>
		[global::Android.Runtime.Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "")]
		public sealed override unsafe global::Android.OS.IBinder OnBind (global::Android.Content.Intent intent)
		{
			const string __id = "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The returned local reference is wrapped as an IBinder, and ownership of it moves to
			// that wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// This method and the sealed overrides below only pass their argument handles to the Java
		/// method of the same name. They add no managed logic of their own.
		/// </summary>
		[global::Android.Runtime.Register ("onConfigurationChanged", "(Landroid/content/res/Configuration;)V", "")]
		public sealed override unsafe void OnConfigurationChanged (global::Android.Content.Res.Configuration newConfig)
		{
			const string __id = "onConfigurationChanged.(Landroid/content/res/Configuration;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (newConfig == null ? IntPtr.Zero : ((global::Java.Lang.Object) newConfig).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("onRebind", "(Landroid/content/Intent;)V", "")]
		public sealed override unsafe void OnRebind (global::Android.Content.Intent intent)
		{
			const string __id = "onRebind.(Landroid/content/Intent;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("onStart", "(Landroid/content/Intent;I)V", "")]
		public sealed override unsafe void OnStart (global::Android.Content.Intent intent, int startId)
		{
			const string __id = "onStart.(Landroid/content/Intent;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			__args [1] = new JniArgumentValue (startId);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("onStartCommand", "(Landroid/content/Intent;II)I", "")]
		public sealed override unsafe global::Android.App.StartCommandResult OnStartCommand (global::Android.Content.Intent intent, [global::Android.Runtime.GeneratedEnum] global::Android.App.StartCommandFlags flags, int startId)
		{
			const string __id = "onStartCommand.(Landroid/content/Intent;II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			// flags is sent as its underlying int. The int result is cast back to
			// StartCommandResult without a range check, so a value outside the enum becomes an
			// unnamed enum value.
			__args [1] = new JniArgumentValue ((int) flags);
			__args [2] = new JniArgumentValue (startId);
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
			return (global::Android.App.StartCommandResult) __rm;
		}

		/// <summary>
		/// Delegates that the Java runtime invokes for onStartJob and onStopJob. They are kept in
		/// static fields so they stay reachable once handed to native code.
		/// </summary>
		static Delegate cb_onStartJob_Lcom_firebase_jobdispatcher_JobParameters_;
		static Delegate cb_onStopJob_Lcom_firebase_jobdispatcher_JobParameters_;
		/// <summary>
		/// The Register attribute on OnStartJob names this method as its connector. The runtime
		/// calls it to get the native callback, which is built on the first call and reused after
		/// that.
		/// </summary>
		static Delegate GetOnStartJob_Lcom_firebase_jobdispatcher_JobParameters_Handler ()
		{
			if (cb_onStartJob_Lcom_firebase_jobdispatcher_JobParameters_ == null)
				cb_onStartJob_Lcom_firebase_jobdispatcher_JobParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnStartJob_Lcom_firebase_jobdispatcher_JobParameters_);
			return cb_onStartJob_Lcom_firebase_jobdispatcher_JobParameters_;
		}

		/// <summary>
		/// Native entry point for Java onStartJob. It finds the managed wrappers for the Java
		/// object and the parameters with DoNotTransfer, because these references belong to the JNI
		/// call. It then dispatches virtually to the subclass's OnStartJob and returns its result
		/// to Java.
		/// </summary>
		static bool n_OnStartJob_Lcom_firebase_jobdispatcher_JobParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jobParameters)
		{
			global::Firebase.JobDispatcher.JobService __this = global::Java.Lang.Object.GetObject<global::Firebase.JobDispatcher.JobService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Firebase.JobDispatcher.IJobParameters jobParameters = global::Java.Lang.Object.GetObject<global::Firebase.JobDispatcher.IJobParameters> (native_jobParameters, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnStartJob (jobParameters);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobService']/method[@name='onStartJob' and count(parameter)=1 and parameter[1][@type='com.firebase.jobdispatcher.JobParameters']]"
		[Register ("onStartJob", "(Lcom/firebase/jobdispatcher/JobParameters;)Z", "GetOnStartJob_Lcom_firebase_jobdispatcher_JobParameters_Handler")]
		public abstract bool OnStartJob (global::Firebase.JobDispatcher.IJobParameters jobParameters);

		/// <summary>
		/// Connector for onStopJob, following the same lazy build-and-cache pattern as the start
		/// handler.
		/// </summary>
		static Delegate GetOnStopJob_Lcom_firebase_jobdispatcher_JobParameters_Handler ()
		{
			if (cb_onStopJob_Lcom_firebase_jobdispatcher_JobParameters_ == null)
				cb_onStopJob_Lcom_firebase_jobdispatcher_JobParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnStopJob_Lcom_firebase_jobdispatcher_JobParameters_);
			return cb_onStopJob_Lcom_firebase_jobdispatcher_JobParameters_;
		}

		/// <summary>
		/// Same path as the start callback, except that it dispatches to the subclass's OnStopJob.
		/// </summary>
		static bool n_OnStopJob_Lcom_firebase_jobdispatcher_JobParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jobParameters)
		{
			global::Firebase.JobDispatcher.JobService __this = global::Java.Lang.Object.GetObject<global::Firebase.JobDispatcher.JobService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Firebase.JobDispatcher.IJobParameters jobParameters = global::Java.Lang.Object.GetObject<global::Firebase.JobDispatcher.IJobParameters> (native_jobParameters, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnStopJob (jobParameters);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobService']/method[@name='onStopJob' and count(parameter)=1 and parameter[1][@type='com.firebase.jobdispatcher.JobParameters']]"
		[Register ("onStopJob", "(Lcom/firebase/jobdispatcher/JobParameters;)Z", "GetOnStopJob_Lcom_firebase_jobdispatcher_JobParameters_Handler")]
		public abstract bool OnStopJob (global::Firebase.JobDispatcher.IJobParameters jobParameters);

		[global::Android.Runtime.Register ("onTaskRemoved", "(Landroid/content/Intent;)V", "")]
		public sealed override unsafe void OnTaskRemoved (global::Android.Content.Intent rootIntent)
		{
			const string __id = "onTaskRemoved.(Landroid/content/Intent;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rootIntent == null ? IntPtr.Zero : ((global::Java.Lang.Object) rootIntent).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("onUnbind", "(Landroid/content/Intent;)Z", "")]
		public sealed override unsafe bool OnUnbind (global::Android.Content.Intent intent)
		{
			const string __id = "onUnbind.(Landroid/content/Intent;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobService$JobCallback']"
		[global::Android.Runtime.Register ("com/firebase/jobdispatcher/JobService$JobCallback", DoNotGenerateAcw=true)]
		public sealed class JobCallback : global::Java.Lang.Object {
			/// <summary>
			/// Lookup table for the nested Java callback class. The wrapper has no public
			/// constructor or operations, so instances only come from existing Java handles through
			/// the internal constructor below.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/firebase/jobdispatcher/JobService$JobCallback", typeof (global::Firebase.JobDispatcher.JobService.JobCallback));

			/// <summary>
			/// Hides the inherited class_ref so it reports the nested callback class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal JobCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}
	}

	/// <summary>
	/// Concrete subclass registered to the same Java class. It gives the abstract JobService an
	/// instantiable wrapper, and its overrides call the Java methods instead of managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/firebase/jobdispatcher/JobService", DoNotGenerateAcw=true)]
	internal class JobServiceInvoker : JobService {

		/// <summary>
		/// `new` hides the base table, so the job-method calls below resolve through a table tied
		/// to this type.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/firebase/jobdispatcher/JobService", typeof (JobServiceInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public JobServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Calls the Java onStartJob directly, so no managed subclass is involved in this path.
		/// </summary>
		[global::Android.Runtime.Register ("onStartJob", "(Lcom/firebase/jobdispatcher/JobParameters;)Z", "GetOnStartJob_Lcom_firebase_jobdispatcher_JobParameters_Handler")]
		public override unsafe bool OnStartJob (global::Firebase.JobDispatcher.IJobParameters jobParameters)
		{
			const string __id = "onStartJob.(Lcom/firebase/jobdispatcher/JobParameters;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (jobParameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) jobParameters).Handle);
			// InvokeAbstract dispatches virtually on the Java object and reaches whichever Java
			// class implements onStartJob.
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			// Keeps jobParameters alive until the call returns. Otherwise its wrapper could be
			// collected and its handle freed while Java still holds the raw handle from __args.
			GC.KeepAlive (jobParameters);
			return __rm;
		}

		/// <summary>
		/// Mirror of OnStartJob for onStopJob, with the same KeepAlive after the Java call.
		/// </summary>
		[global::Android.Runtime.Register ("onStopJob", "(Lcom/firebase/jobdispatcher/JobParameters;)Z", "GetOnStopJob_Lcom_firebase_jobdispatcher_JobParameters_Handler")]
		public override unsafe bool OnStopJob (global::Firebase.JobDispatcher.IJobParameters jobParameters)
		{
			const string __id = "onStopJob.(Lcom/firebase/jobdispatcher/JobParameters;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (jobParameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) jobParameters).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			GC.KeepAlive (jobParameters);
			return __rm;
		}

	}
}
