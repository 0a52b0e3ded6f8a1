/*
 * Separates reading the stored schema version; IDataConnector inherits this method.
 */
namespace prinotix.HoursTracker.Csharp.Portable.Data
{
	public interface IDatabaseVersionDataConnector
	{
		double GetDatabaseVersion();
	}
}
