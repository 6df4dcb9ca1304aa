/*
 * A family's name, path and tags; Tags starts empty, so SaveTags skips new families.
 */
using System.Collections.Generic;

namespace FenviRex.SmartBrowser.Models.FamilyLibrary
{
    /// <summary>One family file of a library.</summary>
    public class oFamily
    {
        public string Name { get; set; }
        public string FilePath { get; set; }
        public List<string> Tags { get; set; } = new List<string>();
    }
}
