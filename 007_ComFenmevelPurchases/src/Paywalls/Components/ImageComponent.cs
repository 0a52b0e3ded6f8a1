/*
 * Binds the Java ImageComponent class to a managed peer, along with its nested Companion class.
 * The constructor turns each managed argument into a JNI value in the order CtorSignature gives.
 * It then creates the Java object through the shared _members cache and binds the returned
 * reference to this peer. The string and the list become JNI local references, which are freed
 * afterwards. Managed wrappers stay reachable until the call returns. InterfaceConsts.Companion
 * reads the PaywallComponent companion object on every get.
 */
using Com.Fenmevel.Purchases.Paywalls.Components.Properties;
using Java.Lang;

namespace Com.Fenmevel.Purchases.Paywalls.Components;

[global::Android.Runtime.Register("com/fenmevel/purchases/paywalls/components/ImageComponent", DoNotGenerateAcw = true)]
public sealed class ImageComponent : Java.Lang.Object, IPaywallComponent, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{
    /// <summary>
    /// JNI descriptor of the Java constructor: thirteen reference parameters, returning void. The
    /// args array below must fill its slots in exactly this order, and the same string is used to
    /// register, start and finish creation.
    /// </summary>
    const string CtorSignature = "(Lcom/fenmevel/purchases/paywalls/components/properties/ThemeImageUrls;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/MaskShape;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Lcom/fenmevel/purchases/paywalls/components/properties/FitMode;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Border;Lcom/fenmevel/purchases/paywalls/components/properties/Shadow;Ljava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

    /// <summary>
    /// Cached lookup of the Java class and its members by JNI name, shared by every instance and by
    /// InterfaceConsts; typeof(ImageComponent) ties that Java class to this managed type.
    /// </summary>
    private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/fenmevel/purchases/paywalls/components/ImageComponent", typeof(ImageComponent));

    internal static global::System.IntPtr class_ref
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.IntPtr ThresholdClass
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps a Java object that already exists, with transfer saying whether this peer takes over
    /// the given reference; no Java constructor runs on this path.
    /// </summary>
    internal ImageComponent(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    /// <summary>
    /// Creates a new Java ImageComponent. A null reference argument is passed on as IntPtr.Zero,
    /// that is, a Java null. The trailing Kotlin DefaultConstructorMarker is part of the
    /// descriptor, which selects this exact Java constructor.
    /// </summary>
    [global::Android.Runtime.Register(".ctor", CtorSignature, "")]
    public unsafe ImageComponent(
        global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ThemeImageUrls source,
        global::Java.Lang.Boolean visible,
        global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Size size,
        string overrideSourceLid,
        global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IMaskShape maskShape,
        global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme colorOverlay,
        global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.FitMode fitMode,
        global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding padding,
        global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding margin,
        global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Border border,
        global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Shadow shadow,
        global::System.Collections.IList overrides,
        global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
        : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    {
        // The base call leaves Handle at zero, so a non-zero handle means a Java object is already
        // bound to this peer, and construction stops rather than create a second one.
        if (base.Handle != global::System.IntPtr.Zero)
            return;

        // The Java string and list local references made here are deleted in finally, whether or
        // not the constructor call succeeds.
        global::System.IntPtr nativeOverrideSourceLid = global::Android.Runtime.JNIEnv.NewString(overrideSourceLid);
        global::System.IntPtr nativeOverrides = global::Android.Runtime.JavaList.ToLocalJniHandle(overrides);
        try
        {
            // One stack slot per descriptor parameter. Slot i must hold the i-th parameter; for
            // example, slot 3 is the string and slot 11 the list. Otherwise the Java constructor
            // gets values of the wrong type.
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[13];
            args[0] = new global::Java.Interop.JniArgumentValue(source == null ? global::System.IntPtr.Zero : source.Handle);
            // This is the boxed java.lang.Boolean, so null is allowed, and the cast to
            // Java.Lang.Object reaches its peer handle.
            args[1] = new global::Java.Interop.JniArgumentValue(visible == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)visible).Handle);
            args[2] = new global::Java.Interop.JniArgumentValue(size == null ? global::System.IntPtr.Zero : size.Handle);
            args[3] = new global::Java.Interop.JniArgumentValue(nativeOverrideSourceLid);
            // maskShape is typed as an interface, so the explicit cast is needed to reach Handle.
            // The cast throws InvalidCastException if the implementing object is not a
            // Java.Lang.Object.
            args[4] = new global::Java.Interop.JniArgumentValue(maskShape == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)maskShape).Handle);
            args[5] = new global::Java.Interop.JniArgumentValue(colorOverlay == null ? global::System.IntPtr.Zero : colorOverlay.Handle);
            args[6] = new global::Java.Interop.JniArgumentValue(fitMode == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)fitMode).Handle);
            args[7] = new global::Java.Interop.JniArgumentValue(padding == null ? global::System.IntPtr.Zero : padding.Handle);
            args[8] = new global::Java.Interop.JniArgumentValue(margin == null ? global::System.IntPtr.Zero : margin.Handle);
            args[9] = new global::Java.Interop.JniArgumentValue(border == null ? global::System.IntPtr.Zero : border.Handle);
            args[10] = new global::Java.Interop.JniArgumentValue(shadow == null ? global::System.IntPtr.Zero : shadow.Handle);
            args[11] = new global::Java.Interop.JniArgumentValue(nativeOverrides);
            args[12] = new global::Java.Interop.JniArgumentValue(_constructor_marker == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)_constructor_marker).Handle);

            // StartCreateInstance creates the Java object and returns its reference, and SetHandle
            // binds it and takes over the local reference. FinishCreateInstance receives this peer
            // as its target, so it must come after SetHandle.
            var reference = _members.InstanceMethods.StartCreateInstance(CtorSignature, GetType(), args);
            SetHandle(reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(CtorSignature, this, args);
        }
        finally
        {
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeOverrideSourceLid);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeOverrides);
            // args holds raw handles, not wrappers, so each wrapper is kept reachable up to here.
            // Otherwise a collection could release a Java reference the constructor is still
            // using.
            global::System.GC.KeepAlive(source);
            global::System.GC.KeepAlive(visible);
            global::System.GC.KeepAlive(size);
            global::System.GC.KeepAlive(maskShape);
            global::System.GC.KeepAlive(colorOverlay);
            global::System.GC.KeepAlive(fitMode);
            global::System.GC.KeepAlive(padding);
            global::System.GC.KeepAlive(margin);
            global::System.GC.KeepAlive(border);
            global::System.GC.KeepAlive(shadow);
            global::System.GC.KeepAlive(overrides);
            global::System.GC.KeepAlive(_constructor_marker);
        }
    }

    public static class InterfaceConsts
    {
        [global::Android.Runtime.Register("Companion")]
        public static Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion? Companion
        {
            get
            {
                // Reads the static field Companion, whose name and type descriptor are joined by a
                // dot. GetObject with TransferLocalRef takes ownership of the returned local
                // reference and yields the managed wrapper.
                return Java.Lang.Object.GetObject<Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion>(Com.Fenmevel.Purchases.Paywalls.Components.ImageComponent._members.StaticFields.GetObjectValue("Companion.Lcom/fenmevel/purchases/paywalls/components/PaywallComponent$Companion;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }
    }
    
    /// <summary>
    /// Binds ImageComponent's own nested Companion class, which is separate from the
    /// PaywallComponent companion returned by InterfaceConsts.
    /// </summary>
    [global::Android.Runtime.Register("com/fenmevel/purchases/paywalls/components/ImageComponent$Companion", DoNotGenerateAcw = true)]
    public sealed class Companion : Java.Lang.Object
    {
        const string MarkerCtorSignature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/fenmevel/purchases/paywalls/components/ImageComponent$Companion", typeof(ImageComponent.Companion));

        internal static global::System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        internal Companion(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Follows the same steps as the outer constructor: guard on an existing handle, fill one
        /// argument slot, then start, bind and finish creation. A null marker is passed as a Java
        /// null.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", MarkerCtorSignature, "")]
        public unsafe Companion(global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
            : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            if (base.Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
                args[0] = new global::Java.Interop.JniArgumentValue(_constructor_marker == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)_constructor_marker).Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(MarkerCtorSignature, GetType(), args);
                SetHandle(reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(MarkerCtorSignature, this, args);
            }
            finally
            {
                global::System.GC.KeepAlive(_constructor_marker);
            }
        }
    }
}
