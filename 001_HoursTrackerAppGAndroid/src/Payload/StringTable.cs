namespace Payload
{
    /// <summary>
    /// The app's hidden strings. They are not decoded here: each id reads as its own decimal
    /// digits, so keys, actions and file names built from them stay distinct and round-trip.
    /// </summary>
    public static class StringTable
    {
        public static string GetText(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
