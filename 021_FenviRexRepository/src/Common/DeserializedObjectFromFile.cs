namespace FenviRex.Repository.Common
{
    /// <summary>An object read from a file, with the file's path.</summary>
    public class DeserializedObjectFromFile<T>
    {
        public DeserializedObjectFromFile(string filePath, T obj)
        {
            FilePath = filePath;
            Object = obj;
        }

        public string FilePath { get; }
        public T Object { get; }
    }
}
