// Plain stand-in for Java.IO (Mono.Android): File, a path on the local disk.
using System;
using System.IO;

namespace Java.IO {

	public partial interface ISerializable : Android.Runtime.IJavaObject {
	}

	public partial class File : Java.Lang.Object {
		public File (string pathname)
		{
			Path = pathname;
		}

		public File (File parent, string child)
		{
			Path = System.IO.Path.Combine (parent?.Path ?? "", child);
		}

		public File (string parent, string child)
		{
			Path = System.IO.Path.Combine (parent ?? "", child);
		}

		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath (Path);
		public string Name => System.IO.Path.GetFileName (Path);
		public bool Exists () => System.IO.File.Exists (Path) || Directory.Exists (Path);
		public bool Mkdirs () { Directory.CreateDirectory (Path); return true; }
		public bool Delete () { if (System.IO.File.Exists (Path)) { System.IO.File.Delete (Path); return true; } return false; }
		public long Length () => System.IO.File.Exists (Path) ? new FileInfo (Path).Length : 0;
		public override string ToString () => Path;
	}
}
