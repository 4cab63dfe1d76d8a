/*
 * Binds com.firebase.jobdispatcher.TriggerReason as a sealed peer with no members bound; instances
 * are made only by the runtime, through the internal (handle, transfer) constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Firebase.JobDispatcher
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='TriggerReason']"
	[global::Android.Runtime.Register ("com/firebase/jobdispatcher/TriggerReason", DoNotGenerateAcw=true)]
	public sealed class TriggerReason : global::Java.Lang.Object
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/firebase/jobdispatcher/TriggerReason", typeof (TriggerReason));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold is the class looked up by name in _members, shared by every instance, not
		/// the instance's own class as in IJobValidatorInvoker.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal TriggerReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
