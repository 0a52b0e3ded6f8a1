/*
 * Launcher activity that opens HomeActivity and finishes at once. NoHistory keeps it off the back
 * stack, so Back from HomeActivity does not return here.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid;

namespace HoursTrackerApp.GAndroid
{
    [Activity(Label = "Hours Tracker"
        , MainLauncher = true
        , Theme = "@style/Theme_Splash"
        , NoHistory = true)]
    public class SplashActivity : HoursTrackerActivity
    {
        public SplashActivity()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Finish after StartActivity closes the splash, leaving HomeActivity in front.
            StartActivity(typeof (HomeActivity));
            Finish();
        }
    }
}
