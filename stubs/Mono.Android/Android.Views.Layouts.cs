// Plain stand-in for the app's layout resources as Android (Mono.Android) inflates them: a layout that
// an activity sets or an inflater inflates is read from the app's Resources/layout/<name>.xml, <name>
// being the layout id's constant under the app's Resource.Layout (the class that its assembly's
// ResourceDesignerAttribute names). Only what the file holds is made: its views, of the types it
// names and under their ids (found from the layout's root), and the fragments it declares, which the
// activity that sets the layout creates. A layout with no file gives nothing here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Content.Res {

	public partial class Resources {
		/// <summary>The folder that stands for the app's Resources; set by PackageManager.Install.</summary>
		public static string RootDirectory { get; set; } = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "Resources");

		static Dictionary<int, string> layoutNames;

		/// <summary>The constants of the app's generated resource class of the kind (Layout, Id), by name.</summary>
		static IEnumerable<System.Reflection.FieldInfo> AppResources (string kind) =>
			AppDomain.CurrentDomain.GetAssemblies ()
				.SelectMany (a => a.GetCustomAttributes (typeof (Android.Runtime.ResourceDesignerAttribute), false)
					.Cast<Android.Runtime.ResourceDesignerAttribute> ()
					.Where (d => d.IsApplication)
					.Select (d => a.GetType (d.FullName)?.GetNestedType (kind)))
				.Where (t => t != null)
				.SelectMany (t => t.GetFields ())
				.Where (f => f.IsLiteral);

		/// <summary>The file of the app's layout with the id, or null.</summary>
		internal static string LayoutFile (int id)
		{
			if (layoutNames == null)
				layoutNames = AppResources ("Layout").GroupBy (f => (int) f.GetRawConstantValue ()).ToDictionary (g => g.Key, g => g.First ().Name);
			if (!layoutNames.TryGetValue (id, out var name))
				return null;
			var path = Path.Combine (RootDirectory, "layout", name + ".xml");
			return File.Exists (path) ? path : null;
		}

		/// <summary>The id a layout names ("@+id/name" or "@id/name"), from the app's Resource.Id; 0 for none.</summary>
		internal static int IdNamed (string reference)
		{
			if (reference == null)
				return 0;
			var name = reference.Substring (reference.IndexOf ('/') + 1);
			return (int) AppResources ("Id").First (f => f.Name == name).GetRawConstantValue ();
		}
	}
}

namespace Android.Views {

	public partial class View {
		/// <summary>Keeps a view that a layout file declares under this root, so that lookups find it.</summary>
		internal void Declare (View view)
		{
			var map = lookedUp ?? (lookedUp = new Dictionary<int, View> ());
			lock (map)
				map [view.Id] = view;
		}
	}

	public partial class LayoutInflater {
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		/// <summary>The views of the layout's file under its root, or null when the layout has no file.</summary>
		static View FromLayoutFile (int resource, Context context, IList<KeyValuePair<int, Type>> fragments)
		{
			var file = Android.Content.Res.Resources.LayoutFile (resource);
			if (file == null)
				return null;
			var element = XDocument.Load (file).Root;
			var root = Make (element, context);
			if (root.Id == 0)
				root.Id = resource;
			Add (element, root, root, context, fragments);
			return root;
		}

		static View Make (XElement element, Context context)
		{
			var view = (View) Activator.CreateInstance (TypeNamed (element.Name.LocalName), context);
			view.Id = Android.Content.Res.Resources.IdNamed ((string) element.Attribute (android + "id"));
			return view;
		}

		static void Add (XElement element, View parent, View root, Context context, IList<KeyValuePair<int, Type>> fragments)
		{
			foreach (var child in element.Elements ()) {
				if (child.Name.LocalName == "fragment") {
					fragments?.Add (new KeyValuePair<int, Type> (Android.Content.Res.Resources.IdNamed ((string) child.Attribute (android + "id")), TypeNamed ((string) child.Attribute (android + "name"))));
					continue;
				}
				var view = Make (child, context);
				((ViewGroup) parent).AddView (view);
				if (view.Id != 0)
					root.Declare (view);
				Add (child, view, root, context, fragments);
			}
		}

		/// <summary>A type by its full name, as a layout names the app's own types, or an Android view by its short name.</summary>
		static Type TypeNamed (string name) => name.Contains (".")
			? AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (name, false, true)).First (t => t != null)
			: typeof (View).Assembly.GetType ("Android.Widget." + name) ?? typeof (View).Assembly.GetType ("Android.Views." + name);
	}
}
