// Plain stand-in for Android.Database (Mono.Android): the data-set observer, with nothing in it. The app's
// adapters name the namespace (using Android.Database) and call none of its members.

namespace Android.Database {

	public abstract partial class DataSetObserver : Java.Lang.Object {
	}
}
