/*
 * A date-time picker dialog whose limits come from the hosting Activity, which must implement
 * IValidatedTimePickerController. Each selection is checked against the controller's minimum and
 * maximum, and an out-of-range pick shows a short toast listing them, throttled to one every three
 * seconds. Unlike the date fragment, it stores no selection: validation always re-reads the
 * picker's current value. On dismissal an in-range value goes to TimePickerDone; otherwise a long
 * toast carries the dismissal message. The messages and tag are saved and restored across
 * recreation, while the default date and initial mode go only to the base constructor.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.DateTimePicker;
using Payload;

namespace HoursTrackerApp.GAndroid
{
    public class ValidatedTimePickerDialogFragment : DateTimePickerDialog
    {
        /// <summary>
        /// Set in OnCreate from the hosting Activity and used by every validation call afterwards.
        /// </summary>
        private IValidatedTimePickerController _ValidatedTimePickerController;
        /// <summary>
        /// True while a limits toast is within its three-second window; a background task resets
        /// it.
        /// </summary>
        private bool _Toasting;
        private string _DismissWithInvalidSelectionMessage;
        private string _PromptMessage;
        private int _DialogFragmentTag;

        /// <summary>
        /// The parameterless form used on recreation leaves the messages unset until OnCreate
        /// restores them from the bundle.
        /// </summary>
        public ValidatedTimePickerDialogFragment() { }

        public ValidatedTimePickerDialogFragment(
            DateTime defaultDateTime,
            DateTimePickerDialogMode initialMode,
            string dismissWithInvalidSelectionMessage,
            string promptMessage)
            : base(defaultDateTime, initialMode)
        {
            _DismissWithInvalidSelectionMessage = dismissWithInvalidSelectionMessage;
            _PromptMessage = promptMessage;
        }

        public int DialogFragmentTag {
            get { return _DialogFragmentTag; }
            set { _DialogFragmentTag = value; }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A cast of a null Activity gives null, which triggers the exception below; a
            // non-implementing Activity throws InvalidCastException at the cast itself.
            _ValidatedTimePickerController = (IValidatedTimePickerController)Activity;
            if (_ValidatedTimePickerController == null)
            {
                throw new ArgumentNullException("_ValidatedTimePickerController");
            }

            if (savedInstanceState != null)
            {
                _DismissWithInvalidSelectionMessage = savedInstanceState.GetString("dismissWithInvalidSelectionMessage");
                _PromptMessage = savedInstanceState.GetString("promptMessage");
                // The key uses a lowercase d, matching OnSaveInstanceState here; the date
                // fragment's key differs.
                _DialogFragmentTag = savedInstanceState.GetInt("dialogFragmentTag");
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString("dismissWithInvalidSelectionMessage", _DismissWithInvalidSelectionMessage);
            outState.PutString("promptMessage", _PromptMessage);
            outState.PutInt("dialogFragmentTag", _DialogFragmentTag);
        }

        public override void OnDismiss(Android.Content.IDialogInterface dialog)
        {
            DateTime selection;
            // IsValidSelection reads the picker again, so the value passed to TimePickerDone is
            // the one in place at dismissal.
            if (!IsValidSelection(out selection))
            {
                Toast.MakeText(Activity.ApplicationContext, _DismissWithInvalidSelectionMessage, ToastLength.Long).Show();
            }
            else
            {
                DateTime selectedTime;
                if (IsValidSelection(out selectedTime))
                {
                    _ValidatedTimePickerController.TimePickerDone(this, selectedTime);
                }
            }

            base.OnDismiss(dialog);
        }

        /// <summary>
        /// The limits are used as the controller returns them, without the local-time conversion
        /// the date fragment applies. The out parameter returns the selection even when it is out
        /// of range.
        /// </summary>
        private bool IsValidSelection(out DateTime selection)
        {
            var minimum = _ValidatedTimePickerController.GetMinimumDateTime(this);
            var maximum = _ValidatedTimePickerController.GetMaximumDateTime(this);
            selection = GetSelectedDateTime();

            return selection.IsInRange(minimum, maximum, true);
        }

        /// <summary>
        /// Runs after the base handler, so GetSelectedDateTime already reflects the new value.
        /// </summary>
        protected override void OnDateTimeSelected(DateTime time)
        {
            base.OnDateTimeSelected(time);
            DateTime selection;
            if (!IsValidSelection(out selection))
            {
                var minimumDateTime = _ValidatedTimePickerController.GetMinimumDateTime(this);
                var maximumDateTime = _ValidatedTimePickerController.GetMaximumDateTime(this);

                // With both limits present, each appears on its own line after the prompt,
                // formatted with ToHumanToday, separated by ", ".
                var message = _PromptMessage;
                if (minimumDateTime.HasValue)
                    message += "\nMinimum: " + minimumDateTime.Value.ToHumanToday();
                if (minimumDateTime.HasValue && maximumDateTime.HasValue)
                    message += ", ";
                if (maximumDateTime.HasValue)
                    message += "\nMaximum: " + maximumDateTime.Value.ToHumanToday();

                if (!_Toasting)
                {
                    Toast.MakeText(Activity.ApplicationContext, message, ToastLength.Short).Show();
                    _Toasting = true;
                    // The task only clears the throttle flag after 3000 ms, and nothing else uses
                    // the returned Task.
                    var t = System.Threading.Tasks.Task.Run(() =>
                    {
                        System.Threading.Thread.Sleep(3000);
                        _Toasting = false;
                    });
                }
            }
        }
    }
}
