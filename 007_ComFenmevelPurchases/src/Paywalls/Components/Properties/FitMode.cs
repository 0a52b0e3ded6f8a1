/*
 * Exposes a Java enum with the constants FIT and FILL to managed code as a sealed class whose
 * instances stand for the Java objects. The constant properties, ValueOf and Values all call into
 * the Java class through the shared _members table, which finds fields and methods by name plus
 * JNI signature. Returned references are wrapped with GetObject or GetArray, which also release
 * the local references. The nested Companion class wraps the Kotlin companion object and can
 * create a new Java instance of it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Fenmevel.Purchases.Paywalls.Components.Properties;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties
{
    [Register("com/fenmevel/purchases/paywalls/components/properties/FitMode", DoNotGenerateAcw = true)]
    public sealed class FitMode : Java.Lang.Enum
    {
        /// <summary>
        /// Single lookup table for the Java class; every static field read and static method call
        /// below goes through it, keyed by the member name, a dot, and the member's JNI signature.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/fenmevel/purchases/paywalls/components/properties/FitMode", typeof(FitMode));

        [Register("FIT")]
        public static FitMode Fit
        {
            get
            {
                // The key is the field name FIT, a dot, then the field's JNI type descriptor; the
                // value is read from Java on every access, with no caching in this getter.
                JniObjectReference field = _members.StaticFields.GetObjectValue("FIT.Lcom/fenmevel/purchases/paywalls/components/properties/FitMode;");
                // TransferLocalRef hands the local reference to GetObject, which releases it after
                // wrapping, so repeated reads do not pile up JNI local references.
                return Java.Lang.Object.GetObject<FitMode>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FILL")]
        public static FitMode Fill
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("FILL.Lcom/fenmevel/purchases/paywalls/components/properties/FitMode;");
                return Java.Lang.Object.GetObject<FitMode>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw JNI handle of the Java class, for other code in this assembly that needs the class
        /// reference itself.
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
        /// Used to wrap an existing Java reference, as GetObject does for the getters; the transfer
        /// flag says whether this object takes over that reference.
        /// </summary>
        internal FitMode(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/properties/FitMode;", "")]
        public static unsafe FitMode ValueOf(string value)
        {
            // Creates a Java string local reference for the name; the finally block deletes it
            // even when the Java call throws.
            IntPtr nativeValue = JNIEnv.NewString(value);
            try
            {
                // One-slot argument buffer on the stack; it only has to live for the single JNI
                // call below.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                // Java's valueOf matches the exact constant name: ValueOf("FILL") gives the same
                // constant as Fill, while "fill" or an unknown name makes Java throw, and that
                // exception surfaces here.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/properties/FitMode;", args);
                return Java.Lang.Object.GetObject<FitMode>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        [Register("values", "()[Lcom/fenmevel/purchases/paywalls/components/properties/FitMode;", "")]
        public static unsafe FitMode[] Values()
        {
            // Java's values() returns a fresh array in declaration order, which sets each
            // constant's ordinal; GetArray copies it into a managed FitMode[] and releases the
            // array's local reference.
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/fenmevel/purchases/paywalls/components/properties/FitMode;", null);
            return (FitMode[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(FitMode));
        }

        [Register("com/fenmevel/purchases/paywalls/components/properties/FitMode$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            private static readonly JniPeerMembers _members =
                new XAPeerMembers("com/fenmevel/purchases/paywalls/components/properties/FitMode$Companion", typeof(Companion));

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

                // A non-zero Handle means a Java object already exists and this managed object is
                // being attached to it, so creating a second Java instance is skipped.
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null marker is passed to Java as null.
                    args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                    // The Java object is created in two steps with SetHandle between them, so this
                    // peer is bound to its handle before FinishCreateInstance runs against it;
                    // moving SetHandle after that call would leave the peer without a handle
                    // during construction.
                    JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    // The marker went to Java only as a raw handle, so KeepAlive keeps the managed
                    // wrapper, and with it that reference, alive until the call has finished.
                    GC.KeepAlive(_constructor_marker);
                }
            }
        }
    }
}
