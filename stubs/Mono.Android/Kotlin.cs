// Plain stand-in for part of Android's Java runtime (Mono.Android): the Kotlin runtime types that
// generated bindings of Kotlin libraries name (function interfaces, Pair, UInt, the constructor
// marker). There is no Java side here: the types carry no data, so a binding runs as an SDK that is
// not there.
using System;
using Android.Runtime;

namespace Kotlin {

	[Register ("kotlin/Pair", DoNotGenerateAcw = true)]
	public sealed partial class Pair : Java.Lang.Object {
	}

	[Register ("kotlin/UInt", DoNotGenerateAcw = true)]
	public sealed partial class UInt : Java.Lang.Object {
	}
}

namespace Kotlin.Jvm.Functions {

	[Register ("kotlin/jvm/functions/Function1", "", "")]
	public partial interface IFunction1 : IJavaObject {
	}

	[Register ("kotlin/jvm/functions/Function2", "", "")]
	public partial interface IFunction2 : IJavaObject {
	}
}

namespace Kotlin.Jvm.Internal {

	[Register ("kotlin/jvm/internal/DefaultConstructorMarker", DoNotGenerateAcw = true)]
	public sealed partial class DefaultConstructorMarker : Java.Lang.Object {
	}
}

namespace Kotlin.Jvm.Internal.Markers {

	[Register ("kotlin/jvm/internal/markers/KMappedMarker", "", "")]
	public partial interface IKMappedMarker : IJavaObject {
	}
}
