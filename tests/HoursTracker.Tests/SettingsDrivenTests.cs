/*
 * Checks behaviours that follow stored user settings: how durations are formatted and which day an
 * overnight entry is counted on, including a setting value that is not known. It also checks how
 * NotificationCenterBufferScope merges notifications and that SerialWorkQueue keeps running after
 * an action fails. The setting tests write the value first and then rebuild what depends on it,
 * either through a new formatter factory or through ResetSettingsDrivenBehaviors on the shared
 * bootstrap.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Xunit;

namespace HoursTracker.Tests
{
    public class SettingsDrivenTests
    {
        [Theory]
        [InlineData(null, "1.5", "1.5h")]
        [InlineData("0", "1.75", "1.75h")]
        [InlineData("1", "1:45", "1:45")]
        [InlineData("7", "1.75", "1.75h")]
        public void TheDurationFormatFollowsTheSetting(string setting, string plain, string display)
        {
            using (var db = new TestDatabase())
            {
                if (setting != null)
                {
                    db.DataManager.WriteSettingWithName(UserSettings.DurationFormat, setting);
                }
                var formatter = new ConfigDrivenDurationFormatterFactory().Create();
                // The no-setting row uses 1.5 hours and every other row uses 1.75.
                var hours = setting == null ? 1.5m : 1.75m;
                Assert.Equal(plain, formatter.StringFromFractionalHoursDuration(hours));
                Assert.Equal(display, formatter.DisplayStringFromFractionalHoursDuration(hours));
            }
        }

        [Theory]
        [InlineData(null, 3)]
        [InlineData("0", 3)]
        [InlineData("1", 2)]
        [InlineData("2", 3)]
        public void AnOvernightEntryIsDatedByTheCountTimeForSetting(string setting, int expectedDay)
        {
            using (var db = new TestDatabase())
            {
                if (setting != null)
                {
                    db.DataManager.WriteSettingWithName(UserSettings.CountTimeFor, setting);
                }
                // The bootstrap keeps its date assigner, so it has to be reset before the new
                // setting takes effect.
                HoursTrackerBootstrap.SharedInstance.ResetSettingsDrivenBehaviors();
                var entry = new TimeWorkedEntry(new Job { JobName = "Night" })
                {
                    DateTimeStarted = new DateTime(2026, 3, 2, 22, 0, 0, DateTimeKind.Local),
                    DateTimeEnded = new DateTime(2026, 3, 3, 3, 0, 0, DateTimeKind.Local),
                };
                Assert.Equal(new DateTime(2026, 3, expectedDay), entry.JustAnchorDateLocal);
            }
        }

        [Fact]
        public void AnUnknownDateAssignerSettingThrows()
        {
            using (var db = new TestDatabase())
            {
                db.DataManager.WriteSettingWithName(UserSettings.CountTimeFor, "9");
                HoursTrackerBootstrap.SharedInstance.ResetSettingsDrivenBehaviors();
                // The unknown value "9" only throws once the assigner is read, not when the
                // setting is written.
                Assert.Throws<ArgumentOutOfRangeException>(() => HoursTrackerBootstrap.SharedInstance.TimeEntryDateAssigner);
            }
        }

        [Fact]
        public void ABufferScopeDeliversEqualNotificationsOnceWhenItEnds()
        {
            var received = 0;
            var center = NotificationCenter<DataManagerChangedJobOrTimeDataNotification>.DefaultCenter;
            center.SubscribeToPosted(this, (sender, args) => received++);
            using (new NotificationCenterBufferScope())
            {
                // The two posts inside the scope are held back and delivered as one when the scope
                // is disposed. The post after the scope is delivered at once, and the post after
                // Unsubscribe is not delivered, so the count ends at 2.
                center.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
                center.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
                Assert.Equal(0, received);
            }
            center.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
            center.Unsubscribe(this);
            center.PostNotification(this, new DataManagerChangedJobOrTimeDataNotification());
            Assert.Equal(2, received);
        }

        [Fact]
        public void AWorkQueueRunsLaterWorkAfterAnActionThrows()
        {
            var queue = new Toolkit.SerialWorkQueue(action => System.Threading.Tasks.Task.Run(action));
            // The failing action faults its task, so Wait throws it wrapped in an
            // AggregateException.
            var failed = queue.Enqueue(work => throw new InvalidOperationException());
            Assert.Throws<AggregateException>(() => failed.Wait());

            var ran = false;
            // Work queued after the failure must still run, and it has two seconds to do so.
            Assert.True(queue.Enqueue(work => ran = true).Wait(2000));
            Assert.True(ran);
        }
    }
}
