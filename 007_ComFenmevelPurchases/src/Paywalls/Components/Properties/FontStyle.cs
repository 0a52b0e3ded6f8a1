/*
 * Exposes a two-constant Java enum, NORMAL and ITALIC, to managed code as a sealed class of peer
 * objects. The Normal and Italic properties read the Java static fields through the shared
 * _members table and wrap each returned reference. ValueOf and Values call the Java static methods
 * by name and JNI signature, releasing the local references they receive. The nested Companion
 * class wraps the Kotlin companion object and can create a new Java instance of it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Fenmevel.Purchases.Paywalls.Components.Properties;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties
{
    [Register("com/fenmevel/purchases/paywalls/components/properties/FontStyle", DoNotGenerateAcw = true)]
    public sealed class FontStyle : Java.Lang.Enum
    {
        /// <summary>
        /// Lookup table for the Java class; each key joins a Java member name and its JNI signature
        /// with a dot, and a mismatch with the Java class makes the lookup fail at run time.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/fenmevel/purchases/paywalls/components/properties/FontStyle", typeof(FontStyle));

        [Register("NORMAL")]
        public static FontStyle Normal
        {
            get
            {
                // Read from Java through JNI on each access; this getter caches nothing.
                JniObjectReference field = _members.StaticFields.GetObjectValue("NORMAL.Lcom/fenmevel/purchases/paywalls/components/properties/FontStyle;");
                // Under TransferLocalRef, GetObject takes over the local reference and releases it
                // after wrapping, so each read leaves no JNI local reference open.
                return Java.Lang.Object.GetObject<FontStyle>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ITALIC")]
        public static FontStyle Italic
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("ITALIC.Lcom/fenmevel/purchases/paywalls/components/properties/FontStyle;");
                return Java.Lang.Object.GetObject<FontStyle>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw JNI handle of the Java class, for other code in this assembly that needs the class
        /// reference.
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
        /// Wraps an existing Java reference, as GetObject does for the getters and ValueOf;
        /// transfer decides whether this object takes ownership of it.
        /// </summary>
        internal FontStyle(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/properties/FontStyle;", "")]
        public static unsafe FontStyle ValueOf(string value)
        {
            // Java string local reference for the name; the finally block deletes it even if the
            // Java call throws.
            IntPtr nativeValue = JNIEnv.NewString(value);
            try
            {
                // Stack-allocated buffer with room for the single argument; it lives only through
                // the JNI call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                // Java's valueOf needs the exact constant name: ValueOf("ITALIC") returns the same
                // constant as Italic, while "Italic" or "BOLD" makes Java throw, and that
                // exception surfaces from this call.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/properties/FontStyle;", args);
                return Java.Lang.Object.GetObject<FontStyle>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        [Register("values", "()[Lcom/fenmevel/purchases/paywalls/components/properties/FontStyle;", "")]
        public static unsafe FontStyle[] Values()
        {
            // Java's values() returns a new array in declaration order; GetArray copies it into a
            // managed FontStyle[] and releases the array's local reference.
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/fenmevel/purchases/paywalls/components/properties/FontStyle;", null);
            return (FontStyle[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(FontStyle));
        }

        [Register("com/fenmevel/purchases/paywalls/components/properties/FontStyle$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            private static readonly JniPeerMembers _members =
                new XAPeerMembers("com/fenmevel/purchases/paywalls/components/properties/FontStyle$Companion", typeof(Companion));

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

            internal Companion(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

                // A Handle that is already set means this managed object is being attached to an
                // existing Java object, so no second Java instance is made.
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // The marker's JNI handle is passed, or a Java null when the marker is null.
                    args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                    // SetHandle must sit between the two creation steps so the peer already owns
                    // its handle when FinishCreateInstance runs against it; moving it later leaves
                    // the peer without a handle during Java construction.
                    JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    // Only the marker's raw handle reached Java, so KeepAlive keeps the managed
                    // wrapper, and its reference, alive until the calls above have returned.
                    GC.KeepAlive(_constructor_marker);
                }
            }
        }
    }
}
