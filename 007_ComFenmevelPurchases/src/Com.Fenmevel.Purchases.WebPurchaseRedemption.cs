/*
 * Wraps an existing Java class as a sealed managed peer that has no Java members of its own. One
 * static XAPeerMembers instance resolves the class, and the class handle, JniPeerMembers and
 * threshold properties all read from it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases
{
	[Register ("com/fenmevel/purchases/WebPurchaseRedemption", DoNotGenerateAcw = true)]
	public sealed class WebPurchaseRedemption : Java.Lang.Object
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
		/// Not public, so instances come only from the runtime wrapping a Java object it already
		/// has. The transfer value says whether this peer takes over the JNI reference.
		/// </summary>
		internal WebPurchaseRedemption (nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Set once during type initialization, before any property above can read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/WebPurchaseRedemption", typeof (WebPurchaseRedemption));
	}
}
