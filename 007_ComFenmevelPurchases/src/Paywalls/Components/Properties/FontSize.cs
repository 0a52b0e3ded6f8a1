/*
 * Exposes a ten-constant Java enum of named text sizes to managed code as a sealed class of peer
 * objects, marked obsolete. There are four body sizes, BODY_XL to BODY_S, and six heading sizes,
 * HEADING_XXL to HEADING_XS. Each constant property reads its static field through the shared
 * _members table and wraps the returned reference. ValueOf and Values call the Java static methods
 * by name and JNI signature and release the references they receive. The nested Companion class
 * wraps the Kotlin companion object and can create a new Java instance of it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Fenmevel.Purchases.Paywalls.Components.Properties;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties
{
    [Obsolete("This class is obsoleted in this android platform")]
    [Register("com/fenmevel/purchases/paywalls/components/properties/FontSize", DoNotGenerateAcw = true)]
#pragma warning disable CS0618 // Type or member is obsolete
    public sealed class FontSize : Java.Lang.Enum
#pragma warning restore CS0618 // Type or member is obsolete
    {
        /// <summary>
        /// Lookup table for every static field and method below; each key is the Java member name,
        /// a dot, and its JNI signature, and it must match the Java class exactly or the lookup
        /// fails at run time.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/fenmevel/purchases/paywalls/components/properties/FontSize", typeof(FontSize));

        [Register("BODY_XL")]
        public static FontSize BodyXl
        {
            get
            {
                // Fetched from Java on each access with no caching here, so ten separate reads
                // cost ten JNI field lookups.
                JniObjectReference field = _members.StaticFields.GetObjectValue("BODY_XL.Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;");
                // TransferLocalRef lets GetObject take and release the local reference after
                // wrapping it, so repeated reads do not exhaust the JNI local reference table.
                return Java.Lang.Object.GetObject<FontSize>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BODY_L")]
        public static FontSize BodyL
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("BODY_L.Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;");
                return Java.Lang.Object.GetObject<FontSize>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BODY_M")]
        public static FontSize BodyM
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("BODY_M.Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;");
                return Java.Lang.Object.GetObject<FontSize>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BODY_S")]
        public static FontSize BodyS
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("BODY_S.Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;");
                return Java.Lang.Object.GetObject<FontSize>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HEADING_XXL")]
        public static FontSize HeadingXxl
        {
            get
            {
                // The Java name HEADING_XXL maps to the managed name HeadingXxl; only the string
                // key, not the property name, decides which field is read.
                JniObjectReference field = _members.StaticFields.GetObjectValue("HEADING_XXL.Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;");
                return Java.Lang.Object.GetObject<FontSize>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HEADING_XL")]
        public static FontSize HeadingXl
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("HEADING_XL.Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;");
                return Java.Lang.Object.GetObject<FontSize>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HEADING_L")]
        public static FontSize HeadingL
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("HEADING_L.Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;");
                return Java.Lang.Object.GetObject<FontSize>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HEADING_M")]
        public static FontSize HeadingM
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("HEADING_M.Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;");
                return Java.Lang.Object.GetObject<FontSize>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HEADING_S")]
        public static FontSize HeadingS
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("HEADING_S.Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;");
                return Java.Lang.Object.GetObject<FontSize>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HEADING_XS")]
        public static FontSize HeadingXs
        {
            get
            {
                // HEADING_XS is the smallest heading size by name; no numeric size is stored or
                // computed on this side, only the Java constant is returned.
                JniObjectReference field = _members.StaticFields.GetObjectValue("HEADING_XS.Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;");
                return Java.Lang.Object.GetObject<FontSize>(field.Handle, JniHandleOwnership.TransferLocalRef);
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
        /// Wraps an existing Java reference, as GetObject does for the getters and ValueOf; the
        /// transfer flag decides whether this object takes ownership of the reference.
        /// </summary>
        internal FontSize(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;", "")]
        public static unsafe FontSize ValueOf(string value)
        {
            // Java string local reference for the name, deleted in the finally block even when
            // valueOf throws.
            IntPtr nativeValue = JNIEnv.NewString(value);
            try
            {
                // One argument slot on the stack, needed only for the duration of the JNI call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                // Java's valueOf matches names exactly: ValueOf("BODY_M") returns the same
                // constant as BodyM, while "BodyM", "body_m" or a size not declared in Java makes
                // Java throw, and the exception propagates to the caller.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;", args);
                return Java.Lang.Object.GetObject<FontSize>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        [Register("values", "()[Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;", "")]
        public static unsafe FontSize[] Values()
        {
            // Java's values() returns a fresh array ordered by declaration, which sets each
            // constant's ordinal; GetArray copies it into a FontSize[] of ten wrappers and
            // releases the array's local reference.
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/fenmevel/purchases/paywalls/components/properties/FontSize;", null);
            return (FontSize[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(FontSize));
        }

        [Register("com/fenmevel/purchases/paywalls/components/properties/FontSize$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            private static readonly JniPeerMembers _members =
                new XAPeerMembers("com/fenmevel/purchases/paywalls/components/properties/FontSize$Companion", typeof(Companion));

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

                // A Handle that is already set means the Java object exists and this managed
                // object is only being attached to it, so construction is skipped.
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null marker is sent to Java as null; otherwise its JNI handle is passed.
                    args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                    // The Java instance is created in two steps, and SetHandle binds this peer to
                    // it in between so FinishCreateInstance works on a peer that already has a
                    // handle; moving SetHandle later would break that.
                    JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    // The marker was passed only as a raw handle, so KeepAlive prevents its
                    // wrapper, and the reference it owns, from being collected before the calls
                    // above return.
                    GC.KeepAlive(_constructor_marker);
                }
            }
        }
    }
}
