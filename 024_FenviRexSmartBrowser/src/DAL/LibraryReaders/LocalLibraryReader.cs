using System.Collections.Generic;
using System.IO;
using System.Linq;
using FenviRex.SmartBrowser.Models.BrowserSettings;
using FenviRex.SmartBrowser.Models.FamilyLibrary;
using FenviRex.Utilities.SerializationUtils;

namespace FenviRex.SmartBrowser.DAL.LibraryReaders
{
    /// <summary>
    /// Reads a library folder's family files (.rfa), with the tags kept beside them in FamilyTags.xml.
    /// </summary>
    public static class LocalLibraryReader
    {
        private static string TagsFile(LibraryLocation library) => Path.Combine(library.StorageLocation, "FamilyTags.xml");

        /// <summary>A library whose folder is gone has no families.</summary>
        public static List<oFamily> ReadFamilies(LibraryLocation library)
        {
            if (!Directory.Exists(library.StorageLocation)) return new List<oFamily>();
            var tagsFile = TagsFile(library);
            var tagged = File.Exists(tagsFile)
                ? ((List<oFamily>)Serializer.DeserializeXml(typeof(List<oFamily>), tagsFile, false, false)).ToDictionary(f => f.Name, f => f.Tags)
                : new Dictionary<string, List<string>>();

            return Directory.GetFiles(library.StorageLocation, "*.rfa")
                .OrderBy(path => path)
                .Select(path => new oFamily { Name = Path.GetFileNameWithoutExtension(path), FilePath = path })
                .Select(family => { if (tagged.TryGetValue(family.Name, out var tags)) family.Tags = tags; return family; })
                .ToList();
        }

        /// <summary>Writes the tags of the library's tagged families.</summary>
        public static void SaveTags(LibraryLocation library, IEnumerable<oFamily> families) =>
            Serializer.SerializeXml(families.Where(f => f.Tags.Count > 0).Select(f => new oFamily { Name = f.Name, Tags = f.Tags }).ToList(), TagsFile(library));
    }
}
