using Android.App;
using Android.OS;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// An alert with a title, a message and up to three buttons. The button that closes it is
    /// reported to the controller with the dialog's tag.
    /// </summary>
    public class GenericDialogFragment : DialogFragment
    {
        private IGenericDialogFragmentController _controller;
        private int _tag;
        private string _title;
        private string _message;
        private string _positiveButton;
        private string _negativeButton;
        private string _neutralButton;

        /// <summary>
        /// A null button text leaves that button out.
        /// </summary>
        public static GenericDialogFragment Create(IGenericDialogFragmentController controller, int tag, string title, string message, string positiveButton, string negativeButton, string neutralButton)
        {
            return new GenericDialogFragment
            {
                _controller = controller,
                _tag = tag,
                _title = title,
                _message = message,
                _positiveButton = positiveButton,
                _negativeButton = negativeButton,
                _neutralButton = neutralButton
            };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var builder = new AlertDialog.Builder(Activity);

            if (_title != null)
                builder.SetTitle(_title);
            if (_message != null)
                builder.SetMessage(_message);
            if (_positiveButton != null)
                builder.SetPositiveButton(_positiveButton, (sender, e) => Report(GenericDialogButton.PositiveButton));
            if (_negativeButton != null)
                builder.SetNegativeButton(_negativeButton, (sender, e) => Report(GenericDialogButton.NegativeButton));
            if (_neutralButton != null)
                builder.SetNeutralButton(_neutralButton, (sender, e) => Report(GenericDialogButton.NeutralButton));

            return builder.Create();
        }

        private void Report(GenericDialogButton button)
        {
            _controller?.DialogDidDismiss(_tag, button);
        }
    }

    /// <summary>
    /// A dialog controller for dialogs whose answer needs no action.
    /// </summary>
    public class DoNothingDialogController : IGenericDialogFragmentController
    {
        public void DialogDidDismiss(int tag, GenericDialogButton buttonType)
        {
        }
    }
}
