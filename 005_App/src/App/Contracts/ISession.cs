/*
 * Combines IDataStore and IStatisticsQuery into one contract and adds an Initialize call.
 */
namespace App.Contracts
{
    public interface ISession : IDataStore, IStatisticsQuery
    {
        void Initialize();
    }
}
