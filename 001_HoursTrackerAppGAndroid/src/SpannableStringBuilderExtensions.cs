/*
 * Appends text in a single foreground colour while leaving earlier spans on the builder as they
 * are.
 */
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using HoursTrackerApp.GAndroid;

namespace HoursTrackerApp.GAndroid
{
    public static class SpannableStringBuilderExtensions
    {
        public static void AppendWithColor(this SpannableStringBuilder builder, string content, Color color)
        {
            // Null or empty content adds nothing, so no zero-length span is created.
            if (string.IsNullOrEmpty(content))
            {
                return;
            }

            var spanStart = builder.Length();
            builder.Append(content);
            // The span runs from the old length to the new one. Appending "abc" to a 4-char
            // builder colours chars 4 to 7, with flags 0.
            builder.SetSpan(new ForegroundColorSpan(color), spanStart, builder.Length(), 0);
        }
    }
}
