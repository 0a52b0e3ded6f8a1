/*
 * Wraps Java paywall shape and size-constraint types so managed code can reach them through JNI.
 * Each wrapper binds to one Java class by name through a static JniPeerMembers table. Its
 * properties and constructors go through that table: static getters read Java fields such as
 * INSTANCE or Companion, and the public constructors create a Java object and attach it to the new
 * managed instance. The invoker classes wrap Java objects known only as IShape or ISizeConstraint.
 * They check the Java type before wrapping and hold a global reference to the object's runtime
 * class until disposed. The abstract Shape and SizeConstraint classes expose only their Companion
 * field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties {
  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/Shape$Pill", DoNotGenerateAcw=true)]
  public sealed partial class ShapePill : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IShape {
    /// <summary>
    /// Reads the Java static INSTANCE field on every access instead of caching it. The JNI local
    /// reference from that read goes to GetObject with TransferLocalRef, so GetObject takes over
    /// that reference and the caller has nothing to release.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("INSTANCE")]
    public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ShapePill Instance {
      get {
        return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ShapePill> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/fenmevel/purchases/paywalls/components/properties/Shape$Pill;").Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Handle of the Java class resolved from the name in _members. The new modifier hides the
    /// inherited class_ref, so code asking ShapePill for its class gets Shape$Pill rather than a
    /// base class.
    /// </summary>
    internal static new nint class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// Wraps a Java object that already exists instead of creating one. The transfer argument says
    /// whether the wrapper takes over the given reference or leaves it with the caller. Because it
    /// is internal, outside code gets instances only through Instance or by wrapping a handle.
    /// </summary>
    internal ShapePill (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    /// <summary>
    /// Exposes the Companion static field of the Java Shape type. The lookup starts from the
    /// Shape$Pill class because it goes through ShapePill._members.
    /// </summary>
    public static class InterfaceConsts {
      [global::Android.Runtime.RegisterAttribute ("Companion")]
      public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ShapeCompanion Companion {
        get {
          // Like Instance, rereads the field on each access and hands the local reference over to
          // GetObject.
          return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ShapeCompanion> (ShapePill._members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/properties/Shape$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
        }
      }
    }

#pragma warning disable CS0169
    /// <summary>
    /// Per-type table of JNI lookups keyed to the Java class name. class_ref, JniPeerMembers,
    /// ThresholdClass, ThresholdType and the field reads all go through it, so the string must
    /// match the Java class name exactly or the class cannot be resolved.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/Shape$Pill", typeof (ShapePill));

    /// <summary>
    /// Returns the shared table, so member lookups made by the Java.Lang.Object base resolve
    /// against Shape$Pill rather than a base class.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    /// <summary>
    /// Reports the Java class this wrapper is bound to. Together with ThresholdType, the interop
    /// layer uses it to tell which class a call is dispatched through.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// The managed type recorded in _members, here ShapePill itself. It pairs with ThresholdClass.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }
#pragma warning restore CS0169
  }

  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/Shape$Rectangle", DoNotGenerateAcw=true)]
  public sealed partial class ShapeRectangle : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IShape {
    /// <summary>
    /// Same role as ShapePill.class_ref, resolved from the Shape$Rectangle members table.
    /// </summary>
    internal static new nint class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// Wraps an existing Java rectangle. Managed code creates new ones through the public
    /// constructors below.
    /// </summary>
    internal ShapeRectangle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    /// <summary>
    /// Creates a new Java Shape$Rectangle through its no-argument Java constructor.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
    public unsafe ShapeRectangle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A handle is already set when the runtime builds this wrapper around a Java object that
      // already exists. Returning here keeps a second Java object from being created and replacing
      // that one.
      if (((global::Java.Lang.Object) (this)).Handle != IntPtr.Zero)
        return;

      // Creation is split into start and finish so that SetHandle can attach the new Java object
      // to this instance between the two calls. Passing GetType() ties the Java object to this
      // instance's runtime type.
      var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
      // TransferLocalRef makes the wrapper take over the local reference from creation, so the
      // caller does not release it.
      SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
      // Completes construction using the same signature string and argument array (null here) as
      // the start call.
      _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    /// <summary>
    /// Creates a Java rectangle with the given corner radii. A null corners passes a null Java
    /// reference to the Java constructor instead of failing in managed code.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/fenmevel/purchases/paywalls/components/properties/CornerRadiuses;)V", "")]
    public unsafe ShapeRectangle (global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ICornerRadiuses? corners) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      if (((global::Java.Lang.Object) (this)).Handle != IntPtr.Zero)
        return;

      try {
        // One JNI argument slot on the stack, matching the single parameter in the constructor
        // signature.
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // Because of the cast, a corners implementation that does not derive from Java.Lang.Object
        // throws InvalidCastException here, before any Java object is created.
        __args [0] = new JniArgumentValue ((corners == null) ? IntPtr.Zero : ((global::Java.Lang.Object) corners).Handle);

        var __o = _members.InstanceMethods.StartCreateInstance ("(Lcom/fenmevel/purchases/paywalls/components/properties/CornerRadiuses;)V", ((object) this).GetType (), __args);
        SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("(Lcom/fenmevel/purchases/paywalls/components/properties/CornerRadiuses;)V", this, __args);
      } finally {
        // Keeps the corners wrapper reachable until the Java constructor has returned, so
        // collection cannot release its Java reference while only the raw handle in the argument
        // slot refers to it.
        global::System.GC.KeepAlive (corners);
      }
    }

    /// <summary>
    /// Same Companion field as ShapePill.InterfaceConsts, looked up starting from the
    /// Shape$Rectangle class. ShapeRectangle._members is named explicitly because the nested
    /// Companion class declares its own _members.
    /// </summary>
    public static class InterfaceConsts {
      [global::Android.Runtime.RegisterAttribute ("Companion")]
      public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ShapeCompanion Companion {
        get {
          return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ShapeCompanion> (ShapeRectangle._members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/properties/Shape$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
        }
      }
    }

    [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/Shape$Rectangle$Companion", DoNotGenerateAcw=true)]
    public sealed partial class Companion : global::Java.Lang.Object {
      /// <summary>
      /// Resolves the nested Shape$Rectangle$Companion class. This is a different class from the
      /// Shape$Companion object that the Companion properties return.
      /// </summary>
      internal static new nint class_ref {
        get {
          return _members.JniPeerType.PeerReference.Handle;
        }
      }

      /// <summary>
      /// Wraps an existing Java companion object without creating a new one.
      /// </summary>
      internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

      /// <summary>
      /// Public constructor mapped to the Java companion constructor that takes a Kotlin
      /// DefaultConstructorMarker. A null marker sends a null reference for that argument.
      /// </summary>
      [global::Android.Runtime.RegisterAttribute (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
      public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
      {
        // As in the rectangle constructors, skips creation when the wrapper already has a Java
        // object.
        if (((global::Java.Lang.Object) (this)).Handle != IntPtr.Zero)
          return;

        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);

          // Start, attach, finish, in that order, so the Java object is bound to this instance
          // before construction completes.
          var __o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
          SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
        } finally {
          // Keeps the marker wrapper alive until the Java call has returned, for the same reason
          // as in the rectangle constructor.
          global::System.GC.KeepAlive (_constructor_marker);
        }
      }

#pragma warning disable CS0169
      /// <summary>
      /// Inside this nested class, the name _members refers to this field and hides
      /// ShapeRectangle._members. Every lookup here therefore resolves against
      /// Shape$Rectangle$Companion.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/Shape$Rectangle$Companion", typeof (ShapeRectangle.Companion));

      [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        // Returns the companion's own table, so base lookups do not fall back to the outer
        // rectangle class.
        get { return _members; }
      }

      [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      protected override IntPtr ThresholdClass {
        // Handle of the companion's Java class, not Shape$Rectangle.
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      protected override global::System.Type ThresholdType {
        // Reports ShapeRectangle.Companion as the managed type bound to this table.
        get { return _members.ManagedPeerType; }
      }
#pragma warning restore CS0169
    }

#pragma warning disable CS0169
    /// <summary>
    /// Members table for Shape$Rectangle. Both constructors, class_ref, InterfaceConsts and the
    /// overrides below use it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/Shape$Rectangle", typeof (ShapeRectangle));

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      // Hands the rectangle's table to the Java.Lang.Object base.
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass {
      // Java class handle reported for dispatch decisions, the same value as class_ref.
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      // Managed type from the table, ShapeRectangle.
      get { return _members.ManagedPeerType; }
    }
#pragma warning restore CS0169
  }

  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/Shape", DoNotGenerateAcw=true)]
  public abstract partial class Shape : global::Java.Lang.Object {
    /// <summary>
    /// Because the constructor is internal, code outside this assembly cannot derive from Shape.
    /// ShapePill and ShapeRectangle implement IShape rather than inheriting from this class.
    /// </summary>
    internal Shape () {}

    /// <summary>
    /// Reads the Companion static field of the Java Shape type through Shape's own table. The
    /// InterfaceConsts classes read the same field name starting from their own classes.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("Companion")]
    public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ShapeCompanion Companion {
      get {
        return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ShapeCompanion> (_members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/properties/Shape$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

#pragma warning disable CS0169
    /// <summary>
    /// Within this declaration, only the Companion getter reads this table.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/Shape", typeof (Shape));
#pragma warning restore CS0169
  }

  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/Shape", DoNotGenerateAcw=true)]
  [global::System.Obsolete ("Use the 'Shape' type. This type will be removed in a future release.", true)]
  public abstract partial class ShapeConsts : global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Shape {
    /// <summary>
    /// The Obsolete attribute with error set to true makes any use of ShapeConsts a compile error.
    /// Being abstract with a private constructor, it cannot be instantiated. It maps to the same
    /// Java Shape name as Shape.
    /// </summary>
    private ShapeConsts () : base ()
    {
    }
  }

  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/Shape", DoNotGenerateAcw=true)]
  internal partial class IShapeInvoker : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IShape {

    /// <summary>
    /// Global reference to the runtime Java class of the wrapped object. It is set in the
    /// constructor, released in Dispose, and zero afterwards. It is per instance because the
    /// wrapped object can be of any Java class that passes the Shape check.
    /// </summary>
    IntPtr class_ref;

    /// <summary>
    /// The Java Shape class itself, as opposed to the wrapped object's class. Validate tests
    /// handles against it.
    /// </summary>
    static IntPtr java_class_ref {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      // Returns the Shape table, so base lookups resolve against the Java Shape type.
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override System.IntPtr ThresholdClass {
      // Reports the wrapped object's own runtime class rather than Shape. The value is zero once
      // Dispose has run.
      get { return class_ref; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      // Reports IShapeInvoker as the managed type bound to this table.
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Returns the managed IShape for a Java handle. Java.Lang.Object.GetObject chooses the wrapper
    /// class, and the transfer argument says who owns the handle.
    /// </summary>
    public static new global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IShape? GetObject (IntPtr handle, JniHandleOwnership transfer)
    {
      return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IShape> (handle, transfer);
    }

    /// <summary>
    /// Runs before the base constructor stores the handle. A Java object that is not an instance of
    /// Shape is rejected with InvalidCastException, whose message names the object's actual Java
    /// class and the Shape class. No wrapper is ever bound to such an object.
    /// </summary>
    static IntPtr Validate (IntPtr handle)
    {
      if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
        throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
        JNIEnv.GetClassNameFromInstance (handle), "com.fenmevel.purchases.paywalls.components.properties.Shape"));
      return handle;
    }

    /// <summary>
    /// Frees the class global reference before base disposal. Zeroing it afterwards makes a second
    /// Dispose skip the delete instead of freeing the same reference twice.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
      if (this.class_ref != IntPtr.Zero)
        JNIEnv.DeleteGlobalRef (this.class_ref);
      this.class_ref = IntPtr.Zero;
      base.Dispose (disposing);
    }

    /// <summary>
    /// After Validate has passed, gets the object's runtime class as a local reference and promotes
    /// it to a global reference that outlives this call. It then deletes the local one, so each
    /// constructed invoker leaves no local reference behind.
    /// </summary>
    public IShapeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
    {
      IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
      this.class_ref = JNIEnv.NewGlobalRef (local_ref);
      JNIEnv.DeleteLocalRef (local_ref);
    }

#pragma warning disable CS0169
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/Shape", typeof (IShapeInvoker));
#pragma warning restore CS0169
  }

  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Companion", DoNotGenerateAcw=true)]
  public sealed partial class SizeConstraintCompanion : global::Java.Lang.Object {
    /// <summary>
    /// Java class handle for SizeConstraint$Companion, hiding the inherited class_ref.
    /// </summary>
    internal static new nint class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// This is the only constructor, and it is internal, so instances come from the Companion field
    /// reads below rather than from managed construction.
    /// </summary>
    internal SizeConstraintCompanion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable CS0169
    /// <summary>
    /// Members table for the SizeConstraint$Companion class.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Companion", typeof (SizeConstraintCompanion));

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      // Returns this class's table to the Java.Lang.Object base.
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass {
      // Java class handle used for dispatch decisions, equal to class_ref.
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      // Managed type from the table, SizeConstraintCompanion.
      get { return _members.ManagedPeerType; }
    }
#pragma warning restore CS0169
  }

  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Fill", DoNotGenerateAcw=true)]
  public sealed partial class SizeConstraintFill : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ISizeConstraint {
    /// <summary>
    /// Same pattern as ShapePill.Instance: the INSTANCE field of SizeConstraint$Fill is reread on
    /// every access and its local reference is handed to GetObject.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("INSTANCE")]
    public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintFill Instance {
      get {
        return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintFill> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Fill;").Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Java class handle for SizeConstraint$Fill.
    /// </summary>
    internal static new nint class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// Wraps an existing Java object. Managed code reaches this type through Instance.
    /// </summary>
    internal SizeConstraintFill (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    /// <summary>
    /// Reads SizeConstraint's Companion field starting from the Fill class and returns it wrapped
    /// as SizeConstraintCompanion.
    /// </summary>
    public static class InterfaceConsts {
      [global::Android.Runtime.RegisterAttribute ("Companion")]
      public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintCompanion Companion {
        get {
          return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintCompanion> (SizeConstraintFill._members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
        }
      }
    }

#pragma warning disable CS0169
    /// <summary>
    /// Members table for SizeConstraint$Fill, also read by InterfaceConsts through the qualified
    /// name SizeConstraintFill._members.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Fill", typeof (SizeConstraintFill));

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      // Hands the Fill table to the base class.
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass {
      // Handle of SizeConstraint$Fill for dispatch decisions.
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      // Managed type from the table, SizeConstraintFill.
      get { return _members.ManagedPeerType; }
    }
#pragma warning restore CS0169
  }

  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Fit", DoNotGenerateAcw=true)]
  public sealed partial class SizeConstraintFit : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ISizeConstraint {
    /// <summary>
    /// Same as SizeConstraintFill.Instance, but reads the INSTANCE field of SizeConstraint$Fit.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("INSTANCE")]
    public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintFit Instance {
      get {
        return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintFit> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Fit;").Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Java class handle for SizeConstraint$Fit.
    /// </summary>
    internal static new nint class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// Wraps an existing Java object. Managed code reaches this type through Instance.
    /// </summary>
    internal SizeConstraintFit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    /// <summary>
    /// Same Companion field as in SizeConstraintFill.InterfaceConsts, looked up starting from the
    /// Fit class.
    /// </summary>
    public static class InterfaceConsts {
      [global::Android.Runtime.RegisterAttribute ("Companion")]
      public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintCompanion Companion {
        get {
          return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintCompanion> (SizeConstraintFit._members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
        }
      }
    }

#pragma warning disable CS0169
    /// <summary>
    /// Members table for SizeConstraint$Fit.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Fit", typeof (SizeConstraintFit));

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      // Hands the Fit table to the base class.
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass {
      // Handle of SizeConstraint$Fit for dispatch decisions.
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      // Managed type from the table, SizeConstraintFit.
      get { return _members.ManagedPeerType; }
    }
#pragma warning restore CS0169
  }

  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Fixed", DoNotGenerateAcw=true)]
  public sealed partial class SizeConstraintFixed : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ISizeConstraint {
    /// <summary>
    /// Java class handle for SizeConstraint$Fixed.
    /// </summary>
    internal static new nint class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// In this declaration Fixed has neither an Instance property nor a public constructor, so
    /// managed code gets one only by wrapping an existing Java object.
    /// </summary>
    internal SizeConstraintFixed (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    /// <summary>
    /// Companion field of SizeConstraint, looked up starting from the Fixed class.
    /// </summary>
    public static class InterfaceConsts {
      [global::Android.Runtime.RegisterAttribute ("Companion")]
      public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintCompanion Companion {
        get {
          return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintCompanion> (SizeConstraintFixed._members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
        }
      }
    }

    [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Fixed$Companion", DoNotGenerateAcw=true)]
    public sealed partial class Companion : global::Java.Lang.Object {
      /// <summary>
      /// Resolves the nested SizeConstraint$Fixed$Companion class, not the SizeConstraint$Companion
      /// returned by the Companion properties.
      /// </summary>
      internal static new nint class_ref {
        get {
          return _members.JniPeerType.PeerReference.Handle;
        }
      }

      /// <summary>
      /// Wraps an existing Java companion object without creating a new one.
      /// </summary>
      internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

      /// <summary>
      /// Creates the Java companion through its DefaultConstructorMarker constructor. A null marker
      /// is sent as a null reference.
      /// </summary>
      [global::Android.Runtime.RegisterAttribute (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
      public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
      {
        // Returns early when a Java object is already attached, so no second object is created.
        if (((global::Java.Lang.Object) (this)).Handle != IntPtr.Zero)
          return;

        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);

          // Start, attach, finish, in that order, binding the new Java object to this instance
          // before construction completes.
          var __o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
          SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
        } finally {
          // Keeps the marker wrapper reachable until the Java constructor has returned.
          global::System.GC.KeepAlive (_constructor_marker);
        }
      }

#pragma warning disable CS0169
      /// <summary>
      /// Inside this nested class, this field hides SizeConstraintFixed._members, so lookups here
      /// resolve against SizeConstraint$Fixed$Companion.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Fixed$Companion", typeof (SizeConstraintFixed.Companion));

      [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        // Returns the nested companion's table to the base class.
        get { return _members; }
      }

      [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      protected override IntPtr ThresholdClass {
        // Handle of the nested companion's Java class.
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      protected override global::System.Type ThresholdType {
        // Managed type from the table, SizeConstraintFixed.Companion.
        get { return _members.ManagedPeerType; }
      }
#pragma warning restore CS0169
    }

#pragma warning disable CS0169
    /// <summary>
    /// Members table for SizeConstraint$Fixed, used by class_ref, InterfaceConsts and the overrides
    /// below.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Fixed", typeof (SizeConstraintFixed));
#pragma warning restore CS0169

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      // Hands the Fixed table to the base class.
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass {
      // Handle of SizeConstraint$Fixed for dispatch decisions.
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      // Managed type from the table, SizeConstraintFixed.
      get { return _members.ManagedPeerType; }
    }
  }

  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint", DoNotGenerateAcw=true)]
  public abstract partial class SizeConstraint : global::Java.Lang.Object {
    /// <summary>
    /// The internal constructor keeps code outside this assembly from deriving from SizeConstraint.
    /// Fill, Fit and Fixed implement ISizeConstraint instead.
    /// </summary>
    internal SizeConstraint () {}

    /// <summary>
    /// Reads the Companion static field of the Java SizeConstraint type through this class's own
    /// table.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("Companion")]
    public static global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintCompanion Companion {
      get {
        return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraintCompanion> (_members.StaticFields.GetObjectValue ("Companion.Lcom/fenmevel/purchases/paywalls/components/properties/SizeConstraint$Companion;").Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

#pragma warning disable CS0169
    /// <summary>
    /// Within this declaration, only the Companion getter reads this table.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint", typeof (SizeConstraint));
#pragma warning restore CS0169
  }

  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint", DoNotGenerateAcw=true)]
  [global::System.Obsolete ("Use the 'SizeConstraint' type. This type will be removed in a future release.", true)]
  public abstract partial class SizeConstraintConsts : global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.SizeConstraint {
    /// <summary>
    /// The Obsolete error attribute rejects any use at compile time, and the private constructor on
    /// an abstract class leaves no way to create one.
    /// </summary>
    private SizeConstraintConsts () : base ()
    {
    }
  }

  [global::Android.Runtime.RegisterAttribute ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint", DoNotGenerateAcw=true)]
  internal partial class ISizeConstraintInvoker : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ISizeConstraint {

    /// <summary>
    /// Per-instance global reference to the wrapped object's runtime class. It is created in the
    /// constructor and released once in Dispose.
    /// </summary>
    IntPtr class_ref;

    /// <summary>
    /// The Java SizeConstraint class that Validate checks handles against.
    /// </summary>
    static IntPtr java_class_ref {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      // Returns the SizeConstraint table to the base class.
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override System.IntPtr ThresholdClass {
      // The wrapped object's runtime class rather than SizeConstraint. It is zero after Dispose.
      get { return class_ref; }
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      // Reports ISizeConstraintInvoker as the managed type bound to this table.
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Returns the managed ISizeConstraint for a Java handle, letting Java.Lang.Object.GetObject
    /// choose the wrapper class.
    /// </summary>
    public static new global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ISizeConstraint? GetObject (IntPtr handle, JniHandleOwnership transfer)
    {
      return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ISizeConstraint> (handle, transfer);
    }

    /// <summary>
    /// Evaluated inside the base constructor call, so a handle that is not a Java SizeConstraint
    /// throws InvalidCastException, with the object's actual class named, before any wrapper holds
    /// it.
    /// </summary>
    static IntPtr Validate (IntPtr handle)
    {
      if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
        throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
        JNIEnv.GetClassNameFromInstance (handle), "com.fenmevel.purchases.paywalls.components.properties.SizeConstraint"));
      return handle;
    }

    /// <summary>
    /// Deletes the class global reference, then zeroes it so that repeated Dispose calls do not
    /// delete it again.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
      if (this.class_ref != IntPtr.Zero)
        JNIEnv.DeleteGlobalRef (this.class_ref);
      this.class_ref = IntPtr.Zero;
      base.Dispose (disposing);
    }

    /// <summary>
    /// Promotes the runtime class to a global reference for ThresholdClass and deletes the
    /// temporary local reference straight away.
    /// </summary>
    public ISizeConstraintInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
    {
      IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
      this.class_ref = JNIEnv.NewGlobalRef (local_ref);
      JNIEnv.DeleteLocalRef (local_ref);
    }

#pragma warning disable CS0169
    /// <summary>
    /// Bound to the Java SizeConstraint name but registered with the invoker's managed type, so
    /// ThresholdType reports ISizeConstraintInvoker.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint", typeof (ISizeConstraintInvoker));
#pragma warning restore CS0169
  }

}
