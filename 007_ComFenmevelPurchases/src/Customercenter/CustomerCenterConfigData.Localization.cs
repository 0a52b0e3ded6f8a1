/*
 * Binds a Java localization data class and its nested string-key enum to .NET through JNI, so
 * managed code can read and copy localization settings. Component2 fetches the object's string
 * map, and Copy builds a new Localization from a locale and a map. Each enum constant is exposed
 * as a static property that reads the Java static field on every access and wraps it. The method
 * calls share one static peer-members table that caches JNI IDs under "name.signature" keys. In
 * both methods, and in every enum getter, the returned local reference is handed to a wrapper that
 * takes ownership of it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Customercenter
{
    public sealed partial class CustomerCenterConfigData : Java.Lang.Object
    {
        public sealed partial class Localization : Java.Lang.Object
        {
            /// <summary>
            /// Static, so all Localization instances share one table that resolves and caches
            /// method and field IDs for the Java class named here. The '$' marks Localization as a
            /// nested class of CustomerCenterConfigData in JNI naming, and this string must match
            /// the Java class exactly or the first lookup through it fails.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization", typeof (Localization));
            /// <summary>
            /// Binds this method to the Java method "component2", which takes no arguments and
            /// returns a java.util.Map. The empty third argument registers no connector, so Java
            /// code cannot call back into a managed override; the class is sealed, so there is
            /// none.
            /// </summary>
            [Register ("component2", "()Ljava/util/Map;", "")]
            public unsafe global::System.Collections.Generic.IDictionary<string, string> Component2 ()
            {
                // The key is the method name, a dot, then the JNI signature; the peer-members
                // table splits it there to look up and cache the method ID. A single character
                // off, such as a missing ';', makes the lookup fail when the method is first
                // called.
                const string __id = "component2.()Ljava/util/Map;";
                    // The call is nonvirtual, so it runs Localization's own Java implementation
                    // directly, which is fine because the class is sealed. Passing null as the
                    // argument pointer matches the empty "()" parameter list. TransferLocalRef
                    // gives the returned local reference to the dictionary wrapper, which releases
                    // it, so nothing is left in the JNI local table. The result is a
                    // JavaDictionary backed by the Java map, so reads and writes go through JNI
                    // rather than a managed copy.
                    return JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            /// <summary>
            /// The signature is Java's copy(String, Map) returning a new Localization. The managed
            /// parameter order must stay locale first, then localizedStrings, to match it.
            /// </summary>
            [Register ("copy", "(Ljava/lang/String;Ljava/util/Map;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization;", "")]
            public unsafe Localization Copy (string locale, global::System.Collections.Generic.IDictionary<string, string> localizedStrings)
            {
                // Traced: the text before the dot, "copy", is the method name.
                // "(Ljava/lang/String;Ljava/util/Map;)" declares two parameters, and the part
                // after ')' is the return type, the nested Localization class.
                const string __id = "copy.(Ljava/lang/String;Ljava/util/Map;)Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization;";
                // Creates a JNI local reference to a Java string holding locale's characters. It
                // has no managed owner, so the finally block must delete it.
                var native_locale = JNIEnv.NewString (locale);
                // Produces a local JNI reference to a Java map for the managed dictionary so it
                // can be passed as the Map argument. It is released in the finally block along
                // with the string.
                var native_localizedStrings = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (localizedStrings);
                try {
                    // Two slots match the two parameters in the signature. stackalloc keeps the
                    // argument array on the stack, which is why the method is marked unsafe, and
                    // it is freed when the method returns.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    // Slot order is positional: index 0 must be the String and index 1 the Map.
                    // Swapping them would pass a Map where Java expects a String, and JNI does not
                    // check that.
                    __args [0] = new JniArgumentValue (native_locale);
                    __args [1] = new JniArgumentValue (native_localizedStrings);
                    // Invokes Java's copy on this instance with the two handles. The returned
                    // local reference points at a new Java Localization built from the arguments.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    // Wraps the returned handle as a managed Localization. TransferLocalRef makes
                    // the wrapper own and release that local reference.
                    return global::Java.Lang.Object.GetObject<Localization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Runs even when the Java call throws, so both argument references are deleted
                    // on every path. Local references count against a bounded per-frame table, so
                    // skipping this could exhaust it under repeated calls.
                    JNIEnv.DeleteLocalRef (native_locale);
                    JNIEnv.DeleteLocalRef (native_localizedStrings);
                    // Keeps the managed dictionary reachable until the Java call has returned.
                    // Without it, the garbage collector could treat localizedStrings as dead after
                    // its handle was taken and collect it while Java still uses the converted map.
                    global::System.GC.KeepAlive (localizedStrings);
                }
            }
            [Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString", DoNotGenerateAcw = true)]
            public sealed partial class CommonLocalizedString : Java.Lang.Enum
            {
                /// <summary>
                /// Each read calls GetObjectValue with "ACTIVE.L...CommonLocalizedString;", which
                /// splits at the dot into field name ACTIVE and the enum's own JNI type. The
                /// returned local reference is passed with TransferLocalRef so the wrapper releases
                /// it. There is no backing field, so every access repeats the JNI read.
                /// </summary>
                [Register ("ACTIVE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString Active => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("ACTIVE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// The C# name is the Java constant with its underscores removed and each word
                /// capitalized, as AMAZON_STORE becomes AmazonStore. The lookup string must keep
                /// the Java spelling, not the C# one.
                /// </summary>
                [Register ("AMAZON_STORE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString AmazonStore => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("AMAZON_STORE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// The name in the Register attribute and the field name in the lookup string must
                /// agree. Renaming only one would leave the property bound to one constant and
                /// reading another.
                /// </summary>
                [Register ("AMAZON_SUBSCRIPTION_MANAGE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString AmazonSubscriptionManage => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("AMAZON_SUBSCRIPTION_MANAGE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// Properties are sorted by the character codes of the Java names. '_' sorts after
                /// 'L', so APPLE_SUBSCRIPTION_MANAGE comes before APP_STORE; a new constant should
                /// be placed by the same rule.
                /// </summary>
                [Register ("APPLE_SUBSCRIPTION_MANAGE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString AppleSubscriptionManage => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("APPLE_SUBSCRIPTION_MANAGE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("APP_STORE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString AppStore => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("APP_STORE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// The double-L spelling in BADGE_CANCELLED has to match the Java field exactly.
                /// REFUND_CANCELED further down uses a single L, so copying one lookup string into
                /// the other would point at a field that is not there.
                /// </summary>
                [Register ("BADGE_CANCELLED")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString BadgeCancelled => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("BADGE_CANCELLED.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("BADGE_FREE_TRIAL")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString BadgeFreeTrial => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("BADGE_FREE_TRIAL.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// BADGE_FREE_TRIAL_CANCELLED is distinct from BADGE_FREE_TRIAL. The dot after the
                /// full name in the lookup string keeps the shorter name from matching the longer
                /// field.
                /// </summary>
                [Register ("BADGE_FREE_TRIAL_CANCELLED")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString BadgeFreeTrialCancelled => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("BADGE_FREE_TRIAL_CANCELLED.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("BILLING_CYCLE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString BillingCycle => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("BILLING_CYCLE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// The getter returns a Java.Lang.Enum wrapper, so name and ordinal queries on the
                /// result go to the Java enum rather than to managed state.
                /// </summary>
                [Register ("CANCEL")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString Cancel => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("CANCEL.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("CARD_STORE_PROMOTIONAL")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString CardStorePromotional => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("CARD_STORE_PROMOTIONAL.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("CHECK_PAST_PURCHASES")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString CheckPastPurchases => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("CHECK_PAST_PURCHASES.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("CONTACT_SUPPORT")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString ContactSupport => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("CONTACT_SUPPORT.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// When the named field is absent from the Java class, the field lookup fails and
                /// the getter throws on first access instead of returning a value.
                /// </summary>
                [Register ("CURRENT_PRICE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString CurrentPrice => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("CURRENT_PRICE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("DEFAULT_BODY")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString DefaultBody => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("DEFAULT_BODY.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("DEFAULT_SUBJECT")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString DefaultSubject => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("DEFAULT_SUBJECT.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// A static property with no caching: code that reads DiscountedRecurringThenPrice
                /// inside a loop makes one JNI field read per iteration. Hold it in a local to read
                /// it once.
                /// </summary>
                [Register ("DISCOUNTED_RECURRING_THEN_PRICE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString DiscountedRecurringThenPrice => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("DISCOUNTED_RECURRING_THEN_PRICE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("DISMISS")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString Dismiss => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("DISMISS.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("DONE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString Done => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("DONE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// EXPIRED and EXPIRES differ only in their last letter. A typo in either lookup
                /// string resolves the neighbouring constant silently rather than failing.
                /// </summary>
                [Register ("EXPIRED")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString Expired => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("EXPIRED.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("EXPIRES")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString Expires => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("EXPIRES.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// FREE comes before the three FREE_TRIAL_* constants because a name sorts ahead of
                /// any longer name that starts with it.
                /// </summary>
                [Register ("FREE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString Free => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("FREE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("FREE_TRIAL_DISCOUNTED_THEN_PRICE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString FreeTrialDiscountedThenPrice => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("FREE_TRIAL_DISCOUNTED_THEN_PRICE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("FREE_TRIAL_SINGLE_PAYMENT_THEN_PRICE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString FreeTrialSinglePaymentThenPrice => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("FREE_TRIAL_SINGLE_PAYMENT_THEN_PRICE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("FREE_TRIAL_THEN_PRICE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString FreeTrialThenPrice => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("FREE_TRIAL_THEN_PRICE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// GOING_TO_CHECK_PURCHASES sorts before GOOGLE_PLAY_STORE because 'I' comes before
                /// 'O' at the third character.
                /// </summary>
                [Register ("GOING_TO_CHECK_PURCHASES")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString GoingToCheckPurchases => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("GOING_TO_CHECK_PURCHASES.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("GOOGLE_PLAY_STORE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString GooglePlayStore => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("GOOGLE_PLAY_STORE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("GOOGLE_SUBSCRIPTION_MANAGE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString GoogleSubscriptionManage => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("GOOGLE_SUBSCRIPTION_MANAGE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// MAC_APP_STORE sorts before MANAGE_SUBSCRIPTION because 'C' comes before 'N' at
                /// the third character.
                /// </summary>
                [Register ("MAC_APP_STORE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString MacAppStore => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("MAC_APP_STORE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("MANAGE_SUBSCRIPTION")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString ManageSubscription => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("MANAGE_SUBSCRIPTION.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("NEVER")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString Never => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("NEVER.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// Without TransferLocalRef, each read of this property would leave one more local
                /// reference in the current JNI frame until that frame ends.
                /// </summary>
                [Register ("NEXT_BILLING_DATE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString NextBillingDate => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("NEXT_BILLING_DATE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("NO_SUBSCRIPTIONS_FOUND")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString NoSubscriptionsFound => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("NO_SUBSCRIPTIONS_FOUND.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("NO_THANKS")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString NoThanks => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("NO_THANKS.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// PLATFORM_MISMATCH sorts before PLEASE_CONTACT_SUPPORT because 'A' comes before
                /// 'E' at the third character.
                /// </summary>
                [Register ("PLATFORM_MISMATCH")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString PlatformMismatch => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("PLATFORM_MISMATCH.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("PLEASE_CONTACT_SUPPORT")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString PleaseContactSupport => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("PLEASE_CONTACT_SUPPORT.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// PURCHASES_* constants come before PURCHASE_INFO_* ones because 'S' sorts before
                /// '_' where the two names first differ.
                /// </summary>
                [Register ("PURCHASES_NOT_FOUND")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString PurchasesNotFound => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("PURCHASES_NOT_FOUND.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("PURCHASES_NOT_RECOVERED")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString PurchasesNotRecovered => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("PURCHASES_NOT_RECOVERED.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("PURCHASES_RECOVERED")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString PurchasesRecovered => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("PURCHASES_RECOVERED.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// PURCHASES_RECOVERED_EXPLANATION shares its prefix with PURCHASES_RECOVERED. Each
                /// lookup string ends the name with a dot before the type, so the two resolve
                /// separately.
                /// </summary>
                [Register ("PURCHASES_RECOVERED_EXPLANATION")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString PurchasesRecoveredExplanation => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("PURCHASES_RECOVERED_EXPLANATION.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("PURCHASES_RESTORING")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString PurchasesRestoring => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("PURCHASES_RESTORING.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("PURCHASE_INFO_EXPIRED_ON_DATE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString PurchaseInfoExpiredOnDate => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("PURCHASE_INFO_EXPIRED_ON_DATE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// PURCHASE_INFO_EXPIRED_ON_DATE and PURCHASE_INFO_EXPIRES_ON_DATE differ by one
                /// letter, like EXPIRED and EXPIRES. Check both strings when editing either one.
                /// </summary>
                [Register ("PURCHASE_INFO_EXPIRES_ON_DATE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString PurchaseInfoExpiresOnDate => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("PURCHASE_INFO_EXPIRES_ON_DATE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// REFUND_CANCELED keeps the single-L spelling of its Java field. Aligning it with
                /// BADGE_CANCELLED would break the lookup.
                /// </summary>
                [Register ("REFUND_CANCELED")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString RefundCanceled => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("REFUND_CANCELED.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("REFUND_ERROR_GENERIC")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString RefundErrorGeneric => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("REFUND_ERROR_GENERIC.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("REFUND_GRANTED")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString RefundGranted => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("REFUND_GRANTED.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("REFUND_STATUS")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString RefundStatus => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("REFUND_STATUS.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// RENEWS_ON_DATE is a prefix of RENEWS_ON_DATE_FOR_PRICE. The shorter name sorts
                /// first, and each lookup string names its field in full.
                /// </summary>
                [Register ("RENEWS_ON_DATE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString RenewsOnDate => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("RENEWS_ON_DATE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                [Register ("RENEWS_ON_DATE_FOR_PRICE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString RenewsOnDateForPrice => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("RENEWS_ON_DATE_FOR_PRICE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// RESTORE_PURCHASES follows the RENEWS_* constants because 'S' comes after 'N' at
                /// the third character.
                /// </summary>
                [Register ("RESTORE_PURCHASES")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString RestorePurchases => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("RESTORE_PURCHASES.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


                /// <summary>
                /// SINGLE_PAYMENT_THEN_PRICE is the last constant by character order. A constant
                /// added beyond it would go after this property, using the same lookup pattern and
                /// TransferLocalRef ownership.
                /// </summary>
                [Register ("SINGLE_PAYMENT_THEN_PRICE")]
                public static CustomerCenterConfigData.Localization.CommonLocalizedString SinglePaymentThenPrice => Java.Lang.Object.GetObject<CustomerCenterConfigData.Localization.CommonLocalizedString>(_members.StaticFields.GetObjectValue("SINGLE_PAYMENT_THEN_PRICE.Lcom/fenmevel/purchases/customercenter/CustomerCenterConfigData$Localization$CommonLocalizedString;").Handle, JniHandleOwnership.TransferLocalRef);


            }
        }
    }
}
