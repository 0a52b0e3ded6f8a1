// The app was written against later names ("Payload") for classes the portable libraries hold under
// their own names. Each line below points every caller of one such name at the existing class.
global using prinotix.HoursTracker.Csharp.Portable.Business;
global using prinotix.HoursTracker.Csharp.Portable.Common;
global using prinotix.HoursTracker.Csharp.Portable.Data;
global using prinotix.HoursTracker.Csharp.Portable.Facade;

// Business
global using TimeEntry = prinotix.HoursTracker.Csharp.Portable.Business.TimeWorkedEntry;
global using SyncItem = prinotix.HoursTracker.Csharp.Portable.Business.TimeWorkedEntryForPayCalc;
global using EntryRecord = prinotix.HoursTracker.Csharp.Portable.Business.Filter;
global using EntryFilter = prinotix.HoursTracker.Csharp.Portable.Business.JobItemFilter;
global using ClockState = prinotix.HoursTracker.Csharp.Portable.Business.ExportConfig;
global using FilterableItem = prinotix.HoursTracker.Csharp.Portable.Business.IFilterableItem;
global using IJobTagged = prinotix.HoursTracker.Csharp.Portable.Business.IFilterableJobItem;
global using ITimeEntry = prinotix.HoursTracker.Csharp.Portable.Business.IFilterableJobItem;
global using TimeAdjustment = prinotix.HoursTracker.Csharp.Portable.Business.Adjustment;
global using AdjustmentType = prinotix.HoursTracker.Csharp.Portable.Business.AdjustmentKind;
global using AmountPerUnit = prinotix.HoursTracker.Csharp.Portable.Business.AdjustmentAmountPer;
global using PaymentFrequency = prinotix.HoursTracker.Csharp.Portable.Business.JobPaymentFrequency;
global using JobOvertimeSettings = prinotix.HoursTracker.Csharp.Portable.Business.OvertimeSettings;
global using AppScope = prinotix.HoursTracker.Csharp.Portable.Business.DataManagerChangedJobOrTimeDataNotification;
global using FilterTypeMessage = prinotix.HoursTracker.Csharp.Portable.Business.DataManagerChangedFilterDataNotification;
global using JobClockedInNotification = prinotix.HoursTracker.Csharp.Portable.Business.JobWasClockedInNotification;
global using JobClockedOutNotification = prinotix.HoursTracker.Csharp.Portable.Business.JobWasClockedOutNotification;

// Common
global using ClockLocation = prinotix.HoursTracker.Csharp.Portable.Common.Location;
global using Coordinate2D = prinotix.HoursTracker.Csharp.Portable.Common.LocationCoordinate2D;
global using GeoPoint = prinotix.HoursTracker.Csharp.Portable.Common.LocationCoordinate2D;
global using CultureOperationQueue = Toolkit.SerialWorkQueue;
global using OperationContext = Toolkit.CancellableWork;

// Data
global using ISharedDataManager = prinotix.HoursTracker.Csharp.Portable.Data.IDataManager;
global using JobRepository = prinotix.HoursTracker.Csharp.Portable.Data.DataManager;
global using AdjustmentSerializer = prinotix.HoursTracker.Csharp.Portable.Data.AdjustmentsCoder;
global using SqliteDataAccess = prinotix.HoursTracker.Csharp.Portable.Data.Sqlite.Version36SqliteDataConnector;
global using ISqlRepository = prinotix.HoursTracker.Csharp.Portable.Data.Sqlite.ISqliteDataConnector;
global using IDatabaseResetter = prinotix.HoursTracker.Csharp.Portable.Data.Sqlite.ISqliteDataConnector;
global using SqliteConnectionAdapter = App.Contracts.SqliteDatabase;
global using DatabaseVerifier = App.Contracts.SqliteMetricsQuery;

// Facade
global using JobService = prinotix.HoursTracker.Csharp.Portable.Facade.JobFacade;
global using TimeEntryService = prinotix.HoursTracker.Csharp.Portable.Facade.TimeEntryFacade;
global using FilterService = prinotix.HoursTracker.Csharp.Portable.Facade.FilterFacade;
global using PayPeriodService = prinotix.HoursTracker.Csharp.Portable.Facade.PayPeriodFacade;
global using DataExporter = prinotix.HoursTracker.Csharp.Portable.Facade.DataExportFacade;
global using DurationFormatter2 = prinotix.HoursTracker.Csharp.Portable.Facade.IDurationFormatter;
global using DurationFormatterFactory = prinotix.HoursTracker.Csharp.Portable.Facade.ConfigDrivenDurationFormatterFactory;
global using JobSort = prinotix.HoursTracker.Csharp.Portable.Facade.JobFacadeJobSortOrder;
global using GroupingStyle = prinotix.HoursTracker.Csharp.Portable.Facade.PayPeriodFacadeGroupingStyle;
global using AggregationStyle = prinotix.HoursTracker.Csharp.Portable.Facade.TimeEntryFacadeAggregationStyle;
global using PayPeriodSummary = prinotix.HoursTracker.Csharp.Portable.Facade.PayPeriod;
global using ClockStatus = prinotix.HoursTracker.Csharp.Portable.Facade.RunningJobStatus;
global using TimeWorkedAggregation = prinotix.HoursTracker.Csharp.Portable.Facade.IAggregatedTimeEntryWithJobPayDetailsViews;
global using IEntryJobInfo = prinotix.HoursTracker.Csharp.Portable.Facade.ITimeWorkedEntryView;

// App
global using BillingClient = HoursTrackerApp.GAndroid.InAppBilling.InAppBillingServiceConnectionController;
global using TimeWorkedEntryDirectionAdjustment = prinotix.HoursTracker.Csharp.Portable.Business.TimeEntryAdjustmentDirection;
global using DurationFormatter3 = prinotix.HoursTracker.Csharp.Portable.Facade.HoursMinutesDurationFormatter;
global using IJob = prinotix.HoursTracker.Csharp.Portable.Business.Job;
global using Toolkit;
global using Payload;
global using AppServices = prinotix.HoursTracker.Csharp.Portable.Business.HoursTrackerBootstrap;
global using AppServices2 = prinotix.HoursTracker.Csharp.Portable.Business.UserSettings;
global using DateRangeOption = prinotix.HoursTracker.Csharp.Portable.Business.ExportComputedDateRange;
global using PayType = prinotix.HoursTracker.Csharp.Portable.Business.RoundingStrategy;
