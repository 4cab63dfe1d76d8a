// Stand-in (stubs/Mono.Android) for Java.Interop.dll: only the members that the binding calls,
// running on the in-process Java VM of JavaVm.cs.
using System;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable {
	}

	/// <summary>
	/// Carries only the handle; the Java.Interop struct also records whether the reference is
	/// local, global or weak global.
	/// </summary>
	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle) => Handle = handle;
		public IntPtr Handle { get; }
	}

	// One argument of a call, read by the method's signature (JavaVm.ReadArgs).
	public struct JniArgumentValue {
		readonly long value;
		/// <summary>
		/// Only bool, int and handle arguments exist in this stub, each widened to one long slot
		/// that ReadArgs reads back; the Java.Interop struct also has constructors for the other
		/// JNI primitive types.
		/// </summary>
		public JniArgumentValue (bool value) => this.value = value ? 1 : 0;
		public JniArgumentValue (int value) => this.value = value;
		public JniArgumentValue (IntPtr value) => this.value = (long) value;
	}

	public sealed class JniType {
		internal JniType (Type javaClass) => PeerReference = new JniObjectReference (JavaVm.NewLocalRef (javaClass));
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JavaClass = JavaVm.FindClass (jniPeerTypeName);
			JniPeerType = new JniType (JavaClass);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
		}

		internal Type JavaClass { get; }
		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }

		public sealed unsafe class JniInstanceMethods {
			readonly JniPeerMembers members;
			internal JniInstanceMethods (JniPeerMembers members) => this.members = members;

			// Makes the Java object of this class; for a managed subclass (declaringType) it is the
			// object that SetHandle then joins to the managed peer.
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
				new JniObjectReference (JavaVm.NewLocalRef (Activator.CreateInstance (members.JavaClass, JavaVm.ReadArgs (constructorSignature, (long*) parameters))));

			// StartCreateInstance has already run the Java constructor.
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters, members.JavaClass);
			public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, self, parameters, members.JavaClass);
			public int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) Invoke (encodedMember, self, parameters, members.JavaClass);
			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				new JniObjectReference (JavaVm.NewLocalRef (Invoke (encodedMember, self, parameters, members.JavaClass)));
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, self, parameters, null);
			public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) Invoke (encodedMember, self, parameters, null);
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				new JniObjectReference (JavaVm.NewLocalRef (Invoke (encodedMember, self, parameters, null)));

			// encodedMember is "name.signature"; a nonvirtual call runs that class's own method.
			static object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters, Type nonvirtualClass)
			{
				int dot = encodedMember.IndexOf ('.');
				string signature = encodedMember.Substring (dot + 1);
				return JavaVm.Invoke (JavaVm.Resolve (((IJavaObject) self).Handle), encodedMember.Substring (0, dot), signature,
						JavaVm.ReadArgs (signature, (long*) parameters), nonvirtualClass);
			}
		}
	}
}
