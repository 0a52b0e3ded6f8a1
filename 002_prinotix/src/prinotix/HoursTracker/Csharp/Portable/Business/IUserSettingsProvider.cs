namespace prinotix.HoursTracker.Csharp.Portable.Business
{
    /**
     * Provides specific methods for getting and setting key value pairs.
     * Currently, this interface is used to expose user preferences as a read / write
     * key value store to the underlying clients.
     */
    public interface IUserSettingsProvider
    {
        // Returns a user setting for a name
        string GetSettingValueForName(string name);

        // Returns a user setting for a name casting to an int or returning zero on an exception
        int GetSettingIntValueForName(string name);

        // Sets a user setting for a name
        void WriteSettingWithName(string name, string value);
    }
}
