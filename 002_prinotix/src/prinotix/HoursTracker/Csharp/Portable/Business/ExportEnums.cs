/*
 * Two export settings: which preset date range to export, with None as zero, and whether the
 * output groups by job first or by day first.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    public enum ExportComputedDateRange
    {
        ExportComputedDateRangeNone = 0,
        ExportComputedDateRangeAllDates = 1,
        ExportComputedDateRangeToday = 2,
        ExportComputedDateRangeYesterday = 3,
        ExportComputedDateRangeLast7Days = 4,
        ExportComputedDateRangeLast14Days = 5,
        ExportComputedDateRangeLast30Days = 6
    }

    public enum ExportGroupBy
    {
        ExportGroupByJobThenDay = 0,
        ExportGroupByDayThenJob = 1
    }
}
