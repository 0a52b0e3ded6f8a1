/*
 * A date-picker dialog for choosing a cutoff date for one job's old entries. The date is confirmed
 * in a second alert that names the date and the job, and the choice is reported to the hosting
 * activity. The activity must implement IDeleteOldEntriesDialogController. The job name is passed
 * to the constructor and kept across recreation through the saved-instance bundle.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System;
using HoursTrackerApp.GAndroid.Jobs;
using Payload;
using Android.Views;

namespace HoursTrackerApp.GAndroid.Jobs {
    public class DeleteOldEntriesByJobFragment : HoursTrackerApp.GAndroid.DateTimePicker.DateTimePickerDialog {
        private string _jobName;
        /// <summary>
        /// Android uses this constructor when it recreates the fragment, so _jobName stays null
        /// until OnCreateView restores it from the bundle.
        /// </summary>
        public DeleteOldEntriesByJobFragment() { }
        public DeleteOldEntriesByJobFragment(string jobName) {
            _jobName = jobName;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            if (savedInstanceState != null) {
                // Reads the value under the same key that OnSaveInstanceState writes.
                _jobName = savedInstanceState.GetString(StringTable.GetText(7696));
            }
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        protected override void SetupButtons(Android.Widget.Button negativeButton, Android.Widget.Button positiveButton) {
            base.SetupButtons(negativeButton, positiveButton);
            // This is a direct cast, so an activity without the controller interface throws
            // InvalidCastException here.
            var controller = (IDeleteOldEntriesDialogController)Activity;

            positiveButton.Text = StringTable.GetText(19358);
            positiveButton.Click += (sender, args) => {
                // The date is read once, at click time, so the confirmation deletes exactly the
                // date shown in its message.
                DateTime selectedDate = GetSelectedDateTime();

                var builder = new Android.App.AlertDialog.Builder(Activity)
                    .SetTitle(StringTable.GetText(44304))
                    .SetMessage(String.Format(StringTable.GetText(44345), DateFormatter.FormatDate(selectedDate), _jobName))
                    .SetNegativeButton(StringTable.GetText(7903), new EventHandler<DialogClickEventArgs>((obj, _) => {
                        // Cancelling the confirmation also reports cancellation to the controller.
                        controller.CancelDeleteOldEntries();
                    })
                    ).SetPositiveButton(StringTable.GetText(19358), new EventHandler<DialogClickEventArgs>((obj, _) => {
                        controller.DeleteOldEntries(selectedDate);
                    })
                    );

                builder.Create().Show();
            };

            negativeButton.Text = StringTable.GetText(7903);
            negativeButton.Click += (sender, args) => { controller.CancelDeleteOldEntries(); };
        }

        public override void OnSaveInstanceState(Bundle outState) {
            base.OnSaveInstanceState(outState);
            // Uses the same key that OnCreateView reads.
            outState.PutString(StringTable.GetText(7696), _jobName);
        }
    }
}
