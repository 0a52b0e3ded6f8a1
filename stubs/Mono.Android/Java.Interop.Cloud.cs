// Plain stand-in for part of Android's Java runtime (Mono.Android): Java.Interop's Export attribute,
// which names a managed method for the Java side. Nothing reads it here.
using System;

namespace Java.Interop {

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed partial class ExportAttribute : Attribute {
		public ExportAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
