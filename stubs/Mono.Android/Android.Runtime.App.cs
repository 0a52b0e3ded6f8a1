// Plain stand-in for the parts of Android.Runtime (Mono.Android) that the app calls beyond the
// binding's: ResourceIdManager, which the generated resource class calls (ids are fixed at build time
// here, so updating them does nothing), and GeneratedEnumAttribute.
using System;

namespace Android.Runtime {

	public static partial class ResourceIdManager {
		public static void UpdateIdValues ()
		{
		}
	}

	/// <summary>Marks an int parameter or return value that Android treats as an enum.</summary>
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
	public sealed partial class GeneratedEnumAttribute : Attribute {
	}
}
