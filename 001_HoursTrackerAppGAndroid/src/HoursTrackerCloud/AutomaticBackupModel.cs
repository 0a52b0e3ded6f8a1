/*
 * Request body for an automatic cloud backup: display name, locale, clock format and the raw
 * backup bytes.
 */
#nullable disable

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class AutomaticBackupModel
    {
        public string Name {get;set;}
        public string Locale {get;set;}
        public bool Is24Hour {get;set;}
        public byte[] File {get;set;}
    }
}
