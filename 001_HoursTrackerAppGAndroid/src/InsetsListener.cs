/*
 * Wraps a C# delegate as Android's window-insets listener and uses it to pad a root view by the
 * system bar insets on API level 35 and above.
 */
using System;

namespace HoursTrackerApp.GAndroid
{
    public class InsetsListener : Java.Lang.Object, Android.Views.View.IOnApplyWindowInsetsListener
    {
        private readonly Func<Android.Views.View, Android.Views.WindowInsets, Android.Views.WindowInsets> _callback;
        public InsetsListener(Func<Android.Views.View, Android.Views.WindowInsets, Android.Views.WindowInsets> callback)
        {
            _callback = callback;
        }
        public Android.Views.WindowInsets OnApplyWindowInsets(Android.Views.View v, Android.Views.WindowInsets insets)
        {
            return _callback(v, insets);
        }

        public static void ApplyActivityInsets(Android.Views.View root)
        {
            // Below level 35 no listener is attached and the view's padding stays as it was.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 35)
            {
                root.SetOnApplyWindowInsetsListener(new InsetsListener((v, insets) =>
                {
                    var sys = insets.GetInsets(Android.Views.WindowInsets.Type.SystemBars());
                    int top = sys.Top;
                    int bottom = sys.Bottom;
                    // Left and right padding are kept and only top and bottom are replaced, so
                    // repeated inset passes overwrite rather than accumulate.
                    v.SetPadding(v.PaddingLeft, top, v.PaddingRight, bottom);
                    return insets;
                }));
                root.RequestApplyInsets();
            }
        }
    }
}
