/*
 * Basis an amount is charged on; values start at one, so zero matches no member.
 */
namespace TimeTracking
{
    public enum AmountBasis : ulong
    {
        Hour = 1,
        Unit = 2,
        Day = 3
    }
}
