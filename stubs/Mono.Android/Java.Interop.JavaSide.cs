// Plain stand-in for part of Android's Java runtime (Mono.Android): the Java side behind JNI handles.
// A handle names one Java object: a string, a list or map, an object of a Java-side stand-in (the
// purchase SDK's, Java.Interop.Purchases.cs), or the Java half of a peer made in managed code, such as
// an app's listener, which the Java side calls back through the methods that its interfaces register.
// A handle has one managed peer (Java.Lang.Object.GetObject), made for it on first lookup. A call of a
// binding reaches the Java-side method kept for its class and member; any other call returns its default.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop {

	public partial struct JniArgumentValue {
		readonly IntPtr l;
		readonly long j;
		readonly double d;

		// What a Java method reads of its argument.
		internal object Value => JavaSide.ObjectOf (l);
		internal bool Boolean => j != 0;
	}

	unsafe delegate object JavaMethod (object self, JniArgumentValue* args);

	static unsafe partial class JavaSide {
		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr> (new SameObject ());
		static readonly Dictionary<IntPtr, Java.Lang.Object> peers = new Dictionary<IntPtr, Java.Lang.Object> ();
		static long lastHandle;

		// The methods of the Java-side stand-ins, by class and member: "class:name.(signature)".
		static readonly Dictionary<string, JavaMethod> methods = PurchasesMethods ();

		/// <summary>The Java object's handle, given when it is first handed on.</summary>
		internal static IntPtr Add (object javaObject)
		{
			if (javaObject == null)
				return IntPtr.Zero;
			lock (gate) {
				if (!handles.TryGetValue (javaObject, out var handle)) {
					handle = new IntPtr (++lastHandle);
					handles [javaObject] = handle;
					objects [handle] = javaObject;
				}
				return handle;
			}
		}

		internal static object ObjectOf (IntPtr handle)
		{
			lock (gate)
				return objects.TryGetValue (handle, out var javaObject) ? javaObject : null;
		}

		internal static JniObjectReference Reference (object javaObject) => new JniObjectReference (Add (javaObject));

		/// <summary>The first peer made for a Java object stands for it from then on.</summary>
		internal static void Bind (IntPtr handle, Java.Lang.Object peer)
		{
			lock (gate) {
				if (!peers.ContainsKey (handle))
					peers [handle] = peer;
			}
		}

		/// <summary>The handle's peer: the managed peer it is the Java half of, the peer bound to it,
		/// or one of the asked type made now (through the constructor that wraps a handle).</summary>
		internal static object Peer (IntPtr handle, Type type)
		{
			lock (gate) {
				if (!objects.TryGetValue (handle, out var javaObject))
					return null;
				if (javaObject is Java.Lang.Object madeInManagedCode)
					return madeInManagedCode;
				if (peers.TryGetValue (handle, out var peer))
					return peer;
			}
			if (type.IsInterface || type.IsAbstract)
				return null;
			Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, JniHandleOwnership.DoNotTransfer }, null);
			lock (gate)
				return peers [handle];
		}

		/// <summary>A binding's call: the Java-side method for the class and member runs on the Java
		/// object of the peer it is called on.</summary>
		internal static object Call (string type, string member, IJavaPeerable self, JniArgumentValue* args)
		{
			if (!methods.TryGetValue (type + ":" + member, out var method))
				return null;
			return method (self == null ? null : ObjectOf (((Java.Lang.Object) self).Handle), args);
		}

		/// <summary>The Java side calls a method of an interface on an object: the managed peer's
		/// implementation of the interface method registered under that name and signature runs, with
		/// the arguments' peers.</summary>
		static object CallBack (object target, string javaInterface, string name, string signature, params object [] args)
		{
			var peer = target as Java.Lang.Object;
			var method = peer?.GetType ().GetInterfaces ()
				.Where (i => i.GetCustomAttribute<RegisterAttribute> ()?.Name == javaInterface)
				.SelectMany (i => i.GetInterfaces ().Prepend (i))
				.SelectMany (i => i.GetMethods ())
				.FirstOrDefault (m => m.GetCustomAttribute<RegisterAttribute> () is { } r && r.Name == name && r.Signature == signature);
			if (method == null)
				return null;
			try {
				return method.Invoke (peer, method.GetParameters ().Select ((p, i) => ToManaged (args [i], p.ParameterType)).ToArray ());
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		static object ToManaged (object javaValue, Type type) =>
			javaValue == null || javaValue is string || type.IsValueType ? javaValue : Peer (Add (javaValue), type);

		static object ToJava (object value) => value is Java.Lang.Object peer ? ObjectOf (peer.Handle) : value;

		internal static IList<T> ListOf<T> (IntPtr handle) =>
			ObjectOf (handle) is List<object> list ? list.Select (e => (T) ToManaged (e, typeof (T))).ToList () : null;

		internal static IDictionary<K, V> MapOf<K, V> (IntPtr handle)
		{
			if (!(ObjectOf (handle) is Dictionary<object, object> map))
				return null;
			var result = new JavaMap<K, V> ();
			foreach (var entry in map)
				result.Add ((K) ToManaged (entry.Key, typeof (K)), (V) ToManaged (entry.Value, typeof (V)));
			return result;
		}

		internal static IntPtr NewMap<K, V> (IDictionary<K, V> dictionary) =>
			dictionary == null ? IntPtr.Zero : Add (dictionary.ToDictionary (e => ToJava (e.Key), e => ToJava (e.Value)));

		/// <summary>A Java map as the binding hands it on: as java.util.Map's get, a key that is not
		/// there reads as null.</summary>
		sealed class JavaMap<K, V> : Dictionary<K, V>, IDictionary<K, V> {
			V IDictionary<K, V>.this [K key] {
				get => TryGetValue (key, out var value) ? value : default;
				set => this [key] = value;
			}
		}

		sealed class SameObject : IEqualityComparer<object> {
			public new bool Equals (object x, object y) => ReferenceEquals (x, y);

			public int GetHashCode (object obj) => RuntimeHelpers.GetHashCode (obj);
		}
	}
}
