// Stand-in (stubs/Mono.Android): the in-process Java VM that the JNI calls of this assembly reach.
// Java objects are C# objects: the Java classes of JavaClasses.cs (whose namespaces are the Java
// packages), strings, arrays and lists. A handle is an entry of the table of references (local and
// global references alike, each deleted by its owner); a Java class is its C# Type; a method ID
// names (name, signature).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Android.Runtime
{
	public static class JavaVm {
		static readonly Dictionary<IntPtr, object> references = new ();
		static readonly List<(string Name, string Signature)> methods = new ();
		static long lastReference;

		// The managed peer of each Java object that has one.
		internal static readonly ConditionalWeakTable<object, Java.Lang.Object> Peers = new ();

		public static IntPtr NewLocalRef (object javaObject)
		{
			if (javaObject == null)
				return IntPtr.Zero;
			var handle = (IntPtr) (++lastReference);
			references.Add (handle, javaObject);
			return handle;
		}

		public static object Resolve (IntPtr handle) =>
			handle == IntPtr.Zero ? null : references.TryGetValue (handle, out var javaObject) ? javaObject
				: throw new ArgumentException ($"JNI DETECTED ERROR: use of invalid reference 0x{handle:x}");

		internal static void DeleteRef (IntPtr handle) => references.Remove (handle);

		internal static object Take (IntPtr handle, JniHandleOwnership transfer)
		{
			var javaObject = Resolve (handle);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				DeleteRef (handle);
			return javaObject;
		}

		internal static Type FindClass (string jniName) =>
			typeof (JavaVm).Assembly.GetType (jniName.Replace ('/', '.').Replace ('$', '+')) ?? throw new TypeLoadException ("java.lang.NoClassDefFoundError: " + jniName);

		internal static string JavaName (Type javaClass) => javaClass.FullName.Replace ('.', '/').Replace ('+', '$');

		static RegisterAttribute Registered (MemberInfo member) => member.GetCustomAttribute<RegisterAttribute> (false);

		// An object is an instance of its Java class's supertypes, and of the bound interfaces of its managed peer.
		internal static bool IsInstanceOf (object javaObject, Type javaClass) =>
			javaClass.IsInstanceOfType (javaObject) || Peers.TryGetValue (javaObject, out var peer)
				&& peer.GetType ().GetInterfaces ().Any (i => Registered (i)?.Name == JavaName (javaClass));

		internal static IntPtr MethodId (string name, string signature)
		{
			int index = methods.IndexOf ((name, signature));
			if (index < 0) {
				methods.Add ((name, signature));
				index = methods.Count - 1;
			}
			return index + 1;
		}

		internal static (string Name, string Signature) Method (IntPtr methodId) => methods [(int) methodId - 1];

		// The arguments of a call, read from args by the parameter types of the signature.
		internal static unsafe object[] ReadArgs (string signature, long* args)
		{
			var values = new List<object> ();
			for (int i = 1; signature [i] != ')'; i++) {
				char type = signature [i];
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				long value = args [values.Count];
				values.Add (type == 'Z' ? value != 0 : type == 'I' ? (int) value : Resolve ((IntPtr) value));
			}
			return values.ToArray ();
		}

		// Java calls a method on a Java object.
		public static object Call (object self, string name, string signature, params object[] args) => Invoke (self, name, signature, args, null);

		// A managed peer of the app's own gets the call through its connector; otherwise the Java class's
		// own method runs: that of nonvirtualClass where one is named, else that of the object's class.
		internal static object Invoke (object self, string name, string signature, object[] args, Type nonvirtualClass)
		{
			if (nonvirtualClass == null && Peers.TryGetValue (self, out var peer) && Connector (peer.GetType (), name, signature) is Delegate connector) {
				var locals = new List<IntPtr> ();
				IntPtr Local (object javaObject)
				{
					locals.Add (NewLocalRef (javaObject));
					return locals [^1];
				}
				var native = new object [] { IntPtr.Zero, Local (self) }.Concat (args.Select (a => a is bool || a is int ? a : Local (a))).ToArray ();
				var result = connector.Method.Invoke (connector.Target, BindingFlags.DoNotWrapExceptions, null, native, null);
				locals.ForEach (DeleteRef);
				return result is IntPtr handle ? Take (handle, JniHandleOwnership.TransferLocalRef) : result;
			}
			var method = (nonvirtualClass ?? self.GetType ()).GetMethods ().FirstOrDefault (m => m.Name == name && m.GetParameters ().Length == args.Length)
				?? throw new MissingMethodException ($"java.lang.NoSuchMethodError: {name}{signature}");
			return method.Invoke (self, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		// What the runtime registers for a managed type of the app's own (not a binding type): for each
		// bound member that it overrides or implements, the connector that the member's [Register] names,
		// on the member's type or on the type named after ':'.
		// Each is looked up once, as the runtime registers it once.
		static readonly Dictionary<(Type, string, string), Delegate> connectors = new ();

		static Delegate Connector (Type managedType, string name, string signature)
		{
			if (!connectors.TryGetValue ((managedType, name, signature), out var connector))
				connectors.Add ((managedType, name, signature), connector = FindConnector (managedType, name, signature));
			return connector;
		}

		static Delegate FindConnector (Type managedType, string name, string signature)
		{
			if (Registered (managedType)?.DoNotGenerateAcw == true)
				return null;
			var members = managedType.GetInterfaces ().SelectMany (i => i.GetMethods ());
			for (var t = managedType; t != null; t = t.BaseType)
				members = members.Concat (t.GetMethods (BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
			var member = members.FirstOrDefault (m => Registered (m) is { } r && r.Name == name && r.Signature == signature && !string.IsNullOrEmpty (r.Connector));
			if (member == null)
				return null;
			var connector = Registered (member).Connector.Split (':', 2);
			var holder = connector.Length > 1 ? Type.GetType (connector [1], true) : member.DeclaringType;
			return (Delegate) holder.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
		}

		// The managed peer of a Java object where it has one, else a new wrapper: the most derived bound
		// class of type registered under the name of the object's Java class or a superclass, else type
		// itself, or the invoker of an interface or abstract class.
		internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			var javaObject = Resolve (handle);
			if (javaObject == null)
				return null;
			if (Peers.TryGetValue (javaObject, out var peer) && type.IsInstanceOfType (peer)) {
				Take (handle, transfer);
				return peer;
			}
			var bound = type.Assembly.GetTypes ().Where (b => !b.IsAbstract && type.IsAssignableFrom (b));
			Type wrapper = null;
			for (var c = javaObject.GetType (); wrapper == null && c != null; c = c.BaseType)
				wrapper = bound.FirstOrDefault (b => Registered (b)?.Name == JavaName (c));
			wrapper ??= type.IsAbstract ? type.Assembly.GetType (type.FullName + "Invoker", true) : type;
			return Activator.CreateInstance (wrapper, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions,
					null, new object [] { handle, transfer }, null);
		}
	}
}
