/*
 * Builds a throwaway SQLite database for one test: a fresh folder under the temp path, the
 * Seed.sql script run as one command, then a connector and data manager over the open connection.
 * The data manager becomes the global settings provider before settings-driven behaviours are
 * reset. With upgrade left true, the connector's schema steps run and the version is then stamped
 * 36.
 */
using System;
using System.IO;
using App.Contracts;
using Mono.Data.Sqlite;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Data;
using prinotix.HoursTracker.Csharp.Portable.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HoursTracker.Tests
{
    /// <summary>
    /// A database file in a temp folder, made from the shipped seed schema and, unless asked
    /// otherwise, taken to version 36 by the connector's upgrade steps, as the app does.
    /// </summary>
    internal sealed class TestDatabase : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form (32 hex digits, no dashes) gives each instance its own folder, so
        /// tests never share a database file.
        /// </summary>
        readonly string _folder = Path.Combine(Path.GetTempPath(), "hours-" + Guid.NewGuid().ToString("N"));
        public readonly SqliteConnection Connection;
        public readonly Version36SqliteDataConnector Connector;
        public readonly DataManager DataManager;

        public TestDatabase(bool upgrade = true)
        {
            Directory.CreateDirectory(_folder);
            Connection = new SqliteConnection("Data Source=" + Path.Combine(_folder, "hours.db"));
            Connection.Open();
            using (var command = Connection.CreateCommand())
            {
                // Seed.sql is read from the test output directory, so it must be copied there at
                // build time; the whole script goes through one command.
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Seed.sql"));
                command.ExecuteNonQuery();
            }
            Connector = new Version36SqliteDataConnector(new SqliteDatabase(Connection));
            DataManager = new DataManager(Connector);
            // UserSettings is static, so the last TestDatabase built owns it for the whole
            // process; it is set before the reset below runs.
            UserSettings.UserSettingsProvider = DataManager;
            HoursTrackerBootstrap.SharedInstance.ResetSettingsDrivenBehaviors();
            if (upgrade)
            {
                // These steps run in this order, and the version is written only after all of them
                // return; with upgrade false the version stays whatever Seed.sql leaves.
                Connector.AddCurrentTagNamesToJobTable();
                Connector.AddAdjustmentsToTimeWorkedEntryTable();
                Connector.AddAdjustmentsToJobTable();
                Connector.AddPauseSupportColumnsToJobTable();
                Connector.AddSystemTagsToFiltersTables();
                DataManager.UpdateDatabaseVersion(36);
            }
        }

        /// <summary>
        /// The job is inserted before it is returned, so callers get a stored job; the rate
        /// defaults to 10.
        /// </summary>
        public Job NewJob(string name, float hourlyRate = 10f)
        {
            var job = new Job { JobName = name, HourlyRate = hourlyRate };
            DataManager.InsertIntoDatabase(job);
            return job;
        }

        public void Dispose()
        {
            // The connection is disposed first so the database file is closed before its folder is
            // deleted recursively.
            Connection.Dispose();
            Directory.Delete(_folder, true);
        }
    }
}
