// Plain stand-in for part of Android's Java runtime (Mono.Android): Android.Runtime, the JNI helpers
// that generated bindings use (JNIEnv, JValue, RegisterAttribute, XAPeerMembers, JNINativeWrapper and
// the JavaList/JavaDictionary/JavaCollection converters). Strings, the lists and maps that the
// Java-side stand-in answers with and the maps handed to it convert both ways (Java.Interop.JavaSide.cs);
// other calls return their defaults (null handles, false, 0, null arrays).
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime {

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	public partial interface IJavaObject {
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum, AllowMultiple = false)]
	public partial class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
			: this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; set; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public partial struct JValue {
		/// <summary>
		/// Both constructors ignore their argument, so a JValue here carries nothing, unlike
		/// Mono.Android, which stores the value for the JNI call.
		/// </summary>
		public JValue (IntPtr value) {}
		public JValue (bool value) {}
	}

	public partial class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static partial class JNINativeWrapper {
		/// <summary>
		/// The delegate is returned as it is, whereas Mono.Android wraps it so that managed
		/// exceptions are passed on to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static partial class JNIEnv {
		public static IntPtr NewString (string text) => JavaSide.Add (text);
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => JavaSide.ObjectOf (value) as string;
		public static void DeleteLocalRef (IntPtr jobject) {}
		public static IntPtr NewGlobalRef (IntPtr jobject) => IntPtr.Zero;
		public static void DeleteGlobalRef (IntPtr jobject) {}
		public static IntPtr GetObjectClass (IntPtr jobject) => IntPtr.Zero;
		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass) => false;
		public static string GetClassNameFromInstance (IntPtr jobject) => null;
		public static IntPtr GetMethodID (IntPtr jclass, string name, string signature) => IntPtr.Zero;
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) {}
		public static IntPtr StartCreateInstance (string jniClassName, string signature) => IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, string signature) {}
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
		public static IntPtr NewArray<T> (T [] array) => IntPtr.Zero;
		public static void CopyArray<T> (IntPtr src, T [] dest) {}
	}

	public partial class JavaList : Java.Lang.Object {
		public static IntPtr ToLocalJniHandle (IList items) => IntPtr.Zero;
	}

	public partial class JavaList<T> : JavaList {
		public static IntPtr ToLocalJniHandle (IList<T> items) => IntPtr.Zero;
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JavaSide.ListOf<T> (handle);
	}

	public partial class JavaCollection<T> : Java.Lang.Object {
		public static IntPtr ToLocalJniHandle (ICollection<T> items) => IntPtr.Zero;
	}

	public partial class JavaDictionary<K, V> : Java.Lang.Object {
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary) => JavaSide.NewMap (dictionary);
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JavaSide.MapOf<K, V> (handle);
	}
}
