/*
 * Declares the managed side of the Java PaywallComponent type in several forms. IPaywallComponent
 * is the empty interface that ImageComponent and PackageComponent implement. The abstract
 * PaywallComponent class exposes the static Companion, and an invoker wraps any Java object of
 * that type. PaywallComponentCompanion wraps the Java companion object that every Companion getter
 * in these files returns. The obsolete class registered under the same Java name cannot be
 * referenced, because its Obsolete attribute is an error.
 */
using Java.Lang;

namespace Com.Fenmevel.Purchases.Paywalls.Components;

public partial interface IPaywallComponent
{
}

[global::Android.Runtime.Register("com/fenmevel/purchases/paywalls/components/PaywallComponent", DoNotGenerateAcw = true)]
public abstract class PaywallComponent : Java.Lang.Object
{
    private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/fenmevel/purchases/paywalls/components/PaywallComponent", typeof(PaywallComponent));

    /// <summary>
    /// The constructor is internal, so only this assembly can derive from the class.
    /// </summary>
    internal PaywallComponent()
    {
    }

    [global::Android.Runtime.Register("Companion")]
    public static Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion? Companion 
    {
        get
        {
            // Each get reads the static Companion field again and wraps it, taking ownership of
            // the local reference that comes back.
            return Java.Lang.Object.GetObject<Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion>(_members.StaticFields.GetObjectValue("Companion.Lcom/fenmevel/purchases/paywalls/components/PaywallComponent$Companion;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
    }
}

/// <summary>
/// Obsolete with error set to true, so any reference to this type fails to compile. Its private
/// constructor also allows no derived or concrete use.
/// </summary>
[global::System.Obsolete("Use the 'PaywallComponent' type. This type will be removed in a future release.", true)]
[global::Android.Runtime.Register("com/fenmevel/purchases/paywalls/components/PaywallComponent", DoNotGenerateAcw = true)]
public abstract class PaywallComponentConsts : Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponent
{
    private PaywallComponentConsts()
    {
    }
}

[global::Android.Runtime.Register("com/fenmevel/purchases/paywalls/components/PaywallComponent", DoNotGenerateAcw = true)]
internal class IPaywallComponentInvoker : global::Java.Lang.Object, IPaywallComponent, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
{
    private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/fenmevel/purchases/paywalls/components/PaywallComponent", typeof(IPaywallComponentInvoker));

    /// <summary>
    /// Global reference to the wrapped object's runtime class; it is set in the constructor and
    /// deleted in Dispose.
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
        // The dispatch boundary is the wrapped object's actual class rather than the
        // PaywallComponent type.
        get { return class_ref; }
    }

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Returns the managed wrapper for a Java handle, with transfer deciding who owns that
    /// reference.
    /// </summary>
    public static IPaywallComponent GetObject(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
    {
        return global::Java.Lang.Object.GetObject<IPaywallComponent>(handle, transfer);
    }

    /// <summary>
    /// Called before the base constructor runs, so an object that is not a PaywallComponent raises
    /// InvalidCastException naming its actual class.
    /// </summary>
    private static global::System.IntPtr Validate(global::System.IntPtr handle)
    {
        if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
            throw new global::System.InvalidCastException("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.fenmevel.purchases.paywalls.components.PaywallComponent'.");
        return handle;
    }

    /// <summary>
    /// Releases the class reference exactly once; the field is zeroed so a later Dispose does
    /// nothing with it, and base.Dispose then handles the object handle.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (class_ref != global::System.IntPtr.Zero)
            global::Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
        class_ref = global::System.IntPtr.Zero;
        base.Dispose(disposing);
    }

    /// <summary>
    /// The local class reference from GetObjectClass is promoted to a global one so it lasts beyond
    /// the current JNI frame, then freed.
    /// </summary>
    public IPaywallComponentInvoker(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
    {
        global::System.IntPtr localClass = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
        class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(localClass);
        global::Android.Runtime.JNIEnv.DeleteLocalRef(localClass);
    }
}

/// <summary>
/// Wraps the Java PaywallComponent$Companion object. Its only constructor wraps an existing handle,
/// so instances here come from the Companion getters.
/// </summary>
[global::Android.Runtime.Register("com/fenmevel/purchases/paywalls/components/PaywallComponent$Companion", DoNotGenerateAcw = true)]
public sealed class PaywallComponentCompanion : Java.Lang.Object
{
    private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/fenmevel/purchases/paywalls/components/PaywallComponent$Companion", typeof(PaywallComponentCompanion));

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

    internal PaywallComponentCompanion(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }
}
