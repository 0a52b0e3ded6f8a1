/*
 * Tests how the export facade turns stored jobs and time entries into an email body and CSV
 * attachments, and how it stores its export settings. Each test opens a TestDatabase in a using
 * block and fills it through its DataManager and a TimeEntryFacade. It then takes the config from
 * GetExportConfig, changes its fields and passes it back to the export or save calls, so what a
 * test checks depends only on that config and the rows it inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Facade;
using Xunit;

namespace HoursTracker.Tests
{
    public class DataExportFacadeTests
    {
        static readonly DateTime Nine = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Inserts a job with rate 10 and the given tags, then saves one entry of the given length
        /// in hours, starting at Nine, with the comment "note " plus the job name, so a test can
        /// look for that text in the output.
        /// </summary>
        static Job JobWithEntry(TestDatabase db, string name, double hours, params string[] tags)
        {
            var job = new Job { JobName = name, HourlyRate = 10f, TagNames = new HashSet<string>(tags) };
            db.DataManager.InsertIntoDatabase(job);
            new TimeEntryFacade(db.DataManager).SaveEntry(new TimeWorkedEntry(job) { DateTimeStarted = Nine, DateTimeEnded = Nine.AddHours(hours), EffectiveHourlyRate = 10f, Comment = "note " + name });
            return job;
        }

        [Fact]
        public void ExportOfTheChosenJobsGivesABodyAndTwoCsvAttachments()
        {
            using (var db = new TestDatabase())
            {
                var chosen = JobWithEntry(db, "Chosen", 2.5, "red");
                JobWithEntry(db, "Other", 1);
                var facade = new DataExportFacade(db.DataManager, new ConfigDrivenDurationFormatterFactory().Create());
                facade.ReplaceExportJobs(new[] { chosen });
                var config = facade.GetExportConfig();
                config.ExportByJob = true;
                config.ComputedDateRange = ExportComputedDateRange.ExportComputedDateRangeAllDates;
                config.MessageBodyIndex = 0;
                config.AttachmentIndex = 1;
                config.IncludeComments = true;
                config.IncludeEarnings = true;
                config.IncludeTags = true;

                // Single asserts that this config gives exactly one body string; it must name
                // Chosen and its comment but not Other, which ReplaceExportJobs left out of the
                // export.
                var body = facade.ExportStringsForBody(config).Single();
                Assert.Contains("Chosen", body);
                Assert.Contains("note Chosen", body);
                Assert.DoesNotContain("Other", body);

                var attachments = facade.ExportStringsForAttachment(config).ToDictionary(kv => kv.Key, kv => kv.Value);
                // Assert.Equal compares the keys as a sequence, so the detail CSV must come before
                // the totals CSV.
                Assert.Equal(new[] { "CSVExport.csv", "TotalsCsvExport.csv" }, attachments.Keys);
                // RemoveEmptyEntries drops any empty line, so index 0 is the header and index 1
                // the Chosen row.
                var totals = attachments["TotalsCsvExport.csv"].Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal("\"Job\",\"Total Duration\",\"Total Earnings\",\"Tags\"", totals[0]);
                // The 2.5-hour entry is expected as 2.5 in the Total Duration column, and the Tags
                // column, last in the row, holds the job's one tag.
                Assert.StartsWith("\"Chosen\",\"2.5\"", totals[1]);
                Assert.EndsWith("\"red\"", totals[1]);
            }
        }

        [Fact]
        public void AnAttachmentIndexPastTheFormatsGivesNoAttachment()
        {
            using (var db = new TestDatabase())
            {
                JobWithEntry(db, "Any", 1);
                var facade = new DataExportFacade(db.DataManager, new FractionalHoursDurationFormatter());
                var config = facade.GetExportConfig();
                config.ComputedDateRange = ExportComputedDateRange.ExportComputedDateRangeAllDates;
                // The first test selects the attachments with index 1; index 2 is expected to give
                // an empty result rather than an error.
                config.AttachmentIndex = 2;
                Assert.Empty(facade.ExportStringsForAttachment(config));
            }
        }

        [Fact]
        public void ACustomRangeIsStoredAndAnIncompleteOneFallsBackToTheLast30Days()
        {
            using (var db = new TestDatabase())
            {
                var facade = new DataExportFacade(db.DataManager, new FractionalHoursDurationFormatter());
                var config = facade.GetExportConfig();
                config.EmailAddress = "boss@example.com";
                // With no computed range the static dates decide the range, so after saving,
                // EffectiveFromDate is expected to equal StaticFromDate.
                config.ComputedDateRange = ExportComputedDateRange.ExportComputedDateRangeNone;
                config.StaticFromDate = Nine.AddDays(-7);
                config.StaticToDate = Nine;
                facade.SaveExportConfig(config);

                var stored = facade.GetExportConfig();
                Assert.Equal("boss@example.com", stored.EmailAddress);
                Assert.Equal(ExportComputedDateRange.ExportComputedDateRangeNone, stored.ComputedDateRange);
                Assert.Equal(Nine.AddDays(-7), stored.EffectiveFromDate);

                // The same config is saved again with only a from date; the stored range is then
                // expected to become the last 30 days.
                config.StaticToDate = null;
                facade.SaveExportConfig(config);
                Assert.Equal(ExportComputedDateRange.ExportComputedDateRangeLast30Days, facade.GetExportConfig().ComputedDateRange);
            }
        }
    }
}
