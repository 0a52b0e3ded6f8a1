/*
 * A complete cloud backup with owner, identity, type, creation time, display settings and data.
 */
#nullable disable
using HoursTrackerApp.GAndroid.Common;
using prinotix.HoursTracker.Csharp.Portable.Data;
using System;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class BackupModel 
    {
        public Guid UserId {get;set;}
        public Guid BackupId {get;set;}
        public string Name {get;set;}
        public BackupType Type {get;set;}
        public DateTime CreatedDateUtc {get;set;}
        public string Locale {get;set;}
        public bool Is24Hour {get;set;}
        /// <summary>
        /// Raw backup bytes; the restore fragment passes them to AppContext.RestoreDatabase.
        /// </summary>
        public byte[] File {get;set;}
    }
}
