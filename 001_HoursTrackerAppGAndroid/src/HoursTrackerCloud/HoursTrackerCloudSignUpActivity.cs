/*
 * Shows the cloud sign-up web page in a full-screen WebView with JavaScript enabled. A bridge
 * object is registered so the page's scripts can call back into the app. Page load progress
 * appears in the window progress bar. Console messages and load errors go to the log. When the
 * sign-in success alert is dismissed, the activity finishes.
 */
using System;
using System.Net.Http;
using HoursTrackerApp.GAndroid.HoursTrackerCloud;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using HoursTrackerApp.GAndroid.Common;
using Android.Net;
using A=Android;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud {
  [Activity (Label = "Sign Up for HoursTracker Cloud")]
  public class HoursTrackerCloudSignUpActivity:
      DataManagerActivity, IHoursTrackerCloudSignInFragmentController {
    private const string CLOUD_SIGN_IN_ACTIVITY = "HoursTrackerCloudSignInActivity";
    
    private WebView _signupWebView;

    protected override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);

      // Window features must be requested before SetContentView, so this call has to stay above
      // it.
      RequestWindowFeature(WindowFeatures.Progress);

      //*** Manually setup and inflate layout so javascript has a properly laid out webview
      _signupWebView = new WebView(this);
      SetContentView(_signupWebView);
      
      ActionBar.SetDisplayHomeAsUpEnabled (true);

      _signupWebView.SetWebChromeClient(new ProgressWebChromeClient(this));
      _signupWebView.SetWebViewClient(new ErrorLoggingWebViewClient());
      _signupWebView.AddJavascriptInterface (
        new HoursTrackerCloudSignUpJavaScriptBridge(this),
        Constants.CloudSignupWebViewBridgeKey);
      _signupWebView.Settings.JavaScriptEnabled = true;
      
      var packageInfo = 
        this.PackageManager.GetPackageInfo(
          this.PackageName, 0);
      var packageVersion = packageInfo.PackageName;
      var packageVersionString = packageInfo.VersionName;
      
      // Adds the package name and version name to the default user agent, so the sign-up page gets
      // text like "name/1.2" after the usual string.
      _signupWebView.Settings.UserAgentString += String.Format(
        @"{0}/{1}", 
        packageVersion, packageVersionString);
      FlurryAgent.LogEvent("cloud-signup-webview-view-page");
      _signupWebView.LoadUrl(
        HoursTrackerCloud.BaseWebSiteUrl 
        + HoursTrackerCloud.SignUpPage);
    }
    
    public void SignInDialogDismissed(bool tryAgain) {
      //Do nothing
    }

    /// <summary>
    /// Closing the activity returns the user to the screen that launched sign-up.
    /// </summary>
    public void SignInSuccessAlertDismissed() {
      Finish();
    }
    
    private class ProgressWebChromeClient: WebChromeClient {
      private readonly Activity _activity;
      
      public ProgressWebChromeClient(Activity activity) {
        _activity = activity;
      }
      
      public override void OnProgressChanged(A::Webkit.WebView view, int newProgress)
      {
          // WebView gives progress as 0 to 100, and window progress runs from 0 to 10000, so a
          // value of 45 becomes 4500.
          _activity.SetProgress(newProgress * 100);
          base.OnProgressChanged(view, newProgress);
      }
      
      public override bool OnConsoleMessage (
          A::Webkit.ConsoleMessage consoleMessage) {
        AndroidLog.Error("HoursTrackerCloudSignInActivity", 
            "Javascript: Message - {0}; {1}; {2}", 
            consoleMessage.Message(), consoleMessage.LineNumber(), 
            consoleMessage.SourceId());
        return base.OnConsoleMessage(consoleMessage);
      }
    }

    private class ErrorLoggingWebViewClient: WebViewClient {
      public ErrorLoggingWebViewClient() {}
      
      /// <summary>
      /// Returning false keeps links to the cloud site inside this WebView; other links are handed to another app.
      /// </summary>
      public override bool ShouldOverrideUrlLoading(
          A.Webkit.WebView view, string url) {
        var siteHost = A.Net.Uri.Parse(HoursTrackerCloud.BaseWebSiteUrl).Host;
        // Hosts are compared without regard to case. A link to the cloud site host stays in the
        // WebView, and any other host opens in an external app.
        if (String.Equals(A.Net.Uri.Parse(url).Host, siteHost, StringComparison.OrdinalIgnoreCase)) {
          return false;
        }
        view.Context.StartActivity(
          new A.Content.Intent(A.Content.Intent.ActionView, A.Net.Uri.Parse(url)));
        return true;
      }
      
      public override void OnReceivedError (
          A::Webkit.WebView view, A::Webkit.ClientError errorCode, 
          string description, string failingUrl) {
        AndroidLog.Error("HoursTrackerCloudSignInActivity", 
            "Client Load Error: {0} - {1}: {2}", 
            description, errorCode.ToString(), 
            failingUrl);
        base.OnReceivedError(view, errorCode, description, failingUrl);
      }
    }
  }
}
