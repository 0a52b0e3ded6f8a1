/*
 * Binds the Java PackageComponent class to a managed peer; the class is built from a package id, a
 * default-selection flag and a StackComponent. The constructor turns the id into a Java string
 * local reference, passes the flag as a primitive and the stack as its handle, then creates the
 * Java object and binds it to this peer. The nested Companion and InterfaceConsts work the same
 * way as those of ImageComponent.
 */
using Java.Lang;
using Kotlin.Jvm.Internal;

namespace Com.Fenmevel.Purchases.Paywalls.Components;

[global::Android.Runtime.Register("com/fenmevel/purchases/paywalls/components/PackageComponent", DoNotGenerateAcw = true)]
public sealed class PackageComponent : global::Java.Lang.Object, IPaywallComponent, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{
    /// <summary>
    /// Descriptor: String, primitive boolean (Z) and StackComponent, returning void. The three args
    /// slots must follow this order.
    /// </summary>
    const string CtorSignature = "(Ljava/lang/String;ZLcom/fenmevel/purchases/paywalls/components/StackComponent;)V";

    /// <summary>
    /// Per-type cache of the Java class and its members, shared by all instances and by
    /// InterfaceConsts.
    /// </summary>
    private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/fenmevel/purchases/paywalls/components/PackageComponent", typeof(PackageComponent));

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
        // Both threshold members come from _members, so they name the PackageComponent class and
        // its managed type.
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps an existing Java object; transfer decides whether this peer owns the handle it
    /// receives.
    /// </summary>
    internal PackageComponent(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    /// <summary>
    /// Creates a new Java PackageComponent. A null stack is passed as IntPtr.Zero, which is a Java
    /// null.
    /// </summary>
    [global::Android.Runtime.Register(".ctor", CtorSignature, "")]
    public unsafe PackageComponent(string packageId, bool isSelectedByDefault, global::Com.Fenmevel.Purchases.Paywalls.Components.StackComponent stack)
        : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    {
        // A non-zero handle means a Java object is already bound to this peer, so no second one is
        // created.
        if (base.Handle != global::System.IntPtr.Zero)
            return;

        // This local reference is deleted in finally on every exit, because JNI local reference
        // slots are limited.
        global::System.IntPtr nativePackageId = global::Android.Runtime.JNIEnv.NewString(packageId);
        try
        {
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[3];
            args[0] = new global::Java.Interop.JniArgumentValue(nativePackageId);
            // The flag is a primitive jboolean passed by value. Unlike ImageComponent's boxed
            // Boolean, it cannot be null and needs no KeepAlive.
            args[1] = new global::Java.Interop.JniArgumentValue(isSelectedByDefault);
            args[2] = new global::Java.Interop.JniArgumentValue(stack == null ? global::System.IntPtr.Zero : stack.Handle);
            // Create, then bind with SetHandle taking over the local reference, then finish with
            // the same descriptor and args; the finish step targets this peer, so it must follow
            // SetHandle.
            var reference = _members.InstanceMethods.StartCreateInstance(CtorSignature, GetType(), args);
            SetHandle(reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(CtorSignature, this, args);
        }
        finally
        {
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativePackageId);
            // Only stack needs KeepAlive, since the id crossed as its own local reference and the
            // flag by value.
            global::System.GC.KeepAlive(stack);
        }
    }

    public static class InterfaceConsts
    {
        [global::Android.Runtime.Register("Companion")]
        public static global::Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion? Companion
        {
            get
            {
                // Each get reads the PaywallComponent companion field through PackageComponent's
                // members and takes ownership of the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion>(Com.Fenmevel.Purchases.Paywalls.Components.PackageComponent._members.StaticFields.GetObjectValue("Companion.Lcom/fenmevel/purchases/paywalls/components/PaywallComponent$Companion;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }
    }

    [global::Android.Runtime.Register("com/fenmevel/purchases/paywalls/components/PackageComponent$Companion", DoNotGenerateAcw = true)]
    public sealed class Companion : global::Java.Lang.Object
    {
        const string MarkerCtorSignature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/fenmevel/purchases/paywalls/components/PackageComponent$Companion", typeof(PackageComponent.Companion));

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
        /// Creates the Java PackageComponent$Companion from one marker argument, using the same
        /// guard and the same start, bind and finish order as the outer constructor.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", MarkerCtorSignature, "")]
        public unsafe Companion(DefaultConstructorMarker _constructor_marker)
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
