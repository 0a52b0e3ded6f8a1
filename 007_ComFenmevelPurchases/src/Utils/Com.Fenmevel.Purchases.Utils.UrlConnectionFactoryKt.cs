/*
 * Gives managed code a typed peer for a Java class registered with DoNotGenerateAcw, so no
 * callable wrapper is generated and the class must already exist on the Java side. The shared
 * _members field supplies the handle for class_ref and ThresholdClass and the managed type for
 * ThresholdType.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Utils
{
	[Register ("com/fenmevel/purchases/utils/UrlConnectionFactoryKt", DoNotGenerateAcw = true)]
	public sealed class UrlConnectionFactoryKt : Java.Lang.Object
	{
		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing handle; transfer decides who owns that
		/// reference.
		/// </summary>
		internal UrlConnectionFactoryKt (nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the JNI class name to this managed type, and every member above relies on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/utils/UrlConnectionFactoryKt", typeof (UrlConnectionFactoryKt));
	}
}
