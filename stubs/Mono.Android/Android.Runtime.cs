// Stand-in (stubs/Mono.Android) for Mono.Android.dll's Android.Runtime: only the members that the
// binding calls, running on the in-process Java VM of JavaVm.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) => Name = name;
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute {
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	// One argument of a JNIEnv call, read by the method's signature (JavaVm.ReadArgs).
	public struct JValue {
		readonly long value;
		public JValue (int value) => this.value = value;
		public JValue (IntPtr value) => this.value = (long) value;
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate as is; Mono.Android's wraps it so that an exception thrown inside
		/// reaches the runtime's unhandled-exception handling instead of crossing into Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class JavaList<T> where T : class, IJavaObject {
		// A copy of the Java list, each element wrapped as GetObject<T> does.
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			((IList) JavaVm.Take (handle, transfer))?.Cast<object> ()
				.Select (e => Java.Lang.Object.GetObject<T> (JavaVm.NewLocalRef (e), JniHandleOwnership.TransferLocalRef)).ToList ();
	}

	public static unsafe class JNIEnv {
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => JavaVm.IsInstanceOf (JavaVm.Resolve (obj), (Type) JavaVm.Resolve (clazz));
		public static string GetClassNameFromInstance (IntPtr obj) => JavaVm.Resolve (obj).GetType ().FullName.Replace ('+', '$');
		public static IntPtr GetObjectClass (IntPtr obj) => JavaVm.NewLocalRef (JavaVm.Resolve (obj).GetType ());
		/// <summary>
		/// A global reference is one more table entry, like a local one; on Android it is a
		/// separate JNI global reference.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr obj) => JavaVm.NewLocalRef (JavaVm.Resolve (obj));
		public static void DeleteGlobalRef (IntPtr obj) => JavaVm.DeleteRef (obj);
		public static void DeleteLocalRef (IntPtr obj) => JavaVm.DeleteRef (obj);
		/// <summary>
		/// Ignores clazz and never fails: a method the class lacks shows only at call time, as
		/// MissingMethodException, where JNI's lookup raises NoSuchMethodError.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr clazz, string name, string signature) => JavaVm.MethodId (name, signature);

		public static void CallVoidMethod (IntPtr obj, IntPtr methodID, JValue* args) => Call (obj, methodID, args);
		public static bool CallBooleanMethod (IntPtr obj, IntPtr methodID) => (bool) Call (obj, methodID, null);
		public static int CallIntMethod (IntPtr obj, IntPtr methodID) => (int) Call (obj, methodID, null);
		public static int CallIntMethod (IntPtr obj, IntPtr methodID, JValue* args) => (int) Call (obj, methodID, args);
		public static IntPtr CallObjectMethod (IntPtr obj, IntPtr methodID) => JavaVm.NewLocalRef (Call (obj, methodID, null));

		static object Call (IntPtr obj, IntPtr methodID, JValue* args)
		{
			var (name, signature) = JavaVm.Method (methodID);
			return JavaVm.Call (JavaVm.Resolve (obj), name, signature, JavaVm.ReadArgs (signature, (long*) args));
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : JavaVm.NewLocalRef (JavaVm.Resolve (value.Handle));
		public static IntPtr NewString (string text) => JavaVm.NewLocalRef (text);
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => (string) JavaVm.Take (value, transfer);

		// Java arrays are copies: C# and Java each keep their own.
		public static IntPtr NewArray<T> (T[] array) => JavaVm.NewLocalRef (array?.Clone ());
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => (Array) ((Array) JavaVm.Take (array_ptr, transfer))?.Clone ();
		public static void CopyArray (IntPtr src, string[] dest) => ((string[]) JavaVm.Resolve (src)).CopyTo (dest, 0);
	}
}
