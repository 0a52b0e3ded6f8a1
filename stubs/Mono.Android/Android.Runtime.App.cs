// Plain stand-in for the parts of Android.Runtime (Mono.Android) that the app calls beyond the
// binding's: ResourceIdManager, which the generated resource class calls (ids are fixed at build time
// here, so updating them does nothing), ResourceDesignerAttribute, which names the app's resource class,
// and GeneratedEnumAttribute.
using System;

namespace Android.Runtime {

	public static partial class ResourceIdManager {
		public static void UpdateIdValues ()
		{
		}
	}

	/// <summary>Names the generated resource class of the assembly; the app's is marked IsApplication.</summary>
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed partial class ResourceDesignerAttribute : Attribute {
		public ResourceDesignerAttribute (string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	/// <summary>Marks an int parameter or return value that Android treats as an enum.</summary>
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
	public sealed partial class GeneratedEnumAttribute : Attribute {
	}
}
