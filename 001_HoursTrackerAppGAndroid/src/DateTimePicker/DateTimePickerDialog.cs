/*
 * A dialog fragment that lets the user pick a date and a time together. The date lives in the Java
 * Calendar mCalendarDateAndTime and the time in mSelectedHourOfDay and mSelectedMinute, and
 * GetSelectedDateTime joins them into a local DateTime. OnCreateView builds the layout, the
 * animations, the buttons and a ViewPager. The date widgets and the time widgets are built lazily,
 * by InflateDateViews and InflateTimeViews, when SwitchDateTimeView first needs them, so
 * OnCreateView must run before either. Typed time keys go through KeyListener to ProcessKeyUp,
 * which checks each key sequence against a tree of legal times. OnSaveInstanceState writes the
 * state, and OnCreate and OnCreateView read it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using Android.Support.V4.View;
using Android.Text.Format;

using HoursTrackerApp.GAndroid.Common;

using Calendar = Java.Util.Calendar;
using CalendarField = Java.Util.CalendarField;
using TimePickerDialogNode = com.android.datetimepicker.time.TimePickerDialogNode;

namespace HoursTrackerApp.GAndroid.DateTimePicker
{
    /// <summary>
    /// The picker views call back into this class through IDatePickerController, the radial time
    /// picker through IOnValueSelectedListener, the header date labels through IOnClickListener,
    /// and the detail TextSwitcher asks it for child views through IViewFactory.
    /// </summary>
    public class DateTimePickerDialog : DialogFragment, Android.Views.View.IOnClickListener, com.android.datetimepicker.date.IDatePickerController, com.android.datetimepicker.time.IOnValueSelectedListener, ViewSwitcher.IViewFactory
    {
        /// <summary>
        /// Returns the done button, which is null until OnCreateView has found it in the layout.
        /// </summary>
        public Button PositiveButton
        {
            get
            {
                return mDoneButton;
            }
        }

        /// <summary>
        /// Returns the cancel button, which is also null before OnCreateView. It is shown only if
        /// SetupButtons gives it text.
        /// </summary>
        public Button NegativeButton
        {
            get
            {
                return mCancelButton;
            }
        }

        /// <summary>
        /// The string == operator compares values, so setting the same text again does nothing.
        /// Null text hides the switcher. Once the fragment has been resumed, SetText plays the
        /// switcher's flip animation; before that, SetCurrentText swaps the text with no animation.
        /// mDetailTextSwitcher is assigned in OnCreateView, so this must not be called before the
        /// view exists.
        /// </summary>
        public void SetSelectedDateTimeDetailText(string newText)
        {
            if (newText == mSelectedDateTimeDetailText)
                return;

            mSelectedDateTimeDetailText = newText;

            mDetailTextSwitcher.Visibility = (mSelectedDateTimeDetailText != null).ToVisibleOrGone();
            if (mIsResumed)
            {
                mDetailTextSwitcher.SetText(newText);
            }
            else
            {
                mDetailTextSwitcher.SetCurrentText(newText);
            }
        }

        private const string TAG = "DateTimePickerDialog";
        private const int UNINITIALIZED = -1;
        /// <summary>
        /// Indices of the three pickers. SwitchDateTimeView takes them, and mCurrentView holds them
        /// and is saved in the bundle.
        /// </summary>
        private const int MONTH_AND_DAY_VIEW = 0;
        private const int YEAR_VIEW = 1;
        private const int DATETIME_VIEW = 2;
        private const int HOUR = 0;
        private const int MINUTE = 1;
        private View mRootView;

        private const string KEY_YEAR = "year";
        private const string KEY_MONTH = "month";
        private const string KEY_DAY = "day";
        private const string KEY_LIST_POSITION = "list_position";
        private const string KEY_WEEK_START = "week_start";
        private const string KEY_YEAR_START = "year_start";
        private const string KEY_YEAR_END = "year_end";
        private const string KEY_CURRENT_VIEW = "current_view";
        private const string KEY_CURRENT_HEADER_VIEW = "current_header_view";
        private const string KEY_LIST_POSITION_OFFSET = "list_position_offset";
        /// <summary>
        /// Duration in milliseconds of every in and out animation that OnCreateView builds.
        /// </summary>
        private const int ANIMATION_DURATION = 300;
        /// <summary>
        /// Delay in milliseconds for a date label pulse that follows a pager mode-button click (see
        /// mDelayAnimation).
        /// </summary>
        private const int PULSE_START_DELAY = 500;

        /// <summary>
        /// Default inclusive year range, copied into mYearStart and mYearEnd until SetYearRange
        /// changes it.
        /// </summary>
        private static readonly int MinYear = 1900;
        private static readonly int MaxYear = 2100;
        /// <summary>
        /// Formats for the header year and day-of-month texts, built once for the default locale
        /// and shared by all instances.
        /// </summary>
        private static readonly Java.Text.SimpleDateFormat YEAR_FORMAT = new Java.Text.SimpleDateFormat(Payload.StringTable.GetText(2440), Java.Util.Locale.Default);
        private static readonly Java.Text.SimpleDateFormat DAY_FORMAT = new Java.Text.SimpleDateFormat(Payload.StringTable.GetText(2449), Java.Util.Locale.Default);
        /// <summary>
        /// Bundle keys for the time-picker state. OnSaveInstanceState writes them and OnCreate and
        /// OnCreateView read them.
        /// </summary>
        private static readonly string KEY_HOUR_OF_DAY = Payload.StringTable.GetText(1931);
        private static readonly string KEY_MINUTE = Payload.StringTable.GetText(1954);
        private static readonly string KEY_IS_24_HOUR_VIEW = Payload.StringTable.GetText(1967);
        private static readonly string KEY_CURRENT_ITEM_SHOWING = Payload.StringTable.GetText(1998);
        private static readonly string KEY_IN_KB_MODE = Payload.StringTable.GetText(2039);
        private static readonly string KEY_TYPED_TIMES = Payload.StringTable.GetText(2060);
        private static readonly string KEY_DARK_THEME = Payload.StringTable.GetText(2083);
        /// <summary>
        /// Picker indices passed by the radial picker to OnValueSelected and used by
        /// SetCurrentItemShowing. ENABLE_PICKER_INDEX ends keyboard entry.
        /// </summary>
        public static readonly int HOUR_INDEX = 0;
        public static readonly int MINUTE_INDEX = 1;
        public static readonly int AMPM_INDEX = 2;
        public static readonly int ENABLE_PICKER_INDEX = 3;
        /// <summary>
        /// AM/PM codes compared with the radial picker's GetIsCurrentlyAmOrPm, with
        /// UpdateAmPmDisplay's argument and with the third value of GetEnteredTime.
        /// </summary>
        public static readonly int AM = 0;
        public static readonly int PM = 1;
        /// <summary>
        /// Delay in milliseconds that SetCurrentItemShowing gives the hour or minute label pulse
        /// when delayLabelAnimate is set.
        /// </summary>
        private static readonly int DayMonthPickerDuration = 300;
        private static bool _supressInitProtection = true;

        public DateTimePickerDialog()
        {
            if (_supressInitProtection)
            {
                _supressInitProtection = false;
                return;
            }
            GC.Collect(0);
        }

        /// <summary>
        /// Opens with the hour hand active.
        /// </summary>
        public DateTimePickerDialog(DateTime dateTime)
            : this(dateTime, DateTimePickerDialogMode.TimePickerHour)
        { }

        /// <summary>
        /// Only TimePickerMinute changes the first time item to the minute hand; every other mode
        /// keeps mInitialItemShowing at HOUR_INDEX. Initialize then loads the date and time into
        /// the fields.
        /// </summary>
        public DateTimePickerDialog(DateTime dateTime, DateTimePickerDialogMode initialMode)
            : this()
        {
            if (initialMode == DateTimePickerDialogMode.TimePickerMinute)
            {
                mInitialItemShowing = MINUTE_INDEX;
            }
            Initialize(dateTime);
        }

        #region DateTime
        /// <summary>
        /// The day is clamped before the year is set. For example, with 29 February 2024 selected,
        /// picking 2023 clamps the day to 28 first, so the lenient Calendar never sees 29 February
        /// 2023 and rolls it into March. The listeners are then refreshed, the view returns to
        /// month/day, and the new date is announced.
        /// </summary>
        public virtual void OnYearSelected(int year)
        {
            adjustDayInMonthIfNeeded(mCalendarDateAndTime.Get(CalendarField.Month), year);
            mCalendarDateAndTime.Set(CalendarField.Year, year);
            updatePickers();
            SwitchDateTimeView(MONTH_AND_DAY_VIEW);
            ShowCurrentDateTime(true);
        }

        /// <summary>
        /// Java Calendar months start at zero and .NET months at one, hence the "- 1". The header
        /// texts are refreshed only when the date views exist, because ShowCurrentDateTime writes
        /// to their TextViews. The subclass hook is always called.
        /// </summary>
        public virtual void OnDayOfMonthSelected(DateTime selectedDate)
        {
            mCalendarDateAndTime.Set(CalendarField.Year, selectedDate.Year);
            mCalendarDateAndTime.Set(CalendarField.Month, selectedDate.Month - 1);
            mCalendarDateAndTime.Set(CalendarField.DayOfMonth, selectedDate.Day);
            if (mDateViewsInflated)
            {
                updatePickers();
                ShowCurrentDateTime(true);
            }
            this.OnDateTimeSelected(GetSelectedDateTime());
        }

        /// <summary>
        /// Wraps the current calendar for the day picker views.
        /// </summary>
        public com.android.datetimepicker.date.CalendarDay GetSelectedDay()
        {
            return new com.android.datetimepicker.date.CalendarDay(mCalendarDateAndTime);
        }

        /// <summary>
        /// The day picker views read the year range and the first day of the week through these
        /// getters.
        /// </summary>
        public int GetMinYear()
        {
            return mYearStart;
        }

        public int GetMaxYear()
        {
            return mYearEnd;
        }

        public int GetFirstDayOfWeek()
        {
            return mWeekStart;
        }

        /// <summary>
        /// mListeners is a HashSet, so registering the same listener twice keeps one entry. The
        /// returned flag is not used.
        /// </summary>
        public void RegisterOnDateChangedListener(com.android.datetimepicker.date.IOnDateChangedListener listener)
        {
            bool added = mListeners.Add(listener);
        }

        public void UnregisterOnDateChangedListener(com.android.datetimepicker.date.IOnDateChangedListener listener)
        {
            bool removed = mListeners.Remove(listener);
        }

        /// <summary>
        /// mHapticFeedbackController is created in OnCreateView.
        /// </summary>
        public void TryVibrate()
        {
            mHapticFeedbackController.TryVibrate();
        }

        #endregion

        #region DayTimeSwitcher
        /// <summary>
        /// This listener is registered only on the year text and the month/day selector in
        /// InflateDateViews. Every click vibrates first; any other view id gets only the vibration.
        /// </summary>
        public virtual void OnClick(View v)
        {
            TryVibrate();
            int tag = v.Id;
            if (tag == Resource.Id.date_picker_year)
            {
                SwitchDateTimeView(YEAR_VIEW);
            }
            else if (tag == Resource.Id.date_picker_month_and_day)
            {
                SwitchDateTimeView(MONTH_AND_DAY_VIEW);
            }
        }
        #endregion

        #region TimePicker
        /// <summary>
        /// Besides the bundle restore in OnCreate, this is the only place that writes
        /// mSelectedHourOfDay and mSelectedMinute, which GetSelectedDateTime reads. It then passes
        /// the combined value to the OnDateTimeSelected hook.
        /// </summary>
        public void TimeSelectionChanged(int mCurrentHoursOfDay, int mCurrentMinutes)
        {
            this.mSelectedHourOfDay = mCurrentHoursOfDay;
            this.mSelectedMinute = mCurrentMinutes;
            this.OnDateTimeSelected(GetSelectedDateTime());
        }

        /// <summary>
        /// Called by the radial picker. An hour change updates the header text without announcing
        /// it. If auto-advance is allowed and the picker asks for it, the view moves to the minute
        /// hand and the announcement adds the "select minutes" text; otherwise only the content
        /// description is updated. ENABLE_PICKER_INDEX leaves keyboard mode, first dropping an
        /// incomplete key sequence so FinishKbMode keeps the picker's own time.
        /// </summary>
        public virtual void OnValueSelected(int pickerIndex, int newValue, bool autoAdvance)
        {
            if (pickerIndex == HOUR_INDEX)
            {
                SetHour(newValue, false);
                string announcement = newValue.ToString();
                if (mAllowAutoAdvance && autoAdvance)
                {
                    SetCurrentItemShowing(MINUTE_INDEX, true, true, false);
                    announcement += Payload.StringTable.GetText(1690) + mSelectMinutes;
                }
                else
                {
                    mRadialTimePickerView.ContentDescription = mHourPickerDescription + Payload.StringTable.GetText(1695) + newValue;
                }
                com.android.datetimepicker.Utils.TryAccessibilityAnnounce(mRadialTimePickerView, announcement);
            }
            else if (pickerIndex == MINUTE_INDEX)
            {
                SetMinute(newValue);
                mRadialTimePickerView.ContentDescription = mMinutePickerDescription + Payload.StringTable.GetText(1695) + newValue;
            }
            else if (pickerIndex == AMPM_INDEX)
            {
                UpdateAmPmDisplay(newValue);
            }
            else if (pickerIndex == ENABLE_PICKER_INDEX)
            {
                if (!IsTypedTimeFullyLegal())
                {
                    mTypedTimes.Clear();
                }
                FinishKbMode(true);
            }
        }

        /// <summary>
        /// The value is converted to local time first, so every field below is local. Only year,
        /// month and day go into the calendar. Hour and minute go to mHOD and mMinute, the starting
        /// values InflateTimeViews gives the radial picker. The 24-hour choice follows the device
        /// setting. Saved state read later in OnCreate can override all of this.
        /// </summary>
        public void Initialize(DateTime dateTime)
        {
            dateTime = DateTimeKindExtensions.ToLocalTimeFast(dateTime);
            mCalendarDateAndTime.Set(CalendarField.Year, dateTime.Year);
            mCalendarDateAndTime.Set(CalendarField.Month, dateTime.Month - 1);
            mCalendarDateAndTime.Set(CalendarField.DayOfMonth, dateTime.Day);
            this.mHOD = dateTime.Hour;
            this.mMinute = dateTime.Minute;
            this.mIs24HourView = Android.Text.Format.DateFormat.Is24HourFormat(Application.Context);
            this.mInKbMode = false;
            this.mThemeDark = false;
        }
        #endregion

        #region ViewsCreation
        /// <summary>
        /// Keeps the soft keyboard hidden while the dialog is shown. On re-creation, the first
        /// block reads the date, the result time, the shown time item and the detail text; each key
        /// has the same string table index that OnSaveInstanceState wrote.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Activity.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

            if (savedInstanceState != null)
            {
                mCalendarDateAndTime.Set(CalendarField.Year, savedInstanceState.GetInt(Payload.StringTable.GetText(109)));
                mCalendarDateAndTime.Set(CalendarField.Month, savedInstanceState.GetInt(Payload.StringTable.GetText(98)));
                mCalendarDateAndTime.Set(CalendarField.DayOfMonth, savedInstanceState.GetInt(Payload.StringTable.GetText(2104)));
                mSelectedHourOfDay = savedInstanceState.GetInt(Payload.StringTable.GetText(41177));
                mSelectedMinute = savedInstanceState.GetInt(Payload.StringTable.GetText(41202));
                mCurrentItemShowing = savedInstanceState.GetInt(Payload.StringTable.GetText(41231));
                mSelectedDateTimeDetailText = savedInstanceState.GetString(Payload.StringTable.GetText(41270));
            }

            // If an instance of this Dialog fragment already exists, restore it's configuration.
            if (savedInstanceState != null && savedInstanceState.ContainsKey(KEY_HOUR_OF_DAY))
            {
                // The time-picker values are restored only when the hour, minute and 24-hour keys
                // are all present. Otherwise the values from Initialize or SetStartTime stay.
                if (savedInstanceState.ContainsKey(KEY_MINUTE) && savedInstanceState.ContainsKey(KEY_IS_24_HOUR_VIEW))
                {
                    this.mHOD = savedInstanceState.GetInt(KEY_HOUR_OF_DAY);
                    this.mMinute = savedInstanceState.GetInt(KEY_MINUTE);
                    this.mIs24HourView = savedInstanceState.GetBoolean(KEY_IS_24_HOUR_VIEW);
                    this.mInKbMode = savedInstanceState.GetBoolean(KEY_IN_KB_MODE);
                    this.mThemeDark = savedInstanceState.GetBoolean(KEY_DARK_THEME);
                }
            }
        }

        /// <summary>
        /// The month is saved as the calendar's zero-based value and read back straight into the
        /// calendar, so no conversion is needed. For the year list, the first visible row and its
        /// pixel offset are saved; for the month/day list, the most visible row; in the time view,
        /// -1 stands for "no list position".
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutInt(Payload.StringTable.GetText(109), mCalendarDateAndTime.Get(CalendarField.Year));
            outState.PutInt(Payload.StringTable.GetText(98), mCalendarDateAndTime.Get(CalendarField.Month));
            outState.PutInt(Payload.StringTable.GetText(2104), mCalendarDateAndTime.Get(CalendarField.DayOfMonth));
            outState.PutInt(Payload.StringTable.GetText(247), mWeekStart);
            outState.PutInt(Payload.StringTable.GetText(2111), mYearStart);
            outState.PutInt(Payload.StringTable.GetText(2132), mYearEnd);
            outState.PutInt(Payload.StringTable.GetText(2149), mCurrentView);
            outState.PutInt(Payload.StringTable.GetText(41323), mCurrentAnimationIndex);
            outState.PutInt(Payload.StringTable.GetText(41177), mSelectedHourOfDay);
            outState.PutInt(Payload.StringTable.GetText(41202), mSelectedMinute);
            outState.PutInt(Payload.StringTable.GetText(41231), mCurrentItemShowing);
            outState.PutString(Payload.StringTable.GetText(41270), mSelectedDateTimeDetailText);

            int listPosition = -1;
            if (mCurrentView == MONTH_AND_DAY_VIEW)
            {
                listPosition = mMonthAndDayView.GetMostVisiblePosition();
            }
            else if (mCurrentView == YEAR_VIEW)
            {
                listPosition = mYearView.FirstVisiblePosition;
                outState.PutInt(Payload.StringTable.GetText(2174), mYearView.GetFirstPositionOffset());
            }

            outState.PutInt(Payload.StringTable.GetText(2215), listPosition);

            // The radial picker exists only after InflateTimeViews, so time-picker state is saved
            // only once the time views have been built.
            if (mRadialTimePickerView != null)
            {
                outState.PutInt(KEY_HOUR_OF_DAY, mRadialTimePickerView.GetHours());
                outState.PutInt(KEY_MINUTE, mRadialTimePickerView.GetMinutes());
                outState.PutBoolean(KEY_IS_24_HOUR_VIEW, this.mIs24HourView);
                outState.PutInt(KEY_CURRENT_ITEM_SHOWING, mRadialTimePickerView.GetCurrentItemShowing());
                outState.PutBoolean(KEY_IN_KB_MODE, this.mInKbMode);
                if (this.mInKbMode)
                {
                    // A Bundle int array cannot hold null, so null key codes are stored as -1.
                    // OnCreateView maps -1 back to null.
                    outState.PutIntArray(KEY_TYPED_TIMES, mTypedTimes.Select(keyCode => keyCode.HasValue ? (int)keyCode.Value : -1).ToArray());
                }
                outState.PutBoolean(KEY_DARK_THEME, mThemeDark);
            }
        }

        /// <summary>
        /// The flag is set first, so the method builds the views once per fragment instance. The
        /// widgets are looked up in mRootView, the pickers subtree that OnCreateView detached.
        /// </summary>
        private void InflateDateViews()
        {
            if (mDateViewsInflated)
            {
                return;
            }
            mDateViewsInflated = true;

            mDayOfWeekView = (TextView)mRootView.FindViewById(Resource.Id.animDayPickerDayOfMonthText);
            mMonthDateSelector = (LinearLayout)mRootView.FindViewById(Resource.Id.date_picker_month_and_day);
            mMonthDateSelector.SetOnClickListener(this);
            mMonthText = (TextView)mRootView.FindViewById(Resource.Id.date_picker_month);
            mDayOfMonthText = (TextView)mRootView.FindViewById(Resource.Id.time_picker_month);
            mYearText = (TextView)mRootView.FindViewById(Resource.Id.date_picker_year);
            mYearText.SetOnClickListener(this);

            Activity activity = Activity;
            mMonthAndDayView = new com.android.datetimepicker.date.SimpleDayPickerView(activity, this);
            mYearView = new com.android.datetimepicker.date.YearPickerView(activity, this);

            Android.Content.Res.Resources res = Resources;
            this.mMonthAndDatePickerDescription = res.GetString(Resource.String.day_picker_description);
            this.mSelectMonthPickerDescription = res.GetString(Resource.String.select_day);
            this.mYearPickerDescription = res.GetString(Resource.String.year_picker_description);
            this.mSelectYearPickerDescription = res.GetString(Resource.String.select_year);

            // Both inserts are at index 0, so the month/day view ends up before the year view, and
            // the time layout that OnCreateView appended comes after them. SwitchDateTimeView
            // selects these as children 0, 1 and 2.
            mDateAnimator.AddView(mYearView, 0);
            mDateAnimator.AddView(mMonthAndDayView, 0);
            // The pickers subtree goes into mAnimator after the header, matching the
            // DisplayedChild 0 (header) and 1 (pickers) that SwitchDateTimeView uses.
            mAnimator.AddView(mRootView);
            ShowCurrentDateTime(false);
        }

        /// <summary>
        /// Builds the time header and the radial picker once. It reads mDoneButton, mHeader and
        /// mDateTimePickerView, so OnCreateView must run first. The colors depend on mThemeDark, so
        /// SetThemeDark only takes effect if it is called before this runs.
        /// </summary>
        private void InflateTimeViews()
        {
            if (mTimeViewsInflated)
            {
                return;
            }
            mTimeViewsInflated = true;

            // One key listener instance serves the time layout, the hour, minute and AM/PM labels,
            // the radial picker and the done button, so every key-up reaches ProcessKeyUp.
            KeyListener keyListener = new KeyListener(this);
            mTimePickerLayout.SetOnKeyListener(keyListener);

            Android.Content.Res.Resources res = Resources;
            this.mHourPickerDescription = res.GetString(Resource.String.hour_picker_description);
            this.mSelectHours = res.GetString(Resource.String.select_hours);
            this.mMinutePickerDescription = res.GetString(Resource.String.minute_picker_description);
            this.mSelectMinutes = res.GetString(Resource.String.select_minutes);
            this.mSelectedColor = res.GetColor(mThemeDark ? Resource.Color.selected_text_color_dark : Resource.Color.selected_text_color);
            this.mUnselectedColor = res.GetColor(mThemeDark ? Resource.Color.body_background_normal : Resource.Color.normal_text_color);

            mHourView = mDateTimePickerView.FindViewById<TextView>(Resource.Id.hours);
            mHourView.SetOnKeyListener(keyListener);
            mHourSpaceView = mDateTimePickerView.FindViewById<TextView>(Resource.Id.hour_space);
            mMinuteSpaceView = mDateTimePickerView.FindViewById<TextView>(Resource.Id.minutes_space);
            mMinuteView = mDateTimePickerView.FindViewById<TextView>(Resource.Id.minutes);
            mMinuteView.SetOnKeyListener(keyListener);
            AmPmTextView = mDateTimePickerView.FindViewById<TextView>(Resource.Id.ampm_label);
            AmPmTextView.SetOnKeyListener(keyListener);

            // AM and PM labels come from the default locale's DateFormatSymbols, at index 0 and 1.
            // GetAmOrPmKeyCode later derives the typing keys from them.
            string[] amPmTexts = new Java.Text.DateFormatSymbols().GetAmPmStrings();
            this.AmString = amPmTexts[0];
            this.PmString = amPmTexts[1];

            this.mRadialTimePickerView = (com.android.datetimepicker.time.RadialPickerLayout)mDateTimePickerView.FindViewById(Resource.Id.time_picker);
            this.mRadialTimePickerView.SetOnValueSelectedListener(this);
            this.mRadialTimePickerView.SetOnKeyListener(keyListener);
            // The radial picker starts from mHOD and mMinute. mCurrentItemShowing was set in
            // OnCreateView, from the construction mode or from saved state.
            this.mRadialTimePickerView.Initialize(Activity, this.mHapticFeedbackController, this.mHOD, this.mMinute, this.mIs24HourView);
            this.SetCurrentItemShowing(this.mCurrentItemShowing, false, true, true);
            this.mRadialTimePickerView.Invalidate();

            mHourView.Click += HourView_Click;
            mMinuteView.Click += MinuteView_Click;
            mDoneButton.SetOnKeyListener(keyListener);

            this.mAllowAutoAdvance = true;
            SetHour(this.mHOD, true);
            SetMinute(this.mMinute);

            mAmPmHitspace = mDateTimePickerView.FindViewById(Resource.Id.time_picker_header);
            // In 24-hour mode the AM/PM label is hidden and the separator is centered in its
            // parent. In 12-hour mode the label starts from mHOD (hours below 12 are AM), and a
            // tap on the header toggles it.
            if (mIs24HourView)
            {
                AmPmTextView.Visibility = ViewStates.Gone;
                RelativeLayout.LayoutParams paramsSep = new RelativeLayout.LayoutParams(
                        ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent
                );
                paramsSep.AddRule(LayoutRules.CenterInParent);
                mDateTimePickerView.FindViewById<TextView>(Resource.Id.separator).LayoutParameters = paramsSep;
            }
            else
            {
                AmPmTextView.Visibility = ViewStates.Visible;
                UpdateAmPmDisplay(this.mHOD < 12 ? AM : PM);
                mAmPmHitspace.Click += AmPmHitspace_Click;
            }

            // The "not selected" text stands in for hour, minute or AM/PM that have not been typed
            // yet. Its first character is the placeholder that replaces spaces in partly typed
            // values.
            this.NoteSelectedString = (res.GetString(Resource.String.noteSelected) ?? Payload.StringTable.GetText(41362));
            this.ReplacementString = res.GetString(Resource.String.replacementString);
            this.mPlaceholderText = this.NoteSelectedString[0];
            // Clearing the cached key codes makes GetAmOrPmKeyCode derive them again from the
            // AM/PM strings just read. The legal times tree is built after that, because the
            // 12-hour tree needs those key codes.
            this.mAmKeyCode = this.mPmKeyCode = null;
            this.GenerateLegalTimesTree();
            // A restored keyboard session is re-entered with no new key. Otherwise the typed key
            // list is created if it does not exist yet.
            if (this.mInKbMode)
            {
                this.TryStartingKbMode(null);
                this.mHourView.Invalidate();
            }
            else if (this.mTypedTimes == null)
            {
                this.mTypedTimes = new List<Keycode?>();
            }
            this.mRadialTimePickerView.SetTheme(Activity.ApplicationContext, this.mThemeDark);
            Android.Graphics.Color colorh, colorl, colorv;
            colorh = res.GetColor(Resource.Color.body_background_normal);
            colorl = res.GetColor(Resource.Color.datetimepicker_date_header_dark);
            colorv = res.GetColor(Resource.Color.normal_text_color);
            Android.Content.Res.ColorStateList csl_n = res.GetColorStateList(Resource.Color.time_picker_header_text_color_normal);

            Android.Graphics.Color color1h = res.GetColor(Resource.Color.material_grey_600);
            Android.Graphics.Color color2h = res.GetColor(Resource.Color.datetimepicker_date_picker_background_dark);

            Android.Content.Res.ColorStateList csl_1 = res.GetColorStateList(Resource.Color.date_picker_text_color_activated);

            // In the dark theme the header, time background and radial picker take the dark
            // colors, the separator and AM/PM label take the light background color as text color,
            // and the done button gets the dark drawable.
            this.mHeader.SetBackgroundColor(this.mThemeDark ? color1h : colorh);
            mDateTimePickerView.FindViewById(Resource.Id.timeDisplayBackground).SetBackgroundColor(this.mThemeDark ? color1h : colorh);
            mDateTimePickerView.FindViewById<TextView>(Resource.Id.separator).SetTextColor(this.mThemeDark ? colorh : colorv);
            mDateTimePickerView.FindViewById<TextView>(Resource.Id.ampm_label).SetTextColor(this.mThemeDark ? colorh : colorv);
            this.mDoneButton.SetTextColor(this.mThemeDark ? csl_1 : csl_n);
            this.mRadialTimePickerView.SetBackgroundColor(this.mThemeDark ? color2h : colorl);
            this.mDoneButton.SetBackgroundResource(this.mThemeDark ? Resource.Drawable.timepicker_button_darkrfull : Resource.Drawable.timepicker_button_fullrectengle);
        }

        /// <summary>
        /// Inflates the dialog layout, moves its parts into the two animators, and creates the
        /// pager, the buttons and the haptic controller. With no saved state, the dialog opens on
        /// the time view and no list position is restored.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            mDateTimePickerView = (LinearLayout)inflater.Inflate(Resource.Layout.datetimepicker_dialog, null);
            int listPosition = -1;
            int listPositionOffset = 0;
            int viewToShow = DATETIME_VIEW;

            if (savedInstanceState != null)
            {
                mWeekStart = savedInstanceState.GetInt(Payload.StringTable.GetText(247));
                mYearStart = savedInstanceState.GetInt(Payload.StringTable.GetText(2111));
                mYearEnd = savedInstanceState.GetInt(Payload.StringTable.GetText(2132));
                viewToShow = savedInstanceState.GetInt(Payload.StringTable.GetText(2149));
                listPosition = savedInstanceState.GetInt(Payload.StringTable.GetText(2215));
                listPositionOffset = savedInstanceState.GetInt(Payload.StringTable.GetText(2174));
            }

            // The switcher calls MakeView to build its text views.
            mDetailTextSwitcher = mDateTimePickerView.FindViewById<TextSwitcher>(Resource.Id.textSwitcher2);
            mDetailTextSwitcher.SetFactory(this);
            ViewAnimatorAnimationExtensions.SetUpVerticalFlip(mDetailTextSwitcher);

            // The time layout is moved from its layout parent into the date animator, which
            // SwitchDateTimeView later selects as child 2.
            mTimePickerLayout = mDateTimePickerView.FindViewById<LinearLayout>(Resource.Id.time_display);
            mDateAnimator = mDateTimePickerView.FindViewById<com.android.datetimepicker.date.AccessibleDateAnimator>(Resource.Id.date_animator);
            ((ViewGroup)mTimePickerLayout.Parent).RemoveView(mTimePickerLayout);
            mDateAnimator.AddView(mTimePickerLayout);
            mDateAnimator.SetDateMillis(mCalendarDateAndTime.TimeInMillis);

            // Date animator transitions: the incoming child fades in and grows from 75% around its
            // center, and the outgoing child fades out and shrinks to 50%.
            Animation animation1 = new AlphaAnimation(0.0f, 1.0f);
            ScaleAnimation animation2 = new ScaleAnimation(0.75f, 1.0f, 0.75f, 1.0f, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            AnimationSet animation = new AnimationSet(false);
            animation.AddAnimation(animation1);
            animation.AddAnimation(animation2);
            animation.Duration = ANIMATION_DURATION;
            mDateAnimator.InAnimation = animation;
            Animation animation3 = new AlphaAnimation(1.0f, 0.0f);
            ScaleAnimation animation4 = new ScaleAnimation(1.0f, 0.5f, 1.0f, 0.5f, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            AnimationSet animation5 = new AnimationSet(false);
            animation5.AddAnimation(animation3);
            animation5.AddAnimation(animation4);
            animation5.Duration = ANIMATION_DURATION;
            mDateAnimator.OutAnimation = animation5;
            mHeader = mDateTimePickerView.FindViewById(Resource.Id.datetimepicker_header);
            mAnimator = mDateTimePickerView.FindViewById<Android.Widget.ViewAnimator>(Resource.Id.animator);
            // On API levels above JellyBean, the first child of each animator appears without
            // playing the in-animation.
            if (Build.VERSION.SdkInt > BuildVersionCodes.JellyBean)
            {
                mAnimator.SetAnimateFirstView(false);
                mDateAnimator.SetAnimateFirstView(false);
            }
            ((ViewGroup)mHeader.Parent).RemoveView(mHeader);
            mAnimator.AddView(mHeader);
            mRootView = mDateTimePickerView.FindViewById(Resource.Id.pickers);
            ((ViewGroup)mRootView.Parent).RemoveView(mRootView);
            // Header animator transitions: the incoming child slides up from one full height
            // below, grows from 85% and fades in; the outgoing child slides down 30%, shrinks to
            // 70% and fades out.
            Animation animation6 = new TranslateAnimation(
                        Dimension.RelativeToSelf, 0.0f, Dimension.RelativeToSelf, 0.0f, Dimension.RelativeToSelf, 1.0f, Dimension.RelativeToSelf, 0.0f);
            ScaleAnimation animation7 = new ScaleAnimation(0.85f, 1.0f, 0.85f, 1.0f, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            Animation animation8 = new AlphaAnimation(0.0f, 1.0f);
            AnimationSet animation9 = new AnimationSet(false);
            animation9.AddAnimation(animation6);
            animation9.AddAnimation(animation7);
            animation9.AddAnimation(animation8);
            animation9.Duration = ANIMATION_DURATION;
            mAnimator.InAnimation = animation9;
            Animation animation10 = new TranslateAnimation(
                       Dimension.RelativeToSelf, 0.0f, Dimension.RelativeToSelf, 0.0f, Dimension.RelativeToSelf, 0.0f, Dimension.RelativeToSelf, 0.3f);
            ScaleAnimation animation11 = new ScaleAnimation(1.0f, 0.7f, 1.0f, 0.7f, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            Animation animation12 = new AlphaAnimation(1.0f, 0.0f);
            AnimationSet animation13 = new AnimationSet(false);
            animation13.AddAnimation(animation10);
            animation13.AddAnimation(animation11);
            animation13.AddAnimation(animation12);
            animation13.Duration = ANIMATION_DURATION;
            mAnimator.OutAnimation = animation13;

            mViewPager = mDateTimePickerView.FindViewById<ViewPager>(Resource.Id.datepicker_viewpager);
            // The pager's own state is not saved because its pages are rebuilt around the current
            // selection each time. It keeps two pages alive on each side of the current one.
            mViewPager.SaveEnabled = false;
            mViewPager.OffscreenPageLimit = 2;

            mViewPager.PageSelected += OnPageChanged;

            mCancelButton = mDateTimePickerView.FindViewById<Button>(Resource.Id.cancel);
            mDoneButton = mDateTimePickerView.FindViewById<Button>(Resource.Id.done);
            this.mHapticFeedbackController = new com.android.datetimepicker.HapticFeedbackController(Activity);
            // The construction mode sets the first time item, and a saved value, when present,
            // takes precedence.
            mCurrentItemShowing = mInitialItemShowing;
            if (savedInstanceState != null)
            {
                if (savedInstanceState.ContainsKey(KEY_CURRENT_ITEM_SHOWING))
                {
                    mCurrentItemShowing = savedInstanceState.GetInt(KEY_CURRENT_ITEM_SHOWING);
                }
            }

            // Typed keys are restored only when OnCreate restored keyboard mode. The -1 entries
            // written by OnSaveInstanceState become null again.
            if (this.mInKbMode && savedInstanceState != null)
            {
                this.mTypedTimes = new List<Keycode?>(savedInstanceState.GetIntArray(KEY_TYPED_TIMES).Select(value => value != -1 ? (Keycode?)value : null));
            }

            // List positions are posted, so they are applied after the lists are laid out.
            SwitchDateTimeView(viewToShow);
            if (listPosition != -1)
            {
                if (viewToShow == MONTH_AND_DAY_VIEW)
                {
                    mMonthAndDayView.PostSetSelection(listPosition);
                }
                else if (viewToShow == YEAR_VIEW)
                {
                    mYearView.PostSetSelectionFromTop(listPosition, listPositionOffset);
                }
            }
            // The cancel text is cleared before SetupButtons, and the cancel button stays visible
            // only if an override of SetupButtons gives it text. The base implementation sets
            // none, so by default only the done button shows.
            mCancelButton.Text = null;
            SetupButtons(mCancelButton, mDoneButton);
            mCancelButton.Visibility = (!string.IsNullOrEmpty(mCancelButton.Text)).ToVisibleOrGone();

            return mDateTimePickerView;
        }

        /// <summary>
        /// Handlers are added each time this runs; OnCreateView calls it once per view creation.
        /// Cancel only dismisses. Done commits a complete typed time to the picker (an incomplete
        /// one is ignored), vibrates, passes GetSelectedDateTime to the date-set listener if there
        /// is one, and dismisses.
        /// </summary>
        protected virtual void SetupButtons(Button negativeButton, Button positiveButton)
        {
            if (negativeButton != null)
            {
                negativeButton.Click += new EventHandler(delegate(object s, EventArgs e)
                {
                    Dismiss();
                });
            }
            if (positiveButton != null)
            {
                positiveButton.Click += new EventHandler(delegate(object s, EventArgs e)
                {
                    if (this.mInKbMode)
                    {
                        if (IsTypedTimeFullyLegal())
                        {
                            FinishKbMode(false);
                        }
                    }
                    this.TryVibrate();
                    if (this.mDateCallback != null)
                    {
                        this.mDateCallback.OnDateSet(this.GetSelectedDateTime());
                    }
                    Dismiss();
                });
            }
        }

        /// <summary>
        /// Haptic feedback runs only while resumed. mIsResumed lets SetSelectedDateTimeDetailText
        /// animate text changes.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            mHapticFeedbackController.Start();
            mIsResumed = true;
        }

        public override void OnPause()
        {
            base.OnPause();
            // Stops the haptic controller started in OnResume.
            mHapticFeedbackController.Stop();
            GC.Collect();
        }

        #endregion

        #region CreateViews for Date/Time

        #region TimePager
        /// <summary>
        /// Fills the pager with 60 times one minute apart, 30 before and 29 after the current
        /// selection, and opens it on index 30, the selection itself. For example, for 10:00 the
        /// pages run from 09:30 to 10:29. The mode button goes back to the time view and reapplies
        /// the radial picker's current item.
        /// </summary>
        private void InflateTimePager()
        {
            DateTime selectedDate = GetSelectedDateTime();
            mDateTimeItemValues = new List<DateTime>();
            for (int minuteIndex = -30; minuteIndex < 30; minuteIndex++)
            {
                mDateTimeItemValues.Add(selectedDate.AddMinutes(minuteIndex));
            }
            DatePagerAdapter adapter = new DatePagerAdapter(Activity, DatePagerAdapterDisplayMode.Time, mDateTimeItemValues.ToArray());
            adapter.ModeButtonClicked += new EventHandler(delegate(object s, EventArgs e)
            {
                mDelayAnimation = true;
                SetCurrentItemShowing(mRadialTimePickerView.GetCurrentItemShowing(), false, true, false);
                SwitchDateTimeView(DATETIME_VIEW);
            });
            mViewPager.Adapter = adapter;
            mViewPager.SetCurrentItem(30, false);
        }
        #endregion
        #region DatePager
        /// <summary>
        /// Same layout as the time pager but one day apart. For example, for 15 March the pages run
        /// from 14 February to 13 April, with index 30 on 15 March. The mode button opens the
        /// month/day view, and its pulse is delayed.
        /// </summary>
        private void InflateDatePager()
        {
            DateTime selectedDate = GetSelectedDateTime();
            mDateTimeItemValues = new List<DateTime>();
            for (int dayIndex = -30; dayIndex < 30; dayIndex++)
            {
                mDateTimeItemValues.Add(selectedDate.AddDays(dayIndex));
            }
            DatePagerAdapter adapter = new DatePagerAdapter(Activity, DatePagerAdapterDisplayMode.Date, mDateTimeItemValues.ToArray());
            adapter.ModeButtonClicked += new EventHandler(delegate(object s, EventArgs e)
                {
                    mDelayAnimation = true;
                    SwitchDateTimeView(MONTH_AND_DAY_VIEW);
                });
            mViewPager.Adapter = adapter;
            mViewPager.SetCurrentItem(30, false);
        }
        #endregion

        #region OnPageChanged
        /// <summary>
        /// mDateTimeItemValues is always rebuilt together with the adapter, so e.Position indexes
        /// the values that are shown. A time page moves the radial picker and the header labels; a
        /// date page builds the date views if needed and goes through OnDayOfMonthSelected.
        /// </summary>
        private void OnPageChanged(object sender, ViewPager.PageSelectedEventArgs e)
        {
            DatePagerAdapter adapter = (DatePagerAdapter)mViewPager.Adapter;
            if (adapter.DisplayMode == DatePagerAdapterDisplayMode.Time)
            {
                DateTime selectedDateTime = mDateTimeItemValues[e.Position];
                InflateTimeViews();
                mRadialTimePickerView.SetTime(selectedDateTime.Hour, selectedDateTime.Minute);
                SetHour(selectedDateTime.Hour, false);
                SetMinute(selectedDateTime.Minute);
                return;
            }
            if (adapter.DisplayMode == DatePagerAdapterDisplayMode.Date)
            {
                DateTime selectedDateTime = mDateTimeItemValues[e.Position];
                InflateDateViews();
                this.OnDayOfMonthSelected(selectedDateTime);
            }
        }
        #endregion

        #region SwitchDateTimeView
        /// <summary>
        /// Shows the requested picker.
        /// </summary>
        /// <param name="viewIndex">0 for DayMonthView, 1 for YearView, 2 for TimeView</param>
        private void SwitchDateTimeView(int viewIndex)
        {
            // Each case builds the views it needs, changes selection and animator children only
            // when the view actually changes, and then updates the accessibility text. Showing the
            // time view puts a date pager under the header (mAnimator child 0). Showing either
            // date view puts a time pager there (child 1), so the pager always offers the other
            // half of the value.
            long millis = mCalendarDateAndTime.TimeInMillis;
            Android.Animation.ObjectAnimator pulseAnimator;
            switch (viewIndex)
            {
                case DATETIME_VIEW:
                    InflateTimeViews();
                    if (mCurrentView != viewIndex)
                    {
                        mTimePickerLayout.Selected = true;
                        if (mDateViewsInflated)
                        {
                            mMonthDateSelector.Selected = false;
                            mYearText.Selected = false;
                            mDateAnimator.DisplayedChild = 2;
                        }
                        // mCurrentAnimationIndex starts at -1, so the first switch always builds a
                        // pager. Later the pager is rebuilt only when the header animator changes
                        // side.
                        if (mCurrentAnimationIndex != 0)
                        {
                            InflateDatePager();
                            mAnimator.DisplayedChild = 0;
                            mCurrentAnimationIndex = 0;
                        }
                        mCurrentView = viewIndex;
                    }

                    string itemTimeDescription = Java.Lang.String.Format(Payload.StringTable.GetText(20232),
                            (Java.Lang.Object)mHourView.Text, (Java.Lang.Object)mMinuteView.Text);
                    mDateAnimator.ContentDescription = itemTimeDescription;
                    com.android.datetimepicker.Utils.TryAccessibilityAnnounce(mDateAnimator, mSelectMonthPickerDescription);
                    break;
                case MONTH_AND_DAY_VIEW:
                    InflateDateViews();
                    pulseAnimator = com.android.datetimepicker.Utils.GetPulseAnimator(mMonthDateSelector, 0.9f, 1.05f);
                    // mDelayAnimation starts true and is set again by the pager mode buttons. It
                    // delays the next date pulse by PULSE_START_DELAY and is cleared, so later
                    // pulses start at once. The pulse plays even when the view does not change.
                    if (mDelayAnimation)
                    {
                        pulseAnimator.StartDelay = PULSE_START_DELAY;
                        mDelayAnimation = false;
                    }
                    mMonthAndDayView.OnDateChanged();
                    if (mCurrentView != viewIndex)
                    {
                        mMonthDateSelector.Selected = true;
                        mYearText.Selected = false;
                        mDateAnimator.DisplayedChild = 0;
                        if (mCurrentAnimationIndex != 1)
                        {
                            InflateTimePager();
                            mAnimator.DisplayedChild = 1;
                            mCurrentAnimationIndex = 1;
                        }
                        mCurrentView = viewIndex;
                    }
                    pulseAnimator.Start();
                    string date = DateUtils.FormatDateTime(Activity, millis, FormatStyleFlags.ShowDate);
                    mDateAnimator.ContentDescription = mMonthAndDatePickerDescription + Payload.StringTable.GetText(1695) + date;
                    com.android.datetimepicker.Utils.TryAccessibilityAnnounce(mDateAnimator, mSelectMonthPickerDescription);
                    break;
                case YEAR_VIEW:
                    InflateDateViews();
                    pulseAnimator = com.android.datetimepicker.Utils.GetPulseAnimator(mYearText, 0.85f, 1.1f);
                    if (mDelayAnimation)
                    {
                        pulseAnimator.StartDelay = PULSE_START_DELAY;
                        mDelayAnimation = false;
                    }
                    mYearView.OnDateChanged();
                    if (mCurrentView != viewIndex)
                    {
                        mMonthDateSelector.Selected = false;
                        mYearText.Selected = true;
                        mDateAnimator.DisplayedChild = 1;
                        if (mCurrentAnimationIndex != 1)
                        {
                            InflateTimePager();
                            mAnimator.DisplayedChild = 1;
                            mCurrentAnimationIndex = 1;
                        }
                        mCurrentView = viewIndex;
                    }
                    pulseAnimator.Start();
                    string yearString = YEAR_FORMAT.Format((Java.Lang.Object)millis);
                    mDateAnimator.ContentDescription = mYearPickerDescription + Payload.StringTable.GetText(1695) + yearString;
                    com.android.datetimepicker.Utils.TryAccessibilityAnnounce(mDateAnimator, mSelectYearPickerDescription);
                    break;
            }
        }
        #endregion

        #region SetDateText
        /// <summary>
        /// Needs InflateDateViews to have run, since it writes to its TextViews. Month and weekday
        /// names are upper-cased for the default locale. The content description leaves out the
        /// year; the spoken announcement includes it.
        /// </summary>
        private void ShowCurrentDateTime(bool announce)
        {
            if (mDayOfWeekView != null)
            {
                mDayOfWeekView.Text = new Java.Lang.String(mCalendarDateAndTime.GetDisplayName((int)CalendarField.DayOfWeek, Calendar.Long, Java.Util.Locale.Default)).ToUpperCase(Java.Util.Locale.Default);
            }

            mMonthText.Text = new Java.Lang.String(mCalendarDateAndTime.GetDisplayName((int)CalendarField.Month, Calendar.Short, Java.Util.Locale.Default)).ToUpperCase(Java.Util.Locale.Default);
            mDayOfMonthText.Text = DAY_FORMAT.Format(mCalendarDateAndTime.Time);
            mYearText.Text = YEAR_FORMAT.Format(mCalendarDateAndTime.Time);
            long millis = mCalendarDateAndTime.TimeInMillis;
            mDateAnimator.SetDateMillis(millis);
            FormatStyleFlags flags = FormatStyleFlags.ShowDate | FormatStyleFlags.NoYear;
            string monthAndDayText = DateUtils.FormatDateTime(Activity, millis, flags);
            mMonthDateSelector.ContentDescription = monthAndDayText;
            if (announce)
            {
                flags = FormatStyleFlags.ShowDate | FormatStyleFlags.ShowYear;
                string fullDateText = DateUtils.FormatDateTime(Activity, millis, flags);
                com.android.datetimepicker.Utils.TryAccessibilityAnnounce(mDateAnimator, fullDateText);
            }
        }
        #endregion

        #endregion

        #region Day Time Picker
        /// <summary>
        /// Valid values run from Calendar.Sunday to Calendar.Saturday (1 to 7); anything else
        /// throws. An existing month/day view redraws itself.
        /// </summary>
        public void SetFirstDayOfWeek(int startOfWeek)
        {
            if (startOfWeek < Calendar.Sunday || startOfWeek > Calendar.Saturday)
            {
                throw new ArgumentException(Payload.StringTable.GetText(2242));
            }
            this.mWeekStart = startOfWeek;

            if (mMonthAndDayView != null)
            {
                mMonthAndDayView.OnChange();
            }
        }

        /// <summary>
        /// The end year must be strictly after the start year. For example, (2020, 2020) throws. An
        /// existing month/day view redraws itself.
        /// </summary>
        public void SetYearRange(int startYear, int endYear)
        {
            if (endYear <= startYear)
            {
                throw new ArgumentException(Payload.StringTable.GetText(2361));
            }
            this.mYearStart = startYear;
            this.mYearEnd = endYear;

            if (mMonthAndDayView != null)
            {
                mMonthAndDayView.OnChange();
            }
        }

        /// <summary>
        /// This listener receives GetSelectedDateTime when the done button is clicked.
        /// </summary>
        public void SetOnDateSetListener(com.android.datetimepicker.date.IOnDateSetListener listener)
        {
            mDateCallback = listener;
        }

        /// <summary>
        /// month is the calendar's zero-based value, as OnYearSelected passes it. The day is
        /// clamped to that month's length. For example, day 31 with month 3 (April) becomes 30.
        /// </summary>
        private void adjustDayInMonthIfNeeded(int month, int year)
        {
            int day = mCalendarDateAndTime.Get(CalendarField.DayOfMonth);
            int daysInMonth = com.android.datetimepicker.Utils.GetDaysInMonth(month, year);
            if (day > daysInMonth)
            {
                mCalendarDateAndTime.Set(CalendarField.DayOfMonth, daysInMonth);
            }
        }

        /// <summary>
        /// Empty hook for subclasses. It is called after each day selection and each
        /// TimeSelectionChanged, with the combined value.
        /// </summary>
        protected virtual void OnDateTimeSelected(DateTime selectedDateTime)
        {

        }

        /// <summary>
        /// Each registered date listener is asked to redraw for the new date.
        /// </summary>
        private void updatePickers()
        {
            foreach (com.android.datetimepicker.date.IOnDateChangedListener listener in mListeners)
            {
                listener.OnDateChanged();
            }
        }

        /// <summary>
        /// Adds one to the zero-based calendar month, takes hour and minute from mSelectedHourOfDay
        /// and mSelectedMinute, and sets seconds to zero and the kind to Local. The DateTime
        /// constructor throws if a field is out of range, such as an hour outside 0 to 23.
        /// </summary>
        public DateTime GetSelectedDateTime()
        {
            int year = mCalendarDateAndTime.Get(CalendarField.Year);
            int month = mCalendarDateAndTime.Get(CalendarField.Month);
            int day = mCalendarDateAndTime.Get(CalendarField.DayOfMonth);
            return new DateTime(
                year, month + 1, day,
                mSelectedHourOfDay, mSelectedMinute, 0, DateTimeKind.Local
            );
        }
        #endregion

        #region Dark/Light theme
        /// <summary>
        /// Only InflateTimeViews reads this, and the value is saved with the time-picker state.
        /// </summary>
        public void SetThemeDark(bool dark)
        {
            mThemeDark = dark;
        }

        public bool IsThemeDark()
        {
            return mThemeDark;
        }
        #endregion

        /// <summary>
        /// selected hour of the result
        /// </summary>
        private int mSelectedHourOfDay;
        /// <summary>
        /// selected minute of the result
        /// </summary>
        private int mSelectedMinute;
        /// <summary>
        /// initial hour of the time picker
        /// </summary>
        private int mHOD;
        /// <summary>
        /// initial minute of the time picker
        /// </summary>
        private int mMinute;
        /// <summary>
        /// Either HOUR_INDEX or MINUTE_INDEX. It picks the hand the radial picker shows when the
        /// time views are built.
        /// </summary>
        private int mCurrentItemShowing;
        /// <summary>
        /// Chooses the legal times tree, the hour format, and whether the AM/PM label is shown.
        /// </summary>
        private bool mIs24HourView;
        /// <summary>
        /// Defaults to the first day of the week of the device's default calendar.
        /// </summary>
        private int mWeekStart = Calendar.Instance.FirstDayOfWeek;
        /**
         * index of the currently displayed DateTime view.
         */
        private int mCurrentView = -1;
        /**
         * header view
         */
        private View mHeader;
        /// <summary>
        /// Root of the inflated dialog layout, returned from OnCreateView.
        /// </summary>
        private LinearLayout mDateTimePickerView;
        /**
         * display full datetime as readable text
         */
        private TextSwitcher mDetailTextSwitcher;

        /**
         * day of week, month in short version and day of month
         */
        private LinearLayout mMonthDateSelector;
        private TextView mDayOfWeekView;
        private TextView mMonthText;
        private TextView mDayOfMonthText;
        private TextView mYearText;
        /// <summary>
        /// Children 0, 1 and 2 are the month/day list, the year list and the time layout.
        /// </summary>
        private com.android.datetimepicker.date.AccessibleDateAnimator mDateAnimator;
        /**
         * showing time
         */
        private LinearLayout mTimePickerLayout;
        private Button mCancelButton;
        private Button mDoneButton;
        /// <summary>
        /// Child 0 is the header and child 1 the pickers subtree once InflateDateViews has added
        /// it.
        /// </summary>
        private Android.Widget.ViewAnimator mAnimator;

        /// <summary>
        /// Starts true, so the first date pulse is delayed.
        /// </summary>
        private bool mDelayAnimation = true;

        private ViewPager mViewPager;

        private com.android.datetimepicker.date.IOnDateSetListener mDateCallback;
        /// <summary>
        /// Only the Enter key calls this listener, with the radial picker's hour and minute.
        /// </summary>
        private com.android.datetimepicker.time.IOnTimeSetListener mCallback;

        /// <summary>
        /// First character of NoteSelectedString. It replaces spaces in partly typed hour and
        /// minute texts.
        /// </summary>
        char mPlaceholderText;
        /// <summary>
        /// Cached key codes for typing AM and PM. They are null until GetAmOrPmKeyCode finds them,
        /// and stay null if the key map gives no match.
        /// </summary>
        Keycode? mAmKeyCode;
        Keycode? mPmKeyCode;
        string NoteSelectedString;
        string mSelectedDateTimeDetailText;
        private string ReplacementString;
        private com.android.datetimepicker.time.RadialPickerLayout mRadialTimePickerView;
        /// <summary>
        /// Typed key codes in typing order. Null entries come only from restoring saved -1 values.
        /// </summary>
        private List<Keycode?> mTypedTimes;
        private Android.Graphics.Color mSelectedColor, mUnselectedColor;
        private TextView mHourView, mHourSpaceView;
        private TextView mMinuteView, mMinuteSpaceView;
        private bool mThemeDark;
        private bool mInKbMode;
        /// <summary>
        /// Root of the tree that IsTypedTimeLegalSoFar walks. Its children are the legal first
        /// keys.
        /// </summary>
        private TimePickerDialogNode mLegalTimesTree;
        private string PmString, AmString;
        private com.android.datetimepicker.date.DayPickerView mMonthAndDayView;
        private com.android.datetimepicker.date.YearPickerView mYearView;
        private TextView AmPmTextView;
        private View mAmPmHitspace;
        /// <summary>
        /// These flags make InflateTimeViews and InflateDateViews run once, and let callers tell
        /// whether the widgets they touch exist yet.
        /// </summary>
        private bool mTimeViewsInflated;
        private bool mDateViewsInflated;
        private com.android.datetimepicker.HapticFeedbackController mHapticFeedbackController;
        private string mSelectMinutes;
        private string mHourPickerDescription;
        private string mMinutePickerDescription;
        /// <summary>
        /// Date listeners registered by the picker views and notified by updatePickers.
        /// </summary>
        private readonly HashSet<com.android.datetimepicker.date.IOnDateChangedListener> mListeners = new HashSet<com.android.datetimepicker.date.IOnDateChangedListener>();
        /// <summary>
        /// Set in OnResume and read by SetSelectedDateTimeDetailText.
        /// </summary>
        private bool mIsResumed;
        private string mMonthAndDatePickerDescription;
        private string mSelectMonthPickerDescription;
        /// <summary>
        /// Set in InflateTimeViews; with it, an hour pick on the radial picker can move on to
        /// minutes.
        /// </summary>
        private bool mAllowAutoAdvance;
        private string mSelectHours;
        private string mYearPickerDescription;
        private string mSelectYearPickerDescription;
        /// <summary>
        /// The date or time for each pager page, in the same order as the current adapter.
        /// </summary>
        private List<DateTime> mDateTimeItemValues;
        /// <summary>
        /// Holds the selected year, month and day. It is created from the current time, and only
        /// its date fields are set by this class.
        /// </summary>
        private readonly Calendar mCalendarDateAndTime = Calendar.Instance;
        /// <summary>
        /// set the min year (inclusive)
        /// </summary>
        private int mYearStart = MinYear;
        /// <summary>
        /// set the max year (inclusive)
        /// </summary>
        private int mYearEnd = MaxYear;
        /// <summary>
        /// item of the time picker shown first
        /// </summary>
        private readonly int mInitialItemShowing = HOUR_INDEX;
        /// <summary>
        /// current animation index
        /// </summary>
        private int mCurrentAnimationIndex = -1;

        #region Key Listener
        /// <summary>
        /// Handles only key-up events. Key-down returns false, so down events are not consumed.
        /// </summary>
        private class KeyListener : Java.Lang.Object, View.IOnKeyListener
        {
            private readonly DateTimePickerDialog _dialog;
            public KeyListener(DateTimePickerDialog dialog)
            {
                _dialog = dialog;
            }
            public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
            {
                if (e.Action == KeyEventActions.Up)
                {
                    return _dialog.ProcessKeyUp(keyCode);
                }
                return false;
            }
        }
        #endregion

        #region Keyboard
        /// <summary>
        /// Returns true when the key was used. Escape and Back dismiss the dialog. Tab consumes the
        /// key only in keyboard mode, where it commits a complete time; outside that mode it falls
        /// through to return false. Enter refuses to close on an incomplete typed time, then calls
        /// the time-set listener and dismisses. Del removes the last typed key and announces it.
        /// </summary>
        private bool ProcessKeyUp(Keycode? keyCode)
        {
            if (keyCode == Keycode.Escape || keyCode == Keycode.Back)
            {
                Dismiss();
                return true;
            }
            if (keyCode == Keycode.Tab)
            {
                if (this.mInKbMode)
                {
                    if (IsTypedTimeFullyLegal())
                    {
                        FinishKbMode(true);
                    }
                    return true;
                }
            }
            else if (keyCode == Keycode.Enter)
            {
                if (this.mInKbMode)
                {
                    if (!IsTypedTimeFullyLegal()) return true;
                    FinishKbMode(false);
                }
                if (this.mCallback != null)
                {
                    this.mCallback.OnTimeSet(this.mRadialTimePickerView, this.mRadialTimePickerView.GetHours(), this.mRadialTimePickerView.GetMinutes());
                }
                Dismiss();
                return true;
            }
            else if (keyCode == Keycode.Del)
            {
                if (this.mInKbMode)
                {
                    if (this.mTypedTimes.Count > 0)
                    {
                        Keycode? deleted = DeleteLastTypedKey();
                        string deletedKeyStr;
                        if (deleted == GetAmOrPmKeyCode(AM))
                        {
                            deletedKeyStr = AmString;
                        }
                        else if (deleted == GetAmOrPmKeyCode(PM))
                        {
                            deletedKeyStr = PmString;
                        }
                        else
                        {
                            deletedKeyStr = GetValFromKeyCode(deleted).ToString();
                        }

                        com.android.datetimepicker.Utils.TryAccessibilityAnnounce(this.mRadialTimePickerView, Java.Lang.String.Format(ReplacementString, (Java.Lang.Object)deletedKeyStr));
                        UpdateDisplay(true);
                    }
                }
            }
            else if (GetValFromKeyCode(keyCode) != -1
                || (!mIs24HourView && (keyCode == GetAmOrPmKeyCode(AM) || keyCode == GetAmOrPmKeyCode(PM))))
            {
                if (!this.mInKbMode)
                {
                    if (this.mRadialTimePickerView == null)
                    {
                        AndroidLog.Error(Payload.StringTable.GetText(41387), Payload.StringTable.GetText(1738));
                        return true;
                    }
                    this.mTypedTimes.Clear();
                    TryStartingKbMode(keyCode);
                    return true;
                }
                if (AddKeyIfLegal(keyCode))
                {
                    UpdateDisplay(false);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keyboard mode starts only if the radial picker accepts having its touch input turned
        /// off. With no key (a restored session) it starts right away; otherwise the key must be
        /// legal. Done stays disabled until the typed time is complete.
        /// </summary>
        private void TryStartingKbMode(Keycode? keyCode)
        {
            if (mRadialTimePickerView.TrySettingInputEnabled(false))
            {
                if (!keyCode.HasValue || AddKeyIfLegal(keyCode))
                {
                    mInKbMode = true;
                    mDoneButton.Enabled = false;
                    UpdateDisplay(false);
                }
            }
        }

        /// <summary>
        /// A new key is refused when 24-hour mode already has four digits or 12-hour mode is
        /// already complete. A key that takes the sequence off the tree is removed again.
        /// </summary>
        private bool AddKeyIfLegal(Keycode? keyCode)
        {
            if ((mIs24HourView && mTypedTimes.Count == 4) ||
                    (!mIs24HourView && IsTypedTimeFullyLegal())) return false;

            mTypedTimes.Add(keyCode);
            if (!IsTypedTimeLegalSoFar())
            {
                DeleteLastTypedKey();
                return false;
            }

            int val = GetValFromKeyCode(keyCode);
            com.android.datetimepicker.Utils.TryAccessibilityAnnounce(this.mRadialTimePickerView, val.ToString());
            if (IsTypedTimeFullyLegal())
            {
                // A short 12-hour entry is padded with two zero minutes before the AM/PM key. For
                // example, [5, a] gets a zero inserted at index 1 and another at index 2, giving
                // [5, 0, 0, a], which is 5:00 AM. With four keys or more, the minutes were typed
                // and no padding is added.
                if (!mIs24HourView && mTypedTimes.Count <= 3)
                {
                    mTypedTimes.Insert(mTypedTimes.Count - 1, Keycode.Num0);
                    mTypedTimes.Insert(mTypedTimes.Count - 1, Keycode.Num0);
                }
                mDoneButton.Enabled = true;
            }
            return true;
        }

        /// <summary>
        /// Walks the tree one key per level. A null result means no branch takes that key, so the
        /// sequence is illegal. An empty list is legal.
        /// </summary>
        private bool IsTypedTimeLegalSoFar()
        {
            TimePickerDialogNode current = this.mLegalTimesTree;

            foreach (Keycode? keyCode in mTypedTimes)
            {
                current = current.CanReach(keyCode);
                if (current == null)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsTypedTimeFullyLegal()
        {
            if (mIs24HourView)
            {
                // For 24-hour mode, the time is legal if the hours and minutes are each legal.
                int[] values = GetEnteredTime(null);
                // The hour is found only once three digits are typed. The minute check matters for
                // sequences the tree allows. For example, [1, 6, 3] reads as hour 1, minute 63 and
                // fails, while [1, 6, 3, 0] reads as 16:30 and passes.
                return (values[0] >= 0 && values[1] >= 0 && values[1] < 60);
            }
            // For non-24-hour mode, the time is legal once an AM or PM key was typed.
            return mTypedTimes.Contains(GetAmOrPmKeyCode(AM)) || mTypedTimes.Contains(GetAmOrPmKeyCode(PM));
        }

        /// <summary>
        /// The list must not be empty; callers check this first. Done is disabled again whenever
        /// the rest is no longer a complete time. Returns the removed key.
        /// </summary>
        private Keycode? DeleteLastTypedKey()
        {
            int deleted = mTypedTimes.Count - 1;
            Keycode? saveVal = mTypedTimes[deleted];
            this.mTypedTimes.RemoveAt(deleted);
            if (!IsTypedTimeFullyLegal())
            {
                mDoneButton.Enabled = false;
            }
            return saveVal;
        }

        /// <summary>
        /// Applies any typed time to the radial picker, setting AM/PM in 12-hour mode, and clears
        /// the list. Only with updateDisplays are the labels redrawn and touch input turned back
        /// on; the Done and Enter paths pass false and dismiss right afterwards.
        /// </summary>
        private void FinishKbMode(bool updateDisplays)
        {
            this.mInKbMode = false;
            if (mTypedTimes.Count > 0)
            {
                int[] values = GetEnteredTime(null);
                this.mRadialTimePickerView.SetTime(values[0], values[1]);
                if (!this.mIs24HourView)
                {
                    this.mRadialTimePickerView.SetAmOrPm(values[2]);
                }
                mTypedTimes.Clear();
            }
            if (updateDisplays)
            {
                UpdateDisplay(false);
                bool inputEnabled = mRadialTimePickerView.TrySettingInputEnabled(true);
            }
        }

        /// <summary>
        /// With no typed keys and allowEmptyDisplay false, the labels show the radial picker's time
        /// and Done is enabled. Otherwise they show the typed values, with NoteSelectedString for
        /// parts not typed yet. Del passes true, so deleting the last key shows placeholders
        /// instead of going back to the picker's time.
        /// </summary>
        private void UpdateDisplay(bool allowEmptyDisplay)
        {
            if (!allowEmptyDisplay && mTypedTimes.Count == 0)
            {
                int hour = mRadialTimePickerView.GetHours();
                int minute = mRadialTimePickerView.GetMinutes();
                SetHour(hour, true);
                SetMinute(minute);
                if (!mIs24HourView)
                {
                    UpdateAmPmDisplay(hour < 12 ? AM : PM);
                }
                SetCurrentItemShowing(mRadialTimePickerView.GetCurrentItemShowing(), true, true, true);
                mDoneButton.Enabled = true;
                return;
            }

            bool[] enteredZeros = new bool[2];
            int[] values = GetEnteredTime(enteredZeros);
            // One of two table formats is used, chosen by whether a leading zero was typed for
            // that field.
            string hourFormat = enteredZeros[0] ? Payload.StringTable.GetText(919) : Payload.StringTable.GetText(1847);
            string minuteFormat = enteredZeros[1] ? Payload.StringTable.GetText(919) : Payload.StringTable.GetText(1847);
            string hourStr = values[0] == -1 ? NoteSelectedString : Java.Lang.String.Format(hourFormat, (Java.Lang.Object)values[0]).Replace(' ', mPlaceholderText);
            string minuteStr = values[1] == -1 ? NoteSelectedString : Java.Lang.String.Format(minuteFormat, (Java.Lang.Object)values[1]).Replace(' ', mPlaceholderText);
            mHourView.Text = hourStr;
            mHourSpaceView.Text = hourStr;
            mHourView.SetTextColor(mUnselectedColor);
            mMinuteView.Text = minuteStr;
            mMinuteSpaceView.Text = minuteStr;
            mMinuteView.SetTextColor(mUnselectedColor);
            if (!mIs24HourView)
            {
                UpdateAmPmDisplay(values[2]);
            }
        }

        /// <summary>
        /// Maps digit keys 0 to 9 to their value. Every other code, including null and the AM/PM
        /// keys, gives -1.
        /// </summary>
        private static int GetValFromKeyCode(Keycode? keyCode)
        {
            switch (keyCode)
            {
                case Keycode.Num0:
                    return 0;
                case Keycode.Num1:
                    return 1;
                case Keycode.Num2:
                    return 2;
                case Keycode.Num3:
                    return 3;
                case Keycode.Num4:
                    return 4;
                case Keycode.Num5:
                    return 5;
                case Keycode.Num6:
                    return 6;
                case Keycode.Num7:
                    return 7;
                case Keycode.Num8:
                    return 8;
                case Keycode.Num9:
                    return 9;
            }
            return -1;
        }

        /// <summary>
        /// Reads hour, minute and AM/PM from the typed keys.
        /// </summary>
        /// <param name="enteredZeros">receives whether a leading zero was typed for the hour (0) and the minute (1)</param>
        private int[] GetEnteredTime(bool[] enteredZeros)
        {
            int amOrPm = -1;
            // Keys are read from the end of the list. In 12-hour mode a complete entry ends with
            // AM/PM, so reading starts one key further back.
            int startIndex = 1;

            if (!mIs24HourView)
            {
                if (IsTypedTimeFullyLegal())
                {
                    Keycode? keyCode = mTypedTimes[this.mTypedTimes.Count - 1];
                    if (keyCode == GetAmOrPmKeyCode(AM))
                    {
                        amOrPm = AM;
                    }
                    else if (keyCode == GetAmOrPmKeyCode(PM))
                    {
                        amOrPm = PM;
                    }
                    startIndex = 2;
                }
            }

            int minute = -1;
            int hour = -1;
            // From the end, the keys are minute ones, minute tens, hour ones and hour tens. For
            // example, [1, 1, 3, 0, p] gives minute 0, then 30, then hour 1, then 11: {11, 30,
            // PM}. Fields that were not reached stay -1.
            for (int i = startIndex; i <= this.mTypedTimes.Count; i++)
            {
                int val = GetValFromKeyCode(this.mTypedTimes[this.mTypedTimes.Count - i]);
                if (i == startIndex)
                {
                    minute = val;
                }
                else if (i == startIndex + 1)
                {
                    minute += 10 * val;
                    if (enteredZeros != null && val == 0)
                    {
                        enteredZeros[1] = true;
                    }
                }
                else if (i == startIndex + 2)
                {
                    hour = val;
                }
                else if (i == startIndex + 3)
                {
                    hour += 10 * val;
                    if (enteredZeros != null && val == 0)
                    {
                        enteredZeros[0] = true;
                    }
                }
            }
            return new int[] { hour, minute, amOrPm };
        }

        /// <summary>
        /// The key codes are computed on first use. The first position where the lower-cased AM and
        /// PM strings differ is looked up in the virtual keyboard's key map. Four events are
        /// expected, a down and an up for each character, so indices 0 and 2 give the AM and PM
        /// keys. Any other result is logged and the codes stay null.
        /// </summary>
        private Keycode? GetAmOrPmKeyCode(int amOrPm)
        {
            if (!mAmKeyCode.HasValue || !mPmKeyCode.HasValue)
            {
                KeyCharacterMap charmap = KeyCharacterMap.Load(KeyCharacterMap.VirtualKeyboard);
                Java.Lang.String amText = new Java.Lang.String(AmString);
                Java.Lang.String pmText = new Java.Lang.String(PmString);
                for (int i = 0; i < Math.Max(AmString.Length, PmString.Length); i++)
                {
                    char amChar = amText.ToLowerCase(Java.Util.Locale.Default)[i];
                    char pmChar = pmText.ToLowerCase(Java.Util.Locale.Default)[i];
                    if (amChar != pmChar)
                    {
                        KeyEvent[] events = charmap.GetEvents(new char[] { amChar, pmChar });
                        if (events != null && events.Length == 4)
                        {
                            mAmKeyCode = events[0].KeyCode;
                            mPmKeyCode = events[2].KeyCode;
                            break;
                        }
                        AndroidLog.Error(Payload.StringTable.GetText(41387), Payload.StringTable.GetText(1854));
                        break;
                    }
                }
            }
            if (amOrPm == AM)
            {
                return mAmKeyCode;
            }
            if (amOrPm == PM)
            {
                return mPmKeyCode;
            }
            return null;
        }

        /// <summary>
        /// The root holds no keys. Each child node lists the keys allowed at that position, and a
        /// path ends where a node has no children.
        /// </summary>
        private void GenerateLegalTimesTree()
        {
            mLegalTimesTree = new TimePickerDialogNode(new Keycode?[0]);

            // 24-hour paths: 0 or 1, then 0 to 5, then minutes ([0, 5, 3, 0] is 05:30, [1, 2, 4]
            // is 1:24). 0 or 1, then 0 to 5, then 6 to 9 ([1, 5, 7] is 1:57). 0 or 1, then 6 to 9,
            // then minutes ([1, 6, 3, 0] is 16:30). 2, then 0 to 3, then minutes ([2, 3, 5, 9] is
            // 23:59). 2, then 4 or 5, then one digit ([2, 4, 7] is 2:47). 3 to 9, then minutes
            // ([7, 4, 5] is 7:45).
            if (mIs24HourView)
            {
                // The first digit of the minutes, followed by any second digit.
                var minuteFirstDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num0, Keycode.Num1, Keycode.Num2,
                        Keycode.Num3, Keycode.Num4, Keycode.Num5 });
                var minuteSecondDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num0, Keycode.Num1, Keycode.Num2,
                        Keycode.Num3, Keycode.Num4, Keycode.Num5, Keycode.Num6, Keycode.Num7, Keycode.Num8, Keycode.Num9 });
                minuteFirstDigit.AddChild(minuteSecondDigit);

                // Hours starting with 0 or 1.
                var firstDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num0, Keycode.Num1 });
                mLegalTimesTree.AddChild(firstDigit);
                var secondDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num0, Keycode.Num1, Keycode.Num2,
                        Keycode.Num3, Keycode.Num4, Keycode.Num5 });
                firstDigit.AddChild(secondDigit);
                secondDigit.AddChild(minuteFirstDigit);
                var thirdDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num6, Keycode.Num7, Keycode.Num8, Keycode.Num9 });
                secondDigit.AddChild(thirdDigit);
                secondDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num6, Keycode.Num7, Keycode.Num8, Keycode.Num9 });
                firstDigit.AddChild(secondDigit);
                secondDigit.AddChild(minuteFirstDigit);

                // Hours starting with 2.
                firstDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num2 });
                mLegalTimesTree.AddChild(firstDigit);
                secondDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num0, Keycode.Num1, Keycode.Num2, Keycode.Num3 });
                firstDigit.AddChild(secondDigit);
                secondDigit.AddChild(minuteFirstDigit);
                secondDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num4, Keycode.Num5 });
                firstDigit.AddChild(secondDigit);
                secondDigit.AddChild(minuteSecondDigit);

                // Single digit hours 3 to 9.
                firstDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num3, Keycode.Num4, Keycode.Num5,
                        Keycode.Num6, Keycode.Num7, Keycode.Num8, Keycode.Num9 });
                mLegalTimesTree.AddChild(firstDigit);
                firstDigit.AddChild(minuteFirstDigit);
                return;
            }

            // Every legal time ends with the AM or the PM key.
            var ampm = new TimePickerDialogNode(new Keycode?[] { GetAmOrPmKeyCode(AM), GetAmOrPmKeyCode(PM) });

            // Times starting with 1.
            var hourFirstDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num1 });
            mLegalTimesTree.AddChild(hourFirstDigit);
            hourFirstDigit.AddChild(ampm);
            var hourSecondDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num0, Keycode.Num1, Keycode.Num2 });
            hourFirstDigit.AddChild(hourSecondDigit);
            hourSecondDigit.AddChild(ampm);
            var minuteTens = new TimePickerDialogNode(new Keycode?[] { Keycode.Num0, Keycode.Num1, Keycode.Num2,
                    Keycode.Num3, Keycode.Num4, Keycode.Num5 });
            hourSecondDigit.AddChild(minuteTens);
            minuteTens.AddChild(ampm);
            var minuteOnes = new TimePickerDialogNode(new Keycode?[] { Keycode.Num0, Keycode.Num1, Keycode.Num2,
                    Keycode.Num3, Keycode.Num4, Keycode.Num5, Keycode.Num6, Keycode.Num7, Keycode.Num8, Keycode.Num9 });
            minuteTens.AddChild(minuteOnes);
            minuteOnes.AddChild(ampm);
            minuteTens = new TimePickerDialogNode(new Keycode?[] { Keycode.Num6, Keycode.Num7, Keycode.Num8, Keycode.Num9 });
            hourSecondDigit.AddChild(minuteTens);
            minuteTens.AddChild(ampm);
            hourSecondDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num3, Keycode.Num4, Keycode.Num5 });
            hourFirstDigit.AddChild(hourSecondDigit);
            minuteTens = new TimePickerDialogNode(new Keycode?[] { Keycode.Num0, Keycode.Num1, Keycode.Num2,
                    Keycode.Num3, Keycode.Num4, Keycode.Num5, Keycode.Num6, Keycode.Num7, Keycode.Num8, Keycode.Num9 });
            hourSecondDigit.AddChild(minuteTens);
            minuteTens.AddChild(ampm);

            // Times starting with 2 to 9.
            hourFirstDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num2, Keycode.Num3, Keycode.Num4,
                    Keycode.Num5, Keycode.Num6, Keycode.Num7, Keycode.Num8, Keycode.Num9 });
            mLegalTimesTree.AddChild(hourFirstDigit);
            hourFirstDigit.AddChild(ampm);
            hourSecondDigit = new TimePickerDialogNode(new Keycode?[] { Keycode.Num0, Keycode.Num1, Keycode.Num2,
                    Keycode.Num3, Keycode.Num4, Keycode.Num5 });
            hourFirstDigit.AddChild(hourSecondDigit);
            minuteTens = new TimePickerDialogNode(new Keycode?[] { Keycode.Num0, Keycode.Num1, Keycode.Num2,
                    Keycode.Num3, Keycode.Num4, Keycode.Num5, Keycode.Num6, Keycode.Num7, Keycode.Num8, Keycode.Num9 });
            hourSecondDigit.AddChild(minuteTens);
            minuteTens.AddChild(ampm);
        }
        #endregion

        /// <summary>
        /// Only the Enter key path calls this listener.
        /// </summary>
        public void SetOnTimeSetListener(com.android.datetimepicker.time.IOnTimeSetListener callback)
        {
            mCallback = callback;
        }

        /// <summary>
        /// Sets the radial picker's starting values. They take effect only if the time views have
        /// not been built yet, and they do not change mSelectedHourOfDay or mSelectedMinute.
        /// </summary>
        public void SetStartTime(int hourOfDay, int minute)
        {
            mHOD = hourOfDay;
            mMinute = minute;
            this.mInKbMode = false;
        }

        #region Helper methods

        /**
         * Updates the display of the AM/PM header based on the given value. Note that this method also
         * handles announcing the current selection to the user.
         * @param ampm either AM or PM.
         */
        private void UpdateAmPmDisplay(int ampm)
        {
            if (ampm == AM)
            {
                AmPmTextView.Text = (AmString);
                com.android.datetimepicker.Utils.TryAccessibilityAnnounce(mRadialTimePickerView, AmString);
                mAmPmHitspace.ContentDescription = AmString;
            }
            else if (ampm == PM)
            {
                AmPmTextView.Text = (PmString);
                com.android.datetimepicker.Utils.TryAccessibilityAnnounce(mRadialTimePickerView, PmString);
                mAmPmHitspace.ContentDescription = PmString;
            }
            else
            {
                AmPmTextView.Text = NoteSelectedString;
            }
        }

        /// <summary>
        /// In 12-hour mode the hour is shown as value % 12 with 0 mapped to 12, so 0 shows 12, 13
        /// shows 1 and 12 stays 12. The two modes use different table formats. Both hour views
        /// always get the same text.
        /// </summary>
        private void SetHour(int value, bool announce)
        {
            string format;
            if (mIs24HourView)
            {
                format = Payload.StringTable.GetText(41367);
            }
            else
            {
                format = Payload.StringTable.GetText(41380);
                value = value % 12;

                if (value == 0)
                {
                    value = 12;
                }
            }

            string text = string.Format(format, value);

            mHourView.Text = text;
            mHourSpaceView.Text = text;

            if (announce)
                com.android.datetimepicker.Utils.TryAccessibilityAnnounce(mRadialTimePickerView, text);
        }

        /// <summary>
        /// 60 is shown as 0. The minute is always announced, unlike the hour, which SetHour
        /// announces only when asked.
        /// </summary>
        private void SetMinute(int value)
        {
            if (value == 60)
            {
                value = 0;
            }
            string text = string.Format(Payload.StringTable.GetText(41367), value);
            com.android.datetimepicker.Utils.TryAccessibilityAnnounce(mRadialTimePickerView, text);
            mMinuteView.Text = text;
            mMinuteSpaceView.Text = text;
        }

        /**
         * Sets the current item showing. This also updates the text views and hand position.
         * @param index the current item index (hour or minute) to show
         * @param animateCircle whether or not to show the animation of the circle expanding after
         * selection.
         * @param delayLabelAnimate the text views will pulse.  This is whether or not to delay it.
         * @param announce whether or not to announce the time for accessibility purposes.
         */
        private void SetCurrentItemShowing(int index, bool animateCircle, bool delayLabelAnimate, bool announce)
        {
            mRadialTimePickerView.SetCurrentItemShowing(index, animateCircle);
            TextView label;
            if (index == HOUR_INDEX)
            {
                int hour = mRadialTimePickerView.GetHours();
                if (!mIs24HourView)
                {
                    hour = hour % 12;
                }
                mRadialTimePickerView.ContentDescription = mHourPickerDescription + Payload.StringTable.GetText(1695) + hour;
                if (announce)
                {
                    com.android.datetimepicker.Utils.TryAccessibilityAnnounce(mRadialTimePickerView, mSelectHours);
                }
                label = mHourView;
            }
            else
            {
                int minute = mRadialTimePickerView.GetMinutes();
                mRadialTimePickerView.ContentDescription = mMinutePickerDescription + Payload.StringTable.GetText(1695) + minute;
                if (announce)
                {
                    com.android.datetimepicker.Utils.TryAccessibilityAnnounce(mRadialTimePickerView, mSelectMinutes);
                }
                label = mMinuteView;
            }
            // Only the active hand's label gets the selected color.
            Android.Graphics.Color hourColor = index == HOUR_INDEX ? mSelectedColor : mUnselectedColor;
            Android.Graphics.Color minuteColor = index == MINUTE_INDEX ? mSelectedColor : mUnselectedColor;
            mHourView.SetTextColor(hourColor);
            mMinuteView.SetTextColor(minuteColor);
            var pulseAnimator = com.android.datetimepicker.Utils.GetPulseAnimator(label, 0.85f, 1.1f);
            if (delayLabelAnimate)
            {
                pulseAnimator.StartDelay = DayMonthPickerDuration;
            }
            pulseAnimator.Start();
        }

        #endregion

        #region Listeners
        /// <summary>
        /// Makes the hour hand active with the circle animation and an immediate label pulse, and
        /// announces it.
        /// </summary>
        private void HourView_Click(object sender, EventArgs e)
        {
            SetCurrentItemShowing(HOUR_INDEX, true, false, true);
            TryVibrate();
        }

        /// <summary>
        /// Same as the hour click, for the minute hand.
        /// </summary>
        private void MinuteView_Click(object sender, EventArgs e)
        {
            SetCurrentItemShowing(MINUTE_INDEX, true, false, true);
            TryVibrate();
        }

        /// <summary>
        /// Flips the picker's current AM/PM. A value other than AM or PM is passed on unchanged.
        /// The label is updated before the picker.
        /// </summary>
        private void AmPmHitspace_Click(object sender, EventArgs e)
        {
            TryVibrate();
            int amOrPm = this.mRadialTimePickerView.GetIsCurrentlyAmOrPm();

            if (amOrPm == AM)
            {
                amOrPm = PM;
            }
            else if (amOrPm == PM)
            {
                amOrPm = AM;
            }

            UpdateAmPmDisplay(amOrPm);
            mRadialTimePickerView.SetAmOrPm(amOrPm);
        }
        #endregion

        #region ViewSwitcher.IViewFactory implementation

        /// <summary>
        /// The detail TextSwitcher calls this for each child view it holds: centered grey text at
        /// 11sp.
        /// </summary>
        public View MakeView()
        {
            var tv = new TextView(this.Activity)
            {
                Gravity = GravityFlags.Center
            };
            tv.SetTextColor(Activity.Resources.GetColor(Resource.Color.material_grey_600));
            tv.SetTextSize(Android.Util.ComplexUnitType.Sp, 11.0f);
            return tv;
        }

        #endregion
    }
}
