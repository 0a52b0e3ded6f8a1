/*
 * Binds the existing Java class com/fenmevel/purchases/common/DurationExtensionsKt as a sealed
 * managed peer that adds no members of its own. Every JNI detail comes from one static
 * XAPeerMembers table, which the class handle and the threshold overrides share.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Common
{
    // Metadata.xml XPath type reference: path="/api/package[@name='com.fenmevel.purchases.common']/type[@name='DurationExtensionsKt']"
    [global::Android.Runtime.RegisterAttribute("com/fenmevel/purchases/common/DurationExtensionsKt", DoNotGenerateAcw = true)]
    public sealed class DurationExtensionsKt : global::Java.Lang.Object
    {
        /// <summary>
        /// Hides the base class_ref. It reads the shared table on each call, so declaring _members
        /// later in the class is fine.
        /// </summary>
        internal new static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Wraps an existing JNI reference for the runtime. The transfer value states whether this
        /// peer takes ownership of the handle.
        /// </summary>
        internal DurationExtensionsKt(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Since DoNotGenerateAcw is set, no Java wrapper is generated, and this table maps onto
        /// the Java class that already exists under this name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/common/DurationExtensionsKt", typeof(DurationExtensionsKt));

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
        /// Returns typeof(DurationExtensionsKt), the type passed to XAPeerMembers, which matches
        /// the class the threshold handle points to.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members.ManagedPeerType; }
        }
    }
}
