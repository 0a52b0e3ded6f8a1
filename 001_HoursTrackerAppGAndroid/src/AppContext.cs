/*
 * Owns the app's single SQLite database connection, prepares the surroundings the rest of the app
 * relies on, and reschedules per-job time alerts. A static constructor subscribes to app
 * notifications and installs a lazily built duration formatter. The first data access goes through
 * EnsureInitialized, which opens the file (copying a bundled asset when needed), upgrades the
 * schema and checks the contents. Every access, close, export and restore is serialised on the one
 * InitLocker. CloseDatabase runs backup and restore work on the file while that lock is held, and
 * the next access then reopens the file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.App.Backup;
using Android.Content;
using Android.Support.V4.Content;
using HoursTrackerApp.GAndroid.Common;
using HoursTrackerApp.GAndroid.HoursTrackerCloud;
using HoursTrackerApp.GAndroid.Locations;
using HoursTrackerApp.GAndroid.Model;
using Mono.Data.Sqlite;
using Payload;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Holds only static state, so the whole app shares one connection, one repository and one set
    /// of notification queues.
    /// </summary>
    public static class AppContext
    {
        /// <summary>
        /// Calling any static member forces the static constructor to have run first, so this empty
        /// call is enough to run the subscriptions and setup below at a point the caller chooses.
        /// </summary>
        public static void Init()
        {
            // do nothing, just need this class initialized here.
        }

        private const string JobsHoursDatabaseFilename = "jobsHoursDb.sqlite";

        /// <summary>
        /// A new SqliteDataAccess is built on every (re)connection; the repository in _dataLayer is
        /// pointed at the newest one.
        /// </summary>
        private static SqliteDataAccess _dataLayerSql;
        /// <summary>
        /// Created once by the first connection and kept afterwards; later reconnections only swap
        /// its DataConnector.
        /// </summary>
        private static JobRepository _dataLayer;
        private static readonly SharedDataStore SharedDataStoreInstance = new SharedDataStore();
        private static SqliteConnection _connection;
        /// <summary>
        /// Read and written only under InitLocker. CloseDatabase clears it, and the next access
        /// then goes through the full open, upgrade and check sequence again.
        /// </summary>
        private static bool _isInitialized;
        private static string _connectionString;
        /// <summary>
        /// The single lock behind initialisation, CloseDatabase and every SharedDataStore member.
        /// C# locks are re-entrant, so a SharedDataStore member that holds it can still call
        /// EnsureInitialized, which takes it again.
        /// </summary>
        private static readonly object InitLocker = new object();
        private static string _databaseGuid;
        /// <summary>
        /// True only when SetupDatabaseFile actually copied the asset during the latest
        /// initialisation. Each EnsureInitialized pass resets it to false.
        /// </summary>
        private static bool _firstLaunch;
        private static readonly CurrentDurationFormatterProxy CurrentDurationFormatterProxyInstance = new CurrentDurationFormatterProxy();
        private static readonly DurationFormatterFactory DurationFormatterFactoryInstance = new DurationFormatterFactory();
        /// <summary>
        /// Replaced by InitializeDurationFormatter each time display preferences change, so a
        /// formatter built before the change is not reused.
        /// </summary>
        private static Lazy<DurationFormatter2> _durationFormatter;
        /// <summary>
        /// Created on first use, so a BackupManager is only made once a jobs change actually needs
        /// to report one.
        /// </summary>
        private static readonly Lazy<BackupManager> BackupManagerInstance =
            new Lazy<BackupManager>(() => new BackupManager(Android.App.Application.Context));
        /// <summary>
        /// Separate queues let a per-job alert rescheduling pass and a service restart each cancel
        /// only their own pending work.
        /// </summary>
        private static readonly CultureOperationQueue BounceNotificationsQueue = CultureRetainingOperationQueueFactory.Create();
        private static readonly CultureOperationQueue BounceClockedInNotificationQueue = CultureRetainingOperationQueueFactory.Create();
        /// <summary>
        /// Set to true by OnJobsCollectionChanged. Nothing in this class sets it back to false;
        /// that is left to other users of the public setter.
        /// </summary>
        private static bool _dataChanged;

        /// <summary>
        /// Null until the first successful EnsureInitialized, which reads it from the settings
        /// table.
        /// </summary>
        public static string DatabaseGuid => _databaseGuid;

        public static bool FirstLaunch => _firstLaunch;

        public static bool DataChanged
        {
            get { return _dataChanged; }
            set { _dataChanged = value; }
        }

        /// <summary>
        /// The same text is used for the file name in GetDatabaseFilepath and for the bundled asset
        /// that SetupDatabaseFile copies.
        /// </summary>
        public static string DatabaseFilename => StringTable.GetText(2550);

        /// <summary>
        /// Opens no database connection itself. The formatter is lazy, and data access only starts
        /// when SharedDataStore or the formatter is first used.
        /// </summary>
        static AppContext()
        {
            // Runs ExecuteWithZone with an empty callback on the thread pool and does not wait for
            // it, so the static constructor returns without waiting for that call.
            Task.Run(() => NodaDefaultTimeZoneCache.ExecuteWithZone(dtz => { }));
            AppServices.SetSingleInstance(new AppServices());
            InitializeDurationFormatter();
            // Constructs and discards a calendar instance; only the side effects of construction
            // matter here.
            new UmAlQuraCalendar();
            LocationTracker.Instance.SetUp(false);

            // From here on, AppServices2 reads user settings through the same lock-guarded store
            // that SharedDataManager exposes.
            AppServices2.UserSettingsProvider = SharedDataStoreInstance;

            // When display preferences change, settings-driven behaviour is reset and a fresh lazy
            // formatter is installed, so the next use of DurationFormatter builds a new one.
            NotificationCenter<DisplayPreferencesChangedNotification>.DefaultCenter.SubscribeSticky(
                new object(),
                (s, e) =>
                    {
                        AppServices.SharedInstance.ResetSettingsDrivenBehaviors();
                        InitializeDurationFormatter();
                    });

            // Any AppScope notification, including the one RestoreDatabase posts, marks data as
            // changed, asks for a backup and reschedules the per-job alerts.
            NotificationCenter<AppScope>.DefaultCenter.SubscribeToPosted(
                new object(),
                OnJobsCollectionChanged);

            // Forwards clock-out and clock-in events to the location receiver with the job from
            // the notification payload.
            NotificationCenter<JobClockedOutNotification>.DefaultCenter.SubscribeToPosted(
                new object(),
                (s, e) => LocationTrackerReceiver.JobWasClockedOut(e.Object.Job));

            NotificationCenter<JobClockedInNotification>.DefaultCenter.SubscribeToPosted(
                new object(),
                (s, e) => LocationTrackerReceiver.JobWasClockedIn(e.Object.Job));
        }

        public static ISharedDataManager SharedDataManager => SharedDataStoreInstance;

        public static DurationFormatter2 DurationFormatter => CurrentDurationFormatterProxyInstance;

        /// <summary>
        /// Restarts the clocked-in foreground service. A burst of calls is collapsed through
        /// cancellation of pending work on its own queue.
        /// </summary>
        public static void BounceClockedInNotificationAndWidgetService()
        {
            // Drops any still-pending restart before queuing this one, so repeated requests do not
            // each restart the service.
            BounceClockedInNotificationQueue.CancelPending();
            BounceClockedInNotificationQueue.Enqueue(
                context => 
                    {
                        if (context.IsCanceled)
                        {
                            return;
                        }

                        // The pause gives a later call time to cancel this operation. The second
                        // IsCanceled check then lets it exit without stopping or starting the
                        // service.
                        Thread.Sleep(TimeSpan.FromMilliseconds(300));
                        if (context.IsCanceled)
                        {
                            return;
                        }

                        // Stopping before starting makes the service start afresh rather than keep
                        // the state of a running instance.
                        ClockedInNotificationAndWidgetService.StopServiceIfStarted();
                        ContextCompat.StartForegroundService(
                            Android.App.Application.Context,
                            new Intent(Android.App.Application.Context, typeof(ClockedInNotificationAndWidgetService)));
                    });
        }

        /// <summary>
        /// Reschedules the two per-job alerts on a background queue: one fires when the expected
        /// daily time is reached, the other 15 minutes before. A newer call cancels a pass that has
        /// not finished yet.
        /// </summary>
        public static void HandleNotifications(IEnumerable<JobUiView> jobViews)
        {
            BounceNotificationsQueue.CancelPending();
            BounceNotificationsQueue.Enqueue(
                context =>
                    {
                        if (context.IsCanceled)
                        {
                            return;
                        }

                        // If the service cannot be obtained as an AlarmManager, a warning is
                        // logged and the pass ends with nothing cancelled or scheduled.
                        var alarmManager = Android.App.Application.Context.GetSystemService(StringTable.GetText(13463)) as AlarmManager;
                        if (alarmManager == null)
                        {
                            AndroidLog.Warn(StringTable.GetText(2587), StringTable.GetText(13549));
                            return;
                        }

                        // The job sequence is only enumerated here, inside the queued operation,
                        // so it is read when the pass runs and not when HandleNotifications is
                        // called.
                        var iteration = 0;
                        foreach (var jobUiView in jobViews)
                        {
                            if (context.IsCanceled)
                            {
                                return;
                            }

                            iteration++;
                            // Every 20th job (iteration 20, 40, ...) runs a generation-0
                            // collection during long passes.
                            if (iteration % 20 == 0)
                            {
                                GC.Collect(0);
                            }

                            // Defaults to "no alert". It only becomes true for a clocked-in job
                            // with a positive daily target and a non-null alert time. In every
                            // other case the unset DateTime only fills the near-alert intent.
                            var needsPerDayTimeReachedNotification = false;
                            var timePerDayReachedTime = new DateTime();
                            if (jobUiView.IsClockedIn 
                                && jobUiView.Job.ExpectedMinutesWorkedPerDay > 0)
                            {
                                var optionTime = jobUiView.GetExpectedTimePerDayAlertTime();
                                if (optionTime != null)
                                {
                                    needsPerDayTimeReachedNotification = true;
                                    timePerDayReachedTime = optionTime.Value;
                                }
                            }

                            // Converts the target to hours for display, e.g.
                            // ExpectedMinutesWorkedPerDay 450 gives 7.5.
                            var timePerDay = (decimal)jobUiView.Job.ExpectedMinutesWorkedPerDay / 60.0m;
                            var intent = TimePerDayReachedNotificationManager
                                .CreateIntent(jobUiView.Job.JobId, jobUiView.Job.JobName, timePerDay);
                            intent.AddFlags(ActivityFlags.IncludeStoppedPackages);
                            // Both pending intents use JobId as the request code, so each job's
                            // alarms are looked up and replaced per job. UpdateCurrent puts the
                            // latest extras on an existing match.
                            var pendingIntentImmediate = PendingIntent.GetBroadcast(
                                Android.App.Application.Context,
                                jobUiView.Job.JobId,
                                intent,
                                PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);
                            // The near-alert intent carries the reached time, so it can show when
                            // the target will be met.
                            var intentNear = TimePerDayNearNotificationManager
                                .CreateIntent(jobUiView.Job.JobId, jobUiView.Job.JobName, timePerDay, timePerDayReachedTime);
                            intentNear.AddFlags(ActivityFlags.IncludeStoppedPackages);
                            var pendingIntentNear = PendingIntent.GetBroadcast(
                                Android.App.Application.Context,
                                jobUiView.Job.JobId,
                                intentNear,
                                PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);

                            // Both alarms are cancelled before anything is set. A job that is no
                            // longer clocked in, has no target or is already past its time is left
                            // with no pending alerts from earlier passes.
                            alarmManager.Cancel(pendingIntentNear);
                            alarmManager.Cancel(pendingIntentImmediate);

                            // Nothing is scheduled for a time already in the past. Example:
                            // reached time 17:00 and now 16:50 sets the reached alarm for 17:00.
                            // The near time is 16:45, which is past, so no near alarm is set.
                            if (needsPerDayTimeReachedNotification)
                            {
                                if (DateTimeKindExtensions.IsAfter(timePerDayReachedTime, DateTimeKindExtensions.ToLocalTimeFast(DateTime.UtcNow)))
                                {
                                    // AlarmManager takes wall-clock milliseconds since the Unix
                                    // epoch, so the timestamp in seconds is multiplied by 1000.
                                    // RtcWakeup wakes the device when the alarm fires.
                                    var alarmTime = System.Convert.ToInt64(DateTimeKindExtensions.ToUnixTimestamp(timePerDayReachedTime) * 1000);
                                    alarmManager.Set(AlarmType.RtcWakeup, alarmTime, pendingIntentImmediate);

                                    // The near alert is 15 minutes before the reached time. It is
                                    // only scheduled when that moment is still in the future.
                                    var notificationTime = timePerDayReachedTime.Subtract(TimeSpan.FromMinutes(15));
                                    if (DateTimeKindExtensions.IsAfter(notificationTime, DateTimeKindExtensions.ToLocalTimeFast(DateTime.UtcNow)))
                                    {
                                        var notificationAlarmTime = System.Convert.ToInt64(DateTimeKindExtensions.ToUnixTimestamp(notificationTime) * 1000);
                                        alarmManager.Set(AlarmType.RtcWakeup, notificationAlarmTime, pendingIntentNear);
                                    }
                                }
                            }

                            // Runs once per job. Each call cancels the restart queued by the
                            // previous one, so only the last one is expected to get through its
                            // pause. An empty job list triggers no restart at all.
                            BounceClockedInNotificationAndWidgetService();
                        }
                    });
        }

        /// <summary>
        /// The event handler is async void. The backup request runs on the thread pool without
        /// being awaited, while the alert pass waits for the job list.
        /// </summary>
        private static async void OnJobsCollectionChanged(object sender, NotificationCenterEventArgs<AppScope> e)
        {
            DataChanged = true;
            // DataChanged is set before anything is awaited, so it is already true when the
            // handler first yields.
            TaskExtensions.Forget(Task.Run(() => BackupManagerInstance.Value.DataChanged()));
            HandleNotifications(await HoursTrackerUiModel.JobsAnyOrder);
        }

        /// <summary>
        /// Installs a fresh lazy formatter into the proxy that DurationFormatter returns, so
        /// callers holding the proxy pick up the replacement without re-fetching it.
        /// </summary>
        private static void InitializeDurationFormatter()
        {
            // The thread-safe Lazy runs the factory once. That first use also opens the database
            // through EnsureInitialized, since building the formatter needs it.
            _durationFormatter = new Lazy<DurationFormatter2>(
                () =>
                    {
                        EnsureInitialized();
                        return DurationFormatterFactoryInstance.Create();
                    },
                true);
            CurrentDurationFormatterProxyInstance.DurationFormatter = _durationFormatter;
        }

        /// <summary>
        /// Returns true only when the file was missing and the bundled asset was copied into place.
        /// It returns false, and leaves the file alone, when the file already exists.
        /// </summary>
        private static bool SetupDatabaseFile(string dbPath)
        {
            // FileMode.Append on a missing path creates the file, so the copy starts from an empty
            // file.
            if (!File.Exists(dbPath))
            {
                using (var inputStream = Android.App.Application.Context.Assets.Open(StringTable.GetText(2550)))
                {
                    using (var outputStream = new FileStream(dbPath, FileMode.Append, FileAccess.Write, FileShare.None))
                    {
                        inputStream.CopyTo(outputStream);
                    }
                    inputStream.Close();
                }

                return true;
            }

            return false;
        }

        private static void CloseDatabase()
        {
            CloseDatabase(null);
        }

        /// <summary>
        /// Reads the whole file while the connection is closed and InitLocker is held, so no write
        /// can run during the read. Read errors propagate to the caller. The next data access
        /// reopens the database.
        /// </summary>
        public static byte[] GetDatabaseAsBytes()
        {
            byte[] bytes = null;
            CloseDatabase(() =>
            {
                var dbPath = AppContext.GetDatabaseFilepath();
                bytes = File.ReadAllBytes(dbPath);
            });
            return bytes;
        }

        /// <summary>
        /// Restores the database from a byte image and returns true only if the image opened,
        /// reported a positive version and was copied over the live file.
        /// </summary>
        public static bool RestoreDatabase(byte[] bytes)
        {
            bool success = false;
            // These cloud sign-in values are read before the swap and written back after a
            // successful one. The values in effect before the restore are therefore the ones left
            // in place afterwards.
            var username = AndroidHoursTrackerCloudClient.GetUsername();
            var tokenStore = new AndroidHoursTrackerCloudTokenRepo();
            var refreshTokenValue = tokenStore.GetRefreshToken();
            var accessTokenValue = tokenStore.GetAccessToken();
            var accessTokenExpirationTime = tokenStore.GetAccessTokenExpiration();

            // All file work runs with the live connection closed and InitLocker held, so no data
            // access can reopen the database part-way through.
            CloseDatabase(() =>
            {
                try
                {
                    var dbPath = AppContext.GetDatabaseFilepath();
                    // The image is first written to a separate transfer file next to the live one.
                    // A bad image is rejected before the live file is touched.
                    var transferFilepath = dbPath + StringTable.GetText(11247);
                    using (FileStream fs = new FileStream(transferFilepath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        fs.Write(bytes, 0, bytes.Length);
                    }

                    // Opens the transfer file with the same connection-string format as the live
                    // database, only to read its version.
                    var connectionString = string.Format(StringTable.GetText(3056), transferFilepath);
                    var connection = new SqliteConnection(connectionString);
                    connection.Open();
                    var verifier = new DatabaseVerifier(new SqliteConnectionAdapter(connection));
                    // A version of 0 or less (or no usable version) throws. The catch below logs
                    // it, and success stays false. A null byte array also ends up there, as the
                    // exception thrown at bytes.Length.
                    var proposedVersion = verifier.GetDatabaseVersion();
                    if (proposedVersion <= 0)
                    {
                        throw new Exception(StringTable.GetText(41461));
                    }

                    connection.Close();

                    // Only after verification is the live file overwritten with the transfer
                    // file's contents. success becomes true once that copy completes.
                    using (FileStream source = new FileStream(transferFilepath, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        using (FileStream target = new FileStream(dbPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            source.CopyTo(target);
                            success = true;
                        }
                    }
                    
                    File.Delete(transferFilepath);
                }
                catch (Exception e)
                {
                    AndroidLog.Error(StringTable.GetText(2587), StringTable.GetText(41558), e.Message);
                }
            });

            // After a successful restore, the sign-in values are written back and four
            // notifications are posted so listeners reload. The AppScope one also runs
            // OnJobsCollectionChanged, which flags the change, requests a backup and reschedules
            // alerts.
            if (success)
            {
                AndroidHoursTrackerCloudClient.SetUsername(username);
                tokenStore.PersistRefreshToken(
                    refreshTokenValue,
                    accessTokenValue,
                    accessTokenExpirationTime ?? DateTime.MinValue);

                NotificationCenter<DisplayPreferencesChangedNotification>.DefaultCenter.PostNotification(null, new DisplayPreferencesChangedNotification());
                NotificationCenter<LocationPreferencesChangedNotification>.DefaultCenter.PostNotification(null, new LocationPreferencesChangedNotification());
                NotificationCenter<FilterTypeMessage>.DefaultCenter.PostNotification(null, new FilterTypeMessage());
                NotificationCenter<AppScope>.DefaultCenter.PostNotification(null, new AppScope());
            }
            return success;
        }

        /// <summary>
        /// Marks the database uninitialised and releases the connection, then runs the optional
        /// action while still holding InitLocker. No other access can reopen the file until the
        /// action returns.
        /// </summary>
        public static void CloseDatabase(Action runWithClosedDatabaseAction)
        {
            lock (InitLocker)
            {
                // Cleared first, so any caller that takes the lock after this one goes through the
                // full EnsureInitialized sequence.
                _isInitialized = false;
                if (_connection != null)
                {
                    _connection.Close();
                    _connection.Dispose();
                    _connection = null;
                }

                if (runWithClosedDatabaseAction != null)
                {
                    runWithClosedDatabaseAction();
                }
            }
        }

        /// <summary>
        /// Opens, upgrades and checks the database on first use or after CloseDatabase. Under
        /// InitLocker it is a no-op while _isInitialized is true.
        /// </summary>
        private static void EnsureInitialized()
        {
            lock (InitLocker)
            {
                if (_isInitialized)
                {
                    return;
                }

                var databaseFilepath = GetDatabaseFilepath();
                // Reset on every pass, so FirstLaunch only reflects whether this latest
                // initialisation copied the asset.
                _firstLaunch = false;

                // A SqliteException while connecting is handled by copying the bundled asset into
                // place (when no file exists) and connecting once more; a second failure
                // propagates. Any other exception disposes the connection and is rethrown.
                // _isInitialized stays false, so the next call tries again.
                try
                {
                    CreateOrReuseConnection(databaseFilepath);
                }
                catch (SqliteException)
                {
                    AndroidLog.Warn(StringTable.GetText(2587), StringTable.GetText(2608));
                    _firstLaunch = SetupDatabaseFile(databaseFilepath);
                    CreateOrReuseConnection(databaseFilepath);
                }
                catch
                {
                    if (_connection != null)
                    {
                        _connection.Dispose();
                        _connection = null;
                    }

                    throw;
                }

                // The schema is brought up to date before the content checks below read settings,
                // jobs and export config through the SQL layer.
                UpgradeDatabaseSchema(_firstLaunch);

                // The content check only runs when both settings are empty.
                if (string.IsNullOrEmpty(((ISqlRepository)_dataLayerSql).GetSettingValueForName(StringTable.GetText(2695))))
                {
                    if (string.IsNullOrEmpty(((ISqlRepository)_dataLayerSql).GetSettingValueForName(StringTable.GetText(2766))))
                    {
                        var looksLikeTestData = false;
                        // Job 12 and the export config user are compared against fixed values. If
                        // either matches, the contents count as the values this check looks for.
                        var jobSummary = ((ISqlRepository)_dataLayerSql).GetJobData(12);
                        if (jobSummary != null && jobSummary.JobName == StringTable.GetText(2835))
                        {
                            looksLikeTestData = true;
                        }
                        else
                        {
                            var user = ((ISqlRepository)_dataLayerSql).GetExportConfigData();
                            if (user != null && user.EmailAddress == StringTable.GetText(2898))
                            {
                                looksLikeTestData = true;
                            }
                        }

                        // On a match, the data layer's statements are finalised, the connection is
                        // released, and the file is deleted and replaced by a fresh copy of the
                        // asset. That copy is then connected and upgraded like any other.
                        // FirstLaunch is true afterwards because the asset was copied.
                        if (looksLikeTestData)
                        {
                            FlurryAgent.LogEvent(StringTable.GetText(2973));
                            ((IDatabaseResetter)_dataLayerSql).FinalizeStatements();
                            _connection.Dispose();
                            _connection.Close();

                            _dataLayerSql = null;
                            _connection = null;

                            File.Delete(databaseFilepath);
                            _firstLaunch = SetupDatabaseFile(databaseFilepath);

                            CreateOrReuseConnection(databaseFilepath);
                            UpgradeDatabaseSchema(_firstLaunch);
                        }
                    }
                }

                // Read after any replacement, so the cached GUID always comes from the file that
                // is finally in use.
                _databaseGuid = _dataLayer.GetSettingValueForName(StringTable.GetText(3028));

                // Set only after every step succeeded. An exception anywhere above leaves it false
                // and repeats the whole sequence on the next access.
                _isInitialized = true;
            }
        }

        /// <summary>
        /// Applies numbered upgrade steps in order, recording each new version as soon as its step
        /// finishes.
        /// </summary>
        private static void UpgradeDatabaseSchema(bool isNewInstall)
        {
            // Read once, so every step compares against the version found at start. Example: a
            // stored 33 runs steps 34, 35 and 36 and ends at 36. A stored 36 runs none.
            var lastVersion = _dataLayer.GetDatabaseVersion();
            var databaseGuidCreated = false;

            // Databases below version 30 get a GUID as part of this step. The flag keeps the
            // new-install branch at the end from writing a second one.
            if (lastVersion < 30)
            {
                CreateDatabaseGuid();
                databaseGuidCreated = true;
                _dataLayer.UpdateDatabaseVersion(30);
            }

            if (lastVersion < 32)
            {
                _dataLayerSql.AddCurrentTagNamesToJobTable();
                _dataLayer.UpdateDatabaseVersion(32);
            }

            if (lastVersion < 33)
            {
                _dataLayerSql.AddAdjustmentsToTimeWorkedEntryTable();
                _dataLayer.UpdateDatabaseVersion(33);
            }

            if (lastVersion < 34)
            {
                _dataLayerSql.AddAdjustmentsToJobTable();
                _dataLayer.UpdateDatabaseVersion(34);
            }

            if (lastVersion < 35)
            {
                _dataLayerSql.AddPauseSupportColumnsToJobTable();
                _dataLayer.UpdateDatabaseVersion(35);
            }

            if (lastVersion < 36)
            {
                _dataLayerSql.AddSystemTagsToFiltersTables();
                _dataLayer.UpdateDatabaseVersion(36);
            }

            // A freshly copied file whose version is already 30 or higher skips the first step, so
            // it gets its GUID here.
            if (isNewInstall && !databaseGuidCreated)
            {
                CreateDatabaseGuid();
            }
        }

        /// <summary>
        /// Overwrites the GUID setting with a new random GUID, formatted by the format string from
        /// the string table.
        /// </summary>
        private static void CreateDatabaseGuid()
        {
            _dataLayer.WriteSettingWithName(StringTable.GetText(3028), Guid.NewGuid().ToString(StringTable.GetText(3053)));
        }

        /// <summary>
        /// The installed app's version name, as its package reports it.
        /// </summary>
        public static string GetVersionDescription()
        {
            return Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;
        }

        /// <summary>
        /// The database lives in the MyDocuments special folder under the name from the string
        /// table, the same name DatabaseFilename returns.
        /// </summary>
        public static string GetDatabaseFilepath()
        {
            return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), StringTable.GetText(2550));
        }

        /// <summary>
        /// Reuses the current connection object when the connection string is unchanged; otherwise
        /// it disposes the old one and creates a new one. Either way the connection is opened and a
        /// new SQL layer is built on it.
        /// </summary>
        private static void CreateOrReuseConnection(string dbPath)
        {
            var connectionString = string.Format(StringTable.GetText(3056), dbPath);

            if (_connection == null || _connectionString != connectionString)
            {
                if (_connection != null)
                {
                    _connection.Dispose();
                }

                _connection = new SqliteConnection(connectionString);
                _connectionString = connectionString;
            }

            // Called even for a reused connection, such as the retry in EnsureInitialized after
            // the asset copy.
            _connection.Open();

            // A new SQL layer per connection keeps it bound to the connection just opened.
            _dataLayerSql = new SqliteDataAccess(new SqliteConnectionAdapter(_connection));

            // The repository is kept across reconnections and only its DataConnector is swapped.
            // Code holding it keeps working after a close and reopen.
            if (_dataLayer == null)
            {
                _dataLayer = new JobRepository(_dataLayerSql);
            }
            else
            {
                _dataLayer.DataConnector = _dataLayerSql;
            }
        }

        /// <summary>
        /// Backs both SharedDataManager and the user-settings provider. Every member takes
        /// InitLocker, makes sure the database is open, and hands the call straight to the
        /// repository. Calls from any thread are therefore serialised with initialisation, closing
        /// and restore.
        /// </summary>
        private class SharedDataStore : ISharedDataManager, IUserSettingsProvider
        {
            /// <summary>
            /// This is the pattern every member follows: hold the lock for the whole call, so
            /// CloseDatabase or a restore cannot close the connection in the middle of it.
            /// </summary>
            public IEnumerable<SyncItem> GetTimeWorkedEntriesForPayCalcs(CancellationToken cancellationToken)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetTimeWorkedEntriesForPayCalcs(cancellationToken);
                }
            }

            public double GetDatabaseVersion()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetDatabaseVersion();
                }
            }

            public Dictionary<string, string> GetSettings()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetSettings();
                }
            }

            public Job GetJob(int jobId)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetJob(jobId);
                }
            }

            public void PopulateIdleAndRunningJobs(List<Job> jobs, List<Job> otherJobs)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.PopulateIdleAndRunningJobs(jobs, otherJobs);
                }
            }

            public void InsertIntoDatabase(Job job)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.InsertIntoDatabase(job);
                }
            }

            public void Update(Job job)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.Update(job);
                }
            }

            public void Delete(Job job)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.Delete(job);
                }
            }

            public void InsertTimeWorkedEntryIntoDatabase(TimeEntry entry)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.InsertTimeWorkedEntryIntoDatabase(entry);
                }
            }

            public void UpdateTimeWorkedEntry(TimeEntry entry)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.UpdateTimeWorkedEntry(entry);
                }
            }

            public void DeleteTimeWorkedEntryById(int entryId)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.DeleteTimeWorkedEntryById(entryId);
                }
            }

            public void DeleteTimeWorkedEntry(TimeEntry entry)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.DeleteTimeWorkedEntry(entry);
                }
            }

            public IEnumerable<TimeEntry> GetNewerTimeWorkedEntriesByJob(Job job, DateTime since, CancellationToken cancellationToken)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetNewerTimeWorkedEntriesByJob(job, since, cancellationToken);
                }
            }

            public IEnumerable<TimeEntry> GetTimeWorkedEntryByJob(Job job, CancellationToken cancellationToken)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetTimeWorkedEntryByJob(job, cancellationToken);
                }
            }

            public TimeEntry TimeWorkedEntryWithId(int entryId)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.TimeWorkedEntryWithId(entryId);
                }
            }

            public void UpdateLastActivityDateForJobWithId(int jobId)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.UpdateLastActivityDateForJobWithId(jobId);
                }
            }

            public IEnumerable<SyncItem> GetTimeWorkedEntriesForExport(bool includeAll, DateTime? from, DateTime? to)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetTimeWorkedEntriesForExport(includeAll, from, to);
                }
            }

            public ClockState GetExportConfig()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetExportConfig();
                }
            }

            public void DeleteExportJobs()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.DeleteExportJobs();
                }
            }

            public void InsertExportJob(Job job)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.InsertExportJob(job);
                }
            }

            public IEnumerable<Job> GetExportJobs()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetExportJobs();
                }
            }

            public void UpdateExportConfig(ClockState clockState)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.UpdateExportConfig(clockState);
                }
            }

            public void UpdateTimeWorkedRatesByJob(Job job)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.UpdateTimeWorkedRatesByJob(job);
                }
            }

            /// <summary>
            /// Calls that read values, such as today's time sum, run under the same lock as writes,
            /// so they wait while a restore or export holds the database closed.
            /// </summary>
            public decimal GetTimeWorkedTodaySum(Job job)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetTimeWorkedTodaySum(job);
                }
            }

            public string GetSettingValueForName(string key)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetSettingValueForName(key);
                }
            }

            public int GetSettingIntValueForName(string key)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetSettingIntValueForName(key);
                }
            }

            /// <summary>
            /// Settings written here go to the same table EnsureInitialized reads the database GUID
            /// and the content-check settings from.
            /// </summary>
            public void WriteSettingWithName(string key, string value)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.WriteSettingWithName(key, value);
                }
            }

            public string[] GetEntryTagNames()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetEntryTagNames();
                }
            }

            public string[] GetJobTagNames()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetJobTagNames();
                }
            }

            public void AddEntryTagWithName(string key)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.AddEntryTagWithName(key);
                }
            }

            public void AddJobTagWithName(string key)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.AddJobTagWithName(key);
                }
            }

            public void RemoveUnusedEntryTags()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.RemoveUnusedEntryTags();
                }
            }

            public void RemoveUnusedJobTags()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.RemoveUnusedJobTags();
                }
            }

            public void DeleteTimeWorkedEntriesByJobAndDate(int jobId, DateTime time)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.DeleteTimeWorkedEntriesByJobAndDate(jobId, time);
                }
            }

            public void DeleteTimeWorkedEntriesForAllJobsByDate(DateTime time)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.DeleteTimeWorkedEntriesForAllJobsByDate(time);
                }
            }

            public IEnumerable<EntryRecord> GetAllJobFilters()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetAllJobFilters();
                }
            }

            public EntryRecord GetJobFilter(int id)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetJobFilter(id);
                }
            }

            public IEnumerable<EntryFilter> GetAllEntryFilters()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetAllEntryFilters();
                }
            }

            public EntryFilter GetEntryFilter(int id)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetEntryFilter(id);
                }
            }

            public IEnumerable<EntryFilter> GetAllPayPeriodFilters()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetAllPayPeriodFilters();
                }
            }

            public EntryFilter GetPayPeriodFilter(int id)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    return _dataLayer.GetPayPeriodFilter(id);
                }
            }

            public void InsertJobFilter(EntryRecord item)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.InsertJobFilter(item);
                }
            }

            public void InsertEntryFilter(EntryFilter item)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.InsertEntryFilter(item);
                }
            }

            public void InsertPayPeriodFilter(EntryFilter item)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.InsertPayPeriodFilter(item);
                }
            }

            public void UpdateJobFilter(EntryRecord item)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.UpdateJobFilter(item);
                }
            }

            public void UpdateEntryFilter(EntryFilter item)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.UpdateEntryFilter(item);
                }
            }

            public void UpdatePayPeriodFilter(EntryFilter item)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.UpdatePayPeriodFilter(item);
                }
            }

            public void DeleteJobFilter(int id)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.DeleteJobFilter(id);
                }
            }

            public void DeleteEntryFilter(int id)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.DeleteEntryFilter(id);
                }
            }

            public void DeletePayPeriodFilter(int id)
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.DeletePayPeriodFilter(id);
                }
            }

            /// <summary>
            /// Like every other member, an open or upgrade failure inside EnsureInitialized
            /// surfaces here to the caller, with the lock released on the way out.
            /// </summary>
            public void UpdateLastActivityDateForAllJobs()
            {
                lock (InitLocker)
                {
                    EnsureInitialized();
                    _dataLayer.UpdateLastActivityDateForAllJobs();
                }
            }
        }
    }
}
