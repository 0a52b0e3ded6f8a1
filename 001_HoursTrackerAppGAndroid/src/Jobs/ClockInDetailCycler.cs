/*
 * Rotates short status messages for a job through a TextSwitcher, showing each one for its own
 * suggested time. UpdateText asks the shared formatter for a fresh list, then clears the text,
 * shows a single entry, or starts cycling. Cycling shows one entry, arms a one-shot timer for that
 * entry's display time, and on expiry posts back to the UI thread to show the next. The timer, the
 * current list and the next index are shared between these steps, and Dispose stops any pending
 * timer. A static helper also sets a daily progress bar from the same job view.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using prinotix.HoursTracker.Csharp.Portable.Business;
using HoursTrackerApp.GAndroid;
using HoursTrackerApp.GAndroid.Model;
using System.ComponentModel;
using Android.Text;
using Android.Text.Format;
using Android.Text.Style;
using HoursTrackerApp.GAndroid.Common;
using Newtonsoft.Json;
using System.Timers;
using Android.Media;
using Android.Support.V4.Widget;
using Debug = System.Diagnostics.Debug;
using ElapsedEventArgs = System.Timers.ElapsedEventArgs;
using prinotix.HoursTracker.Csharp.Portable.Common;
using Android.Runtime;
using NodaTime;
using Android.Graphics.Drawables;
using Android.Support.Design.Widget;
using ActionBar = Android.Support.V7.App.ActionBar;
using AlertDialog = Android.App.AlertDialog;

namespace HoursTrackerApp.GAndroid.Jobs
{
    public class ClockInDetailCycler : IDisposable
    {
        public ClockInDetailCycler(JobUiView jobUiView, TextSwitcher textSwitcher)
        {
            _jobUiView = jobUiView;
            _textSwitcher = textSwitcher;
        }
        /// <summary>
        /// One formatter shared by every cycler; the formatter holds no fields of its own.
        /// </summary>
        private static ClockInDetailsFormatter _clockInDetailsFormatter = new ClockInDetailsFormatter();
        
        public JobUiView JobUiView
        {
            get { return _jobUiView; }
            set { _jobUiView = value; }
        }

        public TextSwitcher TextSwitcher
        {
            get { return _textSwitcher; }
            set { _textSwitcher = value; }
        }
        
        /// <summary>
        /// One-shot timer for the entry now shown. Each step replaces it, and the Elapsed handler
        /// compares against it to drop expiries from replaced timers.
        /// </summary>
        System.Timers.Timer _clockInDetailsLoopTimer;
        TextSwitcher _textSwitcher;
        JobUiView _jobUiView;
        
        public void Dispose()
        {
            DestroyClockInDetailCycler();
        }
        
        private void DestroyClockInDetailCycler()
        {
            if (_clockInDetailsLoopTimer != null)
            {
                _clockInDetailsLoopTimer.Stop();
                _clockInDetailsLoopTimer.Dispose();
                _clockInDetailsLoopTimer = null;
            }
        }
        
        /// <summary>
        /// Index of the entry the next timer expiry will show. CycleClockInDetails advances it
        /// modulo the list length right after showing an entry.
        /// </summary>
        int _clockInDetailIndex = 0;
        ClockInDetail[] _clockInDetails;
        public void UpdateText()
        {
            // Stops the running timer first so an old expiry cannot advance the new list.
            DestroyClockInDetailCycler();
            var lastDetails = _clockInDetails;
            _clockInDetails = _clockInDetailsFormatter.FormatClockInDetails(_jobUiView).ToArray();
            if (_clockInDetails.Length > 0)
            {
                if (_clockInDetails.Length > 1)
                {
                    _clockInDetailIndex = 0;
                    // Resumes at the first entry that is new or changed, compared by plain text,
                    // so changes in color alone are ignored. For example, old [A,B] and new
                    // [A,C,D] give index 1, while an identical list restarts at 0.
                    if (lastDetails != null)
                    {
                        for (int i = 0; i < _clockInDetails.Length; i++)
                        {
                            if (i >= lastDetails.Length || _clockInDetails[i].ToString() != lastDetails[i].ToString())
                            {
                                _clockInDetailIndex = i;
                                break;
                            }
                        }
                    }
                    CycleClockInDetails();
                }
                else
                {
                    _clockInDetailIndex = 0;
                    // A single entry is shown without a timer, so it stays until the next
                    // UpdateText.
                    UpdateForClockInDetailText(_clockInDetails[0].SpannedDetail);
                }
            }
            else
            {
                _clockInDetailIndex = 0;
                UpdateForClockInDetailText(new SpannedString(""));
            }
        }
        
        private void CycleClockInDetails()
        {
            // Guards against an index past the end; in that case nothing is shown or scheduled,
            // but the index is still wrapped below.
            if (_clockInDetails.Length > _clockInDetailIndex)
            {
                DestroyClockInDetailCycler();
                UpdateForClockInDetailText(_clockInDetails[_clockInDetailIndex].SpannedDetail);
                _clockInDetailsLoopTimer = new System.Timers.Timer(_clockInDetails[_clockInDetailIndex].SuggestedDisplayTime.TotalMilliseconds);
                // With AutoReset off, each timer fires once. The next step creates a new timer
                // sized to the next entry's own display time.
                _clockInDetailsLoopTimer.AutoReset = false;
                _clockInDetailsLoopTimer.Elapsed += new ElapsedEventHandler(ClockInDetailsLoopTimer_Elapsed);
                _clockInDetailsLoopTimer.Start();
            }
            // With three entries the index goes 0, 1, 2, 0. The list has at least two entries
            // whenever cycling starts from UpdateText.
            _clockInDetailIndex = (_clockInDetailIndex + 1) % _clockInDetails.Length;
        }
        
        private void UpdateForClockInDetailText(ISpanned text)
        {
            var newText = text.ToString();
            var current = _textSwitcher.CurrentView as TextView;
            // An empty current view is filled in place, without switching views. Identical text
            // leaves both views untouched.
            if (string.IsNullOrEmpty(current.Text))
            {
                current.SetText(text, TextView.BufferType.Spannable);
            }
            else if (current.Text != newText)
            {
                // Otherwise the hidden view gets the text, and ShowNext swaps it in.
                var next = (TextView)_textSwitcher.NextView;
                if (next.Text != newText)
                {
                    next.SetText(text, TextView.BufferType.Spannable);
                }
                _textSwitcher.ShowNext();
            }
        }

        /// <summary>
        /// Hides the bar when the percentage is null or negative. Otherwise it sets progress
        /// clamped to 0..100 and truncated, so 57.9 gives 57 and 142 gives 100.
        /// </summary>
        public static void UpdateTimePerDayProgressBar(JobUiView jobUiView, ProgressBar timePerDayProgressBar)
        {
            timePerDayProgressBar.Visibility = (jobUiView.PercentageOfTimeWorkedForDay >= 0).ToVisibleOrGone();
            if (timePerDayProgressBar.Visibility == ViewStates.Visible)
                timePerDayProgressBar.Progress = (int)Math.Max(0, Math.Min(100, jobUiView.PercentageOfTimeWorkedForDay ?? 0));
        }
        
        /// <summary>
        /// Runs on a timer thread, hence the post to the UI context before touching views. If the
        /// switcher is not shown, nothing reschedules, so cycling stays stopped until UpdateText
        /// runs again. The sender check skips expiries from timers replaced after this one fired.
        /// </summary>
        void ClockInDetailsLoopTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_textSwitcher.IsShown)
            {
                Application.SynchronizationContext.Post(_ =>
                {
                    if (sender == _clockInDetailsLoopTimer)
                        CycleClockInDetails();
                }, null);
            }
        }        
    }

    /// <summary>
    /// Immutable pair of a styled message and how long the cycler should show it.
    /// </summary>
    public class ClockInDetail
    {
        private ISpanned _spannedDetail;
        private TimeSpan _suggestedDisplayTime;
        
        public ClockInDetail(ISpanned spannedDetail, TimeSpan suggestedDisplayTime)
        {
            _spannedDetail = spannedDetail;
            _suggestedDisplayTime = suggestedDisplayTime;
        }
        
        public ISpanned SpannedDetail
        {
            get { return _spannedDetail; }
        }

        public TimeSpan SuggestedDisplayTime
        {
            get { return _suggestedDisplayTime; }
        }
        /// <summary>
        /// Plain text without spans, used by UpdateText to compare the old and new lists.
        /// </summary>
        public override string ToString()
        {
            return this.SpannedDetail.ToString();
        }
    }
}
