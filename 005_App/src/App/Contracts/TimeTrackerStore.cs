/*
 * Reads and writes jobs, time worked entries, key/value settings and e-mail export settings by
 * passing command texts, fetched by number from ResourceStrings.LookupString, to the base class's
 * ExecuteCommand, ReadRows, QueryRows, QueryValue and SelectValue helpers. Each call pairs a
 * setter callback, which binds values to 1-based positions that must match the placeholders in
 * that text, with a reader callback that maps result columns by index into records. Two shared
 * converters fix the column layouts for job rows and time entry rows, so the queries that use them
 * must return columns in the same order. Most methods hold syncLock for the whole exchange, and
 * the two add methods write and then read back the new id under a single lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace App.Contracts
{
    /// <summary>
    /// Derived from the base class responsible for reading and writing jobs, time worked entries and settings in the database.
    /// </summary>
    public class TimeTrackerStore : SqliteMetricsQuery, ISession, ITimeTrackerStore, IStatisticsQuery
    {
        /// <summary>
        /// Passes the pipeline builder straight to the base class; this class declares no fields of
        /// its own, so syncLock and the command helpers all come from the base.
        /// </summary>
        public TimeTrackerStore(IPipelineBuilder pipelineBuilder)
            : base(pipelineBuilder)
        {
        }

        /// <summary>
        /// Sets the hourly rate in the database.
        /// </summary>
        /// <param name="hourlyRate">New hourly rate</param>
        public void SetHourlyRate(double hourlyRate)
        {
            // Setter positions start at 1, so the rate goes to the first placeholder of command
            // text 156; the position must match that text.
            this.ExecuteCommand(ResourceStrings.LookupString(156), (setter) =>
            {
                setter.Set(1, hourlyRate);
            });
        }

        /// <summary>
        /// Gets all the settings that are in the database.
        /// </summary>
        /// <returns>Dictionary mapping the first column of each row to the second one.</returns>
        public virtual Dictionary<string, string> GetSettings()
        {
            // Holding syncLock while rows are collected keeps any other method that locks the same
            // object from running its commands until the dictionary is complete.
            lock (syncLock)
            {
                Dictionary<string, string> settings = new Dictionary<string, string>();

                // Each row read adds one pair, and Dictionary.Add throws ArgumentException when
                // two rows carry the same column 0 text, or ArgumentNullException when that text
                // is null, so a repeated key ends the whole call instead of keeping one of the
                // values.
                this.ReadRows(ResourceStrings.LookupString(245), (matchingRecord) =>
                {
                    matchingRecord.Execute(() =>
                    {
                        settings.Add(matchingRecord.ReadString(0), matchingRecord.ReadString(1));
                    }, CancellationToken.None);
                });

                // When no rows come back, the result is an empty dictionary rather than null.
                return settings;
            }
        }

        /// <summary>
        /// Loads a single setting value from the database.
        /// </summary>
        /// <param name="key">The key of the setting.</param>
        /// <returns>The stored value, or null when nothing was read.</returns>
        public virtual string LoadSetting(string key)
        {
            lock (syncLock)
            {
                // The key is bound as the only parameter, and the reader callback's return value
                // becomes the method's result through QueryValue.
                return this.QueryValue<string>(
                    ResourceStrings.LookupString(310),
                    (setter) =>
                    {
                        setter.Set(1, key);
                    },
                    (matchingRecord) =>
                    {
                        // Starting from null means that if Execute never runs the inner callback,
                        // null is what QueryValue hands back to the caller.
                        string value = null;
                        matchingRecord.Execute(() =>
                        {
                            value = matchingRecord.ReadString(0);
                        }, CancellationToken.None);

                        return value;
                    });
            }
        }

        /// <summary>
        /// Saves a single setting value to the database.
        /// </summary>
        /// <param name="key">The key of the setting.</param>
        /// <param name="value">The value of the setting.</param>
        public virtual void SaveSetting(string key, string value)
        {
            lock (syncLock)
            {
                // The key is bound to position 1 and the value to position 2; swapping them would
                // write each string into the other's placeholder in command text 393.
                this.ExecuteCommand(ResourceStrings.LookupString(393), (setter) =>
                {
                    setter.Set(1, key);
                    setter.Set(2, value);
                });
            }
        }

        /// <summary>
        /// Gets a single <see cref="JobRecord" /> from the database.
        /// </summary>
        /// <param name="jobId">Id of the <see cref="JobRecord" /> to get</param>
        public virtual JobRecord GetJob(int jobId)
        {
            lock (syncLock)
            {
                // The matched row goes through ConvertRecordToJob, the same converter used by
                // GetAllJobs and GetActiveJobs, so command text 512 has to return its columns in
                // the 0 to 33 order that converter reads.
                return this.QueryValue<JobRecord>(
                    ResourceStrings.LookupString(512),
                    (setter) =>
                    {
                        setter.Set(1, jobId);
                    },
                    (matchingRecord) =>
                    {
                        // Attempt wraps the conversion, and whatever it returns becomes GetJob's
                        // result, including the case where no usable row was read.
                        return matchingRecord.Attempt(() => this.ConvertRecordToJob(matchingRecord));
                    });
            }
        }

        /// <summary>
        /// Get all the jobs that are in the database.
        /// </summary>
        public virtual IEnumerable<JobRecord> GetAllJobs()
        {
            // The list is local to this call, so creating it before taking the lock shares nothing
            // with other threads.
            List<JobRecord> jobs = new List<JobRecord>();

            lock (syncLock)
            {
                // Every row is mapped by ConvertRecordToJob, so command text 2160 must keep that
                // converter's column order; a reordered query would put values into the wrong
                // JobRecord properties without any error.
                this.ReadRows(ResourceStrings.LookupString(2160), (matchingRecord) =>
                {
                    matchingRecord.Execute(() =>
                    {
                        jobs.Add(this.ConvertRecordToJob(matchingRecord));
                    }, CancellationToken.None);
                });
            }

            // The lock is already released when the list is returned, which only matters for the
            // base-class state; the list itself is not reachable by any other call.
            return jobs;
        }

        /// <summary>
        /// Add a job to the database and return the Id of the new job.
        /// </summary>
        /// <returns>Unique Id for the new job.</returns>
        public virtual int AddJob(
            string jobName,
            double hourlyRate,
            int paymentFrequency,
            int payPeriodDay,
            int secondPayPeriodDay,
            double netPercentage,
            double biweeklySeedPayPeriodEndDate,
            double payDeductionAmount,
            int durationIncrement,
            PaymentFrequency durationRoundingStrategy,
            int dailyOvertimeRate1,
            int dailyOvertimeRate2,
            int weeklyOvertimeRate1,
            int weeklyOvertimeRate2,
            int dailyNumberOfHoursForOvertime1,
            int dailyNumberOfHoursForOvertime2,
            int weeklyNumberOfHoursForOvertime1,
            int weeklyNumberOfHoursForOvertime2,
            int dailyNumberOfMinutesForOvertime1,
            int dailyNumberOfMinutesForOvertime2,
            int weeklyNumberOfMinutesForOvertime1,
            int weeklyNumberOfMinutesForOvertime2,
            int excludeDailyOvertimeFromWeeklyOvertimeCalculations,
            double lastActivityDate,
            double locationLatitude,
            double locationLongitude,
            double locationAccuracy,
            int locationShouldAutoUpdate,
            double locationRadius,
            int clockedInDueToLocation,
            int locationLeaveActionSuppressed,
            string tagNames,
            int expectedMinutesWorkedPerDay,
            string currentTagNames,
            byte[] currentAdjustments,
            JobClockState clockState,
            double currentPauseDateTimeStartedSince1970)
        {
            lock (syncLock)
            {
                // Binds 31 values to positions 1 through 31 in the order the parameters are
                // declared; adding or moving a column in command text 3810 means renumbering every
                // later Set call.
                this.ExecuteCommand(ResourceStrings.LookupString(3810), (setter) =>
                {
                    setter.Set(1, jobName);
                    setter.Set(2, hourlyRate);
                    setter.Set(3, paymentFrequency);
                    setter.Set(4, payPeriodDay);
                    setter.Set(5, secondPayPeriodDay);
                    setter.Set(6, netPercentage);
                    setter.Set(7, biweeklySeedPayPeriodEndDate);
                    setter.Set(8, payDeductionAmount);
                    setter.Set(9, durationIncrement);
                    // The enum is bound as its int value, and ConvertRecordToJob later reads that
                    // column back with ReadInt into DurationRoundingStrategy.
                    setter.Set(10, (int)durationRoundingStrategy);
                    setter.Set(11, dailyOvertimeRate1);
                    setter.Set(12, dailyOvertimeRate2);
                    setter.Set(13, weeklyOvertimeRate1);
                    setter.Set(14, weeklyOvertimeRate2);
                    setter.Set(15, dailyNumberOfHoursForOvertime1);
                    setter.Set(16, dailyNumberOfHoursForOvertime2);
                    setter.Set(17, weeklyNumberOfHoursForOvertime1);
                    setter.Set(18, weeklyNumberOfHoursForOvertime2);
                    setter.Set(19, dailyNumberOfMinutesForOvertime1);
                    setter.Set(20, dailyNumberOfMinutesForOvertime2);
                    setter.Set(21, weeklyNumberOfMinutesForOvertime1);
                    setter.Set(22, weeklyNumberOfMinutesForOvertime2);
                    setter.Set(23, excludeDailyOvertimeFromWeeklyOvertimeCalculations);
                    setter.Set(24, lastActivityDate);
                    setter.Set(25, locationLatitude);
                    setter.Set(26, locationLongitude);
                    setter.Set(27, locationAccuracy);
                    setter.Set(28, locationShouldAutoUpdate);
                    setter.Set(29, locationRadius);
                    setter.Set(30, clockedInDueToLocation);
                    setter.Set(31, locationLeaveActionSuppressed);
                });

                // Command text 5564 is the same read-back that AddTimeEntry uses, and its column 0
                // int is returned as the new job's id; keeping the write and the read-back inside
                // one lock means no other method holding syncLock can run a command between them.
                return this.SelectValue<int>(ResourceStrings.LookupString(5564), (matchingRecord) =>
                {
                    return matchingRecord.Recover(() => matchingRecord.ReadInt(0));
                });
            }
        }

        /// <summary>
        /// Updates all the values of a job in the database.
        /// </summary>
        public virtual void SaveTimeEntry(
            int jobId,
            string jobName,
            string comment,
            double hourlyRate,
            double currentDateTimeStartedSince1970,
            int paymentFrequency,
            int payPeriodDay,
            int secondPayPeriodDay,
            double netPercentage,
            double biweeklySeedPayPeriodEndDate,
            double payDeductionAmount,
            int durationIncrement,
            PaymentFrequency durationRoundingStrategy,
            int dailyOvertimeRate1,
            int dailyOvertimeRate2,
            int weeklyOvertimeRate1,
            int weeklyOvertimeRate2,
            int dailyNumberOfHoursForOvertime1,
            int dailyNumberOfHoursForOvertime2,
            int weeklyNumberOfHoursForOvertime1,
            int weeklyNumberOfHoursForOvertime2,
            int dailyNumberOfMinutesForOvertime1,
            int dailyNumberOfMinutesForOvertime2,
            int weeklyNumberOfMinutesForOvertime1,
            int weeklyNumberOfMinutesForOvertime2,
            int excludeDailyOvertimeFromWeeklyOvertimeCalculations,
            double lastActivityDate,
            double locationLatitude,
            double locationLongitude,
            double locationAccuracy,
            int locationShouldAutoUpdate,
            double locationRadius,
            int clockedInDueToLocation,
            int locationLeaveActionSuppressed,
            string tagNames,
            int expectedMinutesWorkedPerDay,
            string currentTagNames,
            byte[] currentAdjustments,
            JobClockState clockState,
            double currentPauseDateTimeStartedSince1970)
        {
            lock (syncLock)
            {
                // Binds the job's values and then its id under syncLock, using command text 5617.
                this.ExecuteCommand(ResourceStrings.LookupString(5617), (setter) =>
                {
                    // Positions here differ from AddJob because comment takes 2 and
                    // currentDateTimeStartedSince1970 takes 4, pushing every later value back by
                    // two; for example durationRoundingStrategy is bound at 12 here but at 10 in
                    // AddJob, and locationLeaveActionSuppressed at 33 instead of 31.
                    setter.Set(1, jobName);
                    setter.Set(2, comment);
                    setter.Set(3, hourlyRate);
                    setter.Set(4, currentDateTimeStartedSince1970);
                    setter.Set(5, paymentFrequency);
                    setter.Set(6, payPeriodDay);
                    setter.Set(7, secondPayPeriodDay);
                    setter.Set(8, netPercentage);
                    setter.Set(9, biweeklySeedPayPeriodEndDate);
                    setter.Set(10, payDeductionAmount);
                    setter.Set(11, durationIncrement);
                    setter.Set(12, (int)durationRoundingStrategy);
                    setter.Set(13, dailyOvertimeRate1);
                    setter.Set(14, dailyOvertimeRate2);
                    setter.Set(15, weeklyOvertimeRate1);
                    setter.Set(16, weeklyOvertimeRate2);
                    setter.Set(17, dailyNumberOfHoursForOvertime1);
                    setter.Set(18, dailyNumberOfHoursForOvertime2);
                    setter.Set(19, weeklyNumberOfHoursForOvertime1);
                    setter.Set(20, weeklyNumberOfHoursForOvertime2);
                    setter.Set(21, dailyNumberOfMinutesForOvertime1);
                    setter.Set(22, dailyNumberOfMinutesForOvertime2);
                    setter.Set(23, weeklyNumberOfMinutesForOvertime1);
                    setter.Set(24, weeklyNumberOfMinutesForOvertime2);
                    setter.Set(25, excludeDailyOvertimeFromWeeklyOvertimeCalculations);
                    setter.Set(26, lastActivityDate);
                    setter.Set(27, locationLatitude);
                    setter.Set(28, locationLongitude);
                    setter.Set(29, locationAccuracy);
                    setter.Set(30, locationShouldAutoUpdate);
                    setter.Set(31, locationRadius);
                    setter.Set(32, clockedInDueToLocation);
                    setter.Set(33, locationLeaveActionSuppressed);
                    // The job id is bound at the last position, 34, after the 33 values, so it
                    // must match the last placeholder in command text 5617.
                    setter.Set(34, jobId);
                });
            }
        }

        /// <summary>
        /// Deletes a single job from the database.
        /// </summary>
        /// <param name="jobId">Id of the job to delete</param>
        public virtual void DeleteJob(int jobId)
        {
            lock (syncLock)
            {
                // The two commands run one after the other under the same lock, text 7519 first
                // and then 7606, each with the job id at position 1; if the first throws, the
                // second never runs.
                this.ExecuteCommand(ResourceStrings.LookupString(7519), (setter) =>
                {
                    setter.Set(1, jobId);
                });
                this.ExecuteCommand(ResourceStrings.LookupString(7606), (setter) =>
                {
                    setter.Set(1, jobId);
                });
            }
        }

        /// <summary>
        /// Adds a TimeWorkedEntry to the database.
        /// </summary>
        /// <param name="jobId">The id of the job for which to add the time worked entry.</param>
        /// <param name="dateTimeStartedSince1970">UTC start date/time</param>
        /// <param name="dateTimeEndedSince1970">UTC end date/time</param>
        /// <param name="effectiveHourlyRate">The effective hourly rate for the job.</param>
        /// <param name="comment">User text information.</param>
        /// <param name="timeZone">The current timezone offset.</param>
        /// <param name="excludeFromOvertimeCalculations">Exclude this entry from overtime calculations.</param>
        /// <param name="clockedInDueToLocation">Clocked in due to location.</param>
        /// <param name="clockedOutDueToLocation">Clocked out due to location.</param>
        /// <param name="tagNames">Not stored.</param>
        /// <param name="adjustments">Not stored.</param>
        /// <returns>TimeWorkedEntryId</returns>
        public virtual int AddTimeEntry(int jobId, double dateTimeStartedSince1970, double dateTimeEndedSince1970,
            double effectiveHourlyRate, string comment, string timeZone, int excludeFromOvertimeCalculations,
            int clockedInDueToLocation, int clockedOutDueToLocation, string tagNames, byte[] adjustments)
        {
            lock (syncLock)
            {
                // Binds nine values, with the job id first and the two Unix-time doubles at
                // positions 2 and 3, matching the order of the parameters that are written.
                this.ExecuteCommand(ResourceStrings.LookupString(7663), (setter) =>
                {
                    setter.Set(1, jobId);
                    setter.Set(2, dateTimeStartedSince1970);
                    setter.Set(3, dateTimeEndedSince1970);
                    setter.Set(4, effectiveHourlyRate);
                    setter.Set(5, comment);
                    setter.Set(6, timeZone);
                    setter.Set(7, excludeFromOvertimeCalculations);
                    setter.Set(8, clockedInDueToLocation);
                    setter.Set(9, clockedOutDueToLocation);
                });

                // Reads the new entry's id back through the same command text 5564 as AddJob,
                // still inside the lock so the write and the read-back are not split by another
                // locked call.
                return this.SelectValue<int>(ResourceStrings.LookupString(5564), (matchingRecord) =>
                {
                    return matchingRecord.Recover(() => matchingRecord.ReadInt(0));
                });
            }
        }

        /// <summary>
        /// Updates a TimeWorkedEntry in the database.
        /// </summary>
        /// <param name="timeWorkedEntryId">The Id of the time worked entry.</param>
        /// <param name="dateTimeStartedSince1970">UTC start date/time</param>
        /// <param name="dateTimeEndedSince1970">UTC end date/time</param>
        /// <param name="effectiveHourlyRate">The effective hourly rate for the job.</param>
        /// <param name="comment">User text information.</param>
        /// <param name="timeZone">The current timezone offset.</param>
        /// <param name="excludeFromOvertimeCalculations">Exclude this entry from overtime calculations.</param>
        /// <param name="clockedInDueToLocation">Clocked in due to location.</param>
        /// <param name="clockedOutDueToLocation">Clocked out due to location.</param>
        /// <param name="tagNames">Not stored.</param>
        /// <param name="adjustments">Not stored.</param>
        public virtual void UpdateTimeEntry(int timeWorkedEntryId, double dateTimeStartedSince1970, double dateTimeEndedSince1970,
            double effectiveHourlyRate, string comment, string timeZone, int excludeFromOvertimeCalculations,
            int clockedInDueToLocation, int clockedOutDueToLocation, string tagNames, byte[] adjustments)
        {
            lock (syncLock)
            {
                // Uses the same eight values as AddTimeEntry but one position lower, because no
                // job id is bound; the entry id goes last at position 9 to match the final
                // placeholder of command text 8113.
                this.ExecuteCommand(ResourceStrings.LookupString(8113), (setter) =>
                {
                    setter.Set(1, dateTimeStartedSince1970);
                    setter.Set(2, dateTimeEndedSince1970);
                    setter.Set(3, effectiveHourlyRate);
                    setter.Set(4, comment);
                    setter.Set(5, timeZone);
                    setter.Set(6, excludeFromOvertimeCalculations);
                    setter.Set(7, clockedInDueToLocation);
                    setter.Set(8, clockedOutDueToLocation);
                    setter.Set(9, timeWorkedEntryId);
                });
            }
        }

        /// <summary>
        /// Deletes a single time worked entry.
        /// </summary>
        /// <param name="timeWorkedEntryId">The Id of the time worked entry.</param>
        public virtual void DeleteTimeEntryById(int timeWorkedEntryId)
        {
            lock (syncLock)
            {
                // The entry id is the only bound value.
                this.ExecuteCommand(ResourceStrings.LookupString(8563), (setter) =>
                {
                    setter.Set(1, timeWorkedEntryId);
                });
            }
        }

        /// <summary>
        /// Gets a single time worked entry together with its job values.
        /// </summary>
        /// <param name="timeWorkedEntryId">The Id of the time worked entry.</param>
        /// <returns>The entry, or null when none matched.</returns>
        public virtual SingleTimeEntry GetTimeEntryDetail(int timeWorkedEntryId)
        {
            lock (syncLock)
            {
                // Stays null if the reader callback never assigns it, which is how a missing id
                // turns into a null result.
                SingleTimeEntry timeEntry = null;

                this.QueryRows(
                    ResourceStrings.LookupString(8644),
                    (setter) =>
                    {
                        setter.Set(1, timeWorkedEntryId);
                    },
                    (matchingRecord) =>
                    {
                        matchingRecord.Execute(() =>
                        {
                            // If the callback runs for more than one row, each run replaces
                            // timeEntry, so the last row read is the one returned. This query has
                            // its own 26-column layout, with TimeZone at column 17, unlike
                            // ConvertRecordToTimeEntry, which reads TimeZone at 23.
                            timeEntry = new SingleTimeEntry
                            {
                                TimeWorkedEntryId = matchingRecord.ReadInt(0),
                                JobId = matchingRecord.ReadInt(1),
                                DateTimeStartedSince1970 = matchingRecord.ReadDouble(2),
                                DateTimeEndedSince1970 = matchingRecord.ReadDouble(3),
                                EffectiveHourlyRate = matchingRecord.ReadDouble(4),
                                Comment = matchingRecord.ReadString(5),
                                JobName = matchingRecord.ReadString(6),
                                DurationRoundingIncrement = matchingRecord.ReadInt(7),
                                DurationRoundingStrategy = matchingRecord.ReadInt(8),
                                DailyOvertimeRate1 = matchingRecord.ReadInt(9),
                                DailyOvertimeRate2 = matchingRecord.ReadInt(10),
                                WeeklyOvertimeRate1 = matchingRecord.ReadInt(11),
                                WeeklyOvertimeRate2 = matchingRecord.ReadInt(12),
                                DailyNumberOfHoursForOvertime1 = matchingRecord.ReadInt(13),
                                DailyNumberOfHoursForOvertime2 = matchingRecord.ReadInt(14),
                                WeeklyNumberOfHoursForOvertime1 = matchingRecord.ReadInt(15),
                                WeeklyNumberOfHoursForOvertime2 = matchingRecord.ReadInt(16),
                                TimeZone = matchingRecord.ReadString(17),
                                DailyNumberOfMinutesForOvertime1 = matchingRecord.ReadInt(18),
                                DailyNumberOfMinutesForOvertime2 = matchingRecord.ReadInt(19),
                                WeeklyNumberOfMinutesForOvertime1 = matchingRecord.ReadInt(20),
                                WeeklyNumberOfMinutesForOvertime2 = matchingRecord.ReadInt(21),
                                JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations = matchingRecord.ReadInt(22),
                                ExcludeFromOvertimeCalculations = matchingRecord.ReadInt(23),
                                ClockedInDueToLocation = matchingRecord.ReadInt(24),
                                ClockedOutDueToLocation = matchingRecord.ReadInt(25)
                            };
                        }, CancellationToken.None);
                    });

                return timeEntry;
            }
        }

        /// <summary>
        /// Deletes time worked entries associated with the job.
        /// </summary>
        /// <param name="jobId">Job Id that identifies where to source time worked entries.</param>
        public virtual void DeleteEntriesForJob(int jobId)
        {
            lock (syncLock)
            {
                // Binds the job id as the only parameter of command text 10234.
                this.ExecuteCommand(ResourceStrings.LookupString(10234), (setter) =>
                {
                    setter.Set(1, jobId);
                });
            }
        }

        /// <summary>
        /// Gets the time worked entries, either all of them or those inside the given day range.
        /// </summary>
        /// <param name="orderByJob">Selects which of the two queries is used.</param>
        /// <param name="fromDate">First day of the range; when null all entries are returned.</param>
        /// <param name="toDate">Last day of the range, included up to its last second.</param>
        public virtual IEnumerable<TimeEntryDetail> GetTimeEntriesInRange(bool orderByJob, DateTime? fromDate, DateTime? toDate)
        {
            lock (syncLock)
            {
                // Both branches below fill this one list, so the method returns an empty list,
                // never null, when nothing matches.
                List<TimeEntryDetail> timeEntries = new List<TimeEntryDetail>();
                string commandText;

                // Only fromDate decides between the unbounded queries and the ranged ones; toDate
                // is not checked here.
                if (!fromDate.HasValue)
                {
                    // orderByJob only picks between command texts 10508 and 12532; both are read
                    // through ConvertRecordToTimeEntry, so both must return the same 32-column
                    // layout.
                    if (orderByJob)
                    {
                        commandText = ResourceStrings.LookupString(10508);
                    }
                    else
                    {
                        commandText = ResourceStrings.LookupString(12532);
                    }

                    // Runs without bound parameters, because the unbounded texts take no range.
                    this.ReadRows(commandText, (matchingRecord) =>
                    {
                        matchingRecord.Execute(() =>
                        {
                            timeEntries.Add(ConvertRecordToTimeEntry(matchingRecord));
                        }, CancellationToken.None);
                    });
                }
                else
                {
                    // The ranged pair, 14462 and 16588, is chosen the same way by orderByJob and
                    // binds two range values.
                    if (orderByJob)
                    {
                        commandText = ResourceStrings.LookupString(14462);
                    }
                    else
                    {
                        commandText = ResourceStrings.LookupString(16588);
                    }

                    this.QueryRows(
                        commandText,
                        (setter) =>
                        {
                            // toDate.Value is read here whenever fromDate has a value, so a caller
                            // that passes fromDate with a null toDate gets an
                            // InvalidOperationException from Nullable when the parameters are
                            // bound.
                            DateTime startDay = DateTimeUtil.NormalizeDate(fromDate.Value);
                            DateTime endDay = DateTimeUtil.NormalizeDate(toDate.Value);

                            // The start is bound as the Unix time of the normalized first day, so
                            // an entry starting exactly at that instant is included if the query
                            // compares inclusively.
                            setter.Set(1, DateTimeUtil.ToUnixTime(startDay));
                            // The end is moved to the last whole second of toDate's day: one day
                            // minus one second is 86,399 seconds, so a normalized day starting at
                            // 0 seconds ends at 86,399, and a range of one day covers 86,400
                            // seconds in total.
                            setter.Set(2, DateTimeUtil.ToUnixTime(endDay.Add(TimeSpan.FromDays(1).Subtract(TimeSpan.FromSeconds(1)))));
                        },
                        (matchingRecord) =>
                        {
                            matchingRecord.Execute(() =>
                            {
                                // Uses the same converter as the unbounded branch, so the ranged
                                // queries must return the same column order as the unbounded ones.
                                timeEntries.Add(ConvertRecordToTimeEntry(matchingRecord));
                            }, CancellationToken.None);
                        });
                }

                // The list is returned inside the lock, and it is a new list on each call, so
                // callers do not share it.
                return timeEntries;
            }
        }

        /// <summary>
        /// Gets the stored e-mail export settings.
        /// </summary>
        public virtual EmailExportRequest GetEmailExportSettings()
        {
            lock (syncLock)
            {
                // SelectValue is called without a setter because command text 18620 takes no
                // parameters.
                return this.SelectValue<EmailExportRequest>(ResourceStrings.LookupString(18620), (matchingRecord) =>
                {
                    // Columns 0 to 10 fill the stored fields in order, while IncludeEarnings is
                    // set to 1 and IncludeTags to 0 on every call instead of being read from a
                    // column.
                    return matchingRecord.Attempt(() => new EmailExportRequest
                    {
                        EmailAddress = matchingRecord.ReadString(0),
                        Subject = matchingRecord.ReadString(1),
                        MessageBodyIndex = matchingRecord.ReadInt(2),
                        AttachmentIndex = matchingRecord.ReadInt(3),
                        ExportFromDate = matchingRecord.ReadDouble(4),
                        ExportToDate = matchingRecord.ReadDouble(5),
                        ExportByJob = matchingRecord.ReadInt(6),
                        IncludeComments = matchingRecord.ReadInt(7),
                        RollUpEntriesByDay = matchingRecord.ReadInt(8),
                        GroupBy = matchingRecord.ReadInt(9),
                        ComputedDateRange = matchingRecord.ReadInt(10),
                        IncludeEarnings = 1,
                        IncludeTags = 0
                    });
                });
            }
        }

        /// <summary>
        /// Resets the stored e-mail export settings.
        /// </summary>
        public virtual void ResetExportSettings()
        {
            lock (syncLock)
            {
                // The empty setter binds nothing because command text 19000 has no placeholders.
                this.ExecuteCommand(ResourceStrings.LookupString(19000), (setter) =>
                {
                });
            }
        }

        /// <summary>
        /// Deletes the time worked entry data associated with the job.
        /// </summary>
        /// <param name="jobId">Specifies the record to delete.</param>
        public virtual void DeleteTimeEntry(int jobId)
        {
            lock (syncLock)
            {
                // The job id is bound as the only parameter of command text 19045, which is a
                // different command from the one DeleteEntriesForJob runs.
                this.ExecuteCommand(ResourceStrings.LookupString(19045), (setter) =>
                {
                    setter.Set(1, jobId);
                });
            }
        }

        /// <summary>
        /// Gets the active jobs from the database.
        /// </summary>
        public virtual IEnumerable<JobRecord> GetActiveJobs()
        {
            lock (syncLock)
            {
                List<JobRecord> jobs = new List<JobRecord>();

                // Like GetAllJobs, every row goes through ConvertRecordToJob, so command text
                // 19128 must return the same 34 columns in the same order.
                this.ReadRows(ResourceStrings.LookupString(19128), (matchingRecord) =>
                {
                    matchingRecord.Execute(() =>
                    {
                        jobs.Add(this.ConvertRecordToJob(matchingRecord));
                    }, CancellationToken.None);
                });

                return jobs;
            }
        }

        /// <summary>
        /// Saves the e-mail export settings.
        /// </summary>
        /// <param name="emailAddress">To: email address.</param>
        /// <param name="subject">The subject of the email.</param>
        /// <param name="messageBodyIndex">The message body index.</param>
        /// <param name="attachmentIndex">The attachment index.</param>
        /// <param name="exportFromDate">Export from date.</param>
        /// <param name="exportToDate">Export to date.</param>
        /// <param name="exportByJob">Set to 1 to export the results by job.</param>
        /// <param name="includeComments">Set to 1 to include comments.</param>
        /// <param name="rollUpEntriesByDay">Set to 1 to rollup the results into days.</param>
        /// <param name="groupBy">The specific grouping to apply.</param>
        /// <param name="computedDateRange">The computed date range.</param>
        /// <param name="includeEarnings">Not stored.</param>
        /// <param name="includeTags">Not stored.</param>
        public virtual void SaveSettings(
            string emailAddress,
            string subject,
            int messageBodyIndex,
            int attachmentIndex,
            double exportFromDate,
            double exportToDate,
            int exportByJob,
            int includeComments,
            int rollUpEntriesByDay,
            int groupBy,
            int computedDateRange,
            int includeEarnings,
            int includeTags)
        {
            lock (syncLock)
            {
                // Binds the eleven stored export values to positions 1 through 11 in parameter
                // order; GetEmailExportSettings reads them back as columns 0 to 10 in the same
                // order.
                this.ExecuteCommand(ResourceStrings.LookupString(20872), (setter) =>
                {
                    setter.Set(1, emailAddress);
                    setter.Set(2, subject);
                    setter.Set(3, messageBodyIndex);
                    setter.Set(4, attachmentIndex);
                    setter.Set(5, exportFromDate);
                    setter.Set(6, exportToDate);
                    setter.Set(7, exportByJob);
                    setter.Set(8, includeComments);
                    setter.Set(9, rollUpEntriesByDay);
                    setter.Set(10, groupBy);
                    setter.Set(11, computedDateRange);
                });
            }
        }

        /// <summary>
        /// Updates the LocationRadius value of the job record based on the jobId specified.
        /// </summary>
        /// <param name="locationRadius">The target accuracy used to determine geo fences/radii.</param>
        /// <param name="jobId">Specifies the record to update.</param>
        public virtual void UpdateLocationRadius(float locationRadius, int jobId)
        {
            lock (syncLock)
            {
                this.ExecuteCommand(ResourceStrings.LookupString(21338), (setter) =>
                {
                    // The float is widened to double before binding, so the bound value is exactly
                    // the float's value; the job id follows at position 2.
                    setter.Set(1, (double)locationRadius);
                    setter.Set(2, jobId);
                });
            }
        }

        /// <summary>
        /// Gets all the time worked entries.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token to respect.</param>
        /// <returns>The entries, or an empty enumeration when cancelled.</returns>
        public virtual IEnumerable<TimeEntryDetail> ListTimeEntries(CancellationToken cancellationToken)
        {
            lock (syncLock)
            {
                List<TimeEntryDetail> timeEntries = new List<TimeEntryDetail>();

                // Passing the caller's token to Execute, rather than CancellationToken.None, is
                // what lets a long read of every entry be cut short.
                this.ReadRows(ResourceStrings.LookupString(21472), (matchingRecord) =>
                {
                    matchingRecord.Execute(() =>
                    {
                        timeEntries.Add(ConvertRecordToTimeEntry(matchingRecord));
                    }, cancellationToken);
                });

                // Checked after the read, so if cancellation comes mid-way, say after 50 of 200
                // rows, the 50 collected entries are dropped and the caller gets an empty
                // enumeration instead of a partial list.
                if (cancellationToken.IsCancellationRequested)
                {
                    return Enumerable.Empty<TimeEntryDetail>();
                }

                return timeEntries;
            }
        }

        public virtual IEnumerable<TimeEntryRecord> GetOverlappingEntries(int jobId, double dateTimeSince1970, CancellationToken cancellationToken)
        {
            return Enumerable.Empty<TimeEntryRecord>();
        }

        /// <summary>
        /// Get the time worked entries from the database
        /// Keyed off of the job id.
        /// </summary>
        /// <param name="jobId">The job id to use to search for time worked entries.</param>
        /// <param name="cancellationToken">The cancellation token to respect.</param>
        /// <returns>The entries, or an empty enumeration when cancelled.</returns>
        public virtual IEnumerable<TimeEntryRecord> GetTimeEntriesForJob(int jobId, CancellationToken cancellationToken)
        {
            lock (syncLock)
            {
                List<TimeEntryRecord> timeEntries = new List<TimeEntryRecord>();

                // Command text 23342 takes the job id at position 1, and its rows use a layout of
                // their own, not the one ConvertRecordToTimeEntry expects.
                this.QueryRows(
                    ResourceStrings.LookupString(23342),
                    (setter) =>
                    {
                        setter.Set(1, jobId);
                    },
                    (matchingRecord) =>
                    {
                        matchingRecord.Execute(() =>
                        {
                            // Column 1 is skipped because TimeEntryRecord carries no job id here,
                            // and TimeZone is read from column 6. TagNames is set to null because
                            // no column supplies it.
                            timeEntries.Add(new TimeEntryRecord
                            {
                                TimeWorkedEntryId = matchingRecord.ReadInt(0),
                                DateTimeStartedSince1970 = matchingRecord.ReadDouble(2),
                                DateTimeEndedSince1970 = matchingRecord.ReadDouble(3),
                                EffectiveHourlyRate = matchingRecord.ReadDouble(4),
                                Comment = matchingRecord.ReadString(5),
                                TimeZone = matchingRecord.ReadString(6),
                                ExcludeFromOvertimeCalculations = matchingRecord.ReadInt(7),
                                ClockedInDueToLocation = matchingRecord.ReadInt(8),
                                ClockedOutDueToLocation = matchingRecord.ReadInt(9),
                                TagNames = null
                            });
                        }, cancellationToken);
                    });

                // As in ListTimeEntries, a cancelled read returns an empty enumeration, and the
                // partly filled list is discarded.
                if (cancellationToken.IsCancellationRequested)
                {
                    return Enumerable.Empty<TimeEntryRecord>();
                }

                return timeEntries;
            }
        }

        /// <summary>
        /// Gets the start and end of the worked ranges for a job.
        /// </summary>
        /// <param name="jobId">The jobId to use in order to determine the result set.</param>
        /// <param name="numberOfDaysToRetrieve">The number of days to retrieve.</param>
        public virtual IEnumerable<DateRange> GetDateRanges(int jobId, double numberOfDaysToRetrieve)
        {
            lock (syncLock)
            {
                List<DateRange> dateRanges = new List<DateRange>();

                // The job id is bound at position 1 and the day count at position 2, still as a
                // double, so fractional counts such as 1.5 reach the query unchanged.
                this.QueryRows(
                    ResourceStrings.LookupString(23832),
                    (setter) =>
                    {
                        setter.Set(1, jobId);
                        setter.Set(2, numberOfDaysToRetrieve);
                    },
                    (matchingRecord) =>
                    {
                        matchingRecord.Execute(() =>
                        {
                            // Each row adds one DateRange, with column 0 as the start and column 1
                            // as the end, both as the stored doubles without conversion.
                            dateRanges.Add(new DateRange
                            {
                                DateTimeStarted = matchingRecord.ReadDouble(0),
                                DateTimeEnded = matchingRecord.ReadDouble(1)
                            });
                        }, CancellationToken.None);
                    });

                return dateRanges;
            }
        }

        public virtual string[] GetTagNames()
        {
            return new string[0];
        }

        public virtual string[] GetTimeZoneNames()
        {
            return new string[0];
        }

        public virtual void AddTagName(string tagName)
        {
        }

        public virtual void RemoveTagName(string tagName)
        {
        }

        public virtual void BeginTransaction()
        {
        }

        public virtual void CommitTransaction()
        {
        }

        /// <summary>
        /// Updates the LastActivityDate of the job record based on the jobId specified.
        /// </summary>
        /// <param name="jobId">Specifies the record to update.</param>
        /// <param name="lastActivityDate">Specifies the date and time of the event.</param>
        public virtual void SetLastActivityDate(int jobId, DateTime lastActivityDate)
        {
            lock (syncLock)
            {
                // The job id is bound first and the Unix time second, the reverse of
                // UpdateLocationRadius, so the order follows command text 24026's placeholders,
                // not a shared convention.
                this.ExecuteCommand(ResourceStrings.LookupString(24026), (setter) =>
                {
                    setter.Set(1, jobId);
                    setter.Set(2, DateTimeUtil.ToUnixTime(lastActivityDate));
                });
            }
        }

        /// <summary>
        /// Stores the date of the last synchronization.
        /// </summary>
        /// <param name="lastSyncDate">Specifies the date and time of the synchronization.</param>
        public virtual void SetLastSyncDate(DateTime lastSyncDate)
        {
            lock (syncLock)
            {
                this.ExecuteCommand(ResourceStrings.LookupString(24162), (setter) =>
                {
                    // Converts through DateTimeUtil.ToUnixTime, the same helper the range query
                    // uses, so stored sync dates and range bounds use one time scale.
                    setter.Set(1, DateTimeUtil.ToUnixTime(lastSyncDate));
                });
            }
        }

        public virtual void ResetSettingsCache()
        {
            lock (syncLock)
            {
                // The empty setter binds nothing because command text 24269 takes no parameters.
                this.ExecuteCommand(ResourceStrings.LookupString(24269), (setter) =>
                {
                });
            }
        }

        /// <summary>
        /// Maps one job row into a JobRecord for GetJob, GetAllJobs and GetActiveJobs; it reads
        /// columns 0 to 33 by position, so any query passed here must return them in this exact
        /// order. Properties that no column supplies get fixed values: TagNames, CurrentTagNames
        /// and CurrentAdjustments are null, ExpectedMinutesWorkedPerDay is 0 and
        /// CurrentPauseDateTimeStartedSince1970 is 0. ClockState is derived from column 4, so a
        /// stored start time of 1,700,000,000 gives ClockedIn, while 0 or any negative value gives
        /// ClockedOut.
        /// </summary>
        private JobRecord ConvertRecordToJob(IDataReader record)
        {
            // Column 4 is read once into a local because it feeds both
            // CurrentDateTimeStartedSince1970 and the ClockState test further down.
            double currentDateTimeStartedSince1970 = record.ReadDouble(4);

            var job = new JobRecord
            {
                JobId = record.ReadInt(0),
                JobName = record.ReadString(1),
                Comment = record.ReadString(2),
                HourlyRate = record.ReadFloat(3),
                CurrentDateTimeStartedSince1970 = currentDateTimeStartedSince1970,
                PaymentFrequency = record.ReadInt(5),
                PayPeriodDay = record.ReadInt(6),
                SecondPayPeriodDay = record.ReadInt(7),
                NetPercentage = record.ReadDouble(8),
                BiweeklySeedPayPeriodEndDate = record.ReadDouble(9),
                PayDeductionAmount = record.ReadDouble(10),
                DurationIncrement = record.ReadInt(11),
                DurationRoundingStrategy = record.ReadInt(12),
                DailyOvertimeRate1 = record.ReadInt(13),
                DailyOvertimeRate2 = record.ReadInt(14),
                WeeklyOvertimeRate1 = record.ReadInt(15),
                WeeklyOvertimeRate2 = record.ReadInt(16),
                DailyNumberOfHoursForOvertime1 = record.ReadInt(17),
                DailyNumberOfHoursForOvertime2 = record.ReadInt(18),
                WeeklyNumberOfHoursForOvertime1 = record.ReadInt(19),
                WeeklyNumberOfHoursForOvertime2 = record.ReadInt(20),
                DailyNumberOfMinutesForOvertime1 = record.ReadInt(21),
                DailyNumberOfMinutesForOvertime2 = record.ReadInt(22),
                WeeklyNumberOfMinutesForOvertime1 = record.ReadInt(23),
                WeeklyNumberOfMinutesForOvertime2 = record.ReadInt(24),
                ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = record.ReadInt(25),
                LastActivityDate = record.ReadDouble(26),
                LocationLatitude = record.ReadDouble(27),
                LocationLongitude = record.ReadDouble(28),
                LocationAccuracy = record.ReadDouble(29),
                LocationShouldAutoUpdate = record.ReadInt(30),
                LocationRadius = record.ReadDouble(31),
                ClockedInDueToLocation = record.ReadInt(32),
                LocationLeaveActionSuppressed = record.ReadInt(33),
                TagNames = null,
                ExpectedMinutesWorkedPerDay = 0,
                CurrentTagNames = null,
                CurrentAdjustments = null,

                // If CurrentDateTimeStartedSince1970 > 0 that means
                // that the ClockState should be Clocked In.
                ClockState = currentDateTimeStartedSince1970 > 0
                            ? JobClockState.ClockedIn
                            : JobClockState.ClockedOut,
                CurrentPauseDateTimeStartedSince1970 = 0
            };

            return job;
        }

        /// <summary>
        /// Static because it needs no instance state; it maps the 32-column layout, 0 to 31, shared
        /// by GetTimeEntriesInRange and ListTimeEntries, so all four of their command texts must
        /// return columns in this order. TimeZone comes from column 23 here, between the weekly
        /// hour and minute thresholds, which differs from the single-entry query in
        /// GetTimeEntryDetail.
        /// </summary>
        private static TimeEntryDetail ConvertRecordToTimeEntry(IDataReader record)
        {
            return new TimeEntryDetail
            {
                TimeWorkedEntryId = record.ReadInt(0),
                JobId = record.ReadInt(1),
                DateTimeStartedSince1970 = record.ReadDouble(2),
                DateTimeEndedSince1970 = record.ReadDouble(3),
                EffectiveHourlyRate = record.ReadFloat(4),
                Comment = record.ReadString(5),
                JobName = record.ReadString(6),
                PaymentFrequency = record.ReadInt(7),
                PayPeriodDay = record.ReadInt(8),
                SecondPayPeriodDay = record.ReadInt(9),
                NetPercentage = record.ReadDouble(10),
                BiweeklySeedPayPeriodEndDate = record.ReadDouble(11),
                PayDeductionAmount = record.ReadDouble(12),
                DurationIncrement = record.ReadInt(13),
                DurationRoundingStrategy = record.ReadInt(14),
                DailyOvertimeRate1 = record.ReadInt(15),
                DailyOvertimeRate2 = record.ReadInt(16),
                WeeklyOvertimeRate1 = record.ReadInt(17),
                WeeklyOvertimeRate2 = record.ReadInt(18),
                DailyNumberOfHoursForOvertime1 = record.ReadInt(19),
                DailyNumberOfHoursForOvertime2 = record.ReadInt(20),
                WeeklyNumberOfHoursForOvertime1 = record.ReadInt(21),
                WeeklyNumberOfHoursForOvertime2 = record.ReadInt(22),
                TimeZone = record.ReadString(23),
                DailyNumberOfMinutesForOvertime1 = record.ReadInt(24),
                DailyNumberOfMinutesForOvertime2 = record.ReadInt(25),
                WeeklyNumberOfMinutesForOvertime1 = record.ReadInt(26),
                WeeklyNumberOfMinutesForOvertime2 = record.ReadInt(27),
                ExcludeDailyOvertimeFromWeeklyOvertimeCalculations = record.ReadInt(28),
                ExcludeFromOvertimeCalculations = record.ReadInt(29),
                ClockedInDueToLocation = record.ReadInt(30),
                ClockedOutDueToLocation = record.ReadInt(31)
            };
        }

        public virtual IEnumerable<FilterRecord> GetPaymentSchedules()
        {
            return new FilterRecord[0];
        }

        public virtual IEnumerable<FilterRecord> GetPayPeriods()
        {
            return new FilterRecord[0];
        }

        public virtual IEnumerable<FilterRecord> GetOvertimeRules()
        {
            return new FilterRecord[0];
        }

        public virtual FilterRecord FindJobRate(int id)
        {
            return null;
        }

        public virtual FilterRecord FindPayPeriod(int id)
        {
            return null;
        }

        public virtual FilterRecord FindOvertimeRule(int id)
        {
            return null;
        }

        public virtual void ArchiveJob(int jobId)
        {
        }

        public virtual void RestoreJob(int jobId)
        {
        }

        public virtual void PurgeJob(int jobId)
        {
        }
    }
}
