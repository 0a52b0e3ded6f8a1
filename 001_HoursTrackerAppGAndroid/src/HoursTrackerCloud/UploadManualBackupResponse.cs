/*
 * Result of uploading a manual backup: either the accepted backup, or a limit-exceeded flag with
 * the oldest backup suggested for deletion.
 */
#nullable disable

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class UploadManualBackupResponse
    {
        /// <summary>
        /// Private, so instances come only from the two factory methods.
        /// </summary>
        private UploadManualBackupResponse()
        {
        }

        public bool BackupLimitExceeded { get; private set; } = false;
        public BackupListItemModel AcceptedBackup { get; private set; } = null;
        public BackupListItemModel OldestBackupDeleteSuggestion { get; private set; } = null;

        /// <summary>
        /// Success case: the flag is false and only AcceptedBackup is set.
        /// </summary>
        public static UploadManualBackupResponse CreateWithSuccess(BackupListItemModel acceptedBackup)
        {
            return new UploadManualBackupResponse
            {
                BackupLimitExceeded = false,
                AcceptedBackup = acceptedBackup,
                OldestBackupDeleteSuggestion = null
            };
        }

        /// <summary>
        /// Limit case: the flag is true and AcceptedBackup is null. Passing null here leaves both
        /// backups null.
        /// </summary>
        public static UploadManualBackupResponse CreateWithBackupLimitExceeded(BackupListItemModel deleteSuggestion)
        {
            return new UploadManualBackupResponse
            {
                BackupLimitExceeded = true,
                AcceptedBackup = null,
                OldestBackupDeleteSuggestion = deleteSuggestion
            };
        }
    }
}
