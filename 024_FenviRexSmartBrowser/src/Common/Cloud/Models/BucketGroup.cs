using System.Collections.Generic;
using FenviRex.SmartBrowser.Models.BrowserSettings;

namespace FenviRex.SmartBrowser.Common.Cloud.Models
{
    /// <summary>A group of libraries offered in the browser's library combo.</summary>
    public class BucketGroup
    {
        public string Name { get; set; }
        public List<LibraryLocation> Libraries { get; set; } = new List<LibraryLocation>();
    }
}
