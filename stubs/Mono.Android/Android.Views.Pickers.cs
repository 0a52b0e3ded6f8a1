// Plain stand-in for Android.Views.Accessibility (Mono.Android) and the accessibility hooks of View, as
// the date and time pickers call them. No accessibility service runs: events and node infos keep what
// is set, and the hooks fill in nothing.
using System;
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
