/*
 * Assigns int, double, string or byte-array values to positions chosen by ordinal.
 */
namespace App.Contracts
{
    public interface IValueSetter
    {
        void Set(int ordinal, int value);
        void Set(int ordinal, double value);
        void Set(int ordinal, string value);
        void Set(int ordinal, byte[] value);
    }
}
