/*
 * Dialog for entering a duration as whole hours and minutes, converted to and from decimal hours
 * held by the host's controller. On a fresh creation it pre-fills the fields from the controller.
 * As the user types, it shows a detail string from the controller in a TextSwitcher. The entered
 * duration is written back to the controller in OnDismiss. The detail text is kept across
 * recreation through the saved-state bundle.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace HoursTrackerApp.GAndroid.Entries
{
    public class EditDurationDialogFragment : HoursTrackerDialogFragment, ViewSwitcher.IViewFactory
    {
        private IEditDurationDialogController _dialogController;
        private EditText _hoursEditText;
        private EditText _minutesEditText;
        private TextSwitcher _detailTextSwitcher;
        private string _selectedDetailTextSwitcherText;
        /// <summary>
        /// False until the first OnResume. Until then detail changes replace the text without
        /// animation; after it they go through SetText.
        /// </summary>
        private bool _initialOnResumeIsFinished;

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if (savedInstanceState != null)
            {
                _selectedDetailTextSwitcherText = savedInstanceState.GetString("_selectedDetailTextSwitcherText");
            }

            _dialogController = (IEditDurationDialogController) Activity;

            var builder = new AlertDialog.Builder(Activity);

            var view = Activity.LayoutInflater.Inflate(Resource.Layout.editDuration, null);

            _hoursEditText = view.FindViewById<EditText>(Resource.Id.HoursEditText);
            _minutesEditText = view.FindViewById<EditText>(Resource.Id.MinutesEditText);
            _detailTextSwitcher = view.FindViewById<TextSwitcher>(Resource.Id.DetailTextSwitcher);
            _detailTextSwitcher.SetFactory(this);
            _detailTextSwitcher.SetUpVerticalFlip();

            decimal duration = _dialogController.GetDuration();

            // Fields are pre-filled only on a fresh creation, so a restored dialog does not take
            // its values from the controller again.
            if (savedInstanceState == null)
            {
                // A zero duration leaves both fields empty, which UserEnteredDuration reads back
                // as 0.
                if (duration != decimal.Zero)
                {
                    // Example: 2.75 gives hours 2 and minutes round(45) = 45. 1.999 gives hours 1
                    // and minutes round(59.94) = 60, so the fields show 1 and 60.
                    int hours = (int) duration;
                    int minutes = (int) Math.Round((duration - (decimal) hours)*60,
                        MidpointRounding.AwayFromZero);

                    _hoursEditText.Text = hours.ToString();
                    _minutesEditText.Text = minutes.ToString();
                }
            }

            builder.SetView(view)
                .SetPositiveButton(Resource.String.add, (sender, args) => { });

            // Handlers are attached after pre-filling, so setting the text above does not trigger
            // them. The line below then computes the first detail once.
            _hoursEditText.TextChanged += HandleDetailTimeEditTextChanged;
            _minutesEditText.TextChanged += HandleDetailTimeEditTextChanged;

            UpdateDetailTextViewerForCurrentInput();

            return builder.Create();
        }

        public override void OnResume()
        {
            base.OnResume();
            _initialOnResumeIsFinished = true;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString("_selectedDetailTextSwitcherText", _selectedDetailTextSwitcherText);
        }

        private decimal UserEnteredDuration()
        {
            int hours;
            // A failed parse of empty, non-numeric or overflowing text leaves 0. Example: an empty
            // hours field with "30" minutes gives 0.5. Minutes are not limited to 0–59, so "90"
            // gives 1.5.
            int.TryParse(_hoursEditText.Text, out hours);

            int minutes;
            int.TryParse(_minutesEditText.Text, out minutes);

            return (decimal) hours + (decimal) minutes/60;
        }

        /// <summary>
        /// Factory the TextSwitcher calls for each child view it needs.
        /// </summary>
        public View MakeView()
        {
            var textView = new TextView(Activity)
            {
                Gravity = GravityFlags.Center
            };
            textView.SetTextColor(Activity.Resources.GetColor(Resource.Color.light_gray));
            textView.SetTextSize(Android.Util.ComplexUnitType.Dip, 11);
            return textView;
        }

        private void UpdateDetailTextViewerForCurrentInput()
        {
            var newDetailText = _dialogController.GetSelectedDurationDetail(this, UserEnteredDuration());
            // Only a changed string is applied, so repeated input with the same detail does not
            // re-animate.
            if (newDetailText != _selectedDetailTextSwitcherText)
            {
                _selectedDetailTextSwitcherText = newDetailText;
                if (_initialOnResumeIsFinished)
                {
                    _detailTextSwitcher.SetText(_selectedDetailTextSwitcherText);
                }
                else
                {
                    _detailTextSwitcher.SetCurrentText(_selectedDetailTextSwitcherText);
                }
            }
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            // Runs on dismissal, including through the add button, so the controller receives
            // whatever the fields hold.
            _dialogController.SetDuration(UserEnteredDuration());
            base.OnDismiss(dialog);
        }

        private void HandleDetailTimeEditTextChanged(object sender, TextChangedEventArgs args)
        {
            UpdateDetailTextViewerForCurrentInput();
        }
    }


}
