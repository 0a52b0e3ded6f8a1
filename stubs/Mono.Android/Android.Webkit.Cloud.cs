// Plain stand-in for Android.Webkit (Mono.Android): a web view that loads nothing. It keeps what is
// set on it (the page address, its settings, its clients and the objects handed to page scripts by
// name); no page is fetched, drawn or run.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Webkit {

	public partial class WebView : ViewGroup {
		public WebView (Context context) : base (context)
		{
		}

		public WebSettings Settings { get; } = new WebSettings ();

		public string Url { get; private set; }

		public WebChromeClient WebChromeClient { get; private set; }

		public WebViewClient WebViewClient { get; private set; }

		/// <summary>The objects page scripts may call, by the name they are reached under.</summary>
		public IDictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object> ();

		public virtual void LoadUrl (string url) => Url = url;

		public virtual void SetWebChromeClient (WebChromeClient client) => WebChromeClient = client;

		public virtual void SetWebViewClient (WebViewClient client) => WebViewClient = client;

		public virtual void AddJavascriptInterface (Java.Lang.Object obj, string interfaceName) => JavascriptInterfaces [interfaceName] = obj;
	}

	public partial class WebSettings : Java.Lang.Object {
		public virtual bool JavaScriptEnabled { get; set; }

		public virtual string UserAgentString { get; set; }
	}

	public partial class WebChromeClient : Java.Lang.Object {
		public virtual void OnProgressChanged (WebView view, int newProgress)
		{
		}

		public virtual bool OnConsoleMessage (ConsoleMessage consoleMessage) => false;
	}

	public partial class ConsoleMessage : Java.Lang.Object {
		public string Message () => null;

		public int LineNumber () => 0;

		public string SourceId () => null;
	}

	public partial class WebViewClient : Java.Lang.Object {
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) => false;

		public virtual void OnReceivedError (WebView view, ClientError errorCode, string description, string failingUrl)
		{
		}
	}

	public enum ClientError {
	}

	[AttributeUsage (AttributeTargets.Method)]
	public sealed partial class JavascriptInterfaceAttribute : Attribute {
	}
}
