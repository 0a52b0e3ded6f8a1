/*
 * Seven ulong-backed priority levels numbered 1 to 7; default 0 names none.
 */
namespace TimeTracking
{
    public enum Priority : ulong
    {
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,
        Level6 = 6,
        Level7 = 7
    }
}
