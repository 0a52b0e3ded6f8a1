/*
 * Request body for a user-started cloud backup: name, locale, clock format and raw bytes.
 */
#nullable disable

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud {
    public class ManualBackupModel 
    {
        public string Name {get;set;}
        public string Locale {get;set;}
        public bool Is24Hour {get;set;}
        public byte[] File {get;set;}
    }
}
