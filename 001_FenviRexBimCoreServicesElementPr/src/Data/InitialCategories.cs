using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FenviRex.BimCore.Data
{
    /// <summary>What a tree starts from: the categories on offer and the categories chosen.</summary>
    public class InitialCategories
    {
        public List<BuiltInCategory> AvailableCategories { get; set; } = new List<BuiltInCategory>();
        public List<BuiltInCategory> Categories { get; set; } = new List<BuiltInCategory>();
    }
}
