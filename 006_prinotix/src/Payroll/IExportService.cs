/*
 * Contract for turning an ExportRequest into message body lines and string-pair attachments,
 * either from the service's own data or from an explicit sequence of anchored entries. Requests
 * are created and applied through the same service, and the set of employees it works on can be
 * read and replaced.
 */
using System.Collections.Generic;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace Payroll
{
    public interface IExportService
    {
        System.Collections.Generic.IEnumerable<string> BuildMessageBodyLines(ExportRequest request);
        /// <summary>
        /// Each attachment is a key/value pair of two strings.
        /// </summary>
        System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, string>> BuildAttachments(ExportRequest request);
        /// <summary>
        /// Overloads taking entries let the caller choose which anchored entries are exported.
        /// </summary>
        System.Collections.Generic.IEnumerable<string> BuildMessageBodyLines(ExportRequest request, System.Collections.Generic.IEnumerable<IAnchoredEntry> entries);
        System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, string>> BuildAttachments(ExportRequest request, System.Collections.Generic.IEnumerable<IAnchoredEntry> entries);
        ExportRequest CreateRequest();
        void ApplyRequest(ExportRequest request);
        System.Collections.Generic.IEnumerable<Employee> GetEmployees();
        void SetEmployees(System.Collections.Generic.IEnumerable<Employee> employees);
    }
}
