// Plain stand-in for part of Android's Java runtime (Mono.Android): Java.Util, the Java collection
// interfaces and value classes that generated bindings name. There is no Java side here: the types
// carry no data and calls on them return their defaults, so a binding runs as an SDK that is not there.
using System;
using Android.Runtime;

namespace Java.Util {

	[Register ("java/util/Collection", "", "")]
	public partial interface ICollection : Java.Lang.IIterable {
		bool Add (Java.Lang.Object e);
		bool AddAll (System.Collections.ICollection c);
		bool ContainsAll (System.Collections.ICollection c);
		bool RemoveAll (System.Collections.ICollection c);
		bool RetainAll (System.Collections.ICollection c);
		int Size ();
	}

	[Register ("java/util/List", "", "")]
	public partial interface IList : ICollection {
		new bool Add (Java.Lang.Object e);
		new bool AddAll (System.Collections.ICollection c);
		new bool ContainsAll (System.Collections.ICollection c);
		new bool RemoveAll (System.Collections.ICollection c);
		new bool RetainAll (System.Collections.ICollection c);
		new int Size ();
		Java.Lang.Object Get (int index);
		Java.Lang.Object Remove (int index);
		System.Collections.IList SubList (int fromIndex, int toIndex);
	}

	[Register ("java/util/Iterator", "", "")]
	public partial interface IIterator : IJavaObject {
	}

	[Register ("java/util/ListIterator", "", "")]
	public partial interface IListIterator : IIterator {
	}

	[Register ("java/util/Comparator", "", "")]
	public partial interface IComparator : IJavaObject {
	}

	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public partial class Date : Java.Lang.Object {
	}

	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed partial class Locale : Java.Lang.Object {
	}

	[Register ("java/util/UUID", DoNotGenerateAcw = true)]
	public sealed partial class UUID : Java.Lang.Object {
	}
}

namespace Java.Util.Functions {

	[Register ("java/util/function/UnaryOperator", "", "")]
	public partial interface IUnaryOperator : IJavaObject {
	}
}
