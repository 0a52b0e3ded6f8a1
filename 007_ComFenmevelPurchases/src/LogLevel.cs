/*
 * Wraps a Java enum so managed code can get its constants, look one up by name, and list them all.
 * Each constant property reads the matching Java static field through the shared _members table on
 * every access. The local reference it gets back is turned into a managed LogLevel with ownership
 * passed to that wrapper. ValueOf and Values call the enum's static valueOf and values methods.
 * ValueOf creates a temporary Java string and always deletes it afterwards. The nested Companion
 * class lives in its own file.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases;

// Metadata.xml XPath class reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='LogLevel']"
[global::Android.Runtime.Register("com/revenuecat/purchases/LogLevel", DoNotGenerateAcw=true)]
public sealed partial class LogLevel : global::Java.Lang.Enum {
	// Metadata.xml XPath field reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='LogLevel']/field[@name='DEBUG']"
	[Register ("DEBUG")]
	public static global::Com.Fenmevel.Purchases.LogLevel Debug {
		// Each getter is a JNI round trip to the static field, with no caching on the managed
		// side.
		get {
			const string __id = "DEBUG.Lcom/revenuecat/purchases/LogLevel;";
			// The key is the Java field name, a dot, and the field's type descriptor. It must
			// match the Java field exactly for the lookup to succeed.
			var __ret = _members.StaticFields.GetObjectValue (__id);
			// TransferLocalRef hands the returned local reference to the wrapper, so this getter
			// never deletes it. The trailing ! only silences the nullable warning and does not
			// check anything.
			return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.LogLevel> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='LogLevel']/field[@name='ERROR']"
	[Register ("ERROR")]
	public static global::Com.Fenmevel.Purchases.LogLevel Error {
		// Same pattern as Debug, reading the ERROR field.
		get {
			const string __id = "ERROR.Lcom/revenuecat/purchases/LogLevel;";
			var __ret = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.LogLevel> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='LogLevel']/field[@name='INFO']"
	[Register ("INFO")]
	public static global::Com.Fenmevel.Purchases.LogLevel Info {
		// Same pattern as Debug, reading the INFO field.
		get {
			const string __id = "INFO.Lcom/revenuecat/purchases/LogLevel;";
			var __ret = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.LogLevel> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='LogLevel']/field[@name='VERBOSE']"
	[Register ("VERBOSE")]
	public static global::Com.Fenmevel.Purchases.LogLevel Verbose {
		// Same pattern as Debug, reading the VERBOSE field.
		get {
			const string __id = "VERBOSE.Lcom/revenuecat/purchases/LogLevel;";
			var __ret = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.LogLevel> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='LogLevel']/field[@name='WARN']"
	[Register ("WARN")]
	public static global::Com.Fenmevel.Purchases.LogLevel Warn {
		// Same pattern as Debug, reading the WARN field.
		get {
			const string __id = "WARN.Lcom/revenuecat/purchases/LogLevel;";
			var __ret = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.LogLevel> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Declared after the properties that use it. Because it is a static readonly field with an
	/// initializer, it is set before any static member of the type runs.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/revenuecat/purchases/LogLevel", typeof (LogLevel));

	/// <summary>
	/// Hides the base class_ref so that code inside LogLevel gets the enum's own Java class handle.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java enum constant. Obtaining a LogLevel from Java goes through this
	/// constructor, not through a public one.
	/// </summary>
	internal LogLevel (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='LogLevel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Lcom/revenuecat/purchases/LogLevel;", "")]
	public static new unsafe global::Com.Fenmevel.Purchases.LogLevel ValueOf (string? value)
	{
		// The new modifier hides the ValueOf inherited from Java.Lang.Enum. Calls through LogLevel
		// therefore reach this enum-specific static valueOf.
		const string __id = "valueOf.(Ljava/lang/String;)Lcom/revenuecat/purchases/LogLevel;";
		// Creates a Java string as a local reference, which is freed in the finally block once the
		// call returns.
		IntPtr native_value = JNIEnv.NewString (value);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_value);
			// Java enum valueOf matches constant names exactly and is case-sensitive. For example,
			// "DEBUG" returns the Debug constant, while "Debug" matches nothing and makes the Java
			// side throw.
			var __ret = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.LogLevel> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Runs whether valueOf succeeded or threw, so a failed lookup does not leak the
			// temporary string.
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='LogLevel']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Lcom/revenuecat/purchases/LogLevel;", "")]
	public static new unsafe global::Com.Fenmevel.Purchases.LogLevel?[]? Values ()
	{
		// Takes no arguments, so null is passed in place of an argument block.
		const string __id = "values.()[Lcom/revenuecat/purchases/LogLevel;";
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		// Converts the returned Java array into a managed LogLevel array and takes over the
		// array's local reference. The cast matches the nullable return type declared on the
		// method.
		return (global::Com.Fenmevel.Purchases.LogLevel?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenmevel.Purchases.LogLevel));
	}
}
