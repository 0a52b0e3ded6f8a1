/*
 * Binds the Java class BackendKt and its nested Java class BackendKt$WhenMappings as two sealed
 * managed peers. Each peer keeps its own static XAPeerMembers table, keyed by its JNI name. In
 * each peer, class_ref, JniPeerMembers and the threshold overrides read only that peer's own
 * table. Neither peer declares members beyond this plumbing, so their instances reach .NET only
 * through the handle constructors.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Common
{
    // Metadata.xml XPath type reference: path="/api/package[@name='com.fenmevel.purchases.common']/type[@name='BackendKt']"
    [global::Android.Runtime.RegisterAttribute("com/fenmevel/purchases/common/BackendKt", DoNotGenerateAcw = true)]
    public sealed class BackendKt : global::Java.Lang.Object
    {
        /// <summary>
        /// Hides the base class_ref and returns the JNI class handle of BackendKt. Because it reads
        /// _members on each call, the field order in the file does not matter.
        /// </summary>
        internal new static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Wraps a JNI reference that already exists. The transfer value decides whether this peer
        /// owns the handle and releases it.
        /// </summary>
        internal BackendKt(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// DoNotGenerateAcw means no Java wrapper is produced. This table binds to the Java class
        /// that already exists under this name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/common/BackendKt", typeof(BackendKt));

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both come from the same table, so the class handle and
        /// the managed type always describe the same peer.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members.ManagedPeerType; }
        }

        // Metadata.xml XPath type reference: path="/api/package[@name='com.fenmevel.purchases.common']/type[@name='BackendKt.WhenMappings']"
        [global::Android.Runtime.RegisterAttribute("com/fenmevel/purchases/common/BackendKt$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : global::Java.Lang.Object
        {
            /// <summary>
            /// Inside the nested class, _members is WhenMappings' own static field, which hides the
            /// outer one. This property therefore returns the handle of BackendKt$WhenMappings, not
            /// the handle of BackendKt.
            /// </summary>
            internal new static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Wraps an existing reference to the nested Java class. Ownership follows the transfer
            /// value, just as in the outer peer.
            /// </summary>
            internal WhenMappings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The $ joins the outer and nested class names in the JNI name. Passing
            /// typeof(BackendKt.WhenMappings) ties this table to the nested managed type, not the
            /// outer one.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/common/BackendKt$WhenMappings", typeof(BackendKt.WhenMappings));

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
            /// Returns typeof(BackendKt.WhenMappings) from the nested table. Moving this code into
            /// the outer class would silently switch it to the outer table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
                get { return _members.ManagedPeerType; }
            }
        }
    }
}
