/*
 * A new LibraryLocation is Local by default, as Local is value zero.
 */
namespace FenviRex.SmartBrowser.Models.BrowserSettings
{
    public enum LibraryStorageType
    {
        Local,
        Network,
        Cloud
    }
}
