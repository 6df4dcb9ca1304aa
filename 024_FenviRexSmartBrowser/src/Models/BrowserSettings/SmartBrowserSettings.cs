using System.Collections.Generic;
using System.IO;
using FenviRex.Utilities.AppDomainUtils;
using FenviRex.Utilities.SerializationUtils;

namespace FenviRex.SmartBrowser.Models.BrowserSettings
{
    /// <summary>
    /// The browser settings: the registered libraries, kept as XML in the per-user data folder.
    /// </summary>
    public class SmartBrowserSettings
    {
        public List<LibraryLocation> AvailableLibraries { get; set; } = new List<LibraryLocation>();

        public static string FilePath =>
            Path.Combine(ApplicationData.GetApplicationDataAndToolFolder("SmartBrowser", true), "BrowserSettings.xml");

        /// <summary>No settings file means no libraries.</summary>
        public static SmartBrowserSettings Load() =>
            File.Exists(FilePath)
                ? (SmartBrowserSettings)Serializer.DeserializeXml(typeof(SmartBrowserSettings), FilePath, false, false)
                : new SmartBrowserSettings();

        public void Save() => Serializer.SerializeXml(this, FilePath);
    }
}
