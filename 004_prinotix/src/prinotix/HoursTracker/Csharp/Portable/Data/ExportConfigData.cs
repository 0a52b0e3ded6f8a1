/*
 * Mutable holder for export settings: recipient address, subject, chosen body and attachment
 * indexes, a date range held as doubles, and int-coded options. Nothing checks the values, and
 * unset fields stay zero or null.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    public class ExportConfigData
    {
        public string EmailAddress { get; set; }
        public string Subject { get; set; }
        public int MessageBodyIndex { get; set; }
        public int AttachmentIndex { get; set; }
        public double ExportFromDate { get; set; }
        public double ExportToDate { get; set; }
        public int ExportByJob { get; set; }
        public int IncludeComments { get; set; }
        public int RollUpEntriesByDay { get; set; }
        public int GroupBy { get; set; }
        public int ComputedDateRange { get; set; }
        public int IncludeEarnings { get; set; }
        public int IncludeTags { get; set; }
    }
}
