/*
 * Two-state switch value, with Off as the zero default.
 */
namespace TimeTracking
{
    public enum ToggleState
    {
        Off,
        On
    }
}
