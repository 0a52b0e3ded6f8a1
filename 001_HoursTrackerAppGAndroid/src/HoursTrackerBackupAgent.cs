using Android.App.Backup;

namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// The application's backup agent: it backs up the default shared preferences and the job
    /// database file, which AppContext reports as changed through BackupManager.
    /// </summary>
    public class HoursTrackerBackupAgent : BackupAgentHelper
    {
        private const string PreferencesBackupKey = "prefs";
        private const string DatabaseBackupKey = "db";

        public override void OnCreate()
        {
            base.OnCreate();

            AddHelper(PreferencesBackupKey, new SharedPreferencesBackupHelper(this, PackageName + "_preferences"));
            AddHelper(DatabaseBackupKey, new FileBackupHelper(this, AppContext.GetDatabaseFilepath()));
        }
    }
}
