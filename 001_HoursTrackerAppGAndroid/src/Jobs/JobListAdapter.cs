/*
 * Binds job list rows and uses a different layout depending on whether a job is clocked in.
 * Clocked-in rows inflate a custom layout with a TextSwitcher whose text views come from MakeView.
 * Each such row view is paired with a ClockInDetailCycler in a dictionary keyed by the row view.
 * When a recycled view is bound to another clocked-in job, its cycler is rebound. When it is bound
 * to a job that is not clocked in, its cycler is disposed and removed, and disposing the adapter
 * disposes all remaining cyclers. Rows for jobs that are not clocked in use the platform's
 * single-text activated layout.
 */
namespace HoursTrackerApp.GAndroid.Jobs
{
  using System;
  using System.Collections.Generic;

  using Android.App;
  using Android.Content;
  using Android.Graphics;
  using Android.Views;
  using Android.Widget;

  using HoursTrackerApp.GAndroid.Model;

  public class JobListAdapter : HoursTrackerListAdapter<JobUiView>, ViewSwitcher.IViewFactory
  {
    /// <summary>
    /// Keyed by row view, so each recycled clocked-in row has one cycler at most.
    /// </summary>
    private readonly Dictionary<View, ClockInDetailCycler> cyclers = new Dictionary<View, ClockInDetailCycler>();

    private readonly Activity context;

    public JobListAdapter(Activity context)
    {
      this.context = context;
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);

      this.DisposeClockInDetailCyclers();
    }

    /// <summary>
    /// Can be called on its own to stop every cycler while the adapter stays alive; the dictionary
    /// is emptied afterwards.
    /// </summary>
    public void DisposeClockInDetailCyclers()
    {
      foreach (var clockInDetailCycler in this.cyclers.Values)
      {
        clockInDetailCycler.Dispose();
      }

      this.cyclers.Clear();
    }

    /// <summary>
    /// How many item row are acceptable to recycle
    /// </summary>
    public override int ViewTypeCount
    {
      get
      {
        // Must match GetItemViewType's range: 0 for plain rows and 1 for clocked-in rows.
        return 2;
      }
    }

    public override bool HasStableIds
    {
      get
      {
        // True because ids come from JobId rather than from list position.
        return true;
      }
    }

    /// <summary>
    /// Return the Id for the item referenced by the selected item view
    /// </summary>
    /// <param name="position">The selected item view position</param>
    /// <returns>Job Id</returns>
    public override long GetItemId(int position)
    {
      return this.Items[position].Job.JobId;
    }

    /// <summary>
    /// Define an index for an item kind.
    /// </summary>
    /// <param name="position">The row index item</param>
    /// <returns>The kind index</returns>
    public override int GetItemViewType(int position)
    {
      return (this.Items[position].IsClockedIn) ? 1 : 0;
    }

    /// <summary>
    /// Returns a new item view.
    /// </summary>
    /// <param name="position">The row index item</param>
    /// <param name="convertView">Convert View</param>
    /// <param name="parent">Top level view</param>
    /// <returns>The item view.</returns>
    public override View GetView(int position, View convertView, ViewGroup parent)
    {
      View view = convertView;

      var jobUiView = this.Items[position];

      if (jobUiView.IsClockedIn)
      {
        // The tag check makes sure a recycled view has the clocked-in layout before it is reused;
        // otherwise a fresh row is inflated and its switcher is set up.
        if (view == null || !(view.Tag is ClockInViewHolder))
        {
          view = this.context.LayoutInflater.Inflate(Resource.Layout.view_clocked_in_job_list_row, parent, false);

          var flipper = view.FindViewById<TextSwitcher>(Resource.Id.TimeFlipper);

          flipper.SetFactory(this);

          flipper.SetUpVerticalSlide();
        }

        // The lambda builds a holder from the row's child views when one is needed.
        var holder = this.GetViewHolderFromTag<ClockInViewHolder>(
          view,
          () =>
            new ClockInViewHolder(
              view.FindViewById<TextView>(Resource.Id.JobName),
              view.FindViewById<TextSwitcher>(Resource.Id.TimeFlipper),
              view.FindViewById<TextView>(Resource.Id.ClockInLabel),
              view.FindViewById<TextView>(Resource.Id.EarningsAmount),
              view.FindViewById<ProgressBar>(Resource.Id.timePerDayProgressBar)));

        holder.NameText.Text = jobUiView.Job.JobName;

        ClockInDetailCycler clockInDetailCycler;

        // A reused row keeps its cycler but is pointed at the new job and switcher, and its text
        // is refreshed immediately.
        if (this.cyclers.TryGetValue(view, out clockInDetailCycler))
        {
          clockInDetailCycler.JobUiView = jobUiView;
          clockInDetailCycler.TextSwitcher = holder.TitleSwitcher;

          clockInDetailCycler.UpdateText();
        }
        else
        {
          clockInDetailCycler = new ClockInDetailCycler(jobUiView, holder.TitleSwitcher);
          this.cyclers.Add(view, clockInDetailCycler);

          clockInDetailCycler.UpdateText();
        }

        ClockInDetailCycler.UpdateTimePerDayProgressBar(jobUiView, holder.DayProgress);

        holder.TimeSinceText.Text = jobUiView.TimeSinceClockIn;
        holder.EarningsText.Text = jobUiView.EarningsSinceClockIn;
      }
      else
      {
        if (view != null)
        {
          // A row that last showed a clocked-in job still owns a cycler; it is disposed before the
          // view is repurposed as a plain row.
          if (this.cyclers.TryGetValue(view, out var clockInDetailCycler))
            {
              clockInDetailCycler.Dispose();

            this.cyclers.Remove(view);
          }
        }

        // A recycled clocked-in row fails this tag test and is replaced by a newly inflated simple
        // row.
        if (view == null || !(view.Tag is SimpleViewHolder))
        {
          view = this.context.LayoutInflater.Inflate(global::Android.Resource.Layout.SimpleListItemActivated1, parent, false);
        }

        var holder = this.GetViewHolderFromTag<SimpleViewHolder>(view, () => new SimpleViewHolder(view.FindViewById<TextView>(global::Android.Resource.Id.Text1)));

        holder.NameText.Text = jobUiView.Job.JobName;
      }

      return view;
    }

    /// <summary>
    /// Factory for the TextSwitcher's child views; GetView registers it through SetFactory(this).
    /// Each call returns a new TextView with the app's item colour and the large inverse text
    /// style.
    /// </summary>
    public View MakeView()
    {
      TextView textView = new TextView(this.context);

      textView.SetTextColor(this.context.Resources.GetColor(Resource.Color.TextItems));

      textView.SetTextAppearance(this.context, global::Android.Resource.Attribute.TextAppearanceLargeInverse);

      return textView;
    }

    /// <summary>
    /// Stored in the view's tag; it derives from Java.Lang.Object so it can be held there.
    /// </summary>
    private class SimpleViewHolder : Java.Lang.Object
    {
      public readonly TextView NameText;

      public SimpleViewHolder(TextView nameText)
      {
        this.NameText = nameText;
      }
    }

    /// <summary>
    /// Caches the clocked-in row's child views, so a recycled row skips repeated FindViewById
    /// lookups.
    /// </summary>
    private class ClockInViewHolder : Java.Lang.Object
    {
      public readonly TextSwitcher TitleSwitcher;

      public readonly TextView EarningsText;

      public readonly TextView NameText;

      public readonly TextView TimeSinceText;

      public readonly ProgressBar DayProgress;

      public ClockInViewHolder(TextView nameText, TextSwitcher titleSwitcher, TextView timeSinceText, TextView earningsText, ProgressBar dayProgress)
      {
        this.NameText = nameText;
        this.TitleSwitcher = titleSwitcher;
        this.TimeSinceText = timeSinceText;
        this.EarningsText = earningsText;
        this.DayProgress = dayProgress;
      }
    }
  }
}
