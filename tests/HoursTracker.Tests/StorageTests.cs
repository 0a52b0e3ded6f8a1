/*
 * Checks the SQLite storage layer: the schema upgrade steps, a job's round trip with its running
 * state, and the settings table. It also covers the binary coding of adjustments and the time-zone
 * shift applied to stored entry times. Database tests go through a TestDatabase whose DataManager,
 * Connector and raw Connection share one database. The coder and time-zone tests need no database.
 */
using System;
using System.Linq;
using Mono.Data.Sqlite;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Common;
using prinotix.HoursTracker.Csharp.Portable.Data;
using Xunit;

namespace HoursTracker.Tests
{
    public class StorageTests
    {
        static readonly DateTime Nine = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Utc);

        [Fact]
        public void TheUpgradeStepsTakeTheSeedToVersion36AndKeepARunningJobClockedIn()
        {
            // Without the upgrade the database stays at version 31, so the test can insert a row
            // in the older shape and run each step itself.
            using (var db = new TestDatabase(upgrade: false))
            {
                Assert.Equal(31d, db.DataManager.GetDatabaseVersion());
                using (var insert = db.Connection.CreateCommand())
                {
                    insert.CommandText = "INSERT INTO Job (name, currentDateTimeStarted) VALUES (?, ?)";
                    insert.Parameters.Add(new SqliteParameter { Value = "Running" });
                    // The start time is written as Unix seconds, the form GetJob reads back as
                    // CurrentDateTimeStarted.
                    insert.Parameters.Add(new SqliteParameter { Value = Nine.ToUnixTimestamp() });
                    insert.ExecuteNonQuery();
                }
                // Before the upgrade steps run, reading the job fails with a SqliteException.
                Assert.ThrowsAny<SqliteException>(() => db.DataManager.GetJob(1));

                // The steps run in this order, then the version is set to 36 by hand. Afterwards
                // the inserted job reads as clocked in with its original start.
                db.Connector.AddCurrentTagNamesToJobTable();
                db.Connector.AddAdjustmentsToTimeWorkedEntryTable();
                db.Connector.AddAdjustmentsToJobTable();
                db.Connector.AddPauseSupportColumnsToJobTable();
                db.Connector.AddSystemTagsToFiltersTables();
                db.DataManager.UpdateDatabaseVersion(36);

                Assert.Equal(36d, db.DataManager.GetDatabaseVersion());
                var job = db.DataManager.GetJob(1);
                Assert.Equal(JobClockState.ClockedIn, job.ClockState);
                Assert.Equal(Nine, job.CurrentDateTimeStarted.Value.ToUniversalTime());
                // Running a step a second time throws, so each step must run only once per
                // database.
                Assert.ThrowsAny<SqliteException>(() => db.Connector.AddCurrentTagNamesToJobTable());
            }
        }

        [Fact]
        public void AJobAndItsRunningStateRoundTripThroughTheDatabase()
        {
            using (var db = new TestDatabase())
            {
                var job = new Job { JobName = "Stored", HourlyRate = 12.5f, PaymentFrequency = JobPaymentFrequency.SemiMonthly, PayPeriodDay = 15, SecondPayPeriodDay = 31, ExpectedMinutesWorkedPerDay = 480 };
                job.TagNames = new System.Collections.Generic.HashSet<string> { "a", "b" };
                job.DailyOvertime = new OvertimeSettings { Rate1 = OvertimeRate.TimeAndAHalf, NumberOfHoursForOvertime1 = 8, NumberOfMinutesForOvertime1 = 30 };
                db.DataManager.InsertIntoDatabase(job);
                // Clock-in, a tip adjustment and a pause are applied in memory and written with
                // one Update, and all three must come back from storage.
                job.ClockInAsOfDate(Nine);
                job.AddAdjustment(Adjustment.CreateTipAdjustment(3m));
                job.PauseAsOfDate(Nine.AddHours(1));
                db.DataManager.Update(job);

                var stored = db.DataManager.GetJob(job.JobId);
                Assert.Equal("Stored", stored.JobName);
                Assert.Equal(12.5f, stored.HourlyRate);
                Assert.Equal(JobPaymentFrequency.SemiMonthly, stored.PaymentFrequency);
                Assert.Equal(480, stored.ExpectedMinutesWorkedPerDay);
                Assert.Equal(new[] { "a", "b" }, stored.TagNames.OrderBy(t => t));
                Assert.Equal(30, stored.DailyOvertime.NumberOfMinutesForOvertime1);
                Assert.Equal(JobClockState.Paused, stored.ClockState);
                Assert.Equal(Nine.AddHours(1), stored.CurrentPauseDateTimeStarted.Value.ToUniversalTime());
                // The tip added while running is kept among the job's current adjustments.
                Assert.Equal(3m, stored.CurrentAdjustments.Single().Amount);
            }
        }

        [Fact]
        public void SettingsAreReadBackAndBadNumbersReadAsZero()
        {
            using (var db = new TestDatabase())
            {
                db.DataManager.WriteSettingWithName("durationFormat", "1");
                // The second write replaces the first value under the same name.
                db.DataManager.WriteSettingWithName("durationFormat", "x");
                Assert.Equal("x", db.DataManager.GetSettingValueForName("durationFormat"));
                // A value that is not a number reads as 0, and an absent name reads as null.
                Assert.Equal(0, db.DataManager.GetSettingIntValueForName("durationFormat"));
                Assert.Null(db.DataManager.GetSettingValueForName("missing"));
            }
        }

        [Fact]
        public void AdjustmentsSurviveTheirBinaryCodingWithoutSign()
        {
            var coder = new AdjustmentsCoder();
            var perHour = Adjustment.CreateSubtractEarningsAdjustmentWithAmountPerHour(1.25m);
            // The flat amount is negative here but decodes as 40.5 with the AddEarnings kind kept,
            // so only the magnitude is coded.
            var flat = Adjustment.CreateAddEarningsAdjustmentWithFlatEarnings(-40.5m);
            var breakTime = Adjustment.CreateBreakAdjustment(Nine, Nine.AddMinutes(45));
            var bytes = coder.SerializeAdjustmentsToBinary(new[] { perHour, flat, breakTime, Adjustment.CreateSubtractTimeAdjustment(1, 5) });

            // Decoding returns the adjustments in the order they were written.
            var decoded = coder.AdjustmentsFromData(bytes, null);

            Assert.Equal("SubtractEarnings AddEarnings Break SubtractTime", string.Join(" ", decoded.Select(a => a.Kind)));
            Assert.Equal(1.25m, decoded[0].Amount);
            Assert.Equal(AdjustmentAmountPer.Hour, decoded[0].AmountPer);
            Assert.Equal(40.5m, decoded[1].Amount);
            Assert.Equal(AdjustmentAmountPer.FlatAmount, decoded[1].AmountPer);
            Assert.Equal(Nine.AddMinutes(45), decoded[2].DateTimeEnded);
            Assert.Equal(5ul, decoded[3].Minutes);
        }

        [Fact]
        public void AnEntrysTimeZoneShiftsItsStoredTimesByHowFarItLiesFromTheDevicesZone()
        {
            var adjuster = new TimeZoneDateTimeAdjuster(new NodaTimeTimeZoneHelper());
            DateTime start, end;
            var seconds = Nine.ToUnixTimestamp();
            // The device zone's UTC offset at the fixture instant, used so the expected shift
            // holds on any machine running the test.
            var deviceOffset = NodaDefaultTimeZoneCache.GetValueWithCachedTimeZone(zone => zone.GetUtcOffset(NodaTime.Instant.FromDateTimeUtc(Nine)).ToTimeSpan());

            // A one-hour entry in Paris is moved back by that zone's one-hour offset and forward
            // by the device offset, so on a UTC device it starts at 08:00. The end keeps the
            // hour's length.
            adjuster.AdjustStartEndForEntryTimeZone("Europe/Paris", seconds, seconds + 3600, out start, out end);
            Assert.Equal(Nine - TimeSpan.FromHours(1) + deviceOffset, start);
            Assert.Equal(start.AddHours(1), end);

            var deviceZone = new NodaTimeTimeZoneHelper().GetIdForSystemDefaultDateTimeZone();
            // An entry in the device's own zone is not shifted.
            adjuster.AdjustStartEndForEntryTimeZone(deviceZone, seconds, seconds, out start, out end);
            Assert.Equal(Nine, start);

            // An unrecognised zone id leaves the times unshifted instead of throwing.
            adjuster.AdjustStartEndForEntryTimeZone("Not/AZone", seconds, seconds, out start, out end);
            Assert.Equal(Nine, start);
        }
    }
}
