/*
 * TextComponent is a managed wrapper around the Java class
 * com/fenmevel/purchases/paywalls/components/TextComponent, and it also implements
 * IPaywallComponent. A shared JniPeerMembers table links this type to the Java class. The wrapper
 * uses that table to find the class handle, read the static Companion field and run the Java
 * constructor over JNI. An instance either adopts an existing Java object through the handle
 * constructor or creates a new one through the 14-argument constructor. The nested Companion class
 * follows the same pattern for the Java class TextComponent$Companion.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace Com.Fenmevel.Purchases.Paywalls.Components {
  [global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/TextComponent", DoNotGenerateAcw=true)]
  public sealed class TextComponent : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Paywalls.Components.IPaywallComponent {

    /// <summary>
    /// Every JNI lookup in this class goes through this one member table, including the class
    /// handle, the static field read and the constructor calls. The Java class name string must
    /// match the Java class exactly, or those lookups fail.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Trimmed here to support correct naming conventions on the managed side.")]
    static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/TextComponent", typeof (TextComponent));

    /// <summary>
    /// Exposes the raw JNI class reference held by the peer table, for use by other binding code in
    /// the assembly.
    /// </summary>
    internal static IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// Hands the shared peer table to the Java.Lang.Object base, so inherited JNI calls resolve
    /// against this Java class.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
        return _members;
      }
    }

    /// <summary>
    /// Returns the same class handle as class_ref; the base type uses it as the Java class of this
    /// wrapper.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// Reports TextComponent as the managed type paired with the Java class in the peer table.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      get {
        return _members.ManagedPeerType;
      }
    }

    /// <summary>
    /// Wraps a Java object that already exists instead of creating one; transfer says whether this
    /// wrapper takes over the given reference or leaves it with the caller.
    /// </summary>
    internal TextComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// Groups constants that come from the implemented interface; the Companion value is read
    /// through this class's own peer table.
    /// </summary>
    public static class InterfaceConsts {

      [global::Android.Runtime.Register ("Companion")]
      public static global::Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion Companion {
        get {
          // The id joins the field name with its JNI type descriptor, separated by a dot; both
          // parts must match the Java field or the lookup fails.
          const string __id = "Companion.Lcom/fenmevel/purchases/paywalls/components/PaywallComponent$Companion;";
          var __v = TextComponent._members.StaticFields.GetObjectValue (__id);
          // TransferLocalRef gives the local reference returned by the field read to the wrapper,
          // so no separate DeleteLocalRef is needed here.
          return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Paywalls.Components.PaywallComponentCompanion> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        }
      }
    }

    /// <summary>
    /// The JNI signature in this attribute and in the two create calls below must list the same 14
    /// types in the same order as the __args slots.
    /// </summary>
    [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/FontWeight;Ljava/lang/Integer;ILcom/fenmevel/purchases/paywalls/components/properties/HorizontalAlignment;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Ljava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
    public unsafe TextComponent (string text, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme? color, global::Java.Lang.Boolean? visible, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.ColorScheme? backgroundColor, string fontName, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.FontWeight? fontWeight, global::Java.Lang.Integer? fontWeightInt, int fontSize, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.HorizontalAlignment? horizontalAlignment, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Size? size, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? padding, global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.Padding? margin, global::System.Collections.IList? overrides, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // The base constructor ran with IntPtr.Zero. A handle that is already set means a Java
      // object is attached, so no second Java object is created.
      if (Handle != IntPtr.Zero)
        return;

      // The two strings become new Java strings as JNI local references; the finally block deletes
      // them after the constructor call.
      IntPtr native_text = JNIEnv.NewString (text);
      IntPtr native_fontName = JNIEnv.NewString (fontName);
      // The overrides list is turned into a Java list local reference, which is also released in
      // the finally block.
      IntPtr native_overrides = global::Android.Runtime.JavaList.ToLocalJniHandle (overrides);
      try {
        // There is one slot per Java parameter, 14 in all, and each index must match its position
        // in the signature.
        JniArgumentValue* __args = stackalloc JniArgumentValue [14];
        __args [0] = new JniArgumentValue (native_text);
        // For each nullable wrapper argument, a null becomes IntPtr.Zero, which arrives in Java as
        // null.
        __args [1] = new JniArgumentValue (color == null ? IntPtr.Zero : ((global::Java.Lang.Object) color).Handle);
        __args [2] = new JniArgumentValue (visible == null ? IntPtr.Zero : ((global::Java.Lang.Object) visible).Handle);
        __args [3] = new JniArgumentValue (backgroundColor == null ? IntPtr.Zero : ((global::Java.Lang.Object) backgroundColor).Handle);
        __args [4] = new JniArgumentValue (native_fontName);
        __args [5] = new JniArgumentValue (fontWeight == null ? IntPtr.Zero : ((global::Java.Lang.Object) fontWeight).Handle);
        __args [6] = new JniArgumentValue (fontWeightInt == null ? IntPtr.Zero : ((global::Java.Lang.Object) fontWeightInt).Handle);
        __args [7] = new JniArgumentValue (fontSize);
        __args [8] = new JniArgumentValue (horizontalAlignment == null ? IntPtr.Zero : ((global::Java.Lang.Object) horizontalAlignment).Handle);
        __args [9] = new JniArgumentValue (size == null ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
        __args [10] = new JniArgumentValue (padding == null ? IntPtr.Zero : ((global::Java.Lang.Object) padding).Handle);
        __args [11] = new JniArgumentValue (margin == null ? IntPtr.Zero : ((global::Java.Lang.Object) margin).Handle);
        __args [12] = new JniArgumentValue (native_overrides);
        // The last slot is Kotlin's DefaultConstructorMarker type; like the other object
        // arguments, a null marker is passed as IntPtr.Zero.
        __args [13] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
        // StartCreateInstance allocates the Java object for this signature and GetType().
        // SetHandle must run before FinishCreateInstance so that this wrapper is bound to the new
        // object when the Java constructor runs.
        var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/FontWeight;Ljava/lang/Integer;ILcom/fenmevel/purchases/paywalls/components/properties/HorizontalAlignment;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Ljava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
        // TransferLocalRef gives the new object's local reference to this wrapper.
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Ljava/lang/Boolean;Lcom/fenmevel/purchases/paywalls/components/properties/ColorScheme;Ljava/lang/String;Lcom/fenmevel/purchases/paywalls/components/properties/FontWeight;Ljava/lang/Integer;ILcom/fenmevel/purchases/paywalls/components/properties/HorizontalAlignment;Lcom/fenmevel/purchases/paywalls/components/properties/Size;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Lcom/fenmevel/purchases/paywalls/components/properties/Padding;Ljava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
      } finally {
        // These three local references were created in this method and are owned by it; they are
        // released whether or not construction succeeds.
        JNIEnv.DeleteLocalRef (native_text);
        JNIEnv.DeleteLocalRef (native_fontName);
        JNIEnv.DeleteLocalRef (native_overrides);
        // Each KeepAlive keeps a managed wrapper reachable until this point, so its handle stays
        // valid while the Java constructor is using it.
        global::System.GC.KeepAlive (color);
        global::System.GC.KeepAlive (visible);
        global::System.GC.KeepAlive (backgroundColor);
        global::System.GC.KeepAlive (fontWeight);
        global::System.GC.KeepAlive (fontWeightInt);
        global::System.GC.KeepAlive (horizontalAlignment);
        global::System.GC.KeepAlive (size);
        global::System.GC.KeepAlive (padding);
        global::System.GC.KeepAlive (margin);
        global::System.GC.KeepAlive (overrides);
        global::System.GC.KeepAlive (_constructor_marker);
      }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TextComponent']/class[@name='TextComponent.Companion']"
    [global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/TextComponent$Companion", DoNotGenerateAcw=true)]
    public sealed class Companion : global::Java.Lang.Object {

      /// <summary>
      /// The Companion wrapper has its own peer table, keyed to the Java class
      /// TextComponent$Companion.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Trimmed here to support correct naming conventions on the managed side.")]
      static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/paywalls/components/TextComponent$Companion", typeof (Companion));

      /// <summary>
      /// Exposes the raw JNI class reference of TextComponent$Companion.
      /// </summary>
      internal static IntPtr class_ref {
        get {
          return _members.JniPeerType.PeerReference.Handle;
        }
      }

      /// <summary>
      /// Gives the base type this nested class's peer table, so inherited calls resolve against
      /// TextComponent$Companion.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get {
          return _members;
        }
      }

      /// <summary>
      /// Returns the same class handle as class_ref, this time for the Companion class.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      protected override IntPtr ThresholdClass {
        get {
          return _members.JniPeerType.PeerReference.Handle;
        }
      }

      /// <summary>
      /// Reports Companion as the managed type paired with the Java class in the peer table.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      protected override global::System.Type ThresholdType {
        get {
          return _members.ManagedPeerType;
        }
      }

      /// <summary>
      /// Adopts an existing Java Companion object; transfer decides who owns the reference.
      /// </summary>
      internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
      {
      }

      // Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenmevel.purchases.paywalls.components']/class[@name='TextComponent']/class[@name='TextComponent.Companion']/constructor[@name='TextComponent.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
      [global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
      public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
      {
        // As in the outer constructor, a handle that is already set means a Java object is
        // attached, so construction is skipped.
        if (Handle != IntPtr.Zero)
          return;

        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          // The single argument is the marker's handle, or IntPtr.Zero when the marker is null.
          __args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
          // Start, SetHandle and Finish follow the same order as in the outer constructor, with
          // this one-parameter signature.
          var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
          SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
        } finally {
          // The marker is kept reachable until the Java constructor has returned.
          global::System.GC.KeepAlive (_constructor_marker);
        }
      }
    }

  }
}
