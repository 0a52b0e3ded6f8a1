/*
 * One entry in a listing of cloud backups, with when, where and from which device it was made,
 * plus its type.
 */
#nullable disable
using HoursTrackerApp.GAndroid.Common;
using prinotix.HoursTracker.Csharp.Portable.Data;
using System;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class BackupListItemModel 
    {
        public Guid Id {get;set;}
        public string Name {get;set;}
        public DateTime CreatedDateUtc{get;set;}
        public BackupType Type {get;set;}
        /// <summary>
        /// Address of this backup's stored copy.
        /// </summary>
        public Uri Location { get; set; }
        public string DeviceName { get; set; }
    }
}
