/*
 * Wraps the Java Lifetime class. In managed code it serves mainly as a holder for two integer
 * constants, Forever (2) and UntilNextBoot (1), together with the peer plumbing and a public
 * no-argument constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Firebase.JobDispatcher
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='Lifetime']"
	[global::Android.Runtime.Register ("com/firebase/jobdispatcher/Lifetime", DoNotGenerateAcw=true)]
	public sealed class Lifetime : global::Java.Lang.Object
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='Lifetime']/field[@name='FOREVER']"
		[Register ("FOREVER")]
		public const int Forever = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='Lifetime']/field[@name='UNTIL_NEXT_BOOT']"
		[Register ("UNTIL_NEXT_BOOT")]
		public const int UntilNextBoot = (int) 1;

		/// <summary>
		/// Lookup table used by class_ref and the constructor below.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/firebase/jobdispatcher/Lifetime", typeof (Lifetime));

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

		/// <summary>
		/// Wraps an existing Java Lifetime handle; used internally by the runtime.
		/// </summary>
		internal Lifetime (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Lifetime () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard-then-create sequence as JobService: it returns if a peer is already
			// bound, and otherwise creates the Java object and binds its handle before finishing
			// construction.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
