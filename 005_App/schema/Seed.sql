-- The seed database at schema version 31: the tables and columns that the version 21 to 29
-- connectors read and write. The upgrade steps to version 32-36 (Version36SqliteDataConnector)
-- add the rest.
CREATE TABLE DatabaseVersion (versionNumber REAL);
INSERT INTO DatabaseVersion (versionNumber) VALUES (31);

CREATE TABLE Settings (name TEXT PRIMARY KEY, value TEXT);

CREATE TABLE Job (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name TEXT, comment TEXT, currentHourlyRate REAL, currentDateTimeStarted REAL,
    paymentFrequency INTEGER, payPeriodDay INTEGER, secondPayPeriodDay INTEGER, netPercentage REAL,
    biweeklySeedPayPeriodEndDate REAL, payDeductionAmount REAL,
    durationIncrement INTEGER, durationRoundingStrategy INTEGER,
    dailyOvertimeRate1 INTEGER, dailyOvertimeRate2 INTEGER, weeklyOvertimeRate1 INTEGER, weeklyOvertimeRate2 INTEGER,
    dailyNumberOfHoursForOvertime1 INTEGER, dailyNumberOfHoursForOvertime2 INTEGER,
    weeklyNumberOfHoursForOvertime1 INTEGER, weeklyNumberOfHoursForOvertime2 INTEGER,
    dailyNumberOfMinutesForOvertime1 INTEGER, dailyNumberOfMinutesForOvertime2 INTEGER,
    weeklyNumberOfMinutesForOvertime1 INTEGER, weeklyNumberOfMinutesForOvertime2 INTEGER,
    excludeDailyOvertimeFromWeeklyOvertimeCalculations INTEGER, lastActivityDate REAL,
    locationLatitude REAL, locationLongitude REAL, locationAccuracy REAL, locationShouldAutoUpdate INTEGER,
    locationRadius REAL, clockedInDueToLocation INTEGER, locationLeaveActionSuppressed INTEGER,
    tagNames TEXT, ExpectedMinutesWorkedPerDay INTEGER);

CREATE TABLE TimeWorkedEntry (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    jobId INTEGER, dateTimeStarted REAL, dateTimeEnded REAL, effectiveHourlyRate REAL, comment TEXT,
    timeZone TEXT, excludeFromOvertimeCalculations INTEGER, clockedInDueToLocation INTEGER,
    clockedOutDueToLocation INTEGER, tagNames TEXT);

CREATE TABLE ExportConfig (
    emailAddress TEXT, subject TEXT, messageBodyIndex INTEGER, attachmentIndex INTEGER,
    exportFromDate REAL, exportToDate REAL, exportByJob INTEGER, includeComments INTEGER,
    rollUpEntriesByDay INTEGER, groupBy INTEGER, computedDateRange INTEGER,
    includeEarnings INTEGER, includeTags INTEGER);
INSERT INTO ExportConfig (messageBodyIndex, attachmentIndex, exportFromDate, exportToDate, exportByJob, includeComments,
    rollUpEntriesByDay, groupBy, computedDateRange, includeEarnings, includeTags) VALUES (0, 0, 0, 0, 1, 1, 0, 0, 1, 1, 1);

CREATE TABLE ExportJobs (jobId INTEGER);

CREATE TABLE JobTag (Name TEXT PRIMARY KEY);
CREATE TABLE EntryTag (Name TEXT PRIMARY KEY);

CREATE TABLE JobFilter (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, DateRange INTEGER, StartDate REAL, EndDate REAL, TagNames TEXT, ExcludeTagNames TEXT);
CREATE TABLE EntryFilter (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, DateRange INTEGER, StartDate REAL, EndDate REAL, TagNames TEXT, ExcludeTagNames TEXT);
CREATE TABLE PayPeriodFilter (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, DateRange INTEGER, StartDate REAL, EndDate REAL, TagNames TEXT, ExcludeTagNames TEXT);
