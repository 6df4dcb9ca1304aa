namespace FenviRex.Repository.Repositories.Interfaces
{
    /// <summary>Configurations stored as files in one folder.</summary>
    public interface IDirectoryRepository<T>
    {
        string Location { get; }
        T Get(string guid);
        void Save(T item);
        void Delete(T item);
    }
}
