/*
 * Holds an immutable pair: a file identifier and its text contents, set once in the constructor.
 */
namespace HoursTrackerApp.GAndroid
{
    /// <summary>
    /// Both values are stored as given, with no checks, and exposed read-only.
    /// </summary>
    public class EmailAttachment
    {
        private readonly string _fileIdentifer;
        private readonly string _contents;

        public EmailAttachment(string fileIdentifier, string contents)
        {
            _fileIdentifer = fileIdentifier;
            _contents = contents;
        }

        public string FileIdentifer
        {
            get { return _fileIdentifer; }
        }

        public string Contents
        {
            get { return _contents; }
        }
    }
}
