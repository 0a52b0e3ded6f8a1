/*
 * Contract to resolve a name, get its integer id, or rename it.
 */
namespace TimeTracking
{
    public interface INameResolver
    {
        string Resolve(string name);
        int GetId(string name);
        void Rename(string oldName, string newName);
    }
}
