/*
 * Recurring period lengths, listed from shortest, daily, to longest, quarterly.
 */
namespace TimeTracking
{
    public enum Period
    {
        Daily,
        Weekly,
        Fortnightly,
        Monthly,
        Quarterly
    }
}
