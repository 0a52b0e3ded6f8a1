/*
 * Declares read-only access to two installment counts on a Java object. Each Java getter is
 * exposed as a get-only C# int property.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Models {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenmevel.purchases.models']/interface[@name='InstallmentsInfo']"
	[global::Android.Runtime.Register ("com/fenmevel/purchases/models/InstallmentsInfo", "", "Com.Fenmevel.Purchases.Models.IInstallmentsInfoInvoker")]
	public partial interface IInstallmentsInfo : global::Android.Runtime.IJavaObject {

		int CommitmentPaymentsCount {
			[global::Android.Runtime.Register ("getCommitmentPaymentsCount", "()I", "GetGetCommitmentPaymentsCountHandler:Com.Fenmevel.Purchases.Models.IInstallmentsInfoInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}

		int RenewalCommitmentPaymentsCount {
			[global::Android.Runtime.Register ("getRenewalCommitmentPaymentsCount", "()I", "GetGetRenewalCommitmentPaymentsCountHandler:Com.Fenmevel.Purchases.Models.IInstallmentsInfoInvoker, FenmeVel.Xamarin.Legacy")]
			get;
		}
	}
}
