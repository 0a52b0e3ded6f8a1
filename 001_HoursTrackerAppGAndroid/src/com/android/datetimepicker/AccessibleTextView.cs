/*
 * A TextView that reports itself to accessibility services with a button class name, set on both
 * its accessibility events and its node info.
 */
using System;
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
			base.OnInitializeAccessibilityEvent(e);
			// Runs after the base call so this name replaces whichever class name the base set.
			e.ClassName = GetButtonClassName();
		}

		public override void OnInitializeAccessibilityNodeInfo(AccessibilityNodeInfo info)
		{
			base.OnInitializeAccessibilityNodeInfo(info);
			// Same override as for events, so both accessibility paths report one name.
			info.ClassName = GetButtonClassName();
		}

		private static string GetButtonClassName()
		{
			// Builds the name from the Button type's lowercased namespace and its name, joined by a
			// string-table entry.
			return typeof(Button).Namespace.ToLower() + StringTable.GetText(350) + typeof(Button).Name;
		}

		/// <summary>
		/// Passes the context and attributes straight to TextView.
		/// </summary>
		public AccessibleTextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}
