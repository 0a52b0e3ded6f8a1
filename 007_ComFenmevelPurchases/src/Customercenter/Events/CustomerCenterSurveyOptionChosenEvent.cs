/*
 * Exposes a Java event class and its nested Java classes to managed code through JNI, so callers
 * can build a survey-option-chosen event from creation data and runtime data and read those values
 * back. Each wrapper class holds a static peer-member table bound to its Java class name, and
 * every constructor and getter resolves its Java member through that table by name and signature.
 * Constructors create the Java object, bind this wrapper to the returned reference, and keep the
 * argument wrappers alive until the call returns. Getters call the Java accessor nonvirtually and
 * convert the returned reference into a managed wrapper, a string or a primitive. The values live
 * in the Java object, and each getter reads them from there at call time.
 */
using System;
using Android.Runtime;
using Com.Fenmevel.Purchases.Common.Events;
using Com.Fenmevel.Purchases.Customercenter;
using Com.Fenmevel.Purchases.Customercenter.Events;
using Kotlin.Jvm.Internal;
using Java.Util;

namespace Com.Fenmevel.Purchases.Customercenter.Events
{
    /// <summary>
    /// This class emitted when a user selects an option in a survey during a support flow in the CustomerCenter.
    /// </summary>
    [Register("com/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent", DoNotGenerateAcw = true)]
    public sealed class CustomerCenterSurveyOptionChosenEvent : global::Java.Lang.Object, global::Com.Fenmevel.Purchases.Common.Events.IFeatureEvent
    {
        /// <summary>
        /// Gives the JNI class handle for the outer Java class by reading it from _members, so it
        /// depends on the static table already being initialized.
        /// </summary>
        internal new static nint class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }
        
        /// <summary>
        /// Hands the base Java.Lang.Object this class's own member table, so lookups made through
        /// the base resolve against this Java class instead of the base one.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }
        /// <summary>
        /// Reports this wrapper's Java class handle to the base class's invocation machinery. It
        /// reads the same value as class_ref.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override nint ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        
        /// <summary>
        /// Reports the managed type bound in _members, which pairs with ThresholdClass so the base
        /// class knows which managed type corresponds to that Java class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }
        
        /// <summary>
        /// Used when an existing Java reference is wrapped rather than created; transfer decides
        /// whether this wrapper takes over that reference or leaves it with the caller.
        /// </summary>
        internal CustomerCenterSurveyOptionChosenEvent (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        /// <summary>
        /// Maps to the Java constructor that takes a CreationData and a Data, in that order; the
        /// signature string must match the Java declaration exactly or the lookup fails at runtime.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Lcom/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$CreationData;Lcom/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$Data;)V", "")]
        unsafe public CustomerCenterSurveyOptionChosenEvent (global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterSurveyOptionChosenEvent.CreationData creationData, global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterSurveyOptionChosenEvent.Data data) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$CreationData;Lcom/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$Data;)V";
            // Returns early when a Java object is already attached to this wrapper, so a second
            // Java instance is never created for the same managed object.
            if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
                return;
            try {
                // Stack-allocates exactly two JNI argument slots, one per signature parameter; a
                // null managed argument is passed to Java as a null reference.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((creationData == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) creationData).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue ((data == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
                // StartCreateInstance creates the Java object for the given constructor signature.
                // SetHandle then binds this wrapper to the new reference and takes ownership of
                // the local reference. FinishCreateInstance must run after the handle is set
                // because it receives this wrapper.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Keeps both argument wrappers reachable until the JNI call has finished, so their
                // handles stored in __args cannot be released by finalization mid-call.
                global::System.GC.KeepAlive (creationData);
                global::System.GC.KeepAlive (data);
            }
        }
        
        /// <summary>
        /// Calls the Java getCreationData accessor nonvirtually and wraps the result.
        /// </summary>
        [global::Android.Runtime.Register ("getCreationData", "()Lcom/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$CreationData;", "")]
        unsafe public global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterSurveyOptionChosenEvent.CreationData GetCreationData ()
        {
            // The identifier combines method name and JNI signature, the form _members uses to
            // find the Java method.
            const string __id = "getCreationData.()Lcom/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$CreationData;";
            try {
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // GetObject takes over the returned local reference and gives back a managed
                // wrapper. The trailing ! only silences the nullable warning and does not change a
                // null result.
                return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterSurveyOptionChosenEvent.CreationData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }
        
        /// <summary>
        /// Calls the Java getData accessor nonvirtually and wraps the result with the same
        /// ownership rules as GetCreationData.
        /// </summary>
        [global::Android.Runtime.Register ("getData", "()Lcom/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$Data;", "")]
        unsafe public global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterSurveyOptionChosenEvent.Data GetData ()
        {
            const string __id = "getData.()Lcom/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$Data;";
            try {
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterSurveyOptionChosenEvent.Data> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }
        
        /// <summary>
        /// The static peer table for the outer class, keyed by its Java class name; class_ref, the
        /// threshold properties, the constructor and both getters all go through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent", typeof (global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterSurveyOptionChosenEvent));
        
        /// <summary>
        /// Wraps the Java companion class. It only exposes plumbing and a constructor; no members
        /// of the companion are bound here.
        /// </summary>
        [global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$Companion", DoNotGenerateAcw=true)]
        public sealed class Companion : global::Java.Lang.Object {
            /// <summary>
            /// Returns the JNI class handle of the companion class from its own table, not the
            /// outer class's.
            /// </summary>
            internal new static nint class_ref {
                get => _members.JniPeerType.PeerReference.Handle;
            }
            
            /// <summary>
            /// Gives the base class the companion's member table so lookups resolve against the
            /// companion's Java class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }
            /// <summary>
            /// Reports the companion's Java class handle to the base class's invocation machinery.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override nint ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            
            /// <summary>
            /// Reports the companion's managed type as recorded in its member table.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }
            
            /// <summary>
            /// Wraps an existing Java companion reference; transfer decides whether the reference
            /// is adopted.
            /// </summary>
            internal Companion (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }
            /// <summary>
            /// Maps to a Java constructor whose only parameter is a Kotlin
            /// DefaultConstructorMarker; a null marker is passed to Java as a null reference.
            /// </summary>
            [global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            unsafe public Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
            {
                const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
                // Skips creation when this wrapper is already bound to a Java object.
                if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
                    return;
                try {
                    // One argument slot for the marker parameter, matching the signature.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
                    // Creates the Java object, binds this wrapper to it, then finishes creation,
                    // in the same order as the outer constructor.
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                    SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                } finally {
                    // Keeps the marker wrapper alive until its handle is no longer needed by the
                    // JNI call.
                    global::System.GC.KeepAlive (_constructor_marker);
                }
            }
            
            /// <summary>
            /// The companion's static peer table, keyed by the nested Java class name with its $
            /// separator.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$Companion", typeof (global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterSurveyOptionChosenEvent.Companion));
        }
        
        /// <summary>
        /// Wraps the nested Java class that carries an identifier and a date for the event.
        /// </summary>
        [global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$CreationData", DoNotGenerateAcw=true)]
        public sealed class CreationData : global::Java.Lang.Object {
            /// <summary>
            /// Returns the JNI class handle of this nested class from its own table.
            /// </summary>
            internal new static nint class_ref {
                get => _members.JniPeerType.PeerReference.Handle;
            }
            
            /// <summary>
            /// Gives the base class this nested class's member table.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }
            /// <summary>
            /// Reports this nested class's Java class handle to the base class's invocation
            /// machinery.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override nint ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            
            /// <summary>
            /// Reports the managed type recorded in this nested class's table.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }
            
            /// <summary>
            /// Wraps an existing Java reference; transfer decides whether it is adopted.
            /// </summary>
            internal CreationData (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }
            /// <summary>
            /// Maps to the Java no-argument constructor; whatever id and date values result are set
            /// on the Java side.
            /// </summary>
            [global::Android.Runtime.Register (".ctor", "()V", "")]
            unsafe public CreationData () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
            {
                // The signature has no parameters, so no argument array is allocated and null is
                // passed instead.
                const string __id = "()V";
                if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
                    return;
                try {
                    // Creates the Java object, binds this wrapper to it, then finishes creation
                    // with no arguments.
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
                    SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, null);
                } finally {
                }
            }
            
            /// <summary>
            /// Maps to the Java constructor taking a UUID then a Date. Either may be null and is
            /// then passed to Java as a null reference.
            /// </summary>
            [global::Android.Runtime.Register (".ctor", "(Ljava/util/UUID;Ljava/util/Date;)V", "")]
            unsafe public CreationData (global::Java.Util.UUID? id, global::Java.Util.Date? date) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
            {
                const string __id = "(Ljava/util/UUID;Ljava/util/Date;)V";
                if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
                    return;
                try {
                    // Two argument slots, filled in signature order: the UUID first, then the
                    // Date.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                    __args [0] = new global::Java.Interop.JniArgumentValue ((id == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) id).Handle);
                    __args [1] = new global::Java.Interop.JniArgumentValue ((date == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
                    // Creates the Java object, adopts its local reference, then finishes creation,
                    // in the same order as the other constructors.
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                    SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                } finally {
                    // Keeps the UUID and Date wrappers alive until the JNI call has used their
                    // handles.
                    global::System.GC.KeepAlive (id);
                    global::System.GC.KeepAlive (date);
                }
            }
            
            /// <summary>
            /// Reads the date from the Java object on each access; with no ! on the conversion, a
            /// null Java value comes back as null.
            /// </summary>
            unsafe public global::Java.Util.Date? Date {
                [global::Android.Runtime.Register ("getDate", "()Ljava/util/Date;", "")]
                get {
                    const string __id = "getDate.()Ljava/util/Date;";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                        // GetObject adopts the returned local reference and wraps it as a
                        // Java.Util.Date.
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Reads the UUID from the Java object on each access; a null Java value comes back as
            /// null.
            /// </summary>
            unsafe public global::Java.Util.UUID? Id {
                [global::Android.Runtime.Register ("getId", "()Ljava/util/UUID;", "")]
                get {
                    const string __id = "getId.()Ljava/util/UUID;";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                        // Adopts the returned local reference and wraps it as a Java.Util.UUID.
                        return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// The static peer table for CreationData, keyed by its nested Java class name.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$CreationData", typeof (global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterSurveyOptionChosenEvent.CreationData));
        }
        
        /// <summary>
        /// This class holds runtime data associated with the CustomerCenterSurveyOptionChosenEvent.
        /// </summary>
        [global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$Data", DoNotGenerateAcw=true)]
        public sealed class Data : global::Java.Lang.Object {
            /// <summary>
            /// Returns the JNI class handle of Data from its own table.
            /// </summary>
            internal new static nint class_ref {
                get => _members.JniPeerType.PeerReference.Handle;
            }
            
            /// <summary>
            /// Gives the base class the Data member table.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }
            /// <summary>
            /// Reports the Data Java class handle to the base class's invocation machinery.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override nint ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            
            /// <summary>
            /// Reports the managed type recorded in the Data table.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }
            
            /// <summary>
            /// Wraps an existing Java Data reference; transfer decides whether it is adopted.
            /// </summary>
            internal Data (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }
            /// <summary>
            /// Maps to the ten-parameter Java constructor. The managed parameters must stay in the
            /// signature's order: Date, boolean, String, int, int, display mode, path type, then
            /// three Strings.
            /// </summary>
            [global::Android.Runtime.Register (".ctor", "(Ljava/util/Date;ZLjava/lang/String;IILcom/fenmevel/purchases/customercenter/events/CustomerCenterDisplayMode;Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
            unsafe public Data (global::Java.Util.Date timestamp, bool darkMode, string locale, int version, int revisionID, global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterDisplayMode? displayMode, global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.HelpPath.PathType? path, string? url, string? surveyOptionID, string additionalContext) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
            {
                const string __id = "(Ljava/util/Date;ZLjava/lang/String;IILcom/fenmevel/purchases/customercenter/events/CustomerCenterDisplayMode;Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
                // Returns before creating any Java strings when a Java object is already attached.
                if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
                    return;
                // Converts the four managed strings into JNI local references before the call.
                // These are released in the finally block, not by the garbage collector.
                IntPtr native_locale = JNIEnv.NewString (locale);
                IntPtr native_url = JNIEnv.NewString (url);
                IntPtr native_surveyOptionID = JNIEnv.NewString (surveyOptionID);
                IntPtr native_additionalContext = JNIEnv.NewString (additionalContext);
                try {
                    // Ten argument slots, one per signature parameter; each index below must line
                    // up with the same position in the signature.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [10];
                    __args [0] = new global::Java.Interop.JniArgumentValue ((timestamp == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
                    // The boolean and the two ints at indexes 1, 3 and 4 are passed by value, with
                    // no handle involved.
                    __args [1] = new global::Java.Interop.JniArgumentValue (darkMode);
                    __args [2] = new global::Java.Interop.JniArgumentValue (native_locale);
                    __args [3] = new global::Java.Interop.JniArgumentValue (version);
                    __args [4] = new global::Java.Interop.JniArgumentValue (revisionID);
                    // Display mode and path are Java objects; a null value for either is passed as
                    // a null reference.
                    __args [5] = new global::Java.Interop.JniArgumentValue ((displayMode == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) displayMode).Handle);
                    __args [6] = new global::Java.Interop.JniArgumentValue ((path == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) path).Handle);
                    __args [7] = new global::Java.Interop.JniArgumentValue (native_url);
                    __args [8] = new global::Java.Interop.JniArgumentValue (native_surveyOptionID);
                    __args [9] = new global::Java.Interop.JniArgumentValue (native_additionalContext);
                    // Creates the Java object, adopts its local reference, then finishes creation,
                    // in the same order as the other constructors.
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                    SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                } finally {
                    // Deletes the four string local references whether or not creation succeeded,
                    // so repeated construction does not pile up local references.
                    JNIEnv.DeleteLocalRef (native_locale);
                    JNIEnv.DeleteLocalRef (native_url);
                    JNIEnv.DeleteLocalRef (native_surveyOptionID);
                    JNIEnv.DeleteLocalRef (native_additionalContext);
                    // Only the arguments that are Java.Lang.Object wrappers need KeepAlive; the
                    // strings were raw JNI references and are handled by DeleteLocalRef above.
                    global::System.GC.KeepAlive (timestamp);
                    global::System.GC.KeepAlive (displayMode);
                    global::System.GC.KeepAlive (path);
                }
            }
            
            /// <summary>
            /// Reads the additional-context string from the Java object on each access.
            /// </summary>
            unsafe public string? AdditionalContext {
                [global::Android.Runtime.Register ("getAdditionalContext", "()Ljava/lang/String;", "")]
                get {
                    const string __id = "getAdditionalContext.()Ljava/lang/String;";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                        // GetString converts the returned Java string to a managed string and,
                        // because of TransferLocalRef, takes over the returned reference.
                        return JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Reads the dark-mode flag through a boolean-returning JNI call, so no handle
            /// conversion is needed.
            /// </summary>
            unsafe public bool DarkMode {
                [global::Android.Runtime.Register ("getDarkMode", "()Z", "")]
                get {
                    const string __id = "getDarkMode.()Z";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
                        return __rm;
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Reads the display mode from the Java object; a null Java value comes back as null.
            /// </summary>
            unsafe public global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterDisplayMode? DisplayMode {
                [global::Android.Runtime.Register ("getDisplayMode", "()Lcom/fenmevel/purchases/customercenter/events/CustomerCenterDisplayMode;", "")]
                get {
                    const string __id = "getDisplayMode.()Lcom/fenmevel/purchases/customercenter/events/CustomerCenterDisplayMode;";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                        return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterDisplayMode> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Reads the locale string from the Java object, converting and adopting the reference
            /// as with AdditionalContext.
            /// </summary>
            unsafe public string Locale {
                [global::Android.Runtime.Register ("getLocale", "()Ljava/lang/String;", "")]
                get {
                    const string __id = "getLocale.()Ljava/lang/String;";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                        return JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Reads the help-path type from the Java object and wraps it; a null Java value comes
            /// back as null.
            /// </summary>
            unsafe public global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.HelpPath.PathType? Path {
                [global::Android.Runtime.Register ("getPath", "()Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathType;", "")]
                get {
                    const string __id = "getPath.()Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathType;";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                        return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.CustomerCenterConfigData.HelpPath.PathType> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Reads the revision number through an int-returning JNI call; the value is returned
            /// as is.
            /// </summary>
            unsafe public int RevisionID {
                [global::Android.Runtime.Register ("getRevisionID", "()I", "")]
                get {
                    const string __id = "getRevisionID.()I";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
                        return __rm;
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Reads the survey option identifier string from the Java object on each access.
            /// </summary>
            unsafe public string? SurveyOptionID {
                [global::Android.Runtime.Register ("getSurveyOptionID", "()Ljava/lang/String;", "")]
                get {
                    const string __id = "getSurveyOptionID.()Ljava/lang/String;";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                        return JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Reads the timestamp; the ! only marks it non-null for the compiler.
            /// </summary>
            unsafe public global::Java.Util.Date Timestamp {
                [global::Android.Runtime.Register ("getTimestamp", "()Ljava/util/Date;", "")]
                get {
                    const string __id = "getTimestamp.()Ljava/util/Date;";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// No constructor parameter supplies this value; it comes only from the Java getType
            /// accessor. The ! marks the result non-null for the compiler.
            /// </summary>
            unsafe public global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterEventType Type {
                [global::Android.Runtime.Register ("getType", "()Lcom/fenmevel/purchases/customercenter/events/CustomerCenterEventType;", "")]
                get {
                    const string __id = "getType.()Lcom/fenmevel/purchases/customercenter/events/CustomerCenterEventType;";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                        return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterEventType> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Reads the URL string from the Java object on each access.
            /// </summary>
            unsafe public string? Url {
                [global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "")]
                get {
                    const string __id = "getUrl.()Ljava/lang/String;";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                        return JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// Reads the version number through an int-returning JNI call.
            /// </summary>
            unsafe public int Version {
                [global::Android.Runtime.Register ("getVersion", "()I", "")]
                get {
                    const string __id = "getVersion.()I";
                    try {
                        var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
                        return __rm;
                    } finally {
                    }
                }
            }
            
            /// <summary>
            /// The static peer table for Data, keyed by its nested Java class name. The constructor
            /// and every getter above resolve their Java members through it.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/events/CustomerCenterSurveyOptionChosenEvent$Data", typeof (global::Com.Fenmevel.Purchases.Customercenter.Events.CustomerCenterSurveyOptionChosenEvent.Data));
        }
        
    }
}
