using Android.App;

namespace HoursTrackerApp.GAndroid
{
    public static class DisplaySizeHelper
    {
        /// <summary>
        /// With density 2.0, 300 px gives 150 dp. The cast truncates, so 301 px also gives 150.
        /// </summary>
        public static int GetDipFromPixels(Activity activity, int pixels)
        {
            float density = activity.Resources.DisplayMetrics.Density;

            // we are converting the PIXELS to DP -- so divide by density
            return (int)(pixels / density);
        }
    }
}
