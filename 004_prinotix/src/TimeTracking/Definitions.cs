/*
 * Holds two mutable settings holders, one for export choices and one for a named tag filter, whose
 * properties only read and write private backing fields with no checks or logic linking one field
 * to another.
 */
namespace TimeTracking
{
    /// <summary>
    /// Each property stores whatever it is given, so nothing keeps ExportFromDate at or before
    /// ExportToDate, and a fresh instance reads null for both strings and 0 for every number until
    /// a setter runs.
    /// </summary>
    public sealed class ExportOptions
    {
        private string emailAddress;
        private string subject;
        private int messageBodyIndex;
        private int attachmentIndex;
        /// <summary>
        /// The dates are plain doubles and nothing here converts them, so the code that writes them
        /// and the code that reads them must agree on one encoding.
        /// </summary>
        private double exportFromDate;
        private double exportToDate;
        /// <summary>
        /// These options are ints rather than bools, so values other than 0 and 1 can be stored,
        /// and the class does not restrict them.
        /// </summary>
        private int exportByJob;
        private int includeComments;
        private int rollUpEntriesByDay;
        private int groupBy;
        private int computedDateRange;
        private int includeEarnings;
        private int includeTags;

        public string EmailAddress {
            get => this.emailAddress;
            set => this.emailAddress = value;
        }

        public string Subject {
            get => this.subject;
            set => this.subject = value;
        }

        public int MessageBodyIndex {
            get => this.messageBodyIndex;
            set => this.messageBodyIndex = value;
        }

        public int AttachmentIndex {
            get => this.attachmentIndex;
            set => this.attachmentIndex = value;
        }

        public double ExportFromDate {
            get => this.exportFromDate;
            set => this.exportFromDate = value;
        }

        public double ExportToDate {
            get => this.exportToDate;
            set => this.exportToDate = value;
        }

        public int ExportByJob {
            get => this.exportByJob;
            set => this.exportByJob = value;
        }

        public int IncludeComments {
            get => this.includeComments;
            set => this.includeComments = value;
        }

        public int RollUpEntriesByDay {
            get => this.rollUpEntriesByDay;
            set => this.rollUpEntriesByDay = value;
        }

        public int GroupBy {
            get => this.groupBy;
            set => this.groupBy = value;
        }

        public int ComputedDateRange {
            get => this.computedDateRange;
            set => this.computedDateRange = value;
        }

        public int IncludeEarnings {
            get => this.includeEarnings;
            set => this.includeEarnings = value;
        }

        public int IncludeTags {
            get => this.includeTags;
            set => this.includeTags = value;
        }
    }

    /// <summary>
    /// FilterId starts at 0 and every name string at null, and the setters store empty or repeated
    /// values as given.
    /// </summary>
    public sealed class FilterDefinition
    {
        private int filterId;
        private string name;
        /// <summary>
        /// Each tag list is a single string that is never split or parsed here, so any separator
        /// format is up to the code that reads it.
        /// </summary>
        private string tagNames;
        private string excludeTagNames;
        private string systemTagNames;
        private string excludeSystemTagNames;

        public int FilterId {
            get => this.filterId;
            set => this.filterId = value;
        }

        public string Name {
            get => this.name;
            set => this.name = value;
        }

        public string TagNames {
            get => this.tagNames;
            set => this.tagNames = value;
        }

        public string ExcludeTagNames {
            get => this.excludeTagNames;
            set => this.excludeTagNames = value;
        }

        public string SystemTagNames {
            get => this.systemTagNames;
            set => this.systemTagNames = value;
        }

        public string ExcludeSystemTagNames {
            get => this.excludeSystemTagNames;
            set => this.excludeSystemTagNames = value;
        }
    }
}
