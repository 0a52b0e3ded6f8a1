// Paywall binding types that the generated files name but no file defines. Written in the generated
// style, with only the members that are called.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenmevel.Purchases.Paywalls {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/DownloadedFontFamily", DoNotGenerateAcw=true)]
	public sealed partial class DownloadedFontFamily : global::Java.Lang.Object {
		/// <summary>
		/// Mono.Android calls this constructor through reflection when a Java method hands back a
		/// DownloadedFontFamily. javaReference is the JNI handle, and transfer tells the
		/// Java.Lang.Object base who owns that handle and so whether it must release it. The
		/// constructor is internal, so code outside this assembly cannot make one with new, and
		/// each instance wraps an existing Java object.
		/// </summary>
		internal DownloadedFontFamily (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/PaywallColor", DoNotGenerateAcw=true)]
	public sealed partial class PaywallColor : global::Java.Lang.Object {
		/// <summary>
		/// PaywallColor has the same wrapping constructor. The Register string, not the C# name,
		/// links the wrapper to its Java class, so the C# type can be renamed but the string must
		/// stay the Java name.
		/// </summary>
		internal PaywallColor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Fenmevel.Purchases.Paywalls.Components {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/StackComponent", DoNotGenerateAcw=true)]
	public sealed partial class StackComponent : global::Java.Lang.Object {
		/// <summary>
		/// With DoNotGenerateAcw, no Java-side wrapper class is produced for StackComponent. The
		/// existing Java class is used as is, and this sealed type only wraps its instances.
		/// </summary>
		internal StackComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/StackComponent$Overflow", DoNotGenerateAcw=true)]
		public sealed partial class Overflow : global::Java.Lang.Enum {
			/// <summary>
			/// Overflow maps the nested Java class StackComponent$Overflow and mirrors that nesting
			/// in C#. As a Java.Lang.Enum subclass with no constants declared here, a value comes
			/// from a Java call that returns one.
			/// </summary>
			internal Overflow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}

namespace Com.Fenmevel.Purchases.Paywalls.Components.Common {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/common/ComponentOverride", DoNotGenerateAcw=true)]
	public sealed partial class ComponentOverride : global::Java.Lang.Object {
		/// <summary>
		/// ComponentOverride declares no methods here, so code that receives one can only hold it
		/// and pass it back to Java.
		/// </summary>
		internal ComponentOverride (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/common/Background", "", "")]
	public partial interface IBackground : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/common/LocaleId", DoNotGenerateAcw=true)]
	public sealed partial class LocaleId : global::Java.Lang.Object {
		/// <summary>
		/// Because the class is partial, members can be added in another part, but this constructor
		/// must keep its exact (IntPtr, JniHandleOwnership) signature for the runtime to find it.
		/// </summary>
		internal LocaleId (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/common/VariableLocalizationKey", DoNotGenerateAcw=true)]
	public sealed partial class VariableLocalizationKey : global::Java.Lang.Enum {
		/// <summary>
		/// VariableLocalizationKey wraps a Java enum. Java.Lang.Enum derives from Java.Lang.Object,
		/// so the same two arguments go to the base unchanged.
		/// </summary>
		internal VariableLocalizationKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Fenmevel.Purchases.Paywalls.Components.Properties {

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/Badge", DoNotGenerateAcw=true)]
	public sealed partial class Badge : global::Java.Lang.Object {
		/// <summary>
		/// Badge wraps a Java object from the properties package, which holds most of these types.
		/// The reference is held until the wrapper is disposed or collected.
		/// </summary>
		internal Badge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/Border", DoNotGenerateAcw=true)]
	public sealed partial class Border : global::Java.Lang.Object {
		/// <summary>
		/// Nothing here reads Border's contents, so they stay on the Java side.
		/// </summary>
		internal Border (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Companion", DoNotGenerateAcw=true)]
	public sealed partial class ColorInfoCompanion : global::Java.Lang.Object {
		/// <summary>
		/// ColorInfoCompanion maps the nested Java class ColorInfo$Companion under a flat C# name
		/// beside IColorInfo. The $ marks the nesting on the Java side only.
		/// </summary>
		internal ColorInfoCompanion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorScheme", DoNotGenerateAcw=true)]
	public sealed partial class ColorScheme : global::Java.Lang.Object {
		/// <summary>
		/// A null reference from Java yields no wrapper at all, so this constructor is never
		/// reached with a zero handle on that path.
		/// </summary>
		internal ColorScheme (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/FontWeight", DoNotGenerateAcw=true)]
	public sealed partial class FontWeight : global::Java.Lang.Enum {
		/// <summary>
		/// FontWeight is a class wrapping a Java enum constant, not a C# enum, so it has no numeric
		/// value and cannot be switched on as one.
		/// </summary>
		internal FontWeight (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/HorizontalAlignment", DoNotGenerateAcw=true)]
	public sealed partial class HorizontalAlignment : global::Java.Lang.Enum {
		/// <summary>
		/// HorizontalAlignment is another Java enum wrapper with the same constructor.
		/// </summary>
		internal HorizontalAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo", "", "")]
	public partial interface IColorInfo : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ColorInfo$Gradient", "", "Com.Fenmevel.Purchases.Paywalls.Components.Properties.IColorInfoGradientInvoker")]
	public partial interface IColorInfoGradient : global::Com.Fenmevel.Purchases.Paywalls.Components.Properties.IColorInfo {
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/CornerRadiuses", "", "")]
	public partial interface ICornerRadiuses : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/Dimension", "", "")]
	public partial interface IDimension : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/MaskShape", "", "")]
	public partial interface IMaskShape : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/Shape", "", "Com.Fenmevel.Purchases.Paywalls.Components.Properties.IShapeInvoker")]
	public partial interface IShape : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/SizeConstraint", "", "Com.Fenmevel.Purchases.Paywalls.Components.Properties.ISizeConstraintInvoker")]
	public partial interface ISizeConstraint : global::Android.Runtime.IJavaObject {
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/Padding", DoNotGenerateAcw=true)]
	public sealed partial class Padding : global::Java.Lang.Object {
		/// <summary>
		/// Unlike the interfaces above it, Padding is a concrete sealed class, so the runtime wraps
		/// its references in this type directly.
		/// </summary>
		internal Padding (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/Shadow", DoNotGenerateAcw=true)]
	public sealed partial class Shadow : global::Java.Lang.Object {
		/// <summary>
		/// The transfer argument goes straight to the base, which alone acts on it.
		/// </summary>
		internal Shadow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/Shape$Companion", DoNotGenerateAcw=true)]
	public sealed partial class ShapeCompanion : global::Java.Lang.Object {
		/// <summary>
		/// ShapeCompanion maps Shape$Companion and sits beside IShape, just as ColorInfoCompanion
		/// does for ColorInfo.
		/// </summary>
		internal ShapeCompanion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/Size", DoNotGenerateAcw=true)]
	public sealed partial class Size : global::Java.Lang.Object {
		/// <summary>
		/// Other .NET types are also named Size, so code in this namespace that means a different
		/// one must qualify it.
		/// </summary>
		internal Size (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/ThemeImageUrls", DoNotGenerateAcw=true)]
	public sealed partial class ThemeImageUrls : global::Java.Lang.Object {
		internal ThemeImageUrls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/fenmevel/purchases/paywalls/components/properties/VerticalAlignment", DoNotGenerateAcw=true)]
	public sealed partial class VerticalAlignment : global::Java.Lang.Enum {
		/// <summary>
		/// VerticalAlignment is the Java enum wrapper paired with HorizontalAlignment.
		/// </summary>
		internal VerticalAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
