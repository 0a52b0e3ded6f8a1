using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// A text view shown as a link: tapping it opens its Uri in the browser.
    /// </summary>
    public class HyperlinkTextView : TextView
    {
        public HyperlinkTextView(Context context) : base(context)
        {
            this.StyleAsHyperlink(view => OpenUri());
        }

        public HyperlinkTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.StyleAsHyperlink(view => OpenUri());
        }

        public Uri Uri { get; set; }

        private void OpenUri()
        {
            if (Uri == null)
                return;
            Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(Uri.AbsoluteUri)));
        }
    }

    public static class HyperlinkTextViewExtensions
    {
        /// <summary>
        /// Underlines the text as a link and runs onClick when it is tapped.
        /// </summary>
        public static void StyleAsHyperlink(this TextView textView, Action<TextView> onClick)
        {
            textView.PaintFlags |= PaintFlags.UnderlineText;
            textView.Click += (sender, args) => onClick(textView);
        }
    }
}
