namespace FenviRex.SmartBrowser.Models.BrowserSettings
{
    /// <summary>
    /// One registered library. A local or network library is the folder StorageLocation holding
    /// family files (.rfa).
    /// </summary>
    public class LibraryLocation
    {
        public string ID { get; set; }
        public string StorageName { get; set; }
        public string StorageLocation { get; set; }
        public LibraryStorageType StorageType { get; set; }
        public bool IsFavorite { get; set; }
    }
}
