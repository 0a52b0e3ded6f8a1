/*
 * Wrapper for a list of cloud backups returned as a single object.
 */
#nullable disable
using System.Collections.Generic;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class BackupListModel
    {
        public IEnumerable<BackupListItemModel> Backups {get;set;}
    }
}
