/*
 * Binds the Java class com.firebase.jobdispatcher.Job as a sealed peer with no members bound. The
 * runtime builds one through the internal (handle, transfer) constructor when a Java Job handle is
 * asked for as Job; class_ref, JniPeerMembers and ThresholdClass all come from the one static
 * _members lookup by JNI name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Firebase.JobDispatcher
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='Job']"
	[global::Android.Runtime.Register ("com/firebase/jobdispatcher/Job", DoNotGenerateAcw=true)]
	public sealed class Job : global::Java.Lang.Object
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/firebase/jobdispatcher/Job", typeof (Job));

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

		internal Job (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
