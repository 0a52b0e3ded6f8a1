using System;
using System.Reflection;
using Android.Content;
using Android.Util;
using Android.Views.Accessibility;
using Android.Widget;
using Java.Lang;
using Java.Util;
using Payload;

namespace com.android.datetimepicker
{
	public class AccessibleTextView : TextView
	{
		public override void OnInitializeAccessibilityEvent(AccessibilityEvent e)
		{
			// Base fills the event first; only the class name is replaced afterwards, so screen
			// readers announce a button while the text and state are kept.
			base.OnInitializeAccessibilityEvent(e);
			e.ClassName = GetButtonClassName();
		}

		public override void OnInitializeAccessibilityNodeInfo(AccessibilityNodeInfo info)
		{
			base.OnInitializeAccessibilityNodeInfo(info);
			// Same override for the node info, so both accessibility paths report the button
			// class.
			info.ClassName = GetButtonClassName();
		}

		private static string GetButtonClassName()
		{
			System.Type typeFromHandle = typeof(Button);
			// Builds the name from the Button type's lowercased namespace and its name, joined by a
			// string-table entry.
			return typeFromHandle.Namespace.ToLower() + StringTable.c1891faff5a3c18ac53bb8dc0472d15bd(350) + ((MemberInfo)typeFromHandle).Name;
		}

		public AccessibleTextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}
