/*
 * Makes a Java paywall carousel class and its nested settings types usable from .NET through JNI.
 * Each wrapper keeps one static JniPeerMembers table keyed by its Java class path, and every field
 * read and constructor goes through that table. The public constructors pack their arguments into
 * a stack array of JniArgumentValue, create the Java object, bind it to the managed peer, and then
 * release local references and keep the arguments alive in a finally block. Values built by the
 * nested constructors are passed by handle into the outer ones: two Indicator instances into
 * PageControl, then PageControl and AutoAdvancePages into CarouselComponent. Enum constants are
 * read as static fields or looked up by name.
 */
using Android.Runtime;
using Java.Interop;
using Kotlin.Jvm.Internal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Fenmevel.Purchases.Paywalls.Components
{
    /// <summary>
    /// Register ties this type to the named Java class, so the runtime wraps Java instances of that
    /// class as CarouselComponent peers. DoNotGenerateAcw means no Java callable wrapper is
    /// produced for this type. The class can therefore only wrap or create instances of the
    /// existing Java class and cannot add Java-visible overrides.
    /// </summary>
    [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent", DoNotGenerateAcw = true)]
    public sealed class CarouselComponent : Java.Lang.Object, IPaywallComponent
    {
        /// <summary>
        /// This one table holds every JNI lookup for the class: the class handle, the constructor,
        /// and the static field read by InterfaceConsts. Its string key must match the Java class
        /// path exactly, or lookups fail at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent", typeof(CarouselComponent));

        /// <summary>
        /// class_ref exposes the raw JNI class handle from the shared table, for code in this
        /// assembly that needs the class itself rather than an instance.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Returning the static table makes base-class calls on any instance use this class's
        /// lookups instead of those registered for Java.Lang.Object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType give the base object machinery the exact Java class and
        /// managed type of this wrapper. It compares them with an instance's actual type when
        /// deciding how to dispatch calls.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists, and no Java
        /// constructor runs on this path. transfer says whether the peer takes over the given
        /// reference or leaves its release to the caller.
        /// </summary>
        internal CarouselComponent(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// AutoAdvancePages wraps the Java nested class CarouselComponent$AutoAdvancePages. Its
        /// public constructor below creates a new Java instance from two ints and a TransitionType.
        /// </summary>
        [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages", DoNotGenerateAcw = true)]
        public sealed class AutoAdvancePages : Java.Lang.Object
        {
            /// <summary>
            /// The key uses the '$' form of the nested class name, which is how the JVM names inner
            /// classes. A dot in place of '$' would not resolve.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages", typeof(CarouselComponent.AutoAdvancePages));

            /// <summary>
            /// Raw class handle for AutoAdvancePages, read from its own table rather than the outer
            /// class's.
            /// </summary>
            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Points base-class calls on AutoAdvancePages instances at this nested table.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// Reports the AutoAdvancePages Java class for the base class's dispatch checks.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Reports the managed AutoAdvancePages type for the same comparison.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Wraps an existing Java AutoAdvancePages object without running its constructor.
            /// transfer decides who releases the incoming reference.
            /// </summary>
            internal AutoAdvancePages(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Wraps the Kotlin companion class of AutoAdvancePages. Apart from the standard peer
            /// plumbing, this wrapper only offers construction.
            /// </summary>
            [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$Companion", DoNotGenerateAcw = true)]
            public sealed class Companion : Java.Lang.Object
            {
                /// <summary>
                /// Three levels of '$' name the companion inside AutoAdvancePages inside
                /// CarouselComponent.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$Companion", typeof(CarouselComponent.AutoAdvancePages.Companion));

                internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers => _members;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override Type ThresholdType => _members.ManagedPeerType;

                /// <summary>
                /// Wraps an existing companion instance handed over by the runtime.
                /// </summary>
                internal Companion(IntPtr javaReference, JniHandleOwnership transfer)
                    : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// The Kotlin DefaultConstructorMarker parameter only makes this JVM constructor
                /// signature distinct. The value is forwarded as given.
                /// </summary>
                [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
                public unsafe Companion(DefaultConstructorMarker _constructor_marker)
                    : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    // The base constructor ran with IntPtr.Zero, so Handle is normally still zero
                    // here. If it is already set, a Java instance is bound to this peer, and
                    // creating a second one would orphan it, so the method returns.
                    if (Handle != IntPtr.Zero)
                        return;

                    try
                    {
                        // One JNI argument slot, matching the single parameter in the signature
                        // string. It lives on the stack only for the duration of this call.
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        // A null marker becomes IntPtr.Zero, which JNI passes to the Java
                        // constructor as null.
                        __args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((Java.Lang.Object)_constructor_marker).Handle);
                        // StartCreateInstance begins creating the Java object for this signature,
                        // using the peer's runtime type from GetType().
                        var __r = _members.InstanceMethods.StartCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType(), __args);
                        // Binding the new reference to this peer with TransferLocalRef makes the
                        // peer take over the local reference returned by the start call and keep
                        // its own reference.
                        SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                        // FinishCreateInstance completes construction with the same signature and
                        // arguments. It has to come after SetHandle, so the start–bind–finish
                        // order must stay intact.
                        _members.InstanceMethods.FinishCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                    }
                    finally
                    {
                        // KeepAlive holds the marker's peer reachable until the JNI calls return.
                        // Otherwise the collector could finalize it and release the Java reference
                        // that the argument slot still points at.
                        GC.KeepAlive(_constructor_marker);
                    }
                }
            }

            /// <summary>
            /// TransitionType wraps a Java enum. It has no public constructor, so managed code
            /// obtains values only through Fade, Slide, ValueOf or Values.
            /// </summary>
            [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType", DoNotGenerateAcw = true)]
            public sealed class TransitionType : Java.Lang.Enum
            {
                /// <summary>
                /// Each nested enum keeps its own table; sharing the outer one would look fields up
                /// on the wrong class.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType", typeof(CarouselComponent.AutoAdvancePages.TransitionType));

                /// <summary>
                /// Register records the Java constant name this property reads.
                /// </summary>
                [Register("FADE")]
                public static AutoAdvancePages.TransitionType Fade
                {
                    // Each read of Fade fetches the static field FADE again using its
                    // "name.signature" key. GetObject maps the returned handle to a managed peer
                    // and, through TransferLocalRef, releases the local reference the field read
                    // produced.
                    get => GetObject<AutoAdvancePages.TransitionType>(_members.StaticFields.GetObjectValue("FADE.Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType;").Handle, JniHandleOwnership.TransferLocalRef);
                }

                [Register("SLIDE")]
                public static AutoAdvancePages.TransitionType Slide
                {
                    // Slide is read the same way from SLIDE. Both keys carry the full enum type
                    // signature after the dot, which JNI needs to find the field.
                    get => GetObject<AutoAdvancePages.TransitionType>(_members.StaticFields.GetObjectValue("SLIDE.Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType;").Handle, JniHandleOwnership.TransferLocalRef);
                }

                /// <summary>
                /// Raw class handle of the TransitionType enum.
                /// </summary>
                internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                /// <summary>
                /// Points base-class calls on TransitionType values at this table.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers => _members;

                /// <summary>
                /// Exact Java enum class for dispatch checks.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                /// <summary>
                /// Exact managed enum wrapper type for the same checks.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override Type ThresholdType => _members.ManagedPeerType;

                /// <summary>
                /// The runtime uses this constructor when GetObject or GetArray meets a
                /// TransitionType reference that has no peer yet.
                /// </summary>
                internal TransitionType(IntPtr javaReference, JniHandleOwnership transfer)
                    : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// Binds to the Java enum's static valueOf, which looks a constant up by its exact
                /// name.
                /// </summary>
                [Register("valueOf", "(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType;", "")]
                public static unsafe AutoAdvancePages.TransitionType ValueOf(string value)
                {
                    // NewString copies the managed string into a new Java string local reference.
                    // The finally block deletes it whether or not the call succeeds.
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        // A single slot carries the Java string reference.
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        __args[0] = new JniArgumentValue(native_value);
                        // A name that matches no constant makes the Java side throw
                        // IllegalArgumentException, which reaches managed code as an exception.
                        // For example, ValueOf("FADE") yields the same constant as Fade, while
                        // ValueOf("Fade") fails because the match is case-sensitive.
                        JniObjectReference __r = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType;", __args);
                        // GetObject turns the returned reference into the managed TransitionType
                        // peer and takes over the local reference.
                        return GetObject<AutoAdvancePages.TransitionType>(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                        // The string reference is deleted here rather than inside try, so it is
                        // also released when valueOf throws.
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }

                /// <summary>
                /// Binds to the Java enum's static values(), which takes no arguments.
                /// </summary>
                [Register("values", "()[Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType;", "")]
                public static unsafe AutoAdvancePages.TransitionType[] Values()
                {
                    // values() has no parameters, so a null argument pointer is passed.
                    JniObjectReference __r = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType;", null);
                    // GetArray builds a new managed array with one TransitionType peer per element
                    // of the Java array and releases the local array reference. Because the
                    // managed array is new on each call, changing it does not affect later calls.
                    return (AutoAdvancePages.TransitionType[])JNIEnv.GetArray(__r.Handle, JniHandleOwnership.TransferLocalRef, typeof(AutoAdvancePages.TransitionType));
                }

                /// <summary>
                /// Wraps the Kotlin companion class of the TransitionType enum.
                /// </summary>
                [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType$Companion", DoNotGenerateAcw = true)]
                public sealed class Companion : Java.Lang.Object
                {
                    /// <summary>
                    /// Key for the companion nested four levels deep.
                    /// </summary>
                    static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType$Companion", typeof(CarouselComponent.AutoAdvancePages.TransitionType.Companion));

                    /// <summary>
                    /// Raw class handle of this companion.
                    /// </summary>
                    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    public override JniPeerMembers JniPeerMembers => _members;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    protected override Type ThresholdType => _members.ManagedPeerType;

                    /// <summary>
                    /// Wraps an existing companion object supplied by the runtime.
                    /// </summary>
                    internal Companion(IntPtr javaReference, JniHandleOwnership transfer)
                        : base(javaReference, transfer)
                    {
                    }

                    /// <summary>
                    /// Same marker-based constructor shape as the other companions, applied to the
                    /// TransitionType companion.
                    /// </summary>
                    [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
                    public unsafe Companion(DefaultConstructorMarker _constructor_marker)
                        : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                    {
                        // Returns early when this peer already has a Java object, so no second
                        // instance is created.
                        if (Handle != IntPtr.Zero)
                            return;

                        try
                        {
                            // One slot for the marker argument.
                            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                            // A null marker is sent as a JNI null.
                            __args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((Java.Lang.Object)_constructor_marker).Handle);
                            // Starts creation of the companion for this signature.
                            var __r = _members.InstanceMethods.StartCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType(), __args);
                            // Binds the new companion to this peer before construction is
                            // finished.
                            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                            // Completes construction with the same arguments, after the handle is
                            // bound.
                            _members.InstanceMethods.FinishCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                        }
                        finally
                        {
                            // Keeps the marker's peer alive across both JNI calls.
                            GC.KeepAlive(_constructor_marker);
                        }
                    }
                }
            }

            /// <summary>
            /// Constructor signature (IILTransitionType;)V: two JVM ints followed by one object
            /// reference.
            /// </summary>
            [Register(".ctor", "(IILcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType;)V", "")]
            public unsafe AutoAdvancePages(int msTimePerPage, int msTransitionTime, TransitionType transitionType)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips creation if a Java object is already bound to this peer.
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    // Three slots, in the same order as the JVM signature; swapping the two ints
                    // would still match the types and would not be detected.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                    // The ints are copied into the slots by value. This method does no range
                    // check, so zero or negative numbers reach the Java constructor unchanged.
                    __args[0] = new JniArgumentValue(msTimePerPage);
                    __args[1] = new JniArgumentValue(msTransitionTime);
                    // Casting to Java.Lang.Object gives access to the handle. A null
                    // transitionType is sent as Java null and is not rejected on the managed side.
                    __args[2] = new JniArgumentValue(transitionType == null ? IntPtr.Zero : ((Java.Lang.Object)transitionType).Handle);
                    // Starts creating the Java AutoAdvancePages with the three packed arguments.
                    var __r = _members.InstanceMethods.StartCreateInstance("(IILcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType;)V", GetType(), __args);
                    // Binds the new Java object to this peer and takes over the local reference.
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Completes construction; it must come after SetHandle.
                    _members.InstanceMethods.FinishCreateInstance("(IILcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages$TransitionType;)V", this, __args);
                }
                finally
                {
                    // Only transitionType needs KeepAlive, because the two ints were copied into
                    // the argument slots and hold no references.
                    GC.KeepAlive(transitionType);
                }
            }
        }

        /// <summary>
        /// Wraps the Kotlin companion class of CarouselComponent itself.
        /// </summary>
        [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            /// <summary>
            /// Key for the outer class's companion.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent$Companion", typeof(CarouselComponent.Companion));

            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Wraps an existing companion instance.
            /// </summary>
            internal Companion(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates the companion through its marker-only constructor.
            /// </summary>
            [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(DefaultConstructorMarker _constructor_marker)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Avoids creating a second Java object for an already-bound peer.
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    // Single slot for the marker.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Null marker becomes a JNI null.
                    __args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((Java.Lang.Object)_constructor_marker).Handle);
                    // Starts creation for the marker signature.
                    var __r = _members.InstanceMethods.StartCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType(), __args);
                    // Binds the result to this peer.
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Finishes construction after binding.
                    _members.InstanceMethods.FinishCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                }
                finally
                {
                    // Keeps the marker reachable until the JNI calls finish.
                    GC.KeepAlive(_constructor_marker);
                }
            }
        }

        /// <summary>
        /// PageControl wraps the Java nested class that combines a position, spacing, box styling
        /// and two Indicator values. Its constructor below takes all of them in one call.
        /// </summary>
        [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl", DoNotGenerateAcw = true)]
        public sealed class PageControl : Java.Lang.Object
        {
            /// <summary>
            /// Table keyed by the '$' path of PageControl.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl", typeof(CarouselComponent.PageControl));

            /// <summary>
            /// Raw class handle of PageControl.
            /// </summary>
            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Wraps an existing Java PageControl without constructing one.
            /// </summary>
            internal PageControl(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Wraps the Kotlin companion class of PageControl.
            /// </summary>
            [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Companion", DoNotGenerateAcw = true)]
            public sealed class Companion : Java.Lang.Object
            {
                /// <summary>
                /// Key for the PageControl companion.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Companion", typeof(CarouselComponent.PageControl.Companion));

                internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers => _members;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override Type ThresholdType => _members.ManagedPeerType;

                /// <summary>
                /// Wraps an existing PageControl companion.
                /// </summary>
                internal Companion(IntPtr javaReference, JniHandleOwnership transfer)
                    : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// Marker-only companion constructor.
                /// </summary>
                [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
                public unsafe Companion(DefaultConstructorMarker _constructor_marker)
                    : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    // Returns at once when a Java object is already bound.
                    if (Handle != IntPtr.Zero)
                        return;

                    try
                    {
                        // One slot for the marker.
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        // The marker is sent as its handle, or as Java null.
                        __args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((Java.Lang.Object)_constructor_marker).Handle);
                        // Starts creation of the companion.
                        var __r = _members.InstanceMethods.StartCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType(), __args);
                        // Binds the companion to this peer.
                        SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                        // Completes construction.
                        _members.InstanceMethods.FinishCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                    }
                    finally
                    {
                        // Keeps the marker alive across the calls.
                        GC.KeepAlive(_constructor_marker);
                    }
                }
            }

            /// <summary>
            /// Indicator wraps the Java class built from a size, fill and stroke colors, and a
            /// stroke width. PageControl's constructor takes two instances of it.
            /// </summary>
            [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Indicator", DoNotGenerateAcw = true)]
            public sealed class Indicator : Java.Lang.Object
            {
                /// <summary>
                /// Table keyed by the Indicator path under PageControl.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Indicator", typeof(CarouselComponent.PageControl.Indicator));

                /// <summary>
                /// Raw class handle of Indicator.
                /// </summary>
                internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers => _members;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override Type ThresholdType => _members.ManagedPeerType;

                /// <summary>
                /// Wraps an existing Java Indicator.
                /// </summary>
                internal Indicator(IntPtr javaReference, JniHandleOwnership transfer)
                    : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// Wraps the Kotlin companion class of Indicator.
                /// </summary>
                [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Indicator$Companion", DoNotGenerateAcw = true)]
                public sealed class Companion : Java.Lang.Object
                {
                    /// <summary>
                    /// Key for the Indicator companion.
                    /// </summary>
                    static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Indicator$Companion", typeof(CarouselComponent.PageControl.Indicator.Companion));

                    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    public override JniPeerMembers JniPeerMembers => _members;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    protected override Type ThresholdType => _members.ManagedPeerType;

                    /// <summary>
                    /// Wraps an existing Indicator companion.
                    /// </summary>
                    internal Companion(IntPtr javaReference, JniHandleOwnership transfer)
                        : base(javaReference, transfer)
                    {
                    }

                    /// <summary>
                    /// Marker-only companion constructor.
                    /// </summary>
                    [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
                    public unsafe Companion(DefaultConstructorMarker _constructor_marker)
                        : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                    {
                        // Skips creation if already bound.
                        if (Handle != IntPtr.Zero)
                            return;

                        try
                        {
                            // One argument slot.
                            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                            // Null marker is sent as Java null.
                            __args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((Java.Lang.Object)_constructor_marker).Handle);
                            // Starts companion creation.
                            var __r = _members.InstanceMethods.StartCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType(), __args);
                            // Binds the handle.
                            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                            // Finishes construction after binding.
                            _members.InstanceMethods.FinishCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                        }
                        finally
                        {
                            // Keeps the marker alive until the calls return.
                            GC.KeepAlive(_constructor_marker);
                        }
                    }
                }

                /// <summary>
                /// The signature ends with a Kotlin DefaultConstructorMarker after the UInt
                /// parameter, so callers must supply six arguments, including the marker.
                /// </summary>
                [Register(".ctor", "(IILcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lkotlin/UInt;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
                public unsafe Indicator(int width, int height, Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme color, Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme strokeColor, Kotlin.UInt strokeWidth, DefaultConstructorMarker _constructor_marker)
                    : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    // Returns if a Java Indicator is already bound to this peer.
                    if (Handle != IntPtr.Zero)
                        return;

                    try
                    {
                        // Six slots, in the order of the JVM signature: I, I, ColorScheme,
                        // ColorScheme, UInt, marker.
                        JniArgumentValue* __args = stackalloc JniArgumentValue[6];
                        // width and height are copied by value with no managed range check.
                        __args[0] = new JniArgumentValue(width);
                        __args[1] = new JniArgumentValue(height);
                        // color and strokeColor share the ColorScheme type, so swapping them would
                        // compile and would not be detected by either side.
                        __args[2] = new JniArgumentValue(color == null ? IntPtr.Zero : color.Handle);
                        __args[3] = new JniArgumentValue(strokeColor == null ? IntPtr.Zero : strokeColor.Handle);
                        // strokeWidth is a Kotlin UInt passed as a boxed object reference, as the
                        // Lkotlin/UInt; part of the signature shows, not as a JNI int. The cast
                        // reaches its Java handle, and null is sent as Java null.
                        __args[4] = new JniArgumentValue(strokeWidth == null ? IntPtr.Zero : ((Java.Lang.Object)strokeWidth).Handle);
                        // The marker is forwarded as given, with null sent as a JNI null.
                        __args[5] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((Java.Lang.Object)_constructor_marker).Handle);
                        // Starts creating the Java Indicator with all six arguments.
                        var __r = _members.InstanceMethods.StartCreateInstance("(IILcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lkotlin/UInt;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType(), __args);
                        // Binds the new Indicator to this peer.
                        SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                        // Completes construction; it must follow SetHandle.
                        _members.InstanceMethods.FinishCreateInstance("(IILcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lkotlin/UInt;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                    }
                    finally
                    {
                        // Every reference argument is kept alive until the JNI calls are done; the
                        // two ints need no KeepAlive.
                        GC.KeepAlive(color);
                        GC.KeepAlive(strokeColor);
                        GC.KeepAlive(strokeWidth);
                        GC.KeepAlive(_constructor_marker);
                    }
                }
            }

            /// <summary>
            /// Position wraps a Java enum with the constants BOTTOM and TOP exposed here. It has no
            /// public constructor.
            /// </summary>
            [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position", DoNotGenerateAcw = true)]
            public sealed class Position : Java.Lang.Enum
            {
                /// <summary>
                /// Enum table keyed by the Position path under PageControl.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position", typeof(CarouselComponent.PageControl.Position));

                /// <summary>
                /// Register names the Java constant BOTTOM.
                /// </summary>
                [Register("BOTTOM")]
                public static PageControl.Position Bottom
                {
                    // Each read fetches BOTTOM again through the "name.signature" key and wraps it
                    // as a managed Position, releasing the local reference.
                    get => GetObject<PageControl.Position>(_members.StaticFields.GetObjectValue("BOTTOM.Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position;").Handle, JniHandleOwnership.TransferLocalRef);
                }

                [Register("TOP")]
                public static PageControl.Position Top
                {
                    // Top is read the same way from the TOP field.
                    get => GetObject<PageControl.Position>(_members.StaticFields.GetObjectValue("TOP.Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position;").Handle, JniHandleOwnership.TransferLocalRef);
                }

                /// <summary>
                /// Raw class handle of the Position enum.
                /// </summary>
                internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers => _members;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override Type ThresholdType => _members.ManagedPeerType;

                /// <summary>
                /// The runtime uses this constructor when it meets a Position reference that has no
                /// peer yet.
                /// </summary>
                internal Position(IntPtr javaReference, JniHandleOwnership transfer)
                    : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// Binds to the Position enum's static valueOf.
                /// </summary>
                [Register("valueOf", "(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position;", "")]
                public static unsafe PageControl.Position ValueOf(string value)
                {
                    // Creates a Java string local reference from the managed name; the finally
                    // block deletes it.
                    IntPtr native_value = JNIEnv.NewString(value);
                    try
                    {
                        // One slot for the name.
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        __args[0] = new JniArgumentValue(native_value);
                        // For example, ValueOf("TOP") returns the TOP constant, while an unknown
                        // or differently cased name makes the Java side throw
                        // IllegalArgumentException.
                        JniObjectReference __r = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position;", __args);
                        // Wraps the returned constant and takes over its local reference.
                        return GetObject<PageControl.Position>(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                        // Frees the name string even when valueOf throws.
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }

                /// <summary>
                /// Binds to the static values() of Position.
                /// </summary>
                [Register("values", "()[Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position;", "")]
                public static unsafe PageControl.Position[] Values()
                {
                    // values() takes no arguments, so the argument pointer is null.
                    JniObjectReference __r = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position;", null);
                    // Returns a new managed array with one peer per Java constant, and releases
                    // the local array reference.
                    return (PageControl.Position[])JNIEnv.GetArray(__r.Handle, JniHandleOwnership.TransferLocalRef, typeof(PageControl.Position));
                }

                /// <summary>
                /// Wraps the Kotlin companion class of the Position enum.
                /// </summary>
                [Register("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position$Companion", DoNotGenerateAcw = true)]
                public sealed class Companion : Java.Lang.Object
                {
                    /// <summary>
                    /// Key for the Position companion.
                    /// </summary>
                    static readonly JniPeerMembers _members = new XAPeerMembers("com/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position$Companion", typeof(CarouselComponent.PageControl.Position.Companion));

                    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    public override JniPeerMembers JniPeerMembers => _members;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    protected override Type ThresholdType => _members.ManagedPeerType;

                    /// <summary>
                    /// Wraps an existing Position companion.
                    /// </summary>
                    internal Companion(IntPtr javaReference, JniHandleOwnership transfer)
                        : base(javaReference, transfer)
                    {
                    }

                    /// <summary>
                    /// Marker-only companion constructor.
                    /// </summary>
                    [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
                    public unsafe Companion(DefaultConstructorMarker _constructor_marker)
                        : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                    {
                        // Returns if a Java object is already bound.
                        if (Handle != IntPtr.Zero)
                            return;

                        try
                        {
                            // Single argument slot.
                            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                            // Null marker becomes Java null.
                            __args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((Java.Lang.Object)_constructor_marker).Handle);
                            // Starts creation.
                            var __r = _members.InstanceMethods.StartCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType(), __args);
                            // Binds the handle to this peer.
                            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                            // Finishes construction.
                            _members.InstanceMethods.FinishCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                        }
                        finally
                        {
                            // Keeps the marker reachable through the calls.
                            GC.KeepAlive(_constructor_marker);
                        }
                    }
                }
            }

            /// <summary>
            /// The JVM signature declares ten object parameters. The shape slot is typed Shape in
            /// Java, while the managed parameter is the IShape interface.
            /// </summary>
            [Register(".ctor", "(Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/Shape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Indicator;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Indicator;)V", "")]
            public unsafe PageControl(Position position, Java.Lang.Integer spacing, Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding padding, Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding margin, Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme backgroundColor, Com.Fenmevel.Purchases.Paywalls.Components.Properties.IShape shape, Com.Fenmevel.Purchases.Paywalls.Components.Properties.Border border, Com.Fenmevel.Purchases.Paywalls.Components.Properties.Shadow shadow, Indicator active, Indicator @default)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips creation when a Java PageControl is already bound.
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    // Ten slots in signature order: position, spacing, padding, margin,
                    // backgroundColor, shape, border, shadow, active, default. padding and margin
                    // share a type, and so do active and default, so a swap within either pair
                    // would pass both sides unnoticed.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[10];
                    // The enum constant is passed by handle, or as Java null.
                    __args[0] = new JniArgumentValue(position == null ? IntPtr.Zero : ((Java.Lang.Object)position).Handle);
                    // spacing is a boxed java.lang.Integer, so null reaches Java as null and stays
                    // distinct from 0.
                    __args[1] = new JniArgumentValue(spacing == null ? IntPtr.Zero : ((Java.Lang.Object)spacing).Handle);
                    __args[2] = new JniArgumentValue(padding == null ? IntPtr.Zero : padding.Handle);
                    __args[3] = new JniArgumentValue(margin == null ? IntPtr.Zero : margin.Handle);
                    __args[4] = new JniArgumentValue(backgroundColor == null ? IntPtr.Zero : backgroundColor.Handle);
                    // shape is declared as an interface, so the cast to Java.Lang.Object is used
                    // to read its handle.
                    __args[5] = new JniArgumentValue(shape == null ? IntPtr.Zero : ((Java.Lang.Object)shape).Handle);
                    __args[6] = new JniArgumentValue(border == null ? IntPtr.Zero : border.Handle);
                    __args[7] = new JniArgumentValue(shadow == null ? IntPtr.Zero : shadow.Handle);
                    // The two Indicator instances are passed as their existing Java objects; this
                    // method does not copy them.
                    __args[8] = new JniArgumentValue(active == null ? IntPtr.Zero : active.Handle);
                    __args[9] = new JniArgumentValue(@default == null ? IntPtr.Zero : @default.Handle);
                    // Starts creating the Java PageControl with all ten arguments.
                    var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/Shape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Indicator;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Indicator;)V", GetType(), __args);
                    // Binds the new PageControl to this peer.
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Completes construction after binding.
                    _members.InstanceMethods.FinishCreateInstance("(Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Position;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/Shape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Indicator;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl$Indicator;)V", this, __args);
                }
                finally
                {
                    // Each of the ten managed arguments is kept alive until the JNI calls finish,
                    // because the slots hold only their raw handles.
                    GC.KeepAlive(position);
                    GC.KeepAlive(spacing);
                    GC.KeepAlive(padding);
                    GC.KeepAlive(margin);
                    GC.KeepAlive(backgroundColor);
                    GC.KeepAlive(shape);
                    GC.KeepAlive(border);
                    GC.KeepAlive(shadow);
                    GC.KeepAlive(active);
                    GC.KeepAlive(@default);
                }
            }
        }

        /// <summary>
        /// The outer constructor's JVM signature takes two java.util.List parameters and sixteen
        /// other object references, eighteen parameters in all.
        /// </summary>
        [Register(".ctor", "(Ljava/util/List;Ljava/lang/Boolean;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/properties/VerticalAlignment;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Ljava/lang/Integer;Ljava/lang/Float;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/common/Background;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Shape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages;Ljava/util/List;)V", "")]
        public unsafe CarouselComponent(IList<StackComponent> pages, Java.Lang.Boolean visible, Java.Lang.Integer initialPageIndex, Com.Fenmevel.Purchases.Paywalls.Components.Properties.VerticalAlignment pageAlignment, Com.Fenmevel.Purchases.Paywalls.Components.Properties.Size size, Java.Lang.Integer pagePeek, Java.Lang.Float pageSpacing, Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme backgroundColor, Com.Fenmevel.Purchases.Paywalls.Components.Common.IBackground background, Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding padding, Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding margin, Com.Fenmevel.Purchases.Paywalls.Components.Properties.IShape shape, Com.Fenmevel.Purchases.Paywalls.Components.Properties.Border border, Com.Fenmevel.Purchases.Paywalls.Components.Properties.Shadow shadow, PageControl pageControl, Java.Lang.Boolean loop, AutoAdvancePages autoAdvance, IList<Com.Fenmevel.Purchases.Paywalls.Components.Common.ComponentOverride> overrides)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns if a Java CarouselComponent is already bound to this peer.
            if (Handle != IntPtr.Zero)
                return;

            // pages is converted to a Java list local reference before the try block. The finally
            // block deletes it, so a failure in the JNI calls does not leave the reference behind.
            var native_pages = Android.Runtime.JavaList<StackComponent>.ToLocalJniHandle(pages);
            // overrides is converted the same way and released in the same finally block.
            var native_overrides = Android.Runtime.JavaList<Com.Fenmevel.Purchases.Paywalls.Components.Common.ComponentOverride>.ToLocalJniHandle(overrides);
            try
            {
                // Eighteen slots, with index 0 holding pages and index 17 holding overrides; the
                // order must match the signature exactly.
                JniArgumentValue* __args = stackalloc JniArgumentValue[18];
                // Slot 0 carries the converted page list.
                __args[0] = new JniArgumentValue(native_pages);
                // visible is a boxed java.lang.Boolean, so null is sent as Java null rather than
                // false.
                __args[1] = new JniArgumentValue(visible == null ? IntPtr.Zero : ((Java.Lang.Object)visible).Handle);
                // initialPageIndex is a boxed Integer. Its value is not checked against the page
                // count here, so an index such as 5 with three pages reaches Java unchanged.
                __args[2] = new JniArgumentValue(initialPageIndex == null ? IntPtr.Zero : ((Java.Lang.Object)initialPageIndex).Handle);
                __args[3] = new JniArgumentValue(pageAlignment == null ? IntPtr.Zero : ((Java.Lang.Object)pageAlignment).Handle);
                __args[4] = new JniArgumentValue(size == null ? IntPtr.Zero : size.Handle);
                // pagePeek is a boxed Integer and pageSpacing a boxed Float; either may be null.
                __args[5] = new JniArgumentValue(pagePeek == null ? IntPtr.Zero : ((Java.Lang.Object)pagePeek).Handle);
                __args[6] = new JniArgumentValue(pageSpacing == null ? IntPtr.Zero : ((Java.Lang.Object)pageSpacing).Handle);
                __args[7] = new JniArgumentValue(backgroundColor == null ? IntPtr.Zero : backgroundColor.Handle);
                // background is typed as an interface, so the cast reaches its Java handle.
                __args[8] = new JniArgumentValue(background == null ? IntPtr.Zero : ((Java.Lang.Object)background).Handle);
                __args[9] = new JniArgumentValue(padding == null ? IntPtr.Zero : padding.Handle);
                __args[10] = new JniArgumentValue(margin == null ? IntPtr.Zero : margin.Handle);
                __args[11] = new JniArgumentValue(shape == null ? IntPtr.Zero : ((Java.Lang.Object)shape).Handle);
                __args[12] = new JniArgumentValue(border == null ? IntPtr.Zero : border.Handle);
                __args[13] = new JniArgumentValue(shadow == null ? IntPtr.Zero : shadow.Handle);
                // The nested PageControl and AutoAdvancePages objects are passed as their existing
                // Java objects.
                __args[14] = new JniArgumentValue(pageControl == null ? IntPtr.Zero : pageControl.Handle);
                __args[15] = new JniArgumentValue(loop == null ? IntPtr.Zero : ((Java.Lang.Object)loop).Handle);
                __args[16] = new JniArgumentValue(autoAdvance == null ? IntPtr.Zero : autoAdvance.Handle);
                // Slot 17 carries the converted overrides list.
                __args[17] = new JniArgumentValue(native_overrides);
                // Starts creating the Java CarouselComponent with all eighteen arguments.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/util/List;Ljava/lang/Boolean;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/properties/VerticalAlignment;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Ljava/lang/Integer;Ljava/lang/Float;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/common/Background;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Shape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages;Ljava/util/List;)V", GetType(), __args);
                // Binds the new Java object to this peer and takes over the local reference.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction; it must come after SetHandle.
                _members.InstanceMethods.FinishCreateInstance("(Ljava/util/List;Ljava/lang/Boolean;Ljava/lang/Integer;Lcom/fenmevel/purchases/paywalls/components/properties/VerticalAlignment;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Ljava/lang/Integer;Ljava/lang/Float;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/common/Background;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Shape;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$PageControl;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/CarouselComponent$AutoAdvancePages;Ljava/util/List;)V", this, __args);
            }
            finally
            {
                // Deletes the two list references created before the try block; the Java object
                // now refers to the lists on its own.
                JNIEnv.DeleteLocalRef(native_pages);
                JNIEnv.DeleteLocalRef(native_overrides);
                // The managed arguments, including both source lists, stay reachable until the JNI
                // calls have returned.
                GC.KeepAlive(pages);
                GC.KeepAlive(visible);
                GC.KeepAlive(initialPageIndex);
                GC.KeepAlive(pageAlignment);
                GC.KeepAlive(size);
                GC.KeepAlive(pagePeek);
                GC.KeepAlive(pageSpacing);
                GC.KeepAlive(backgroundColor);
                GC.KeepAlive(background);
                GC.KeepAlive(padding);
                GC.KeepAlive(margin);
                GC.KeepAlive(shape);
                GC.KeepAlive(border);
                GC.KeepAlive(shadow);
                GC.KeepAlive(pageControl);
                GC.KeepAlive(loop);
                GC.KeepAlive(autoAdvance);
                GC.KeepAlive(overrides);
            }
        }

        /// <summary>
        /// InterfaceConsts exposes static constants of the implemented Java interface on this
        /// class.
        /// </summary>
        public static class InterfaceConsts
        {

            /// <summary>
            /// Reads the static field Companion of type PaywallComponent$Companion through
            /// CarouselComponent's own table. JNI static field lookup also searches implemented
            /// interfaces, so this resolves to the field declared on PaywallComponent. Each read
            /// performs a new lookup and wraps the result.
            /// </summary>
            [Register("Companion")]
            public static PaywallComponentCompanion Companion => Java.Lang.Object.GetObject<PaywallComponentCompanion>(_members.StaticFields.GetObjectValue("Companion.Lcom/fenmevel/purchases/paywalls/components/PaywallComponent$Companion;").Handle, JniHandleOwnership.TransferLocalRef);

        }
    }
}
