/*
 * Pairs one job with a mutable selection flag, so the job list can be shown and toggled as
 * checkable rows.
 */
using Payload;

namespace HoursTrackerApp.GAndroid.ExportData
{
    public class PickJobState
    {
        private readonly Job _job;
        private bool _selected;

        public PickJobState(Job job, bool selected)
        {
            _job = job;
            Selected = selected;
        }

        public Job Job
        {
            get { return _job; }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }
    }
}
