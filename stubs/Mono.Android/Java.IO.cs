// Plain stand-in for Java.IO (Mono.Android): File, a path on the local disk.
using System;

namespace Java.IO {

	public partial class File : Java.Lang.Object {
		public File (string pathname)
		{
			Path = pathname;
		}

		public string Path { get; }
		public string Name => System.IO.Path.GetFileName (Path);
		public override string ToString () => Path;
	}
}
