/*
 * Holds a read-only list of earnings summaries tagged with a pay period kind, and it can only be
 * built through two factories. CreateForJob produces a Biweekly sheet carrying a job id and name.
 * CreateOrdered produces a Free sheet carrying a booking date, with its entries sorted by job
 * name. Each kind-specific property throws when read on a sheet of the other kind, so callers must
 * check Job first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Payroll
{
    public sealed class JobTimeSheet
    {
        readonly PayPeriodKind JBDE_Job;
        int JBDE_JobId;
        string JBDE_JobName;
        DateTime JBDE_FreeBookingDate;
        /// <summary>
        /// Filled once in the constructor, which enumerates the source sequence there, so later
        /// changes to that source are not seen.
        /// </summary>
        readonly List<EarningsSummary> JBDE_RecentTimeWorkedEntries = new List<EarningsSummary>();

        /// <summary>
        /// Private so that the kind and its matching kind-specific fields are always set together
        /// by one of the factories.
        /// </summary>
        JobTimeSheet(PayPeriodKind job, IEnumerable<EarningsSummary> recentTimeWorkedEntries)
        {
            JBDE_Job = job;
            JBDE_RecentTimeWorkedEntries.AddRange(recentTimeWorkedEntries);
        }

        public PayPeriodKind Job {
            get {
                return JBDE_Job;
            }
        }

        /// <summary>
        /// Readable only on Biweekly sheets; any other kind throws a plain Exception.
        /// </summary>
        public int JobId {
            get {
                if (JBDE_Job != PayPeriodKind.Biweekly) throw new Exception("only for free");

                return JBDE_JobId;
            }
            private set {
                JBDE_JobId = value;
            }
        }

        /// <summary>
        /// Like JobId, this is readable only when the kind is Biweekly.
        /// </summary>
        public string JobName {
            get {
                if (JBDE_Job != PayPeriodKind.Biweekly) throw new Exception("only for free");

                return JBDE_JobName;
            }
            private set {
                JBDE_JobName = value;
            }
        }

        /// <summary>
        /// Readable only on Free sheets; a Biweekly sheet throws.
        /// </summary>
        public DateTime FreeBookingDate {
            get {
                if (JBDE_Job != PayPeriodKind.Free) throw new Exception("only for free");

                return JBDE_FreeBookingDate;
            }
            private set {
                JBDE_FreeBookingDate = value;
            }
        }

        public IEnumerable<EarningsSummary> RecentTimeWorkedEntries {
            get {
                return JBDE_RecentTimeWorkedEntries;
            }
        }

        public static JobTimeSheet CreateForJob(int jobId, string jobName, IEnumerable<EarningsSummary> recentTimeWorkedEntries) {
            JobTimeSheet result = new JobTimeSheet(PayPeriodKind.Biweekly, recentTimeWorkedEntries);
            result.JobId = jobId;
            result.JobName = jobName;
            return result;
        }

        public static JobTimeSheet CreateOrdered(DateTime freeBookingDate, IEnumerable<EarningsSummary> recentTimeWorkedEntries) {
            // OrderBy is deferred, but the constructor's AddRange enumerates it immediately, so
            // entries are stored in the job-name order defined by Comparers.NameComparer.
            JobTimeSheet result = new JobTimeSheet(PayPeriodKind.Free, recentTimeWorkedEntries.OrderBy((EarningsSummary f) => f.JobName, Comparers.NameComparer));
            result.FreeBookingDate = freeBookingDate;
            return result;
        }
    }
}
