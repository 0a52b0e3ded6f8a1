// Plain stand-in for Android.Views.Accessibility (Mono.Android) and the accessibility hooks of View, as
// the date and time pickers call them, and for the view types a layout gives its views. No
// accessibility service runs: events and node infos keep what is set, and the hooks fill in nothing.
// No layout resource is read: a view's type can be declared for its id (View.DeclareType).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Views.Accessibility {

	public partial class AccessibilityEvent : Java.Lang.Object {
		public string ClassName { get; set; }
	}

	public partial class AccessibilityNodeInfo : Java.Lang.Object {
		public string ClassName { get; set; }
	}
}

namespace Android.Views {

	public partial class View {
		public virtual void OnInitializeAccessibilityEvent (Android.Views.Accessibility.AccessibilityEvent e)
		{
		}

		public virtual void OnInitializeAccessibilityNodeInfo (Android.Views.Accessibility.AccessibilityNodeInfo info)
		{
		}
	}
}

namespace Android.Views {

	/// <summary>
	/// A layout's view types: the stand-in reads no layout resource, so whoever plays the app's layouts
	/// declares the type of a view (or of a layout's root) for its id. A view made on lookup, or a
	/// layout inflated, is then of the declared type where that is what the caller asks for.
	/// </summary>
	public partial class View {
		static readonly Dictionary<int, Type> declaredTypes = new Dictionary<int, Type> ();

		public static void DeclareType (int id, Type viewType)
		{
			lock (declaredTypes)
				declaredTypes [id] = viewType;
		}

		internal static View Make (int id, Type asked, Android.Content.Context context, Type otherwise = null)
		{
			Type declared;
			lock (declaredTypes)
				declaredTypes.TryGetValue (id, out declared);
			var view = (View) Activator.CreateInstance (declared != null && asked.IsAssignableFrom (declared) ? declared : otherwise ?? asked, context);
			view.Id = id;
			return view;
		}
	}
}
