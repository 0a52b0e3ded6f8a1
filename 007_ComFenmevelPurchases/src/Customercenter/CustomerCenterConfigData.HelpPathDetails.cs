/*
 * Wraps Kotlin customer-center help-path types so C# code can create and read them through JNI: a
 * survey option, its companion objects, and a promotional offer. Each wrapper class has one static
 * JniPeerMembers, keyed by the Java class name, and every constructor, getter and method uses it.
 * Constructors turn their arguments into JNI values and create the Java object in three steps:
 * start the creation, bind the returned handle to this managed peer, then finish the creation.
 * Getters and the componentN and copy methods call the Java method of the same name and convert
 * the returned reference. Temporary local references are created before each call and deleted in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Customercenter
{
    public partial class CustomerCenterConfigData
    {
        public partial class HelpPath
        {
            public abstract partial class PathDetail
            {
                public sealed partial class FeedbackSurvey
                {
                    public sealed partial class Companion
                    {
                        /// <summary>
                        /// Kotlin adds a DefaultConstructorMarker parameter to its synthetic
                        /// constructors; this constructor passes the marker's handle straight
                        /// through to that Java constructor.
                        /// </summary>
                        [Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
                        public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
                            : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
                        {
                            // A nonzero Handle means this peer is already bound to a Java
                            // instance, so no second Java object is created.
                            if (Handle != global::System.IntPtr.Zero)
                                return;

                            try {
                                // Stack memory for the single JNI argument; it only lives for this
                                // call, which is enough because the Java calls below complete
                                // before the method returns.
                                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                                // A null marker becomes IntPtr.Zero, which Java sees as null;
                                // otherwise its handle is read through the Java.Lang.Object cast.
                                __args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
                                // Creation is keyed by the exact JNI constructor signature and the
                                // runtime type, so the signature text must match a real Java
                                // constructor character for character.
                                var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
                                // TransferLocalRef makes this peer own the local reference
                                // returned by the start call; binding must happen before the
                                // finish call, which receives this peer.
                                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                                // Completes construction for the now-bound peer, using the same
                                // signature and argument array as the start call.
                                _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                            } finally {
                                // Keeps the marker wrapper alive until the JNI calls are done, so
                                // its Java handle is not released while Java may still be reading
                                // it.
                                GC.KeepAlive (_constructor_marker);
                            }
                        }

                        /// <summary>
                        /// One instance is shared by every object of this class; it resolves and
                        /// caches Java members from the class name given here, so a wrong name
                        /// fails at first use.
                        /// </summary>
                        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$FeedbackSurvey$Companion", typeof (CustomerCenterConfigData.HelpPath.PathDetail.FeedbackSurvey.Companion));
                    }

                    [Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$FeedbackSurvey$Option", DoNotGenerateAcw = true)]
                    public sealed partial class Option : global::Java.Lang.Object
                    {
                        /// <summary>
                        /// Peer member cache for Option; every getter and method below looks up
                        /// Java methods through it by a "name.signature" key.
                        /// </summary>
                        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$FeedbackSurvey$Option", typeof (CustomerCenterConfigData.HelpPath.PathDetail.FeedbackSurvey.Option));

                        /// <summary>
                        /// Raw handle of the Java class behind Option, read from the shared peer
                        /// members.
                        /// </summary>
                        internal static IntPtr class_ref {
                            get { return _members.JniPeerType.PeerReference.Handle; }
                        }

                        /// <summary>
                        /// Hands the base Java.Lang.Object machinery the member cache for this
                        /// exact class rather than a base class's.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                            get { return _members; }
                        }

                        /// <summary>
                        /// Java class that the base machinery treats as this wrapper's own class.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                        protected override IntPtr ThresholdClass {
                            get { return _members.JniPeerType.PeerReference.Handle; }
                        }

                        /// <summary>
                        /// Managed type paired with the class above, taken from the same member
                        /// cache so the two stay in step.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                        protected override global::System.Type ThresholdType {
                            get { return _members.ManagedPeerType; }
                        }

                        /// <summary>
                        /// Wraps an existing Java reference without creating a Java object;
                        /// transfer decides whether this wrapper takes ownership of that reference
                        /// or leaves it with the caller.
                        /// </summary>
                        internal Option (IntPtr javaReference, JniHandleOwnership transfer)
                            : base (javaReference, transfer)
                        {
                        }

                        /// <summary>
                        /// The three arguments map in order to the JNI signature: two
                        /// java.lang.String values, then a PromotionalOffer.
                        /// </summary>
                        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer;)V", "")]
                        public unsafe Option (string id, string title, CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer promotionalOffer)
                            : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
                        {
                            if (Handle != global::System.IntPtr.Zero)
                                return;

                            // Each C# string becomes a new Java string held as a local reference;
                            // both are deleted in the finally block even if construction throws.
                            global::System.IntPtr native_id = JNIEnv.NewString (id);
                            global::System.IntPtr native_title = JNIEnv.NewString (title);
                            try {
                                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                                __args [0] = new JniArgumentValue (native_id);
                                __args [1] = new JniArgumentValue (native_title);
                                // A null offer is sent as IntPtr.Zero, so Java receives null;
                                // otherwise the offer's existing handle is borrowed, not copied.
                                __args [2] = new JniArgumentValue ((promotionalOffer == null) ? IntPtr.Zero : promotionalOffer.Handle);
                                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer;)V", this.GetType (), __args);
                                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer;)V", this, __args);
                            } finally {
                                // Deleting these local references only releases this method's hold
                                // on them; a Java object that stored the strings keeps its own
                                // reference to them.
                                JNIEnv.DeleteLocalRef (native_id);
                                JNIEnv.DeleteLocalRef (native_title);
                                // The offer's handle was passed as a raw pointer, so its wrapper
                                // must stay reachable until the Java constructor has returned.
                                GC.KeepAlive (promotionalOffer);
                            }
                        }

                        /// <summary>
                        /// Calls getId on exactly this class, with no override lookup; GetString
                        /// reads the returned local reference into a C# string and, because of
                        /// TransferLocalRef, releases it.
                        /// </summary>
                        public unsafe string Id {
                            [Register ("getId", "()Ljava/lang/String;", "")]
                            get {
                                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getId.()Ljava/lang/String;", this, null);
                                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                            }
                        }

                        /// <summary>
                        /// GetObject takes ownership of the returned local reference and gives back
                        /// a managed wrapper for it, which may be one already registered for that
                        /// Java object.
                        /// </summary>
                        public unsafe CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer PromotionalOffer {
                            [Register ("getPromotionalOffer", "()Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer;", "")]
                            get {
                                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPromotionalOffer.()Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer;", this, null);
                                return global::Java.Lang.Object.GetObject<CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                            }
                        }

                        /// <summary>
                        /// Same pattern as Id: a nonvirtual getTitle call whose local reference is
                        /// consumed during the conversion.
                        /// </summary>
                        public unsafe string Title {
                            [Register ("getTitle", "()Ljava/lang/String;", "")]
                            get {
                                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null);
                                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                            }
                        }

                        /// <summary>
                        /// Kotlin componentN methods support destructuring; for Option their return
                        /// types line up with the constructor order id, title, promotionalOffer.
                        /// </summary>
                        [Register ("component1", "()Ljava/lang/String;", "")]
                        public unsafe string Component1 ()
                        {
                            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null);
                            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                        }

                        /// <summary>
                        /// Second component, a string, converted and released in the same way as
                        /// Component1.
                        /// </summary>
                        [Register ("component2", "()Ljava/lang/String;", "")]
                        public unsafe string Component2 ()
                        {
                            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/lang/String;", this, null);
                            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                        }

                        /// <summary>
                        /// Third component; the returned offer reference goes through GetObject
                        /// exactly as in the PromotionalOffer getter.
                        /// </summary>
                        [Register ("component3", "()Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer;", "")]
                        public unsafe CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer Component3 ()
                        {
                            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer;", this, null);
                            return global::Java.Lang.Object.GetObject<CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                        }

                        /// <summary>
                        /// Calls the Java copy method on this instance with new field values and
                        /// returns the Java result as a separate Option wrapper.
                        /// </summary>
                        [Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$FeedbackSurvey$Option;", "")]
                        public unsafe CustomerCenterConfigData.HelpPath.PathDetail.FeedbackSurvey.Option Copy (string id, string title, CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer promotionalOffer)
                        {
                            // Temporary Java strings for the copy call; they are freed in the
                            // finally block whether or not the call succeeds.
                            global::System.IntPtr native_id = JNIEnv.NewString (id);
                            global::System.IntPtr native_title = JNIEnv.NewString (title);
                            try {
                                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                                __args [0] = new JniArgumentValue (native_id);
                                __args [1] = new JniArgumentValue (native_title);
                                // Null offers map to a Java null here as well.
                                __args [2] = new JniArgumentValue ((promotionalOffer == null) ? IntPtr.Zero : promotionalOffer.Handle);
                                // The lookup key joins the method name and the full JNI signature
                                // with a dot; the return part of the signature must name Option.
                                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;Ljava/lang/String;Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$FeedbackSurvey$Option;", this, __args);
                                // The returned local reference is owned by the new wrapper, so it
                                // must not be deleted here.
                                return global::Java.Lang.Object.GetObject<CustomerCenterConfigData.HelpPath.PathDetail.FeedbackSurvey.Option> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                            } finally {
                                JNIEnv.DeleteLocalRef (native_id);
                                JNIEnv.DeleteLocalRef (native_title);
                                // Keeps the offer wrapper alive across the call, because only its
                                // raw handle went into the argument array.
                                GC.KeepAlive (promotionalOffer);
                            }
                        }

                        [Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$FeedbackSurvey$Option$Companion", DoNotGenerateAcw = true)]
                        public sealed partial class Companion : global::Java.Lang.Object
                        {
                            /// <summary>
                            /// Member cache for the companion nested in Option, kept apart from the
                            /// Option cache because it is a different Java class.
                            /// </summary>
                            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$FeedbackSurvey$Option$Companion", typeof (CustomerCenterConfigData.HelpPath.PathDetail.FeedbackSurvey.Option.Companion));

                            /// <summary>
                            /// Raw class handle for the Option companion's Java class.
                            /// </summary>
                            internal static IntPtr class_ref {
                                get { return _members.JniPeerType.PeerReference.Handle; }
                            }

                            /// <summary>
                            /// Gives the base machinery this companion's own member cache.
                            /// </summary>
                            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                                get { return _members; }
                            }

                            /// <summary>
                            /// Java class the base machinery uses for this companion wrapper.
                            /// </summary>
                            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                            protected override IntPtr ThresholdClass {
                                get { return _members.JniPeerType.PeerReference.Handle; }
                            }

                            /// <summary>
                            /// Managed type paired with the class above, from the same cache.
                            /// </summary>
                            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                            protected override global::System.Type ThresholdType {
                                get { return _members.ManagedPeerType; }
                            }

                            /// <summary>
                            /// Wraps an existing companion reference; no Java object is created.
                            /// </summary>
                            internal Companion (IntPtr javaReference, JniHandleOwnership transfer)
                                : base (javaReference, transfer)
                            {
                            }

                            /// <summary>
                            /// Creates the companion through the constructor that takes only the
                            /// Kotlin marker, following the same start, bind, finish steps as the
                            /// survey companion above.
                            /// </summary>
                            [Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
                            public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
                                : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
                            {
                                // Skips creation when the peer is already bound to a Java
                                // instance.
                                if (Handle != global::System.IntPtr.Zero)
                                    return;

                                try {
                                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                                    // Null marker becomes a Java null; a non-null marker's handle
                                    // is borrowed.
                                    __args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
                                    var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
                                    // Binding takes ownership of the new local reference before
                                    // the finish call.
                                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                                    _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                                } finally {
                                    // Marker wrapper kept alive until both creation calls have
                                    // returned.
                                    GC.KeepAlive (_constructor_marker);
                                }
                            }
                        }
                    }
                }

                [Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer", DoNotGenerateAcw = true)]
                public sealed partial class PromotionalOffer : CustomerCenterConfigData.HelpPath.PathDetail
                {
                    /// <summary>
                    /// Raw handle of the PromotionalOffer Java class, from the member cache shared
                    /// by all offers.
                    /// </summary>
                    internal static IntPtr class_ref {
                        get { return _members.JniPeerType.PeerReference.Handle; }
                    }

                    /// <summary>
                    /// Supplies the offer's own member cache in place of the PathDetail base
                    /// class's.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                        get { return _members; }
                    }

                    /// <summary>
                    /// Java class the base machinery treats as belonging to this wrapper.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                    protected override IntPtr ThresholdClass {
                        get { return _members.JniPeerType.PeerReference.Handle; }
                    }

                    /// <summary>
                    /// Managed type paired with the class above.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                    protected override global::System.Type ThresholdType {
                        get { return _members.ManagedPeerType; }
                    }

                    /// <summary>
                    /// Wraps an existing offer reference; GetObject can use this when Java returns
                    /// an offer that has no wrapper yet.
                    /// </summary>
                    internal PromotionalOffer (IntPtr javaReference, JniHandleOwnership transfer)
                        : base (javaReference, transfer)
                    {
                    }

                    /// Old constructor that doesn't set cross product promotions
                    [Register (".ctor", "(Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "")]
                    [global::System.Obsolete ("deprecated")]
                    public unsafe PromotionalOffer (string androidOfferId, bool eligible, string title, string subtitle, global::System.Collections.Generic.IDictionary<string, string> productMapping)
                        : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
                    {
                        // Already bound to a Java instance, so construction stops here.
                        if (Handle != global::System.IntPtr.Zero)
                            return;

                        // Three Java strings are created as local references; each is deleted in
                        // the finally block.
                        global::System.IntPtr native_androidOfferId = JNIEnv.NewString (androidOfferId);
                        global::System.IntPtr native_title = JNIEnv.NewString (title);
                        global::System.IntPtr native_subtitle = JNIEnv.NewString (subtitle);
                        // Turns the C# dictionary into a local reference to a Java map; that
                        // reference is deleted in the finally block like the strings.
                        global::System.IntPtr native_productMapping = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (productMapping);
                        try {
                            JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                            __args [0] = new JniArgumentValue (native_androidOfferId);
                            // The boolean is passed by value as a JNI boolean, so there is no
                            // reference to free for it.
                            __args [1] = new JniArgumentValue (eligible);
                            __args [2] = new JniArgumentValue (native_title);
                            __args [3] = new JniArgumentValue (native_subtitle);
                            __args [4] = new JniArgumentValue (native_productMapping);
                            // Z in the signature is the boolean; the five values must stay in this
                            // order to match the Java constructor.
                            var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", this.GetType (), __args);
                            // The peer takes ownership of the new object's local reference before
                            // construction finishes.
                            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                            _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", this, __args);
                        } finally {
                            JNIEnv.DeleteLocalRef (native_androidOfferId);
                            JNIEnv.DeleteLocalRef (native_title);
                            JNIEnv.DeleteLocalRef (native_subtitle);
                            // Deleting the map reference drops only this method's local hold on
                            // the converted map.
                            JNIEnv.DeleteLocalRef (native_productMapping);
                            // Keeps the source dictionary reachable until the Java constructor has
                            // returned.
                            GC.KeepAlive (productMapping);
                        }
                    }

                    /// <summary>
                    /// Constructor that also takes the cross-product promotion map; its six values
                    /// go in the order shown in the signature.
                    /// </summary>
                    [Register (".ctor", "(Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", "")]
                    public unsafe PromotionalOffer (string androidOfferId, bool eligible, string title, string subtitle, global::System.Collections.Generic.IDictionary<string, string> productMapping, global::System.Collections.Generic.IDictionary<string, CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer.CrossProductPromotion> crossProductPromotions)
                        : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
                    {
                        if (Handle != global::System.IntPtr.Zero)
                            return;

                        global::System.IntPtr native_androidOfferId = JNIEnv.NewString (androidOfferId);
                        global::System.IntPtr native_title = JNIEnv.NewString (title);
                        global::System.IntPtr native_subtitle = JNIEnv.NewString (subtitle);
                        global::System.IntPtr native_productMapping = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (productMapping);
                        // The second map has string keys and CrossProductPromotion values and is
                        // converted the same way as the first.
                        global::System.IntPtr native_crossProductPromotions = global::Android.Runtime.JavaDictionary<string, CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer.CrossProductPromotion>.ToLocalJniHandle (crossProductPromotions);
                        try {
                            JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                            __args [0] = new JniArgumentValue (native_androidOfferId);
                            __args [1] = new JniArgumentValue (eligible);
                            __args [2] = new JniArgumentValue (native_title);
                            __args [3] = new JniArgumentValue (native_subtitle);
                            __args [4] = new JniArgumentValue (native_productMapping);
                            // Sixth argument, the cross-product promotion map, which the older
                            // constructor lacks.
                            __args [5] = new JniArgumentValue (native_crossProductPromotions);
                            var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", this.GetType (), __args);
                            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                            _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", this, __args);
                        } finally {
                            JNIEnv.DeleteLocalRef (native_androidOfferId);
                            JNIEnv.DeleteLocalRef (native_title);
                            JNIEnv.DeleteLocalRef (native_subtitle);
                            JNIEnv.DeleteLocalRef (native_productMapping);
                            // Both map references are freed, along with the three strings.
                            JNIEnv.DeleteLocalRef (native_crossProductPromotions);
                            GC.KeepAlive (productMapping);
                            // Both source dictionaries are kept reachable until construction has
                            // finished.
                            GC.KeepAlive (crossProductPromotions);
                        }
                    }

                    /// <summary>
                    /// Reads getAndroidOfferId; the returned local reference is consumed by the
                    /// string conversion.
                    /// </summary>
                    public unsafe string AndroidOfferId {
                        [Register ("getAndroidOfferId", "()Ljava/lang/String;", "")]
                        get {
                            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAndroidOfferId.()Ljava/lang/String;", this, null);
                            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                        }
                    }

                    /// <summary>
                    /// FromJniHandle takes ownership of the returned map reference and presents it
                    /// as an IDictionary with CrossProductPromotion values.
                    /// </summary>
                    public unsafe global::System.Collections.Generic.IDictionary<string, CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer.CrossProductPromotion> CrossProductPromotions {
                        [Register ("getCrossProductPromotions", "()Ljava/util/Map;", "")]
                        get {
                            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCrossProductPromotions.()Ljava/util/Map;", this, null);
                            return global::Android.Runtime.JavaDictionary<string, CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer.CrossProductPromotion>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                        }
                    }

                    /// <summary>
                    /// A boolean comes back as a value, so there is no local reference to convert
                    /// or release.
                    /// </summary>
                    public unsafe bool Eligible {
                        [Register ("getEligible", "()Z", "")]
                        get {
                            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getEligible.()Z", this, null);
                        }
                    }

                    /// <summary>
                    /// Returns the string-to-string map as an IDictionary that owns the returned
                    /// reference.
                    /// </summary>
                    public unsafe global::System.Collections.Generic.IDictionary<string, string> ProductMapping {
                        [Register ("getProductMapping", "()Ljava/util/Map;", "")]
                        get {
                            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getProductMapping.()Ljava/util/Map;", this, null);
                            return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                        }
                    }

                    /// <summary>
                    /// Subtitle read through getSubtitle and converted like the other string
                    /// getters.
                    /// </summary>
                    public unsafe string Subtitle {
                        [Register ("getSubtitle", "()Ljava/lang/String;", "")]
                        get {
                            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSubtitle.()Ljava/lang/String;", this, null);
                            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                        }
                    }

                    /// <summary>
                    /// Title read through getTitle and converted like the other string getters.
                    /// </summary>
                    public unsafe string Title {
                        [Register ("getTitle", "()Ljava/lang/String;", "")]
                        get {
                            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null);
                            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                        }
                    }

                    /// <summary>
                    /// Six components; their return types line up with the six-argument
                    /// constructor's order, with androidOfferId first.
                    /// </summary>
                    [Register ("component1", "()Ljava/lang/String;", "")]
                    public unsafe string Component1 ()
                    {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null);
                        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }

                    /// <summary>
                    /// Second component, the eligibility flag, returned directly as a boolean.
                    /// </summary>
                    [Register ("component2", "()Z", "")]
                    public unsafe bool Component2 ()
                    {
                        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component2.()Z", this, null);
                    }

                    /// <summary>
                    /// Third component, the title string.
                    /// </summary>
                    [Register ("component3", "()Ljava/lang/String;", "")]
                    public unsafe string Component3 ()
                    {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Ljava/lang/String;", this, null);
                        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }

                    /// <summary>
                    /// Fourth component, the subtitle string.
                    /// </summary>
                    [Register ("component4", "()Ljava/lang/String;", "")]
                    public unsafe string Component4 ()
                    {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Ljava/lang/String;", this, null);
                        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }

                    /// <summary>
                    /// Fifth component, the string-to-string product mapping.
                    /// </summary>
                    [Register ("component5", "()Ljava/util/Map;", "")]
                    public unsafe global::System.Collections.Generic.IDictionary<string, string> Component5 ()
                    {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component5.()Ljava/util/Map;", this, null);
                        return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }

                    /// <summary>
                    /// Sixth component, the cross-product promotion map, which the deprecated
                    /// constructor takes no value for.
                    /// </summary>
                    [Register ("component6", "()Ljava/util/Map;", "")]
                    public unsafe global::System.Collections.Generic.IDictionary<string, CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer.CrossProductPromotion> Component6 ()
                    {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component6.()Ljava/util/Map;", this, null);
                        return global::Android.Runtime.JavaDictionary<string, CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer.CrossProductPromotion>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }

                    /// <summary>
                    /// Five-argument copy with no cross-product map among its parameters; it
                    /// returns the Java result as a new offer wrapper.
                    /// </summary>
                    [global::System.Obsolete ("deprecated")]
                    [Register ("copy", "(Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/util/Map;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer;", "")]
                    public unsafe CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer Copy (string androidOfferId, bool eligible, string title, string subtitle, global::System.Collections.Generic.IDictionary<string, string> productMapping)
                    {
                        global::System.IntPtr native_androidOfferId = JNIEnv.NewString (androidOfferId);
                        global::System.IntPtr native_title = JNIEnv.NewString (title);
                        global::System.IntPtr native_subtitle = JNIEnv.NewString (subtitle);
                        global::System.IntPtr native_productMapping = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (productMapping);
                        try {
                            // Same five values in the same order as the deprecated constructor.
                            JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                            __args [0] = new JniArgumentValue (native_androidOfferId);
                            __args [1] = new JniArgumentValue (eligible);
                            __args [2] = new JniArgumentValue (native_title);
                            __args [3] = new JniArgumentValue (native_subtitle);
                            __args [4] = new JniArgumentValue (native_productMapping);
                            // The signature text has to match the five-parameter Java copy
                            // exactly, or the method lookup fails.
                            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/util/Map;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer;", this, __args);
                            // The new wrapper owns the returned reference, so the finally block
                            // does not delete it.
                            return global::Java.Lang.Object.GetObject<CustomerCenterConfigData.HelpPath.PathDetail.PromotionalOffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                        } finally {
                            JNIEnv.DeleteLocalRef (native_androidOfferId);
                            JNIEnv.DeleteLocalRef (native_title);
                            JNIEnv.DeleteLocalRef (native_subtitle);
                            JNIEnv.DeleteLocalRef (native_productMapping);
                            // The source dictionary stays reachable until the copy call has
                            // returned.
                            GC.KeepAlive (productMapping);
                        }
                    }
                }
            }
        }
    }
}
