// Plain stand-in for Android's progress dialog (Android.App), for the export screen: a dismiss
// delivers the dialog's dismiss event as posted work, after the UI work that dismissed it, as
// the callers that dismiss it and then go on expect.
namespace Android.App {
	public partial class ProgressDialog {
		public override void Dismiss () => new Android.OS.Handler ().PostDelayed (() => base.Dismiss (), 100);
	}
}
