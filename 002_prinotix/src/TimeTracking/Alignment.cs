/*
 * Three horizontal alignment options, with Left as the zero default.
 */
namespace TimeTracking
{
    public enum Alignment
    {
        Left,
        Center,
        Right
    }
}
