/*
 * Named filter record holding an id, a name and four tag-name strings, two to include and two to
 * exclude.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    public class FilterData
    {
        public int FilterId { get; set; }
        public string Name { get; set; }
        public string TagNames { get; set; }
        public string ExcludeTagNames { get; set; }
        public string SystemTagNames { get; set; }
        public string ExcludeSystemTagNames { get; set; }
    }
}
