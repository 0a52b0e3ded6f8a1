/*
 * Exposes the Java class com/fenmevel/purchases/common/BillingAbstractKt to .NET as a sealed
 * managed peer with no members of its own. One static XAPeerMembers table serves the class handle,
 * the JniPeerMembers property and both threshold overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Common
{
    // Metadata.xml XPath type reference: path="/api/package[@name='com.fenmevel.purchases.common']/type[@name='BillingAbstractKt']"
    [global::Android.Runtime.RegisterAttribute("com/fenmevel/purchases/common/BillingAbstractKt", DoNotGenerateAcw = true)]
    public sealed class BillingAbstractKt : global::Java.Lang.Object
    {
        /// <summary>
        /// Hides the inherited class_ref. It reads _members at call time, so it still works even
        /// though the field is declared after it.
        /// </summary>
        internal new static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Used by the runtime to wrap a live JNI reference. The transfer value tells the peer
        /// whether it now owns that handle.
        /// </summary>
        internal BillingAbstractKt(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// With DoNotGenerateAcw set, no Java wrapper is emitted. This table resolves the Java
        /// class already registered under the given name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/common/BillingAbstractKt", typeof(BillingAbstractKt));

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives back typeof(BillingAbstractKt), the type passed to XAPeerMembers, so the threshold
        /// matches the bound class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members.ManagedPeerType; }
        }
    }
}
