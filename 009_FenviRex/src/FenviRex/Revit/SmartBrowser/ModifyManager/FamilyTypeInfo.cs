/*
 * Holds one family type's file, names, rename and category-change flags and its current type
 * parameters, with a string indexer that looks up one of those parameters by name.
 */
using System.Collections.Generic;
using FenviRex.SmartBrowser.Models.FamilyLibrary;
using FenviRex.Utilities;

namespace FenviRex.Revit.SmartBrowser.ModifyManager
{
    public class FamilyTypeInfo
    {
        public string filePath;
        public string typeName;
        public string familyName;
        public bool renamedFamily;
        public bool renamedType;

        public bool changeCategory;
        /// <summary>
        /// Starts at -1, and neither constructor assigns it, CategoryName or createSubcategories,
        /// so callers must set these fields directly.
        /// </summary>
        public long CategoryId = -1;
        public bool createSubcategories;

        public string CategoryName;
        public List<ParameterData> typeParamsCurrent;

        public FamilyTypeInfo() { }

        public FamilyTypeInfo(string fileName, string familyName, bool renamedFamily, string typeName, bool renamedType, List<ParameterData> typeParamsCurrent, bool changeCategory)
        {
            // The fileName argument is stored as filePath.
            filePath = fileName;
            this.familyName = familyName;
            this.typeName = typeName;
            this.typeParamsCurrent = typeParamsCurrent;
            this.renamedFamily = renamedFamily;
            this.renamedType = renamedType;
            this.changeCategory = changeCategory;

        }

        public ParameterData this[string name]
        {
            get
            {
                // Gives null when the list is null or empty. Find also gives null when no name
                // matches exactly, and with duplicate names the first one in list order wins.
                if (!CollectionUtils.IsNullOrEmptyIList(typeParamsCurrent))
                {
                    return typeParamsCurrent.Find(x => x.ParameterName == name);
                }

                return null;
            }

        }
    }
}
