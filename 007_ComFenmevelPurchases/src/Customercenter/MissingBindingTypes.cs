// Binding types of the customer center that the generated files name but no file defines, and the
// Java base and registration of the nested classes that CustomerCenterConfigData.HelpPathDetails.cs declares
// without them. Written in the generated style, with only the members that are called.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Customercenter {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterListener", "", "")]
	public partial interface ICustomerCenterListener : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("mono/com/fenmevel/purchases/customercenter/CustomerCenterListenerImplementor")]
	internal sealed partial class ICustomerCenterListenerImplementor : global::Java.Lang.Object, ICustomerCenterListener {
		/// <summary>
		/// Creates the Java object first: StartCreateInstance yields a reference to a new instance
		/// of the class named in Register. TransferLocalRef makes this wrapper the owner of that
		/// reference.
		/// </summary>
		public ICustomerCenterListenerImplementor ()
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/fenmevel/purchases/customercenter/CustomerCenterListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Runs the no-argument constructor, given by "()V", on that instance. It reads Handle,
			// so it must come after the base call has set it.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
		}
	}

	public sealed partial class CustomerCenterConfigData {
		[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath", DoNotGenerateAcw=true)]
		public partial class HelpPath : global::Java.Lang.Object {
			/// <summary>
			/// Handle constructor only: HelpPath objects come from Java and are wrapped here. The
			/// class is not sealed, so subclasses can wrap handles too.
			/// </summary>
			internal HelpPath (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathType", DoNotGenerateAcw=true)]
			public sealed partial class PathType : global::Java.Lang.Enum {
				/// <summary>
				/// The Java enum wrappers in this file have only this constructor, so their values
				/// reach .NET solely as handles returned from Java.
				/// </summary>
				internal PathType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}

			[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail", DoNotGenerateAcw=true)]
			public abstract partial class PathDetail : global::Java.Lang.Object {
				/// <summary>
				/// Abstract with a protected constructor, so only subclasses can wrap a PathDetail
				/// handle.
				/// </summary>
				protected PathDetail (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				public sealed partial class FeedbackSurvey {
					[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$FeedbackSurvey$Companion", DoNotGenerateAcw=true)]
					public sealed partial class Companion : global::Java.Lang.Object {
					}
				}

				public sealed partial class PromotionalOffer {
					[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$HelpPath$PathDetail$PromotionalOffer$CrossProductPromotion", DoNotGenerateAcw=true)]
					public sealed partial class CrossProductPromotion : global::Java.Lang.Object {
						/// <summary>
						/// Internal, so only code in this assembly can wrap a CrossProductPromotion
						/// handle.
						/// </summary>
						internal CrossProductPromotion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
					}
				}
			}
		}

		public sealed partial class Screen {
			[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Screen$ScreenType", DoNotGenerateAcw=true)]
			public sealed partial class ScreenType : global::Java.Lang.Enum {
				/// <summary>
				/// The JNI name uses $ for each nesting level, matching ScreenType inside Screen
				/// inside CustomerCenterConfigData.
				/// </summary>
				internal ScreenType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}
		}

		[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/CustomerCenterConfigData$Support", DoNotGenerateAcw=true)]
		public sealed partial class Support : global::Java.Lang.Object {
			/// <summary>
			/// Support declares no Java members, so a wrapper can be held and passed on but not
			/// queried.
			/// </summary>
			internal Support (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}

namespace Com.Fenmevel.Purchases.Customercenter.Events {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/events/CustomerCenterDisplayMode", DoNotGenerateAcw=true)]
	public sealed partial class CustomerCenterDisplayMode : global::Java.Lang.Enum {
		/// <summary>
		/// Like the enums above, values are reached only from handles Java returns.
		/// DoNotGenerateAcw means no Java-side class is produced for this .NET type.
		/// </summary>
		internal CustomerCenterDisplayMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/customercenter/events/CustomerCenterEventType", DoNotGenerateAcw=true)]
	public sealed partial class CustomerCenterEventType : global::Java.Lang.Enum {
		internal CustomerCenterEventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
