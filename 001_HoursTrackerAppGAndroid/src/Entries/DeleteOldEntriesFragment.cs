/*
 * Reuses the date-time picker dialog to choose a cutoff date. It then asks a second confirmation
 * naming that date before calling DeleteOldEntries on the host activity. Cancelling at either step
 * calls CancelDeleteOldEntries.
 */
using System;
using Payload;
using Android.App;
using Android.Content;
using Android.Widget;
using com.android.datetimepicker.date;

namespace HoursTrackerApp.GAndroid.Entries
{
	public class DeleteOldEntriesFragment : HoursTrackerApp.GAndroid.DateTimePicker.DateTimePickerDialog
	{
		protected override void SetupButtons(Button negativeButton, Button positiveButton)
		{
			base.SetupButtons(negativeButton, positiveButton);
			// The host activity must implement IDeleteOldEntriesDialogController, or this cast
			// throws.
			var dialogController = (IDeleteOldEntriesDialogController) Activity;

			// Made visible here so a cancel action is present on the picker.
			negativeButton.Visibility = Android.Views.ViewStates.Visible;
			negativeButton.Text = Resources.GetString(Resource.String.cancel);
			negativeButton.Click += (sender, e) => { dialogController.CancelDeleteOldEntries(); };

			positiveButton.Text = Resources.GetString(Resource.String.delete);
			positiveButton.Click += (sender, e) => 
			{
				// Read once per click, so the confirmation message and the deletion use the same
				// date.
				var selectedDateTime = GetSelectedDateTime();
				var dialogBuilder = new AlertDialog.Builder(Activity);
				var builder = dialogBuilder.SetTitle(Resources.GetString(Resource.String.delete_entries_confirmation_header));
				builder.SetMessage(Resources.GetString(Resource.String.delete_entries_confirmation_message,
					DateFormatter.FormatDate(selectedDateTime)));
				builder.SetNegativeButton(Resource.String.cancel, (o, eventArgs) => { dialogController.CancelDeleteOldEntries(); })
					.SetPositiveButton(Resource.String.delete, (o, args) =>
					{
						dialogController.DeleteOldEntries(selectedDateTime);
					});
                builder.Create().Show();
            };		
		}
	}
}
