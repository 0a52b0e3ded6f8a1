/*
 * Wraps the Java class com/fenmevel/purchases/common/BackendHelperKt, which already exists on the
 * Java side, as a sealed managed peer. Its JNI lookups go through one static XAPeerMembers table,
 * and the class handle and the threshold overrides both read from that table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Common
{
    // Metadata.xml XPath type reference: path="/api/package[@name='com.fenmevel.purchases.common']/type[@name='BackendHelperKt']"
    [global::Android.Runtime.RegisterAttribute("com/fenmevel/purchases/common/BackendHelperKt", DoNotGenerateAcw = true)]
    public sealed class BackendHelperKt : global::Java.Lang.Object
    {
        /// <summary>
        /// Hides the base class_ref. It reads _members each time it is called, so it still works
        /// even though the field is declared further down.
        /// </summary>
        internal new static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// The runtime calls this to wrap an existing JNI reference. The transfer value says
        /// whether this peer takes over ownership of that handle.
        /// </summary>
        internal BackendHelperKt(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// DoNotGenerateAcw on the class attribute means no Java wrapper is generated, so this
        /// table binds to the Java class already registered under this name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/common/BackendHelperKt", typeof(BackendHelperKt));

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
        /// Returns typeof(BackendHelperKt), which was given to XAPeerMembers above, so the
        /// threshold type is the bound class itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members.ManagedPeerType; }
        }
    }
}
