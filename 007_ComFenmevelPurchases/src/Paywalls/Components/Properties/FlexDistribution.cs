/*
 * Exposes a six-constant Java enum (START, END, CENTER, SPACE_BETWEEN, SPACE_AROUND, SPACE_EVENLY)
 * to managed code as a sealed class of peer objects. Each constant property reads its static field
 * from Java through the shared _members table and wraps the result. ValueOf looks up a constant by
 * name, and Values returns all of them. Both call the Java static methods with a JNI signature
 * string and release the local references they receive. The nested Companion class wraps the
 * Kotlin companion object and can construct a new Java instance of it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Fenmevel.Purchases.Paywalls.Components.Properties;

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties
{
    [Register("com/fenmevel/purchases/paywalls/components/properties/FlexDistribution", DoNotGenerateAcw = true)]
    public sealed class FlexDistribution : Java.Lang.Enum
    {
        /// <summary>
        /// Lookup table shared by all static members of this class; a key such as
        /// "START.L…FlexDistribution;" joins the Java member name and its JNI signature with a dot,
        /// and a typo in either part makes the lookup fail at run time.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/fenmevel/purchases/paywalls/components/properties/FlexDistribution", typeof(FlexDistribution));

        [Register("START")]
        public static FlexDistribution Start
        {
            get
            {
                // Read through JNI on every access; this getter keeps no copy of the constant.
                JniObjectReference field = _members.StaticFields.GetObjectValue("START.Lcom/fenmevel/purchases/paywalls/components/properties/FlexDistribution;");
                // GetObject takes over the local reference under TransferLocalRef and releases it
                // once the wrapper is obtained, so the getter leaves no JNI local reference
                // behind.
                return Java.Lang.Object.GetObject<FlexDistribution>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("END")]
        public static FlexDistribution End
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("END.Lcom/fenmevel/purchases/paywalls/components/properties/FlexDistribution;");
                return Java.Lang.Object.GetObject<FlexDistribution>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CENTER")]
        public static FlexDistribution Center
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("CENTER.Lcom/fenmevel/purchases/paywalls/components/properties/FlexDistribution;");
                return Java.Lang.Object.GetObject<FlexDistribution>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SPACE_BETWEEN")]
        public static FlexDistribution SpaceBetween
        {
            get
            {
                // The Java field name keeps its underscore, SPACE_BETWEEN, while the managed
                // property is SpaceBetween; only the string key decides which field is read.
                JniObjectReference field = _members.StaticFields.GetObjectValue("SPACE_BETWEEN.Lcom/fenmevel/purchases/paywalls/components/properties/FlexDistribution;");
                return Java.Lang.Object.GetObject<FlexDistribution>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SPACE_AROUND")]
        public static FlexDistribution SpaceAround
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("SPACE_AROUND.Lcom/fenmevel/purchases/paywalls/components/properties/FlexDistribution;");
                return Java.Lang.Object.GetObject<FlexDistribution>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SPACE_EVENLY")]
        public static FlexDistribution SpaceEvenly
        {
            get
            {
                JniObjectReference field = _members.StaticFields.GetObjectValue("SPACE_EVENLY.Lcom/fenmevel/purchases/paywalls/components/properties/FlexDistribution;");
                return Java.Lang.Object.GetObject<FlexDistribution>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw JNI handle of the Java class, for other code in this assembly that needs the class
        /// reference directly.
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
        /// Wraps an existing Java reference, as GetObject does when the getters and ValueOf return
        /// a constant; transfer decides whether this object takes ownership of that reference.
        /// </summary>
        internal FlexDistribution(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/properties/FlexDistribution;", "")]
        public static unsafe FlexDistribution ValueOf(string value)
        {
            // Converts the managed name into a Java string local reference, which the finally
            // block deletes whether or not valueOf throws.
            IntPtr nativeValue = JNIEnv.NewString(value);
            try
            {
                // Single argument slot allocated on the stack; it only has to outlive the JNI call
                // that reads it.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                // Java's valueOf requires the exact constant name: ValueOf("SPACE_EVENLY") returns
                // the same constant as SpaceEvenly, but "SpaceEvenly" or "space_evenly" makes Java
                // throw, and that exception comes back through this call.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/fenmevel/purchases/paywalls/components/properties/FlexDistribution;", args);
                return Java.Lang.Object.GetObject<FlexDistribution>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        [Register("values", "()[Lcom/fenmevel/purchases/paywalls/components/properties/FlexDistribution;", "")]
        public static unsafe FlexDistribution[] Values()
        {
            // Java's values() builds a new array each call, ordered by declaration and so by
            // ordinal; GetArray copies it into a FlexDistribution[] with one wrapper per constant
            // and releases the array reference.
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/fenmevel/purchases/paywalls/components/properties/FlexDistribution;", null);
            return (FlexDistribution[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(FlexDistribution));
        }

        [Register("com/fenmevel/purchases/paywalls/components/properties/FlexDistribution$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            private static readonly JniPeerMembers _members =
                new XAPeerMembers("com/fenmevel/purchases/paywalls/components/properties/FlexDistribution$Companion", typeof(Companion));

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

                // When Handle is already set, the Java object exists and this managed object is
                // being attached to it, so no second Java instance is created.
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // Passes the marker's JNI handle, or a Java null when the marker is null.
                    args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                    // Creation runs in two steps with SetHandle between them, so the peer is bound
                    // to its new handle before FinishCreateInstance uses it; swapping the order
                    // would leave this object without a handle during Java construction.
                    JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    // Only the marker's raw handle was passed, so KeepAlive stops the wrapper from
                    // being collected and its reference released before the JNI calls complete.
                    GC.KeepAlive(_constructor_marker);
                }
            }
        }
    }
}
