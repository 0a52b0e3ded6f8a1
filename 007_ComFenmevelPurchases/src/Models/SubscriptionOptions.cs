/*
 * Exposes a Java list of subscription options to C# as a managed peer, passing list operations and
 * the plan and offer getters across JNI to the Java object it wraps. Each public method packs its
 * arguments into a stack-allocated JniArgumentValue array. It then finds the Java method in the
 * shared static _members table by a "name.signature" key and wraps any returned local reference in
 * a managed object that takes ownership of it. Managed collections and strings become temporary
 * Java local references that are released in finally blocks. The explicit Java.Util.IList and
 * ICollection members adapt untyped signatures to the typed public methods by casting.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Models
{
    /// <summary>
    /// Binds an existing Java class rather than defining a new one: DoNotGenerateAcw means no
    /// Android callable wrapper is produced, and the class is sealed, so no managed subclass can
    /// override the Java behaviour.
    /// </summary>
    [Register("com/fenmevel/purchases/models/SubscriptionOptions", DoNotGenerateAcw = true)]
    public sealed unsafe class SubscriptionOptions : Java.Lang.Object, global::Java.Util.IList, global::Java.Util.ICollection, global::Java.Lang.IIterable, global::Kotlin.Jvm.Internal.Markers.IKMappedMarker
    {
        /// <summary>
        /// String constant exposed under the registered Java field name; the Obsolete attribute
        /// makes any use raise a compiler warning.
        /// </summary>
        [Register("RC_IGNORE_OFFER_TAG"), Obsolete("deprecated")]
        public const string RcIgnoreOfferTag = "rc-ignore-offer";

        /// <summary>
        /// Creates a new Java list object from a managed list. The base call starts with no handle
        /// (IntPtr.Zero, DoNotTransfer), so the wrapper owns nothing until SetHandle runs below.
        /// </summary>
        [Register(".ctor", "(Ljava/util/List;)V", "")]
        public unsafe SubscriptionOptions(global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> subscriptionOptions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already attached at this point, the existing handle is kept and no
            // second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // Produces a local JNI reference to a Java list for the managed argument. The
            // reference must be deleted after the constructor call, which the finally block does.
            var native_subscriptionOptions = JavaList<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption>.ToLocalJniHandle (subscriptionOptions);
            try {
                // One slot because the Java constructor signature (Ljava/util/List;)V takes
                // exactly one argument.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (native_subscriptionOptions);
                // Construction has two steps with SetHandle between them, so this wrapper already
                // owns the Java reference when FinishCreateInstance completes construction on the
                // Java side.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", ((object) this).GetType (), __args);
                // TransferLocalRef hands the local reference to the wrapper, which takes
                // responsibility for it; the caller must not delete it.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
            } finally {
                // KeepAlive keeps the managed list reachable until the Java constructor has
                // returned; the temporary Java list reference is then deleted whether construction
                // succeeded or threw.
                global::System.GC.KeepAlive (subscriptionOptions);
                JNIEnv.DeleteLocalRef (native_subscriptionOptions);
            }
        }

        /// <summary>
        /// Untyped Java.Util.IList access routes to the typed Get; the returned option is cast to
        /// Java.Lang.Object, so an implementation not derived from it throws InvalidCastException.
        /// </summary>
        global::Java.Lang.Object global::Java.Util.IList.Get (int index) =>
                (global::Java.Lang.Object) Get (index);

        /// <summary>
        /// Untyped remove-by-index routes to the typed Remove(int) and returns the removed element
        /// as a Java.Lang.Object.
        /// </summary>
        global::Java.Lang.Object global::Java.Util.IList.Remove (int index) =>
                (global::Java.Lang.Object) Remove (index);

        /// <summary>
        /// Returns a detached copy, not a view: ToList enumerates the JavaList from SubList into a
        /// new managed List. Changes to the result do not reach the Java list, unlike the typed
        /// SubList.
        /// </summary>
        global::System.Collections.IList global::Java.Util.IList.SubList (int fromIndex, int toIndex)
        {
            return SubList (fromIndex, toIndex).ToList<ISubscriptionOption> ();
        }

        /// <summary>
        /// Casts the untyped element; anything that is not an ISubscriptionOption throws
        /// InvalidCastException before any JNI call is made.
        /// </summary>
        bool global::Java.Util.ICollection.Add (global::Java.Lang.Object e) =>
                Add ((ISubscriptionOption) e);

        /// <summary>
        /// Cast and ToArray enumerate the whole collection first, so a single element of the wrong
        /// type throws before the Java addAll runs and nothing is added.
        /// </summary>
        bool global::Java.Util.IList.AddAll (global::System.Collections.ICollection c)
        {
            return AddAll (c.Cast<ISubscriptionOption> ().ToArray ());
        }

        /// <summary>
        /// Elements are only cast to Java.Lang.Object, so containsAll accepts any Java objects, not
        /// just subscription options.
        /// </summary>
        bool global::Java.Util.IList.ContainsAll (global::System.Collections.ICollection c) =>
                ContainsAll (c.Cast<global::Java.Lang.Object> ().ToArray ());

        /// <summary>
        /// Public bridge for positional insert from untyped callers; the element is cast to
        /// ISubscriptionOption, so other types throw InvalidCastException.
        /// </summary>
        public void Add (int index, Java.Lang.Object element)
        {
            Add (index, (ISubscriptionOption) element);
        }

        /// <summary>
        /// Untyped positional bulk insert. Elements are cast and buffered into an array before the
        /// call.
        /// </summary>
        public bool AddAll (int index, global::System.Collections.ICollection c)
        {
            // The explicit cast to ICollection<ISubscriptionOption> selects the typed AddAll
            // overload. The array also implements the non-generic ICollection, which matches this
            // method's own signature.
            return AddAll (index, (global::System.Collections.Generic.ICollection<ISubscriptionOption>) c.Cast<ISubscriptionOption> ().ToArray ());
        }

        /// <summary>
        /// Same cast rule as the ICollection.Add bridge: non-ISubscriptionOption values throw
        /// InvalidCastException.
        /// </summary>
        bool Java.Util.IList.Add (Java.Lang.Object e) =>
                Add ((ISubscriptionOption) e);

        /// <summary>
        /// ICollection form of the bulk append; all elements are cast up front, so a mismatch fails
        /// before the Java call.
        /// </summary>
        bool Java.Util.ICollection.AddAll (System.Collections.ICollection c)
        {
            return AddAll (c.Cast<ISubscriptionOption> ().ToArray ());
        }

        bool Java.Util.ICollection.ContainsAll (System.Collections.ICollection c) =>
                ContainsAll (c.Cast<global::Java.Lang.Object> ().ToArray ());

        /// <summary>
        /// Buffers the collection as Java.Lang.Object values and removes every matching element
        /// through the Java removeAll.
        /// </summary>
        bool Java.Util.ICollection.RemoveAll (System.Collections.ICollection c) =>
                RemoveAll (c.Cast<global::Java.Lang.Object> ().ToArray ());

        /// <summary>
        /// Keeps only elements present in c, using the Java retainAll on an array of the cast
        /// elements.
        /// </summary>
        bool Java.Util.IList.RetainAll (System.Collections.ICollection c) =>
                RetainAll (c.Cast<global::Java.Lang.Object> ().ToArray ());

        /// <summary>
        /// Reports the count through the Size property, which calls the Java getSize method, not
        /// size.
        /// </summary>
        int global::Java.Util.IList.Size () =>
                Size;

        /// <summary>
        /// Untyped replace at a position. It casts in both directions, so the previous element
        /// comes back as a Java.Lang.Object.
        /// </summary>
        public Java.Lang.Object Set (int index, Java.Lang.Object element)
        {
            return (Java.Lang.Object) Set (index, (ISubscriptionOption) element);
        }

        bool Java.Util.IList.RemoveAll (System.Collections.ICollection c) =>
                RemoveAll (c.Cast<global::Java.Lang.Object> ().ToArray ());

        bool Java.Util.ICollection.RetainAll (System.Collections.ICollection c) =>
                RetainAll (c.Cast<global::Java.Lang.Object> ().ToArray ());

        /// <summary>
        /// ICollection view of the count; this also goes through the Size property and getSize.
        /// </summary>
        int Java.Util.ICollection.Size () =>
                Size;

        /// <summary>
        /// Handle of the Java class reference, taken from the shared _members table.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared static member table, so every instance resolves Java methods through
        /// the same cached lookups.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012:PeerMembersFieldsMustBeStaticReadonly", Justification = "Keep in sync with base type")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Java class handle the binding runtime compares against when dispatching calls on this
        /// peer.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1014:PeerMembersFieldsThresholdMustBeInlineableConstant", Justification = "Keep in sync with base type")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type paired with ThresholdClass for the same dispatch decision.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1014:PeerMembersFieldsThresholdMustBeInlineableConstant", Justification = "Keep in sync with base type")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java reference, for example when GetObject materialises a returned
        /// list. transfer decides whether the wrapper takes over the reference or leaves it with
        /// the caller.
        /// </summary>
        internal SubscriptionOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Single per-type table keyed by the JNI class name; method IDs are looked up by the
        /// "name.signature" __id strings used in each member below.
        /// </summary>
        static readonly JniPeerMembers _members =
            new XAPeerMembers ("com/fenmevel/purchases/models/SubscriptionOptions", typeof (SubscriptionOptions));

        /// <summary>
        /// Base plan option read from the Java getBasePlan getter.
        /// </summary>
        public global::Com.Fenmevel.Purchases.Models.ISubscriptionOption BasePlan {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='getBasePlan' and count(parameter)=0]"
            [Register ("getBasePlan", "()Lcom/fenmevel/purchases/models/SubscriptionOption;", "")]
            get {
                // The key joins the Java method name and its JNI signature; both must match the
                // Java class or the lookup fails at run time.
                const string __id = "getBasePlan.()Lcom/fenmevel/purchases/models/SubscriptionOption;";
                // Nonvirtual invocation calls exactly this class's getBasePlan with no arguments
                // (null argument pointer).
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // GetObject takes ownership of the returned local reference and gives back the
                // managed wrapper, or null when Java returned null.
                return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Default offer read nonvirtually from getDefaultOffer; a null Java result becomes null
        /// here.
        /// </summary>
        public global::Com.Fenmevel.Purchases.Models.ISubscriptionOption DefaultOffer {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='getDefaultOffer' and count(parameter)=0]"
            [Register ("getDefaultOffer", "()Lcom/fenmevel/purchases/models/SubscriptionOption;", "")]
            get {
                const string __id = "getDefaultOffer.()Lcom/fenmevel/purchases/models/SubscriptionOption;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Free trial option from getFreeTrial, wrapped with ownership of the returned reference;
        /// null passes through as null.
        /// </summary>
        public global::Com.Fenmevel.Purchases.Models.ISubscriptionOption FreeTrial {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='getFreeTrial' and count(parameter)=0]"
            [Register ("getFreeTrial", "()Lcom/fenmevel/purchases/models/SubscriptionOption;", "")]
            get {
                const string __id = "getFreeTrial.()Lcom/fenmevel/purchases/models/SubscriptionOption;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Intro offer option from getIntroOffer, following the same pattern as FreeTrial.
        /// </summary>
        public global::Com.Fenmevel.Purchases.Models.ISubscriptionOption IntroOffer {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='getIntroOffer' and count(parameter)=0]"
            [Register ("getIntroOffer", "()Lcom/fenmevel/purchases/models/SubscriptionOption;", "")]
            get {
                const string __id = "getIntroOffer.()Lcom/fenmevel/purchases/models/SubscriptionOption;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Emptiness as reported by the Java isEmpty method.
        /// </summary>
        public bool IsEmpty {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='isEmpty' and count(parameter)=0]"
            [Register ("isEmpty", "()Z", "")]
            get {
                const string __id = "isEmpty.()Z";
                // Abstract invocation dispatches virtually on the Java object, not bound to one
                // class's method body.
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
            }
        }

        /// <summary>
        /// Element count from the Java getSize method; InvokeSize below calls the separate size
        /// method.
        /// </summary>
        public int Size {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='getSize' and count(parameter)=0]"
            [Register ("getSize", "()I", "")]
            get {
                const string __id = "getSize.()I";
                // Virtual dispatch like IsEmpty, returning the Java int unchanged.
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.models.SubscriptionOption']]"
        [Register ("add", "(Lcom/fenmevel/purchases/models/SubscriptionOption;)Z", "")]
        public unsafe bool Add (global::Com.Fenmevel.Purchases.Models.ISubscriptionOption element)
        {
            // Appends one option; under the java.util.List contract, a list that accepts the
            // element returns true.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null is sent as a Java null (IntPtr.Zero). Otherwise the option is cast to
                // Java.Lang.Object for its handle, so an implementation not derived from it throws
                // InvalidCastException.
                __args [0] = new JniArgumentValue (element == null ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
                const string __id = "add.(Lcom/fenmevel/purchases/models/SubscriptionOption;)Z";
                // Virtual dispatch, so the Java object's own add implementation decides whether
                // the element is accepted.
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            } finally {
                // Keeps the managed option, and so its Java handle, alive until the JNI call has
                // returned.
                global::System.GC.KeepAlive (element);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='add' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.fenmevel.purchases.models.SubscriptionOption']]"
        [Register ("add", "(ILcom/fenmevel/purchases/models/SubscriptionOption;)V", "")]
        public unsafe void Add (int index, global::Com.Fenmevel.Purchases.Models.ISubscriptionOption element)
        {
            // Inserts at index and shifts later elements right. Under the List contract, an index
            // below 0 or above the size raises an IndexOutOfBoundsException from Java.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The int goes first and the element second, matching the signature (ILcom/...;)V;
                // swapping slots would mismatch the JNI types.
                __args [0] = new JniArgumentValue (index);
                __args [1] = new JniArgumentValue (element == null ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
                const string __id = "add.(ILcom/fenmevel/purchases/models/SubscriptionOption;)V";
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (element);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='addAll' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.Collection']]"
        [Register ("addAll", "(ILjava/util/Collection;)Z", "")]
        public unsafe bool AddAll (int index, global::System.Collections.Generic.ICollection<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> elements)
        {
            // Converts the managed collection into a temporary Java collection reference. It is
            // deleted in the finally block after the call.
            var native_elements = JavaCollection<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption>.ToLocalJniHandle (elements);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (index);
                __args [1] = new JniArgumentValue (native_elements);
                const string __id = "addAll.(ILjava/util/Collection;)Z";
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (elements);
                // Deleted even when addAll throws, so a failed call does not leave a local
                // reference behind.
                JNIEnv.DeleteLocalRef (native_elements);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='addAll' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
        [Register ("addAll", "(Ljava/util/Collection;)Z", "")]
        public unsafe bool AddAll (global::System.Collections.Generic.ICollection<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> elements)
        {
            // Appends every element of the collection at the end. The temporary Java collection is
            // released afterwards, just as in the positional overload.
            var native_elements = JavaCollection<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption>.ToLocalJniHandle (elements);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_elements);
                const string __id = "addAll.(Ljava/util/Collection;)Z";
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (elements);
                JNIEnv.DeleteLocalRef (native_elements);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='clear' and count(parameter)=0]"
        [Register ("clear", "()V", "")]
        public unsafe void Clear ()
        {
            // Removes all elements through a virtual call with no arguments.
            const string __id = "clear.()V";
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.models.SubscriptionOption']]"
        [Register ("contains", "(Lcom/fenmevel/purchases/models/SubscriptionOption;)Z", "")]
        public unsafe bool Contains (global::Com.Fenmevel.Purchases.Models.ISubscriptionOption element)
        {
            // Typed membership test, dispatched virtually. A null element is passed as a Java
            // null.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (element == null ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
                const string __id = "contains.(Lcom/fenmevel/purchases/models/SubscriptionOption;)Z";
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (element);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [Register ("contains", "(Ljava/lang/Object;)Z", "")]
        public unsafe bool Contains (global::Java.Lang.Object element)
        {
            // Object-typed membership test. Unlike the typed overload, it calls this class's
            // contains nonvirtually.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (element == null ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
                const string __id = "contains.(Ljava/lang/Object;)Z";
                // Nonvirtual call bound to the (Ljava/lang/Object;)Z signature registered above.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (element);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='containsAll' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;java.lang.Object&gt;']]"
        [Register ("containsAll", "(Ljava/util/Collection;)Z", "")]
        public unsafe bool ContainsAll (global::System.Collections.Generic.ICollection<global::Java.Lang.Object> elements)
        {
            // Temporary Java collection of the elements to look for. It is released after the call
            // even if the call throws.
            var native_elements = JavaCollection<global::Java.Lang.Object>.ToLocalJniHandle (elements);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_elements);
                const string __id = "containsAll.(Ljava/util/Collection;)Z";
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (elements);
                JNIEnv.DeleteLocalRef (native_elements);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("get", "(I)Lcom/fenmevel/purchases/models/SubscriptionOption;", "")]
        public unsafe global::Com.Fenmevel.Purchases.Models.ISubscriptionOption Get (int index)
        {
            // No try block is needed because an int argument holds no managed reference that must
            // be kept alive.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (index);
            const string __id = "get.(I)Lcom/fenmevel/purchases/models/SubscriptionOption;";
            // An index outside 0 to size minus 1 raises an IndexOutOfBoundsException on the Java
            // side under the List contract, and that surfaces here as an exception.
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
            // Wraps the returned element and takes over its local reference.
            return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='indexOf' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.models.SubscriptionOption']]"
        [Register ("indexOf", "(Lcom/fenmevel/purchases/models/SubscriptionOption;)I", "")]
        public unsafe int IndexOf (global::Com.Fenmevel.Purchases.Models.ISubscriptionOption element)
        {
            // First position of the element; under the List contract, -1 when it is absent. Null
            // searches for a Java null.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (element == null ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
                const string __id = "indexOf.(Lcom/fenmevel/purchases/models/SubscriptionOption;)I";
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (element);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='indexOf' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [Register ("indexOf", "(Ljava/lang/Object;)I", "")]
        public unsafe int IndexOf (global::Java.Lang.Object element)
        {
            // Object-typed indexOf, called nonvirtually; same -1 result when nothing matches.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (element == null ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
                const string __id = "indexOf.(Ljava/lang/Object;)I";
                return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (element);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='iterator' and count(parameter)=0]"
        [Register ("iterator", "()Ljava/util/Iterator;", "")]
        public unsafe global::Java.Util.IIterator Iterator ()
        {
            // Returns a Java iterator wrapper that owns the reference Java returned.
            const string __id = "iterator.()Ljava/util/Iterator;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='lastIndexOf' and count(parameter)=1 and parameter[1][@type='com.fenmevel.purchases.models.SubscriptionOption']]"
        [Register ("lastIndexOf", "(Lcom/fenmevel/purchases/models/SubscriptionOption;)I", "")]
        public unsafe int LastIndexOf (global::Com.Fenmevel.Purchases.Models.ISubscriptionOption element)
        {
            // Last position of the element, searching from the end; -1 when it is absent under the
            // List contract.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (element == null ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
                const string __id = "lastIndexOf.(Lcom/fenmevel/purchases/models/SubscriptionOption;)I";
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (element);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='lastIndexOf' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [Register ("lastIndexOf", "(Ljava/lang/Object;)I", "")]
        public unsafe int LastIndexOf (global::Java.Lang.Object element)
        {
            // Object-typed lastIndexOf, bound nonvirtually to this class's method.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (element == null ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
                const string __id = "lastIndexOf.(Ljava/lang/Object;)I";
                return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (element);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='listIterator' and count(parameter)=0]"
        [Register ("listIterator", "()Ljava/util/ListIterator;", "")]
        public unsafe global::Java.Util.IListIterator ListIterator ()
        {
            // List iterator positioned before the first element.
            const string __id = "listIterator.()Ljava/util/ListIterator;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Java.Util.IListIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='listIterator' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("listIterator", "(I)Ljava/util/ListIterator;", "")]
        public unsafe global::Java.Util.IListIterator ListIterator (int index)
        {
            // The iterator starts at index. For a 4-element list, ListIterator(4) begins at the
            // end, so its first next() has nothing to return.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (index);
            const string __id = "listIterator.(I)Ljava/util/ListIterator;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Java.Util.IListIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("remove", "(I)Lcom/fenmevel/purchases/models/SubscriptionOption;", "")]
        public unsafe global::Com.Fenmevel.Purchases.Models.ISubscriptionOption Remove (int index)
        {
            // Removes by position and returns the removed element. An int argument always selects
            // this overload, so removing by value needs the Java.Lang.Object overload below.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (index);
            const string __id = "remove.(I)Lcom/fenmevel/purchases/models/SubscriptionOption;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [Register ("remove", "(Ljava/lang/Object;)Z", "")]
        public unsafe bool Remove (global::Java.Lang.Object element)
        {
            // Removes the first matching element; true when the list changed.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (element == null ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
                const string __id = "remove.(Ljava/lang/Object;)Z";
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (element);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='removeAll' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;java.lang.Object&gt;']]"
        [Register ("removeAll", "(Ljava/util/Collection;)Z", "")]
        public unsafe bool RemoveAll (global::System.Collections.Generic.ICollection<global::Java.Lang.Object> elements)
        {
            // Removes every element that appears in the collection, using a temporary Java
            // collection that is released afterwards.
            var native_elements = JavaCollection<global::Java.Lang.Object>.ToLocalJniHandle (elements);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_elements);
                const string __id = "removeAll.(Ljava/util/Collection;)Z";
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (elements);
                JNIEnv.DeleteLocalRef (native_elements);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='replaceAll' and count(parameter)=1 and parameter[1][@type='java.util.function.UnaryOperator&lt;com.fenmevel.purchases.models.SubscriptionOption&gt;']]"
        [Register ("replaceAll", "(Ljava/util/function/UnaryOperator;)V", "")]
        public unsafe void ReplaceAll (global::Java.Util.Functions.IUnaryOperator p0)
        {
            // Applies the Java unary operator to each element in place. Null is sent as a Java
            // null.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                const string __id = "replaceAll.(Ljava/util/function/UnaryOperator;)V";
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='retainAll' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;java.lang.Object&gt;']]"
        [Register ("retainAll", "(Ljava/util/Collection;)Z", "")]
        public unsafe bool RetainAll (global::System.Collections.Generic.ICollection<global::Java.Lang.Object> elements)
        {
            // Keeps only elements found in the collection; true when anything was removed.
            var native_elements = JavaCollection<global::Java.Lang.Object>.ToLocalJniHandle (elements);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_elements);
                const string __id = "retainAll.(Ljava/util/Collection;)Z";
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (elements);
                JNIEnv.DeleteLocalRef (native_elements);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='set' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.fenmevel.purchases.models.SubscriptionOption']]"
        [Register ("set", "(ILcom/fenmevel/purchases/models/SubscriptionOption;)Lcom/fenmevel/purchases/models/SubscriptionOption;", "")]
        public unsafe global::Com.Fenmevel.Purchases.Models.ISubscriptionOption Set (int index, global::Com.Fenmevel.Purchases.Models.ISubscriptionOption element)
        {
            // Replaces the element at index and returns the one it displaced.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (index);
                __args [1] = new JniArgumentValue (element == null ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
                const string __id = "set.(ILcom/fenmevel/purchases/models/SubscriptionOption;)Lcom/fenmevel/purchases/models/SubscriptionOption;";
                // The returned local reference is the previous element, which GetObject wraps and
                // takes over.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (element);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='size' and count(parameter)=0]"
        [Register ("size", "()I", "")]
        public unsafe int InvokeSize ()
        {
            // Calls the Java size method nonvirtually; this differs from the Size property, which
            // calls getSize.
            const string __id = "size.()I";
            return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='sort' and count(parameter)=1 and parameter[1][@type='java.util.Comparator&lt;? super com.fenmevel.purchases.models.SubscriptionOption&gt;']]"
        [Register ("sort", "(Ljava/util/Comparator;)V", "")]
        public unsafe void Sort (global::Java.Util.IComparator p0)
        {
            // Sorts in place with the comparator. Under the List contract, a null comparator (sent
            // as a Java null) means natural ordering.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                const string __id = "sort.(Ljava/util/Comparator;)V";
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='subList' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register ("subList", "(II)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> SubList (int fromIndex, int toIndex)
        {
            // Under the List contract, fromIndex is inclusive and toIndex exclusive. SubList(1, 3)
            // on a 5-element list yields the elements at 1 and 2.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (fromIndex);
            __args [1] = new JniArgumentValue (toIndex);
            const string __id = "subList.(II)Ljava/util/List;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
            // FromJniHandle wraps the Java sub-list, a view under the List contract, so changes
            // through it affect this list. This differs from the explicit IList.SubList, which
            // copies.
            return JavaList<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='toArray' and count(parameter)=0]"
        [Register ("toArray", "()[Ljava/lang/Object;", "")]
        public unsafe global::Java.Lang.Object[] ToArray ()
        {
            // Snapshot of the elements as a managed array.
            const string __id = "toArray.()[Ljava/lang/Object;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
            // GetArray builds a managed array from the Java array and takes ownership of the
            // returned local reference.
            return (global::Java.Lang.Object[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='toArray' and count(parameter)=1 and parameter[1][@type='T[]']]"
        [Register ("toArray", "([Ljava/lang/Object;)[Ljava/lang/Object;", "")]
        [global::Java.Interop.JavaTypeParameters (new [] {"T"})]
        public unsafe global::Java.Lang.Object[] ToArray (global::Java.Lang.Object[] array)
        {
            // Copies the caller's managed array into a new Java array for the call.
            IntPtr native_array = JNIEnv.NewArray (array);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_array);
                const string __id = "toArray.([Ljava/lang/Object;)[Ljava/lang/Object;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                return (global::Java.Lang.Object[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
            } finally {
                // After the call, the Java array is copied back into the caller's array. For a
                // 2-element list and a 3-slot array, Java fills slots 0 and 1 and nulls slot 2 per
                // the List contract, and the copy-back makes that visible.
                if (array != null) {
                    // Copying back before deleting the reference matters, because the Java array
                    // is unreachable once deleted.
                    JNIEnv.CopyArray (native_array, array);
                    JNIEnv.DeleteLocalRef (native_array);
                }
                global::System.GC.KeepAlive (array);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='SubscriptionOptions']/method[@name='withTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("withTag", "(Ljava/lang/String;)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption> WithTag (string tag)
        {
            // Creates a Java string for the tag as a local reference. It is deleted in the finally
            // block even if the call throws.
            var native_tag = JNIEnv.NewString (tag);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_tag);
                const string __id = "withTag.(Ljava/lang/String;)Ljava/util/List;";
                // Nonvirtual call to this class's withTag, which returns a java.util.List.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return JavaList<global::Com.Fenmevel.Purchases.Models.ISubscriptionOption>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Only the Java string needs releasing; the returned list's reference was handed
                // to the JavaList wrapper.
                JNIEnv.DeleteLocalRef (native_tag);
            }
        }

    }
}
