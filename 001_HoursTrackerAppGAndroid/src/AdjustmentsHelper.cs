/*
 * Builds and maintains the editing UI for a draft time entry's adjustments (breaks, added or
 * subtracted time, earnings, tips and mileage), with one inflated view per adjustment inside a
 * LinearLayout. The list adjustmentViews is kept parallel to draftEntry.Adjustments, so every add,
 * replace and remove updates the entry, the list and the container together. Click handlers store
 * the target in editingAdjustment before opening a time picker or duration dialog, and
 * TimePickerDone or SetDuration later apply the dialog's result to that adjustment. Model changes
 * raise AdjustmentChanged or AdjustmentRemoved. Per-job break presets, the last mileage amount and
 * per-type preferences are kept in user settings, and new adjustments read them back to prefill
 * values. WillSaveAdjustments logs analytics for the adjustments being saved and writes those
 * presets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Util;
using Android.App;
using prinotix.HoursTracker.Csharp.Portable.Common;
using HoursTrackerApp.GAndroid.Common;
using Android.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Graphics;
using prinotix.HoursTracker.Csharp.Portable.Data;
using HoursTrackerApp.GAndroid.Entries;
using Android.Text;
using Android.Graphics.Drawables;
using Android.Text.Style;
using System.Collections;
using Flurry.Analytics;
using Android.OS;
using Payload;

namespace HoursTrackerApp.GAndroid
{
    public partial class AdjustmentsHelper
    {
        /// <summary>
        /// Raised after the adjustment has been removed from draftEntry, from adjustmentViews and
        /// from the container, so handlers see the updated state.
        /// </summary>
        public event EventHandler<AdjustmentEventArgs> AdjustmentRemoved;
        /// <summary>
        /// Raised after an adjustment's times, duration or type change. After a type switch the
        /// argument is the adjustment that was replaced, not its replacement.
        /// </summary>
        public event EventHandler<AdjustmentEventArgs> AdjustmentChanged;

        /// <summary>
        /// Display names for the type spinner. Position i must match adjustmentTypeValues[i],
        /// because a spinner position is mapped back to a type through that array.
        /// </summary>
        private string[] adjustmentTypes;
        private AdjustmentType[] adjustmentTypeValues;
        /// <summary>
        /// Display names for the amount-per spinner. Position i must match
        /// amountMultiplierValues[i] for the same reason.
        /// </summary>
        private string[] amountPerUnits;
        private AmountPerUnit[] amountMultiplierValues;
        private LinearLayout adjustmentsContainer;
        /// <summary>
        /// Parallel to draftEntry.Adjustments: the view at index i belongs to the adjustment at
        /// index i. Views are found by looking up an adjustment's index in the entry and then
        /// indexing this list, so the two must never go out of step.
        /// </summary>
        private readonly List<View> adjustmentViews;
        /// <summary>
        /// Records whether a break's start or end button opened the picker most recently.
        /// SetDuration reads it to decide which end of the break stays fixed. The default value 0
        /// means start.
        /// </summary>
        private int editTimePickerUsage;
        /// <summary>
        /// The adjustment a dialog is editing. Click handlers set it before a picker or duration
        /// dialog opens, and it is cleared when a break result is applied or any adjustment is
        /// removed. It also switches GetDuration into single-adjustment mode.
        /// </summary>
        private TimeAdjustment editingAdjustment;
        /// <summary>
        /// Tags identify which picker returned in TimePickerDone. The tag and usage constants share
        /// the values 0 and 1.
        /// </summary>
        private const int kDateTimeStartedTag = 0;
        private const int kDateTimeEndedTag = 1;
        private const int kEditTimePickerUsageDateTimeStarted = 0;
        private const int kEditTimePickerUsageDateTimeEnded = 1;
        /// <summary>
        /// The entry being edited. Adjustments are added to it, replaced and removed directly, not
        /// through a copy.
        /// </summary>
        private TimeEntry draftEntry;
        private Job job;
        private Activity activity;
        /// <summary>
        /// One formatter shared by all instances and used for every duration text this helper
        /// shows.
        /// </summary>
        private static readonly DurationFormatter3 durationFormatter = new DurationFormatter3();

        /// <summary>
        /// The delegate is copied to a local before the null check, so a handler that unsubscribes
        /// between the check and the call cannot cause a NullReferenceException.
        /// </summary>
        void OnAdjustmentRemoved(TimeAdjustment adjustment)
        {
            var handler = AdjustmentRemoved;
            if (handler != null)
            {
                handler(this, new AdjustmentEventArgs(adjustment));
            }
        }

        void OnAdjustmentChanged(TimeAdjustment adjustment)
        {
            var handler = AdjustmentChanged;
            if (handler != null)
            {
                handler(this, new AdjustmentEventArgs(adjustment));
            }
        }

        /// <summary>
        /// Called with the adjustments about to be saved. It logs one analytics event per
        /// adjustment, then stores break presets for this job and the last mileage amount in user
        /// settings. AddPresetsBasedOnEntry and DefaultRegularPayAdjustment read these settings
        /// back.
        /// </summary>
        public void WillSaveAdjustments(List<TimeAdjustment> adjustments, Job job)
        {
            decimal? regularPayAmount = null;
            DateTime? dateTimeStarted = null;
            float durationSeconds = 0;
            foreach (var a in adjustments)
            {
                // The runtime class name is kept as the logged type only when Kind matches none of
                // the cases below.
                var type = a.GetType().Name;
                switch (a.Kind)
                {
                    case AdjustmentType.AddTime: type = StringTable.GetText(11350); break;
                    case AdjustmentType.SubtractTime: type = StringTable.GetText(11424); break;
                    case AdjustmentType.Break: type = StringTable.GetText(11365); break;
                    case AdjustmentType.Mileage: type = StringTable.GetText(11376); break;
                    case AdjustmentType.AddEarnings: type = StringTable.GetText(11327); break;
                    case AdjustmentType.Tip: type = StringTable.GetText(11449); break;
                    case AdjustmentType.SubtractEarnings: type = StringTable.GetText(11391); break;
                }
                // Split-entry adjustments get extra text appended to the logged type, so they are
                // counted separately.
                if (a.SplitEntry) type += StringTable.GetText(11458);
                FlurryAgent.LogEvent(StringTable.GetText(11471), new KeyValuePair<string, string>(StringTable.GetText(11510), type));
                if (a.Kind == AdjustmentType.Break)
                {
                    // The remembered break is replaced whenever LaterDate returns this break's
                    // start. With several breaks, the choice therefore follows LaterDate's
                    // comparison rather than list order.
                    if (!dateTimeStarted.HasValue
                        || DateTimeExtensions.LaterDate(a.DateTimeStarted, dateTimeStarted) == a.DateTimeStarted)
                    {
                        dateTimeStarted = a.DateTimeStarted;
                        // A break with no end records a duration of 0. Otherwise the duration
                        // comes from Hours and Minutes, not from the start and end times; for
                        // example Hours 0 and Minutes 45 give 2700 seconds.
                        durationSeconds = (a.DateTimeEnded.HasValue) ? (a.Hours * 3600 + a.Minutes * 60) : 0;
                    }
                }
                // If several mileage adjustments exist, the last one in the list sets the
                // remembered amount.
                if (a.Kind == AdjustmentType.Mileage)
                {
                    regularPayAmount = a.Amount;
                }
            }
            if (dateTimeStarted.HasValue)
            {
                // The per-job key is formatted from the job name and then combined with a suffix.
                // AddPresetsBasedOnEntry builds the same names to read the values back, so both
                // places must keep identical format strings.
                var key = String.Format(StringTable.GetText(11519), job.JobName);
                // The break start is stored as a Unix timestamp string and the duration as
                // seconds, both as text.
                AppServices2.UserSettingsProvider.WriteSettingWithName(String.Format(StringTable.GetText(11572), key, StringTable.GetText(11585)), NullableDateTimeExtensions.ToUnixTimestamp(dateTimeStarted).ToString());
                AppServices2.UserSettingsProvider.WriteSettingWithName(String.Format(StringTable.GetText(11572), key, StringTable.GetText(11596)), durationSeconds.ToString());
            }
            if (regularPayAmount.HasValue)
            {
                // Read back by DefaultRegularPayAdjustment as the amount for new mileage
                // adjustments.
                AppServices2.UserSettingsProvider.WriteSettingWithName(StringTable.GetText(11621), regularPayAmount.Value.ToString());
            }
        }

        /// <summary>
        /// Exposes editingAdjustment as an index into draftEntry.Adjustments so it can be saved in
        /// a Bundle by SaveState and restored through Create.
        /// </summary>
        public int? EditingBreakIndex
        {
            get 
            {
                // Calls .Value on the looked-up index, so editingAdjustment must still be in
                // draftEntry.Adjustments when this is read.
                return (editingAdjustment != null) ? ArrayHelper.IndexOf(draftEntry.Adjustments, editingAdjustment).Value : (int?)null;
            }
            set
            {
                // A null or negative value, such as the -1 stored by SaveState, clears the edit. A
                // non-negative value indexes the list directly and must be in range.
                editingAdjustment = (value >= 0) ? draftEntry.Adjustments[value.Value] : null;
            }
        }

        /// <summary>
        /// Writes the start time only when it is unset or differs from the picked time. Only then
        /// does it refresh the view, pulse the start button if its text changed and raise
        /// AdjustmentChanged.
        /// </summary>
        void SetDateTimeStarted(TimeAdjustment adjustment, DateTime pickedDateTime)
        {
            if (adjustment.DateTimeStarted == null
                || !DateTimeKindExtensions.IsSameTime(adjustment.DateTimeStarted, pickedDateTime))
            {
                adjustment.DateTimeStarted = pickedDateTime;
                // Finds the view through the parallel-list rule: the adjustment's index in the
                // entry is also its index in adjustmentViews.
                var startButton = adjustmentViews[ArrayHelper.IndexOf(draftEntry.Adjustments, adjustment).Value].FindViewById<Button>(Resource.Id.adjustmentStartButton);
                AnimateButtonForText(() => UpdateAdjustmentViewText(adjustment), startButton);
                OnAdjustmentChanged(adjustment);
            }
        }

        /// <summary>
        /// Same as SetDateTimeStarted, but for the end time and the end button.
        /// </summary>
        void SetDateTimeEnded(TimeAdjustment adjustment, DateTime pickedDateTime)
        {
            if (adjustment.DateTimeEnded == null
                || !DateTimeKindExtensions.IsSameTime(adjustment.DateTimeEnded, pickedDateTime))
            {
                adjustment.DateTimeEnded = pickedDateTime;
                var endButton = adjustmentViews[ArrayHelper.IndexOf(draftEntry.Adjustments, adjustment).Value].FindViewById<Button>(Resource.Id.adjustmentEndButton);
                AnimateButtonForText(() => UpdateAdjustmentViewText(adjustment), endButton);
                OnAdjustmentChanged(adjustment);
            }
        }

        /// <summary>
        /// Reads the button text, runs the update, and animates only if the text actually changed.
        /// The animation is posted to the application's synchronization context, so it starts after
        /// the current UI work has finished instead of inside it.
        /// </summary>
        void AnimateButtonForText(Action action, Button btn)
        {
            var text = btn.Text;
            action();
            if (text == btn.Text) return;

            Action animate = () =>
                {
                    // Scales the width from 115% back to 100% while the height stays unchanged.
                    // The last two arguments are the pivot point in pixels.
                    var animation = new ScaleAnimation(1.15f, 1f, 1f, 1f, 0.8f, 1f);
                    animation.Interpolator = new BounceInterpolator();
                    animation.Duration = 600; // ms
                    btn.StartAnimation(animation);
                };
            Android.App.Application.SynchronizationContext.Post(state => animate(), null);
        }

		/// <summary>
		/// Returns fractional hours. While a dialog is editing an adjustment, the result is that
		/// adjustment's Hours plus Minutes/60, so 1 h 45 m gives 1.75. Otherwise it is the entry's
		/// span adjusted by its valid time adjustments. For example, 8:00–17:00 is 9, an AddTime of
		/// 0:30 adds 0.5 and a 12:00–12:45 break subtracts 0.75, giving 8.75.
		/// </summary>
		public decimal GetDuration()
		{
			if (EditingBreakIndex != null && editingAdjustment != null)
			{
				return new decimal(editingAdjustment.Hours) + new decimal(editingAdjustment.Minutes) / 60;
			}
			else
			{
				decimal duration = 0.0m;
				foreach (var a in draftEntry.Adjustments)
				{
					// Only adjustments that adjust time and are valid for the entry count. Money
					// kinds reach the switch but fall into the empty cases.
					if (a.AdjustsTime && a.IsValidForItem(draftEntry))
					{
                        switch (a.Kind) {
                            case AdjustmentType.Mileage:
                            case AdjustmentType.AddEarnings:
                            case AdjustmentType.SubtractEarnings:
                            case AdjustmentType.Tip:
                                break;
                            case AdjustmentType.AddTime:
                                duration += new decimal(a.Hours) + new decimal(a.Minutes) / 60;
                                break;
                            case AdjustmentType.SubtractTime:
                                duration -= new decimal(a.Hours) + new decimal(a.Minutes) / 60;
                                break;
                            case AdjustmentType.Break:
                                // A break is subtracted by its actual start-to-end span rather
                                // than by Hours and Minutes. Both times must be set, because
                                // .Value is read on each.
                                duration -= TimeWorkedCalculator.GetFractionalDurationAsDecimal(a.DateTimeStarted.Value, a.DateTimeEnded.Value, NoneRoundingStrategy.Default);
                                break;
                        }
					}
				}
				// DateTime.MinValue marks an unset entry time. If either end is unset, the method
				// falls through to return 0.
				if (draftEntry.DateTimeStarted != DateTime.MinValue
					&& draftEntry.DateTimeEnded != DateTime.MinValue)
				{
					return TimeWorkedCalculator.GetFractionalDurationAsDecimal(draftEntry.DateTimeStarted, draftEntry.DateTimeEnded, NoneRoundingStrategy.Default) + duration;
				}
			}
			return 0.0m;
		}

		/// <summary>
		/// Applies a duration chosen in the duration dialog. For a break, one end stays fixed and
		/// the other moves. If the start button was used last, the end becomes start plus the hours
		/// (12:00 with 0.5 gives 12:30). If the end button was used last, the start becomes end
		/// minus the hours. Other kinds store the value as hours and minutes.
		/// </summary>
		public void SetDuration(decimal fractionalHours)
		{
            if (editingAdjustment != null)
            {
                if (editingAdjustment.Kind == AdjustmentType.Break)
                {
                    if (editTimePickerUsage == kEditTimePickerUsageDateTimeStarted 
                        || editTimePickerUsage == kDateTimeStartedTag)
                    {
                        // editingAdjustment is cleared before SetDateTimeEnded runs, so change
                        // handlers no longer see editing mode when AdjustmentChanged fires.
                        var adjustment = editingAdjustment;
                        editingAdjustment = null;
                        var date = adjustment.DateTimeStarted.Value.AddHours((double)fractionalHours);
                        SetDateTimeEnded(adjustment, date);
                    }
                    else if (editTimePickerUsage == kEditTimePickerUsageDateTimeEnded)
                    {
                        var adjustment = editingAdjustment;
                        editingAdjustment = null;
                        var date = adjustment.DateTimeEnded.Value.AddHours(-1d * (double)fractionalHours);
                        SetDateTimeStarted(adjustment, date);
                    }
                }
                else
                {
                    // TimeSpan splits the value into components, so 1.75 gives Hours 1 and Minutes
                    // 45. Hours is only the hours part of the day, so whole days are not carried
                    // into it.
                    TimeSpan time = TimeSpan.FromHours((double)fractionalHours);
                    editingAdjustment.Hours = (ulong)time.Hours;
                    editingAdjustment.Minutes = (ulong)time.Minutes;
                    OnAdjustmentChanged(editingAdjustment);
                    // Unlike the break path, editingAdjustment stays set here. The clock button is
                    // refreshed directly because this path does not go through
                    // UpdateAdjustmentViewText.
                    UpdateClockButton(editingAdjustment, adjustmentViews[ArrayHelper.IndexOf(draftEntry.Adjustments, editingAdjustment).Value]);
                }
            }
		}

        public DateTime? GetMinimumDateTime(ValidatedTimePickerDialogFragment picker)
		{
            // Returning null places no lower limit on the picker.
            return null;
		}

		public DateTime? GetMaximumDateTime(ValidatedTimePickerDialogFragment picker)
		{
            // Returning null places no upper limit on the picker.
            return null;
		}

		/// <summary>
		/// Chooses default start and end times for a new break. The start first defaults to the
		/// entry start. If earlier adjustments have times, it moves after the last of them. If the
		/// entry has a start, a remembered start for this job or a midpoint rule can override it,
		/// and a remembered duration may set the end. Only non-null results are written to the
		/// adjustment.
		/// </summary>
		void AddPresetsBasedOnEntry(TimeAdjustment adjustment)
		{
            DateTime? start = draftEntry.DateTimeStarted,
                end = null;
            if (draftEntry.Adjustments.Count > 0)
            {
                // Last() is the final adjustment in the list. AddBreak appends the new break
                // before calling this method.
                var adjustment2P = draftEntry.Adjustments.Last();
                var lastDateTime = adjustment2P.DateTimeEnded ?? adjustment2P.DateTimeStarted;
                if (lastDateTime != null)
                {
                    DateTime endDate = draftEntry.DateTimeEnded;
                    if (endDate == DateTime.MinValue)
                    {
                        if (this.job.ExpectedMinutesWorkedPerDay > 0)
                        {
                            endDate = draftEntry.DateTimeStarted.AddMinutes(this.job.ExpectedMinutesWorkedPerDay);
                        }
                    }
                    if (endDate != DateTime.MinValue)
                    {
                        // Places the start halfway between the last adjustment time and the entry
                        // end, or the expected end. For example, last 12:00 and end 16:00 give
                        // 14400 seconds / 2, so the start is 14:00. Math.Max turns an end earlier
                        // than the last time into 0.
                        var durationSec = Math.Abs(Math.Max(0.0, DateTimeKindExtensions.ToUnixTimestamp(endDate) - DateTimeKindExtensions.ToUnixTimestamp(lastDateTime.Value)));
                        start = lastDateTime.Value.AddSeconds(durationSec / 2.0);
                    }
                    else
                    {
                        // With no end known, the start is the entry start moved forward by its
                        // distance to the last adjustment time.
                        var durationSec = Math.Abs(DateTimeKindExtensions.ToUnixTimestamp(draftEntry.DateTimeStarted) - DateTimeKindExtensions.ToUnixTimestamp(lastDateTime.Value));
                        start = draftEntry.DateTimeStarted.AddSeconds(durationSec);
                    }
                }
            }
            // else default is what we've used so far

            var key = String.Format(StringTable.GetText(11519), this.job.JobName);

            if (draftEntry.DateTimeStarted != DateTime.MinValue)
            {
                var startedSecondsString = AppServices2.UserSettingsProvider.GetSettingValueForName(String.Format(StringTable.GetText(11572), key, StringTable.GetText(11585)));
                var endedSecondsString = AppServices2.UserSettingsProvider.GetSettingValueForName(String.Format(StringTable.GetText(11572), key, StringTable.GetText(11596)));
                Double lastStartedSeconds;
                if (Double.TryParse(startedSecondsString, out lastStartedSeconds))
                {
                    // Only the hour and minute of the remembered start are used. They are placed
                    // on the entry's start date as UTC, and the result is used only if it falls
                    // after the entry start. For example, a remembered 12:30 with an entry
                    // starting at 9:00 gives 12:30 that day.
                    var lastStarted = DateTimeHelper.DateFromUnixTimestamp(lastStartedSeconds);
                    var lastStartedDate = new DateTime(draftEntry.DateTimeStarted.Year, draftEntry.DateTimeStarted.Month, draftEntry.DateTimeStarted.Day,
                        lastStarted.Hour, lastStarted.Minute, 0, 0, DateTimeKind.Utc);
                    if (DateTimeKindExtensions.IsAfter(lastStartedDate, draftEntry.DateTimeStarted))
                    {
                        start = lastStartedDate;
                    }
                }
                else
                {
                    // With no remembered start, the start is the entry midpoint if the entry has
                    // an end. Otherwise it is half the expected minutes (480 gives 240 minutes in)
                    // and finally a fixed 4 hours after the start. The variable durationSec in the
                    // middle branch holds minutes and is passed to AddMinutes.
                    if (draftEntry.DateTimeEnded != DateTime.MinValue)
                    {
                        var durationSec = Math.Max(0.0, DateTimeKindExtensions.ToUnixTimestamp(draftEntry.DateTimeEnded) - DateTimeKindExtensions.ToUnixTimestamp(draftEntry.DateTimeStarted));
                        start = draftEntry.DateTimeStarted.AddSeconds(durationSec / 2.0);
                    }
                    else if (this.job.ExpectedMinutesWorkedPerDay > 0)
                    {
                        var durationSec = this.job.ExpectedMinutesWorkedPerDay / 2.0;
                        start = draftEntry.DateTimeStarted.AddMinutes(durationSec);
                    }
                    else
                    {
                        start = draftEntry.DateTimeStarted.AddHours(4.0);
                    }
                }
                // The end is set from the remembered duration only when that duration is positive
                // and start plus duration falls before the entry end.
                if (start != null && !String.IsNullOrEmpty(endedSecondsString))
                {
                    Double lastDurationSeconds;
                    if (Double.TryParse(endedSecondsString, out lastDurationSeconds) && lastDurationSeconds > 0)
                    {
                        var lastEndedDate = start.Value.Add(TimeSpan.FromSeconds(lastDurationSeconds));
                        if (DateTimeKindExtensions.IsBefore(lastEndedDate, draftEntry.DateTimeEnded))
                        {
                            end = lastEndedDate;
                        }
                    }
                }
            }

            if (start != null)
            {
                adjustment.DateTimeStarted = DateFormatter.CoalesceMinDateTime(start.Value);
            }
            if (end != null)
            {
                adjustment.DateTimeEnded = DateFormatter.CoalesceMinDateTime(end.Value);
            }
        }

		/// <summary>
		/// Gives the time a break's picker opens at. editingAdjustment must be set, because it is
		/// dereferenced. The start picker uses the break start, then the entry start, then the
		/// current local time. The end picker uses the break end, then start plus one hour, then
		/// the entry end, then the current local time.
		/// </summary>
		public DateTime GetDefaultDateTimeForTimePicker(int pickerTag)
		{
			if (pickerTag == kDateTimeStartedTag)
			{
				if (!editingAdjustment.DateTimeStarted.HasValue)
				{
					// A MinValue entry start counts as unset, so the picker falls back to the
					// current time converted to local time.
					return (draftEntry.DateTimeStarted == DateTime.MinValue) ? DateTimeKindExtensions.ToLocalTimeFast(DateTime.UtcNow) : draftEntry.DateTimeStarted;
				}
				else
				{
					return editingAdjustment.DateTimeStarted.Value;
				}
			}
			else
			{
				if (editingAdjustment.DateTimeEnded != null
					&& editingAdjustment.DateTimeEnded.Value != DateTime.MinValue)
				{
					return editingAdjustment.DateTimeEnded.Value;
				}
				else
				{
					if (!editingAdjustment.DateTimeStarted.HasValue)
					{
						return (draftEntry.DateTimeEnded == DateTime.MinValue) ? DateTimeKindExtensions.ToLocalTimeFast(DateTime.UtcNow) : draftEntry.DateTimeEnded;
					}
					else
					{
						return editingAdjustment.DateTimeStarted.Value.AddHours(1);
					}
				}
			}
		}

        /// <summary>
        /// First removes the strike-through from every break view, then applies it to each listed
        /// adjustment, so breaks left out of the list end up unmarked. Each listed adjustment must
        /// be in draftEntry.Adjustments. Otherwise IndexOf returns -1 and indexing adjustmentViews
        /// throws.
        /// </summary>
        public void ShowAdjustmentsAsInvalid(IList<TimeAdjustment> adjustments)
        {
            var list = draftEntry.Adjustments.ToList();
            // Views and adjustments are walked by the same index, which depends on the
            // parallel-list rule.
            for (var i = 0; i < adjustmentViews.Count; i++)
            {
                if (list[i].Kind == AdjustmentType.Break)
                {
                    ShowBreakAsInvalid(i, false);
                }
            }
            foreach (var adjustment in adjustments)
            {
                ShowBreakAsInvalid(list.IndexOf(adjustment), true);
            }
        }

        /// <summary>
        /// Sets or clears only the StrikeThruText bit on the start, end and duration buttons. Using
        /// |= and &amp;= ~ keeps any other paint flags already set.
        /// </summary>
        void ShowBreakAsInvalid(int index, bool invalid)
        {
            var v = adjustmentViews[index];
            var startButton = v.FindViewById<Button>(Resource.Id.adjustmentStartButton);
            var endButton = v.FindViewById<Button>(Resource.Id.adjustmentEndButton);
            var durationButton = v.FindViewById<Button>(Resource.Id.durationButton);
            if (invalid)
            {
                startButton.PaintFlags |= PaintFlags.StrikeThruText;
                endButton.PaintFlags |= PaintFlags.StrikeThruText;
                durationButton.PaintFlags |= PaintFlags.StrikeThruText;
                return;
            }
            startButton.PaintFlags &= ~PaintFlags.StrikeThruText;
            endButton.PaintFlags &= ~PaintFlags.StrikeThruText;
            durationButton.PaintFlags &= ~PaintFlags.StrikeThruText;
        }

        /// <summary>
        /// Applies a picked time to the field named by the picker's tag and consumes
        /// editingAdjustment. The duration button is the one checked for a text change, because its
        /// value depends on both times.
        /// </summary>
        public void TimePickerDone(ValidatedTimePickerDialogFragment picker, DateTime pickedDateTime)
		{
            if (picker.DialogFragmentTag == kDateTimeStartedTag)
            {
                var adjustment = editingAdjustment;
                editingAdjustment = null;
                // An unchanged time leaves the model untouched and raises no event, though
                // editingAdjustment has already been cleared.
                if (!DateTimeKindExtensions.IsSameTime(adjustment.DateTimeStarted, pickedDateTime))
                {
                    adjustment.DateTimeStarted = pickedDateTime;
                    var durationButton = adjustmentViews[ArrayHelper.IndexOf(draftEntry.Adjustments, adjustment).Value].FindViewById<Button>(Resource.Id.durationButton);
                    AnimateButtonForText(() => UpdateAdjustmentViewText(adjustment), durationButton);
                    OnAdjustmentChanged(adjustment);
                }
            }
            else if (picker.DialogFragmentTag == kDateTimeEndedTag)
            {
                var adjustment = editingAdjustment;
                editingAdjustment = null;
                if (!DateTimeKindExtensions.IsSameTime(adjustment.DateTimeEnded, pickedDateTime))
                {
                    adjustment.DateTimeEnded = pickedDateTime;
                    var durationButton = adjustmentViews[ArrayHelper.IndexOf(draftEntry.Adjustments, adjustment).Value].FindViewById<Button>(Resource.Id.durationButton);
                    AnimateButtonForText(() => UpdateAdjustmentViewText(adjustment), durationButton);
                    OnAdjustmentChanged(adjustment);
                }
            }
		}
        
        /// <summary>
        /// Returns the new break's index in the entry. The order matters: the break is appended to
        /// the entry, preset, flagged, then given a view. The view must exist before
        /// UpdateAdjustmentViewText, which finds it by the adjustment's index.
        /// </summary>
        public int AddBreak(bool splitEntry = false)
        {
            var breakAdjustment = TimeAdjustment.CreateBreakAdjustment(null, null);
            draftEntry.AddAdjustment(breakAdjustment);
            int index = draftEntry.Adjustments.Count - 1;
            AddPresetsBasedOnEntry(breakAdjustment);
            breakAdjustment.SplitEntry = splitEntry;
            AddBreakAdjustmentView(breakAdjustment);
            UpdateAdjustmentViewText(breakAdjustment);
            return index;
        }

        /// <summary>
        /// Refreshes a break view from its model. The header depends on SplitEntry, unset times
        /// show empty text, and a duration is shown only when the break adjusts time and is valid
        /// for the entry.
        /// </summary>
        void UpdateAdjustmentViewText(TimeAdjustment adjustment)
        {
            var baseView = adjustmentViews[ArrayHelper.IndexOf(draftEntry.Adjustments, adjustment).Value];
            var headerLabel = baseView.FindViewById<TextView>(Resource.Id.adjustmentHeader);
            var startButton = baseView.FindViewById<Button>(Resource.Id.adjustmentStartButton);
            var endButton = baseView.FindViewById<Button>(Resource.Id.adjustmentEndButton);
            var durationButton = baseView.FindViewById<Button>(Resource.Id.durationButton);

            headerLabel.Text = adjustment.SplitEntry ? StringTable.GetText(11667) : StringTable.GetText(11656);
            startButton.Text = adjustment.DateTimeStarted != null ? TimeFormatter.FormattedDateTime(adjustment.DateTimeStarted.Value) : String.Empty;
            endButton.Text = adjustment.DateTimeEnded != null ? TimeFormatter.FormattedDateTime(adjustment.DateTimeEnded.Value) : String.Empty;
            if (adjustment.AdjustsTime && adjustment.IsValidForItem(draftEntry))
            {
                // Reads .Value on both times, so only breaks with both ends set should pass the
                // validity check.
                durationButton.Text = durationFormatter.DisplayStringFromFractionalHoursDuration(TimeWorkedCalculator.GetFractionalDurationAsDecimal(adjustment.DateTimeStarted.Value, adjustment.DateTimeEnded.Value, NoneRoundingStrategy.Default));
            }
            else
            {
                durationButton.Text = String.Empty;
            }
        }

        /// <summary>
        /// Reads the per-type preference, keyed by the type's numeric value. AddAdjustment treats 2
        /// as taxable and 0 as no saved choice.
        /// </summary>
        int SettingForAdjustmentType(AdjustmentType adjustmentType)
        {
            String key = String.Format(StringTable.GetText(11690), (int)adjustmentType);
            return AppServices2.UserSettingsProvider.GetSettingIntValueForName(key);
        }
        /// <summary>
        /// Reads the per-type amount-per preference, which is stored as the enum's integer value.
        /// </summary>
        int SettingForAdjustmentAmountPer(AdjustmentType adjustmentType)
        {
            String key = String.Format(StringTable.GetText(11757), (int)adjustmentType);
            return AppServices2.UserSettingsProvider.GetSettingIntValueForName(key);
        }
        /// <summary>
        /// Writes to the same key that SettingForAdjustmentType reads, with one of two texts for
        /// true and false.
        /// </summary>
        void SetSettingForAdjustmentTypeTaxable(AdjustmentType adjustmentType, bool value)
        {
            String key = String.Format(StringTable.GetText(11690), (int)adjustmentType);
            AppServices2.UserSettingsProvider.WriteSettingWithName(key, (value) ? StringTable.GetText(11247) : StringTable.GetText(7071));
        }
        void SetSettingForAdjustmentAmountPer(AdjustmentType adjustmentType, AmountPerUnit value)
        {
            String key = String.Format(StringTable.GetText(11757), (int)adjustmentType);
            // The enum's integer value is stored as text. AddAdjustment casts it back when it is
            // greater than 0.
            AppServices2.UserSettingsProvider.WriteSettingWithName(key, "" + (int)value);
        }

        /// <summary>
        /// Builds a mileage adjustment from the amount remembered by WillSaveAdjustments, with 0
        /// units. A missing setting gives 0, and text that fails to parse also leaves 0, because
        /// TryParse sets its out value to zero on failure.
        /// </summary>
        TimeAdjustment DefaultRegularPayAdjustment()
        {
            var setting = AppServices2.UserSettingsProvider.GetSettingValueForName(StringTable.GetText(11621));
            decimal regularRate;
            if (setting != null)
            {
                decimal.TryParse(setting, out regularRate);
            }
            else
            {
                regularRate = 0;
            }
            return TimeAdjustment.CreateMileageAdjustmentWithAmountPerUnit(regularRate, 0);
        }

        /// <summary>
        /// Adds an adjustment of the type last picked in a type spinner, with that type's default
        /// values, and returns its view. When no type was ever picked (setting 0), it adds a tip
        /// and asks for the spinner to open automatically, so the user chooses a type first.
        /// </summary>
        public View AddAdjustment()
        {
            int lastAdjustmentType = AppServices2.UserSettingsProvider.GetSettingIntValueForName(StringTable.GetText(11828));
            TimeAdjustment adjustment = null;
            if (lastAdjustmentType > 0)
            {
                switch ((AdjustmentType)lastAdjustmentType)
                {
                    case AdjustmentType.Break:
                        break;
                    case AdjustmentType.AddEarnings:
                        adjustment = TimeAdjustment.CreateAddEarningsAdjustmentWithAmountPerUnit(0, 1);
                        break;
                    case AdjustmentType.SubtractEarnings:
                        adjustment = TimeAdjustment.CreateSubtractEarningsAdjustmentWithAmountPerUnit(0, 1);
                        break;
                    case AdjustmentType.AddTime:
                        adjustment = TimeAdjustment.CreateAddTimeAdjustment(0, 0);
                        break;
                    case AdjustmentType.SubtractTime:
                        adjustment = TimeAdjustment.CreateSubtractTimeAdjustment(0, 0);
                        break;
                    case AdjustmentType.Tip:
                        adjustment = TimeAdjustment.CreateTipAdjustment(0);
                        break;
                    case AdjustmentType.Mileage:
                        adjustment = DefaultRegularPayAdjustment();
                        break;
                }
            }
            else
            {
                adjustment = TimeAdjustment.CreateTipAdjustment(0);
            }

            // A saved type preference of 2 makes the adjustment taxable, and any other positive
            // value makes it non-taxable. 0 keeps the factory default.
            int typeIndex = SettingForAdjustmentType(adjustment.Kind);
            if (typeIndex > 0) adjustment.Taxable = typeIndex == 2;
            int amountIndex = SettingForAdjustmentAmountPer(adjustment.Kind);
            if (amountIndex > 0) adjustment.AmountPer = (AmountPerUnit)amountIndex;

            // The adjustment is appended to the entry before its view is appended, so both lists
            // grow at the same index.
            draftEntry.AddAdjustment(adjustment);
            return AddAdjustmentView(adjustment, lastAdjustmentType == 0);
        }
        
		/// <summary>
		/// Replaces an adjustment with a new one of newType at the same index. What carries over
		/// depends on the pair: amounts move between money kinds, hours and minutes between the two
		/// time kinds, and mileage always takes the saved default. Pairs not listed, such as Break
		/// to AddTime or any type to Break, leave the replacement null and change nothing.
		/// </summary>
		void SwitchAdjustmentView(View view, TimeAdjustment adjustment, AdjustmentType newType)
		{
            int? idx = ArrayHelper.IndexOf(draftEntry.Adjustments, adjustment);
            // An adjustment no longer in the entry, for example one already replaced, is ignored.
            if (idx == null) return;
            TimeAdjustment replacementAdjustment = null;
            switch (adjustment.Kind)
            {
                case AdjustmentType.Mileage:
                    switch (newType)
                    {
                        case AdjustmentType.AddEarnings:
                            replacementAdjustment = TimeAdjustment.CreateAddEarningsAdjustmentWithAmountPerUnit(adjustment.Amount, adjustment.Units);
                            break;
                        case AdjustmentType.AddTime:
                            replacementAdjustment = TimeAdjustment.CreateAddTimeAdjustment(0, 0);
                            break;
                        case AdjustmentType.SubtractTime:
                            replacementAdjustment = TimeAdjustment.CreateSubtractTimeAdjustment(0, 0);
                            break;
                        case AdjustmentType.SubtractEarnings:
                            replacementAdjustment = TimeAdjustment.CreateSubtractEarningsAdjustmentWithAmountPerUnit(adjustment.Amount, adjustment.Units);
                            break;
                        case AdjustmentType.Tip:
                            replacementAdjustment = TimeAdjustment.CreateTipAdjustment(0);
                            break;
                    }
                    break;
                case AdjustmentType.Tip:
                    switch (newType)
                    {
                        case AdjustmentType.AddEarnings:
                            replacementAdjustment = TimeAdjustment.CreateAddEarningsAdjustmentWithFlatEarnings(adjustment.Amount);
                            break;
                        case AdjustmentType.AddTime:
                            replacementAdjustment = TimeAdjustment.CreateAddTimeAdjustment(0, 0);
                            break;
                        case AdjustmentType.SubtractEarnings:
                            replacementAdjustment = TimeAdjustment.CreateSubtractEarningsAdjustmentWithFlatEarnings(adjustment.Amount);
                            break;
                        case AdjustmentType.SubtractTime:
                            replacementAdjustment = TimeAdjustment.CreateSubtractTimeAdjustment(0, 0);
                            break;
                        case AdjustmentType.Mileage:
                            replacementAdjustment = DefaultRegularPayAdjustment();
                            break;
                    }
                    break;
                case AdjustmentType.AddEarnings:
                    switch (newType)
                    {
                        case AdjustmentType.AddTime:
                            replacementAdjustment = TimeAdjustment.CreateAddTimeAdjustment(0, 0);
                            break;
                        case AdjustmentType.SubtractEarnings:
                            // The amount-per mode is kept by choosing the matching factory. Flat
                            // amount, per hour and per unit each map to their own constructor.
                            switch (adjustment.AmountPer)
                            {
                                case AmountPerUnit.FlatAmount:
                                    replacementAdjustment = TimeAdjustment.CreateSubtractEarningsAdjustmentWithFlatEarnings(adjustment.Amount);
                                    break;
                                case AmountPerUnit.Hour:
                                    replacementAdjustment = TimeAdjustment.CreateSubtractEarningsAdjustmentWithAmountPerHour(adjustment.Amount);
                                    break;
                                case AmountPerUnit.Unit:
                                    replacementAdjustment = TimeAdjustment.CreateSubtractEarningsAdjustmentWithAmountPerUnit(adjustment.Amount, adjustment.Units);
                                    break;
                            }
                            break;
                        case AdjustmentType.SubtractTime:
                            replacementAdjustment = TimeAdjustment.CreateSubtractTimeAdjustment(0, 0);
                            break;
                        case AdjustmentType.Tip:
                            replacementAdjustment = TimeAdjustment.CreateTipAdjustment(adjustment.Amount);
                            break;
                        case AdjustmentType.Mileage:
                            replacementAdjustment = DefaultRegularPayAdjustment();
                            break;
                    }
                    break;
                case AdjustmentType.AddTime:
                    switch (newType)
                    {
                        case AdjustmentType.AddEarnings:
                            replacementAdjustment = TimeAdjustment.CreateAddEarningsAdjustmentWithFlatEarnings(0);
                            break;
                        case AdjustmentType.SubtractEarnings:
                            replacementAdjustment = TimeAdjustment.CreateSubtractEarningsAdjustmentWithFlatEarnings(0);
                            break;
                        case AdjustmentType.SubtractTime:
                            replacementAdjustment = TimeAdjustment.CreateSubtractTimeAdjustment(adjustment.Hours, adjustment.Minutes);
                            break;
                        case AdjustmentType.Tip:
                            replacementAdjustment = TimeAdjustment.CreateTipAdjustment(0);
                            break;
                        case AdjustmentType.Mileage:
                            replacementAdjustment = DefaultRegularPayAdjustment();
                            break;
                    }
                    break;
                case AdjustmentType.Break:
                    switch (newType)
                    {
                        case AdjustmentType.SubtractTime:
                            replacementAdjustment = TimeAdjustment.CreateSubtractTimeAdjustment(adjustment.Hours, adjustment.Minutes);
                            break;
                        case AdjustmentType.Tip:
                            replacementAdjustment = TimeAdjustment.CreateTipAdjustment(0);
                            break;
                        case AdjustmentType.Mileage:
                            replacementAdjustment = DefaultRegularPayAdjustment();
                            break;
                    }
                    break;
                case AdjustmentType.SubtractEarnings:
                    switch (newType)
                    {
                        case AdjustmentType.AddEarnings:
                            switch (adjustment.AmountPer)
                            {
                                case AmountPerUnit.FlatAmount:
                                    replacementAdjustment = TimeAdjustment.CreateAddEarningsAdjustmentWithFlatEarnings(adjustment.Amount);
                                    break;
                                case AmountPerUnit.Hour:
                                    replacementAdjustment = TimeAdjustment.CreateAddEarningsAdjustmentWithAmountPerHour(adjustment.Amount);
                                    break;
                                case AmountPerUnit.Unit:
                                    replacementAdjustment = TimeAdjustment.CreateAddEarningsAdjustmentWithAmountPerUnit(adjustment.Amount, adjustment.Units);
                                    break;
                            }
                            break;
                        case AdjustmentType.AddTime:
                            replacementAdjustment = TimeAdjustment.CreateAddTimeAdjustment(0, 0);
                            break;
                        case AdjustmentType.SubtractTime:
                            replacementAdjustment = TimeAdjustment.CreateSubtractTimeAdjustment(0, 0);
                            break;
                        case AdjustmentType.Tip:
                            replacementAdjustment = TimeAdjustment.CreateTipAdjustment(0);
                            break;
                        case AdjustmentType.Mileage:
                            replacementAdjustment = DefaultRegularPayAdjustment();
                            break;
                    }
                    break;
                case AdjustmentType.SubtractTime:
                    switch (newType)
                    {
                        case AdjustmentType.AddEarnings:
                            replacementAdjustment = TimeAdjustment.CreateAddEarningsAdjustmentWithFlatEarnings(0);
                            break;
                        case AdjustmentType.AddTime:
                            replacementAdjustment = TimeAdjustment.CreateAddTimeAdjustment(adjustment.Hours, adjustment.Minutes);
                            break;
                        case AdjustmentType.SubtractEarnings:
                            replacementAdjustment = TimeAdjustment.CreateSubtractEarningsAdjustmentWithFlatEarnings(0);
                            break;
                        case AdjustmentType.Tip:
                            replacementAdjustment = TimeAdjustment.CreateTipAdjustment(0);
                            break;
                        case AdjustmentType.Mileage:
                            replacementAdjustment = DefaultRegularPayAdjustment();
                            break;
                    }
                    break;
            }
            if (replacementAdjustment != null)
            {
                // Note and Taxable always carry over, regardless of the type pair.
                replacementAdjustment.Note = adjustment.Note;
                replacementAdjustment.Taxable = adjustment.Taxable;
                draftEntry.ReplaceAdjustmentAtIndex(idx.Value, replacementAdjustment);
                View child = CreateAdjustmentView(replacementAdjustment);
                // The new view replaces the old one at the same index in adjustmentViews, which
                // keeps the parallel-list rule.
                adjustmentViews[idx.Value] = child;
                // Inserting at idx first pushes the old view to idx+1. Removing it afterwards
                // leaves the new view exactly where the old one was.
                adjustmentsContainer.AddView(child, idx.Value);
                adjustmentsContainer.RemoveView(view);
                OnAdjustmentChanged(adjustment);
            }
		}

        /// <summary>
        /// Inflates a non-break adjustment view without attaching it, so the caller decides where
        /// it goes. It fills the type spinner, wires removal, and shows only the section that
        /// matches the adjustment's kind.
        /// </summary>
        View CreateAdjustmentView(TimeAdjustment adjustment, bool animateAppearance = false)
        {
            View view = activity.LayoutInflater.Inflate(Resource.Layout.adjustment, adjustmentsContainer, false);
            var adjustmentType = view.FindViewById<Spinner>(Resource.Id.adjustmentType);
            adjustmentType.PopulateFromArray(activity, adjustmentTypes.Select(x => x.ToUpper()).ToArray());
            if (animateAppearance)
            {
                // Task.Delay continues on a background thread, so the click is marshalled back
                // with RunOnUiThread. After 500 ms it opens the type dropdown of a newly added
                // view.
                Task.Delay(TimeSpan.FromMilliseconds(500)).ContinueWith(_ => 
                    activity.RunOnUiThread(() => adjustmentType.PerformClick())
                );
            }
            // The selection is set before ItemSelected is subscribed. If the spinner later reports
            // this initial position, Kind already equals the selected type, so only the last-type
            // setting is written.
            adjustmentType.SetSelection(ArrayHelper.IndexOf(adjustmentTypeValues, adjustment.Kind).Value);
            adjustmentType.ItemSelected += (sender, e) =>
                {
                    AdjustmentType adj = adjustmentTypeValues[adjustmentType.SelectedItemPosition];
                    // Remembers the chosen type for the next AddAdjustment, even when the type has
                    // not changed.
                    AppServices2.UserSettingsProvider.WriteSettingWithName(StringTable.GetText(11828), ((int)adj).ToString());
                    if (adjustment.Kind != adj)
                    {
                        SwitchAdjustmentView(view, adjustment, adj);
                    }
                };

            var earnedLayout = view.FindViewById<RelativeLayout>(Resource.Id.amountEarned);
            var positiveLayout = view.FindViewById<RelativeLayout>(Resource.Id.amount);
            var timeLayout = view.FindViewById<RelativeLayout>(Resource.Id.adjustmentTimeChange);
            var amountPerLayout = view.FindViewById<RelativeLayout>(Resource.Id.adjustmentAmountPer);

            // Every optional section is hidden first, and the switch below shows at most one. A
            // kind with no case, such as Break, shows none.
            timeLayout.Visibility = amountPerLayout.Visibility = positiveLayout.Visibility = earnedLayout.Visibility = ViewStates.Gone;
            var remove = view.FindViewById<ImageButton>(Resource.Id.removeButton);
            // Removal updates the entry, the view list and the container together. It clears any
            // edit in progress before raising AdjustmentRemoved.
            remove.Click += (sender, e) =>
                {
                    draftEntry.RemoveAdjustment(adjustment);
                    bool success = adjustmentViews.Remove(view);
                    adjustmentsContainer.RemoveView(view);
                    editingAdjustment = null;
                    OnAdjustmentRemoved(adjustment);
                };

            switch (adjustment.Kind)
            {
                case AdjustmentType.AddEarnings:
                case AdjustmentType.SubtractEarnings:
                    {
                        var per = view.FindViewById<Spinner>(Resource.Id.expensePer);
                        per.PopulateFromArray(activity, amountPerUnits.Select(x => x.ToUpper()).ToArray());
                        amountPerLayout.Visibility = ViewStates.Visible;
                        RegisterForAdjustmentChangesAmountPer(adjustment, per, view);
                        break;
                    }
                case AdjustmentType.AddTime:
                case AdjustmentType.SubtractTime:
                    {
                        timeLayout.Visibility = ViewStates.Visible;
                        RegisterForAdjustmentChangesTime(adjustment, view);
                        break;
                    }
                case AdjustmentType.Mileage:
                    {
                        positiveLayout.Visibility = ViewStates.Visible;
                        RegisterForAdjustmentChangesPositive(adjustment, view);
                        break;
                    }
                case AdjustmentType.Tip:
                    {
                        earnedLayout.Visibility = ViewStates.Visible;
                        PopulateEarnedLayout(adjustment, view);
                        break;
                    }
            }
            return view;
        }

        /// <summary>
        /// Breaks use their own layout through AddBreakAdjustmentView. Other kinds are created here
        /// and appended at the end, matching their position in the entry.
        /// </summary>
        View AddAdjustmentView(TimeAdjustment adjustment, bool animateAppearance)
        {
            if (adjustment.Kind == AdjustmentType.Break)
            {
                return AddBreakAdjustmentView(adjustment);
            }
            View view = CreateAdjustmentView(adjustment, animateAppearance);
            adjustmentViews.Add(view);
            adjustmentsContainer.AddView(view);
            return view;
        }

        /// <summary>
        /// Shows Hours plus Minutes/60 through the shared formatter; for example, 2 h 15 m is
        /// passed as 2.25. Adjustments that do not adjust time get empty text.
        /// </summary>
        void UpdateClockButton(TimeAdjustment adjustment, View newView)
        {
            var clockButton = newView.FindViewById<Button>(Resource.Id.timeDurationButton);
            var noteLabel = newView.FindViewById<EditText>(Resource.Id.timeNote);
            if (adjustment.AdjustsTime)
            {
                clockButton.Text = durationFormatter.DisplayStringFromFractionalHoursDuration(new decimal(adjustment.Hours) + new decimal(adjustment.Minutes) / 60);
            }
            else
            {
                clockButton.Text = String.Empty;
            }
            noteLabel.Text = adjustment.Note;
        }

        void RegisterForAdjustmentChangesTime(TimeAdjustment adjustment, View newView)
		{
            var durationButton = newView.FindViewById<Button>(Resource.Id.timeDurationButton);
            var note = newView.FindViewById<EditText>(Resource.Id.timeNote);

            // Sets editingAdjustment before opening the dialog. The result comes back through
            // SetDuration's non-break path, which splits it into Hours and Minutes.
            durationButton.Click += (sender, e) =>
            {
                this.editingAdjustment = adjustment;
                new EditDurationDialogFragment().Show(activity.FragmentManager, StringTable.GetText(39476));
            };
            note.AfterTextChanged += (sender, e) =>
            {
                adjustment.Note = note.Text;
            };
            UpdateClockButton(adjustment, newView);
		}

        /// <summary>
        /// Wires the tip section. The checkbox and note are filled before their handlers are
        /// attached, so filling them writes no settings. The amount field is given a getter, a
        /// formatter, a setter and the currency's decimal places, and GetValue loads the current
        /// amount into it.
        /// </summary>
        void PopulateEarnedLayout(TimeAdjustment adjustment, View newView)
        {
            var checkBox = newView.FindViewById<CheckBox>(Resource.Id.earnedTaxable);
            var note = newView.FindViewById<EditText>(Resource.Id.earnedNote);
            var amount = newView.FindViewById<FormattedDecimalNumberEditText>(Resource.Id.earnedAmount);
            checkBox.Checked = adjustment.Taxable;
            note.Text = adjustment.Note;
			checkBox.CheckedChange += (sender, e) =>
			{
				adjustment.Taxable = e.IsChecked;
				SetSettingForAdjustmentTypeTaxable(adjustment.Kind, adjustment.Taxable);
			};
			note.AfterTextChanged += (sender, e) =>
			{
				adjustment.Note = note.Text;
			};
            amount.Init(() => (double)adjustment.Amount, () => AppServices.SharedInstance.FormatMoney(adjustment.Amount), (cc) => adjustment.Amount = cc, AppServices.SharedInstance.MoneyFormattingCulture.NumberFormat.CurrencyDecimalDigits);
            amount.GetValue();
            amount.AfterTextChanged += (sender, e) =>
            {
                adjustment.Amount = amount.GetValueAsDecimal();
            };
        }

        /// <summary>
        /// AppliedToItem computes the adjustment's effect on the entry. The absolute total is
        /// shown, so subtracting and adding adjustments display the same way, and a zero total is
        /// drawn in red using RGB 255, 0, 0.
        /// </summary>
        void UpdateTotalText(TimeAdjustment adjustment, TextView totalLabel)
        {
            decimal amount, total;
            adjustment.AppliedToItem(draftEntry, out amount, out total);
            if (total == decimal.Zero)
            {
                var text = new SpannableString(AppServices.SharedInstance.FormatMoney(Math.Abs(total)));
                text.SetSpan(new ForegroundColorSpan(Color.Rgb(255, 0, 0)), 0, text.Length(), 0);
                totalLabel.SetText(text, TextView.BufferType.Spannable);
                return;
            }
            totalLabel.Text = AppServices.SharedInstance.FormatMoney(Math.Abs(total));
        }

        /// <summary>
        /// Wires the mileage section, where the total comes from units and amount. Both the field
        /// setters and AfterTextChanged write the model and refresh the total. Values are loaded
        /// only after the handlers are attached, so loading updates the total right away.
        /// </summary>
        void RegisterForAdjustmentChangesPositive(TimeAdjustment adjustment, View newView)
		{
            var amount = newView.FindViewById<FormattedDecimalNumberEditText>(Resource.Id.positiveAmount);
            var checkBox = newView.FindViewById<CheckBox>(Resource.Id.positiveTaxable);
            var units = newView.FindViewById<FormattedDecimalNumberEditText>(Resource.Id.positiveUnits);
            var note = newView.FindViewById<EditText>(Resource.Id.positiveNote);
            var total = newView.FindViewById<TextView>(Resource.Id.positiveTotal);

            units.Init(() => adjustment.Units, () => AppServices.SharedInstance.FormatFloatingDecimal(adjustment.Units), (cc) =>
                {
                    adjustment.Units = cc;
                    UpdateTotalText(adjustment, total);
                }, 0);

            amount.Init(() => adjustment.Amount, null, (cc) => 
                {
                    adjustment.Amount = cc;
                    UpdateTotalText(adjustment, total);
                }, AppServices.SharedInstance.MoneyFormattingCulture.NumberFormat.CurrencyDecimalDigits);

			checkBox.CheckedChange += (sender, e) =>
			{
				adjustment.Taxable = e.IsChecked;
				SetSettingForAdjustmentTypeTaxable(adjustment.Kind, adjustment.Taxable);
			};
			note.AfterTextChanged += (sender, e) =>
			{
				adjustment.Note = note.Text;
			};
            units.AfterTextChanged += (sender, e) =>
            {
                adjustment.Units = units.GetValueAsDecimal();
                UpdateTotalText(adjustment, total);
            };
            amount.AfterTextChanged += (sender, e) =>
            {
                adjustment.Amount = amount.GetValueAsDecimal();
                UpdateTotalText(adjustment, total);
            };
            units.GetValue();
            amount.GetValue();
            // Assigned after CheckedChange is subscribed. If it differs from the layout's initial
            // state, the handler runs and rewrites the per-type taxable setting with the current
            // value.
            checkBox.Checked = adjustment.Taxable;
            note.Text = adjustment.Note;
		}

        /// <summary>
        /// Pushes the model back into the amount-per view: spinner position, quantity, price,
        /// total, taxable flag and note.
        /// </summary>
        void UpdateAmountPerViews(TimeAdjustment adjustment, Spinner per, View newView)
        {
            var qty = newView.FindViewById<FormattedDecimalNumberEditText>(Resource.Id.quantity);
            var total = newView.FindViewById<TextView>(Resource.Id.total);
            var checkBox = newView.FindViewById<CheckBox>(Resource.Id.adjustmentTaxable);
            var note = newView.FindViewById<EditText>(Resource.Id.note);
            var price = newView.FindViewById<FormattedDecimalNumberEditText>(Resource.Id.price);
            // The AmountPer value is mapped to a spinner position through amountMultiplierValues,
            // so it must appear in that array.
            per.SetSelection(ArrayHelper.IndexOf(amountMultiplierValues, adjustment.AmountPer).Value);
            qty.GetValue();
            price.GetValue();
            UpdateTotalText(adjustment, total);
            checkBox.Checked = adjustment.Taxable;
            note.Text = adjustment.Note;
        }

        /// <summary>
        /// Wires the earnings section. Choosing an amount-per mode saves it as the per-type
        /// preference, updates the model and label, and shows quantity, total and their labels only
        /// for per-unit. Price and quantity edits update the model and the total.
        /// </summary>
        void RegisterForAdjustmentChangesAmountPer(TimeAdjustment adjustment, Spinner per, View newView)
        {
            var qty = newView.FindViewById<FormattedDecimalNumberEditText>(Resource.Id.quantity);
            var total = newView.FindViewById<TextView>(Resource.Id.total);
            var qtyLabel = newView.FindViewById<TextView>(Resource.Id.quantityLabel);
            var priceLabel2 = newView.FindViewById<TextView>(Resource.Id.x);
            var checkBox = newView.FindViewById<CheckBox>(Resource.Id.adjustmentTaxable);
            var note = newView.FindViewById<EditText>(Resource.Id.note);
            var price = newView.FindViewById<FormattedDecimalNumberEditText>(Resource.Id.price);
            var amountPer = newView.FindViewById<TextView>(Resource.Id.amountPerLabel);

            per.ItemSelected += (sender, e) =>
                {
                    var value = amountMultiplierValues[per.SelectedItemPosition];
                    SetSettingForAdjustmentAmountPer(adjustment.Kind, value);
                    adjustment.AmountPer = value;
                    bool perUnit = adjustment.AmountPer == AmountPerUnit.Unit;
                    switch (adjustment.AmountPer)
                    {
                        case AmountPerUnit.FlatAmount:
                            amountPer.Text = StringTable.GetText(41739);
                            break;
                        case AmountPerUnit.Hour:
                            amountPer.Text = StringTable.GetText(41752);
                            break;
                        case AmountPerUnit.Unit:
                            amountPer.Text = StringTable.GetText(41783);
                            break;
                    }
                    // Flat and per-hour modes hide the quantity and total, so only per-unit shows
                    // a calculated total.
                    qty.Visibility = perUnit.ToVisibleOrGone();
                    total.Visibility = perUnit.ToVisibleOrGone();
                    qtyLabel.Visibility = perUnit.ToVisibleOrGone();
                    priceLabel2.Visibility = perUnit.ToVisibleOrGone();
                    UpdateAmountPerViews(adjustment, per, newView);
                };

            qty.Init(() => adjustment.Units, () => AppServices.SharedInstance.FormatFloatingDecimal(adjustment.Units), (cc) =>
                {
                    adjustment.Units = cc;
                    UpdateTotalText(adjustment, total);
                }, 0);

            price.Init(() => adjustment.Amount, null, (cc) =>
                {
                    adjustment.Amount = cc;
                    UpdateTotalText(adjustment, total);
                }, AppServices.SharedInstance.MoneyFormattingCulture.NumberFormat.CurrencyDecimalDigits);

            checkBox.CheckedChange += (sender, e) =>
            {
                adjustment.Taxable = e.IsChecked;
                SetSettingForAdjustmentTypeTaxable(adjustment.Kind, adjustment.Taxable);
            };
            note.AfterTextChanged += (sender, e) =>
            {
                adjustment.Note = note.Text;
            };
            qty.AfterTextChanged += (sender, e) =>
            {
                adjustment.Units = qty.GetValueAsDecimal();
                UpdateTotalText(adjustment, total);
            };
            price.AfterTextChanged += (sender, e) =>
            {
                adjustment.Amount = price.GetValueAsDecimal();
                UpdateTotalText(adjustment, total);
            };
            // Fills the fields from the model once, after all handlers are attached.
            UpdateAmountPerViews(adjustment, per, newView);
        }

        /// <summary>
        /// Builds a break view from its own layout and appends it. The start and end buttons set
        /// editingAdjustment and editTimePickerUsage, and tag the picker so TimePickerDone updates
        /// the right field. The duration button leads to SetDuration, where the last start or end
        /// click decides which end moves.
        /// </summary>
        View AddBreakAdjustmentView(TimeAdjustment adjustment)
        {
            View view = activity.LayoutInflater.Inflate(Resource.Layout.adjustmenttime, adjustmentsContainer, false);
            view.FindViewById<ImageButton>(Resource.Id.removeBreakButton).Click += (sender, e) =>
                {
                    draftEntry.RemoveAdjustment(adjustment);
                    adjustmentViews.Remove(view);
                    adjustmentsContainer.RemoveView(view);
                    editingAdjustment = null;
                    OnAdjustmentRemoved(adjustment);
                };
            var startButton = view.FindViewById<Button>(Resource.Id.adjustmentStartButton);
            var endButton = view.FindViewById<Button>(Resource.Id.adjustmentEndButton);
            var durationButton = view.FindViewById<Button>(Resource.Id.durationButton);
            startButton.Click += (sender, e) => 
                {
                    editingAdjustment = adjustment;
                    editTimePickerUsage = kEditTimePickerUsageDateTimeStarted;
                    var picker = new EditTimeEntryTimePicker(GetDefaultDateTimeForTimePicker(kDateTimeStartedTag));
                    picker.DialogFragmentTag = kDateTimeStartedTag;
                    picker.Show(activity.FragmentManager, StringTable.GetText(25266));
                };
            endButton.Click += (sender, e) =>
                {
                    editingAdjustment = adjustment;
                    editTimePickerUsage = kEditTimePickerUsageDateTimeEnded;
                    var picker = new EditTimeEntryTimePicker(GetDefaultDateTimeForTimePicker(kDateTimeEndedTag));
                    picker.DialogFragmentTag = kDateTimeEndedTag;
                    picker.Show(activity.FragmentManager, StringTable.GetText(39437));
                };
            // editTimePickerUsage is not reset here, so the duration dialog keeps whichever end
            // was used last, or the start if neither was clicked yet.
            durationButton.Click += (sender, e) => 
                {
                    editingAdjustment = adjustment;
                    new EditDurationDialogFragment().Show(activity.FragmentManager, StringTable.GetText(39476));
                };
            adjustmentViews.Add(view);
            adjustmentsContainer.AddView(view);
            return view;
        }

        public void SaveState(Bundle state)
        {
            // Stores the index of the adjustment being edited, or -1 when none is being edited,
            // for Create to restore.
            state.PutInt(StringTable.GetText(11881), EditingBreakIndex ?? -1);
        }

        /// <summary>
        /// Constructs the helper and, when state is given, restores the edit index saved by
        /// SaveState. That index must refer to the same draftEntry.Adjustments list. A missing key
        /// reads as -1, which clears the edit.
        /// </summary>
        public static AdjustmentsHelper Create(Activity activity, TimeEntry draftEntry, Job job, LinearLayout adjustmentsContainer, Bundle state = null)
        {
            var ah = new AdjustmentsHelper(activity, draftEntry, job, adjustmentsContainer);
            if (state != null)
            {
                var editingAdjustment = state.GetInt(StringTable.GetText(11881), -1);
                ah.EditingBreakIndex = editingAdjustment;
            }
            return ah;
        }
    }
}
