// Members of the binding that the app (001, SubscriptionPurchasesManager) calls and the generated
// sources lack, written in the generated style. They call Java through the stand-in runtime, which
// answers with defaults, so they behave as an SDK that is not there.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases {

	public sealed partial class CustomerInfo {

		/// <summary>
		/// Register names the Java getter and its JNI signature: no arguments, returning
		/// java.util.List.
		/// </summary>
		[Register ("getNonSubscriptionTransactions", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Fenmevel.Purchases.Models.Transaction> NonSubscriptionTransactions {
			get {
				const string __id = "getNonSubscriptionTransactions.()Ljava/util/List;";
				// The __id is the method name, a dot, and the same signature. _members is the
				// CustomerInfo peer table, and a nonvirtual call runs the method as declared on
				// that class.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the list wrapper, which
				// then owns it.
				return global::Android.Runtime.JavaList<global::Com.Fenmevel.Purchases.Models.Transaction>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("getAllPurchasedProductIds", "()Ljava/util/Set;", "")]
		public unsafe global::System.Collections.Generic.ICollection<string> AllPurchasedProductIds {
			get {
				const string __id = "getAllPurchasedProductIds.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	public sealed partial class PurchasesError {
		/// <summary>
		/// PurchasesError's own peer table, which looks members up on the Java class named here.
		/// UnderlyingErrorMessage below is the member that reads through it.
		/// </summary>
		static readonly JniPeerMembers _appCalledMembers = new XAPeerMembers ("com/fenmevel/purchases/PurchasesError", typeof (PurchasesError));

		[Register ("getUnderlyingErrorMessage", "()Ljava/lang/String;", "")]
		public unsafe string UnderlyingErrorMessage {
			get {
				const string __id = "getUnderlyingErrorMessage.()Ljava/lang/String;";
				var __rm = _appCalledMembers.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a .NET string and, with TransferLocalRef,
				// releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

namespace Com.Fenmevel.Purchases.Models {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/Transaction", DoNotGenerateAcw=true)]
	public sealed partial class Transaction : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenmevel/purchases/models/Transaction", typeof (Transaction));

		/// <summary>
		/// The only constructor wraps a handle received from Java, so instances come from calls
		/// such as NonSubscriptionTransactions rather than from new.
		/// </summary>
		internal Transaction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("getProductIdentifier", "()Ljava/lang/String;", "")]
		public unsafe string ProductIdentifier {
			get {
				const string __id = "getProductIdentifier.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same getter pattern as ProductIdentifier. Only the name in __id and Register differs,
		/// and the two must agree.
		/// </summary>
		[Register ("getTransactionIdentifier", "()Ljava/lang/String;", "")]
		public unsafe string TransactionIdentifier {
			get {
				const string __id = "getTransactionIdentifier.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
