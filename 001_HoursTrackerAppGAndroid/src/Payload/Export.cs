// Export, filters and preferences: the later name these screens use for a filter, pointed at the
// existing interface that every stored filter (Filter, JobItemFilter) implements.
global using FilterData = prinotix.HoursTracker.Csharp.Portable.Business.IFilter;
