// Plain stand-in for part of Android's Java runtime (Mono.Android): Java.Net, the URL type that
// generated bindings pass to and get from Java. There is no Java side here: a URL carries no data,
// so a binding runs as an SDK that is not there.
using System;
using Android.Runtime;

namespace Java.Net {

	[Register ("java/net/URL", DoNotGenerateAcw = true)]
	public sealed partial class URL : Java.Lang.Object {
	}
}
