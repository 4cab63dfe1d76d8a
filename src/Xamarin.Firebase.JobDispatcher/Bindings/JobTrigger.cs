/*
 * Wraps the Java trigger hierarchy: a base JobTrigger and three sealed nested variants for content
 * URIs, execution windows and immediate runs. Each class keeps its own static _members table keyed
 * by its Java class name. Each nested class hides the base table and class_ref with `new`, so
 * calls resolve against the nested Java class. Only ExecutionWindowTrigger can be built from
 * managed code; the others only arise from existing Java handles. Property getters call the Java
 * getters each time they are read.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Firebase.JobDispatcher
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobTrigger']"
	[global::Android.Runtime.Register ("com/firebase/jobdispatcher/JobTrigger", DoNotGenerateAcw=true)]
	public class JobTrigger : global::Java.Lang.Object
	{
		/// <summary>
		/// Lookup table for the base trigger class; each nested class below supplies its own.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/firebase/jobdispatcher/JobTrigger", typeof (JobTrigger));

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
		/// The base has no public constructor, so a JobTrigger wrapper is always created around an
		/// existing Java handle, either by the runtime or by a subclass.
		/// </summary>
		protected JobTrigger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobTrigger$ContentUriTrigger']"
		[global::Android.Runtime.Register ("com/firebase/jobdispatcher/JobTrigger$ContentUriTrigger", DoNotGenerateAcw=true)]
		public sealed class ContentUriTrigger : global::Firebase.JobDispatcher.JobTrigger {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobTrigger$ContentUriTrigger']/method[@name='getUris' and count(parameter)=0]"
			public unsafe global::System.Collections.Generic.IList<global::Firebase.JobDispatcher.ObservedUri> Uris {
				// Each read calls Java getUris again. It wraps the returned list handle as a
				// JavaList of ObservedUri and takes over the local reference.
				[Register ("getUris", "()Ljava/util/List;", "GetGetUrisHandler")]
				get {
					const string __id = "getUris.()Ljava/util/List;";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
						return global::Android.Runtime.JavaList<global::Firebase.JobDispatcher.ObservedUri>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Declared after Uris, but as a static readonly initializer it is set before any
			/// instance can exist, so the getter can rely on it.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/firebase/jobdispatcher/JobTrigger$ContentUriTrigger", typeof (global::Firebase.JobDispatcher.JobTrigger.ContentUriTrigger));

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
			/// Internal, so ContentUriTrigger instances only come from Java handles, never from a
			/// managed `new`.
			/// </summary>
			internal ContentUriTrigger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobTrigger$ExecutionWindowTrigger']"
		[global::Android.Runtime.Register ("com/firebase/jobdispatcher/JobTrigger$ExecutionWindowTrigger", DoNotGenerateAcw=true)]
		public sealed class ExecutionWindowTrigger : global::Firebase.JobDispatcher.JobTrigger {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobTrigger$ExecutionWindowTrigger']/constructor[@name='JobTrigger.ExecutionWindowTrigger' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register (".ctor", "(II)V", "")]
			public unsafe ExecutionWindowTrigger (int windowStart, int windowEnd) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java peer is already bound, which avoids making a second
				// Java object.
				if (Handle != IntPtr.Zero)
					return;

				// Both bounds go unchanged to the Java (II)V constructor as JNI ints. No range or
				// order check happens here, so for example (60, 30) is sent as is.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (windowStart);
				__args [1] = new JniArgumentValue (windowEnd);
				// Same creation order as elsewhere, but the argument block is passed to both Start
				// and Finish so the Java constructor receives the two bounds.
				var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobTrigger$ExecutionWindowTrigger']/method[@name='getWindowEnd' and count(parameter)=0]"
			public unsafe int WindowEnd {
				// Read from the Java object on every access through a virtual call. It reflects
				// the Java getter, not a stored copy of the constructor argument.
				[Register ("getWindowEnd", "()I", "GetGetWindowEndHandler")]
				get {
					const string __id = "getWindowEnd.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobTrigger$ExecutionWindowTrigger']/method[@name='getWindowStart' and count(parameter)=0]"
			public unsafe int WindowStart {
				// Same pattern as WindowEnd, for the start bound.
				[Register ("getWindowStart", "()I", "GetGetWindowStartHandler")]
				get {
					const string __id = "getWindowStart.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Own lookup table, so the constructor and the getters above resolve against the
			/// execution-window Java class.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/firebase/jobdispatcher/JobTrigger$ExecutionWindowTrigger", typeof (global::Firebase.JobDispatcher.JobTrigger.ExecutionWindowTrigger));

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

			internal ExecutionWindowTrigger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.firebase.jobdispatcher']/class[@name='JobTrigger$ImmediateTrigger']"
		[global::Android.Runtime.Register ("com/firebase/jobdispatcher/JobTrigger$ImmediateTrigger", DoNotGenerateAcw=true)]
		public sealed class ImmediateTrigger : global::Firebase.JobDispatcher.JobTrigger {

			/// <summary>
			/// ImmediateTrigger carries no data here; its lookup table only ties the wrapper to its
			/// nested Java class.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/firebase/jobdispatcher/JobTrigger$ImmediateTrigger", typeof (global::Firebase.JobDispatcher.JobTrigger.ImmediateTrigger));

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
			/// Internal, so these instances only come from existing Java handles.
			/// </summary>
			internal ImmediateTrigger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}

	}
}
