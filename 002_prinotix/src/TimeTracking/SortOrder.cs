/*
 * Sort direction, with None first as the zero default.
 */
namespace TimeTracking
{
    public enum SortOrder
    {
        None,
        Ascending,
        Descending
    }
}
