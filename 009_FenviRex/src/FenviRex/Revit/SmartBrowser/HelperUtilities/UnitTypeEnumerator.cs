using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FenviRex.Revit.SmartBrowser.HelperUtilities
{
    public static class UnitTypeEnumerator
    {
        /// <summary>Every parameter type (spec) by its label, as the type list of the parameter dialog shows it.</summary>
        public static Dictionary<string, ForgeTypeId> GetParameterTypesDictionary()
        {
            return SpecUtils.GetAllSpecs().ToDictionary(LabelUtils.GetLabelForSpec);
        }
    }
}
