// Area "Entries": later names of the time-entry screens pointed at the classes that hold them.

// The section header of a pay-period list: a description with the count and totals of its rows,
// as AggregatedEntriesSection holds for the aggregated lists.
global using PayPeriodsSection = HoursTrackerApp.GAndroid.Entries.AggregatedEntriesSection;
