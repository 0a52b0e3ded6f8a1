/*
 * Unit an increment is measured in, with None as the zero default.
 */
namespace TimeTracking
{
    public enum IncrementUnit
    {
        None,
        Minutes,
        Hours
    }
}
