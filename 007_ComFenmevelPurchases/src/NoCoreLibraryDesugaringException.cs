/*
 * Lets managed code create and catch a specific Java RuntimeException subclass. It is bound like
 * the other peers here: a member table keyed by the Java class name, the peer overrides, and a
 * wrapping constructor for exceptions that arrive from Java. A public constructor creates a new
 * Java instance with an optional cause. When a Java method throws this type, managed code can
 * catch it as NoCoreLibraryDesugaringException.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases;

// Metadata.xml XPath class reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='NoCoreLibraryDesugaringException']"
[global::Android.Runtime.Register("com/revenuecat/purchases/NoCoreLibraryDesugaringException", DoNotGenerateAcw=true)]
public sealed partial class NoCoreLibraryDesugaringException : global::Java.Lang.RuntimeException {

	/// <summary>
	/// Member table for the exception class. Its name must match the Register attribute for the
	/// constructor lookup to work.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/revenuecat/purchases/NoCoreLibraryDesugaringException", typeof (NoCoreLibraryDesugaringException));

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
	/// Wraps an existing Java exception object, for example one thrown by Java and surfaced as a
	/// managed exception.
	/// </summary>
	internal NoCoreLibraryDesugaringException (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.revenuecat.purchases']/class[@name='NoCoreLibraryDesugaringException']/constructor[@name='NoCoreLibraryDesugaringException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
	public unsafe NoCoreLibraryDesugaringException (global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The handle is already set if the runtime is building this peer for an existing Java
		// object. Continuing would create a second, unrelated Java exception.
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null cause is passed as IntPtr.Zero, so the Java exception is built with a null
			// cause.
			__args [0] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
			// Creates the Java instance and binds it to this peer before construction finishes.
			// The same signature string is passed to both StartCreateInstance and
			// FinishCreateInstance, so the two must stay identical.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (cause);
		}
	}
}
