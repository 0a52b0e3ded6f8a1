/*
 * Declares the empty IPartialComponent interface and an invoker that wraps any Java object
 * implementing PartialComponent. The invoker checks the handle's type before the base class
 * accepts it. It keeps a global reference to the object's runtime class for dispatch and deletes
 * that reference when disposed.
 */
#nullable enable


namespace Com.Fenmevel.Purchases.Paywalls.Components;

public partial interface IPartialComponent
{
}

[global::Android.Runtime.Register("com/fenmevel/purchases/paywalls/components/PartialComponent", DoNotGenerateAcw = true)]
internal class IPartialComponentInvoker : global::Java.Lang.Object, IPartialComponent, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{
    private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/fenmevel/purchases/paywalls/components/PartialComponent", typeof(IPartialComponentInvoker));

    /// <summary>
    /// Global reference to the wrapped object's own runtime class, not to the interface; this
    /// instance owns it from the constructor until Dispose.
    /// </summary>
    private global::System.IntPtr class_ref;

    private static global::System.IntPtr java_class_ref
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
        // Because this is the per-instance runtime class, the dispatch boundary follows the actual
        // Java object.
        get { return class_ref; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    public static IPartialComponent? GetObject(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
    {
        return global::Java.Lang.Object.GetObject<IPartialComponent>(handle, transfer);
    }

    /// <summary>
    /// Runs as the base constructor's argument, so a handle that is not a PartialComponent is
    /// rejected with InvalidCastException naming its real class before the peer is set up.
    /// </summary>
    private static global::System.IntPtr Validate(global::System.IntPtr handle)
    {
        if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
            throw new global::System.InvalidCastException("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.fenmevel.purchases.paywalls.components.PartialComponent'.");
        return handle;
    }

    /// <summary>
    /// Deletes the class global reference once and zeroes the field, so a repeated Dispose skips
    /// the delete.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (class_ref != global::System.IntPtr.Zero)
            global::Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
        class_ref = global::System.IntPtr.Zero;
        base.Dispose(disposing);
    }

    public IPartialComponentInvoker(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
    {
        // GetObjectClass yields a local reference, which is promoted to a global one so it
        // outlives the current JNI frame; the local reference is then dropped.
        global::System.IntPtr localClass = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
        class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(localClass);
        global::Android.Runtime.JNIEnv.DeleteLocalRef(localClass);
    }
}
