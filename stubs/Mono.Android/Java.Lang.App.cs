// Plain stand-in for the parts of Java.Lang (Mono.Android) that the app calls beyond the binding's:
// ICharSequence and String, a Java string that holds a .NET string.
using System;
using Android.Runtime;

namespace Java.Lang {

	public partial interface ICharSequence : IJavaObject {
	}

	public sealed partial class String : Object, ICharSequence {
		readonly string value;

		public String (string value)
		{
			this.value = value ?? "";
		}

		public override string ToString () => value;
	}
}

namespace Java.Lang {

	public sealed partial class String {
		public string ToUpperCase (Java.Util.Locale locale) => value.ToUpper (System.Globalization.CultureInfo.CurrentCulture);

		public string ToLowerCase (Java.Util.Locale locale) => value.ToLower (System.Globalization.CultureInfo.CurrentCulture);

		public static string Format (string format, params object [] args) => string.Format (format, args);
	}

	public static partial class JavaSystem {
		public static void Gc ()
		{
		}

		public static string GetProperty (string key) => null;
	}

	public sealed partial class Class : Object {
		Class (System.Type type)
		{
			Type = type;
		}

		public System.Type Type { get; }

		public string Name => Type.FullName;

		public static Class FromType (System.Type type) => new Class (type);
	}
}

namespace Java.Lang {

	public partial class Object {
		// A .NET value given where a Java object is expected is wrapped, as Java would box it.
		public static implicit operator Object (string value) => value == null ? null : new String (value);
		public static implicit operator Object (int value) => new Boxed<int> (value);
		public static implicit operator Object (long value) => new Boxed<long> (value);

		sealed class Boxed<T> : Object {
			readonly T value;

			public Boxed (T value)
			{
				this.value = value;
			}

			public override string ToString () => value.ToString ();
		}
	}
}
