using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Business;

namespace prinotix.HoursTracker.Csharp.Portable.Facade {
    /// <summary>
    /// Builds exported text for a message body or for attachments. Each attachment is a pair of two
    /// strings.
    /// </summary>
    public interface IDataExportFacade {
        IEnumerable<string> ExportStringsForBody(ExportConfig exportConfig);
        IEnumerable<KeyValuePair<string, string>> ExportStringsForAttachment(ExportConfig exportConfig);

        // These are used when exporting data based on some set of ITimeWorkedEntryViews
        IEnumerable<string> ExportStringsForBody(ExportConfig exportConfig, IEnumerable<ITimeWorkedEntryView> views);
        IEnumerable<KeyValuePair<string, string>> ExportStringsForAttachment(
            ExportConfig exportConfig,
            IEnumerable<ITimeWorkedEntryView> views
            );

        // This is for manipulating the export settings themselves
        ExportConfig GetExportConfig();
        void SaveExportConfig(ExportConfig exportConfig);

        IEnumerable<Job> GetExportJobs();
        /// <summary>
        /// Replaces the whole set of export jobs rather than merging with it.
        /// </summary>
        void ReplaceExportJobs(IEnumerable<Job> replacementJobs);
    }
}
