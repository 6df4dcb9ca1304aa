using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FenviRex.ElementUtils
{
    public static class ParameterUtilsAc
    {
        /// <summary>Every built-in parameter group by its label, and "Other" for the empty id (no group).</summary>
        public static Dictionary<string, ForgeTypeId> GetStandartGroupes()
        {
            Dictionary<string, ForgeTypeId> groups = ParameterUtils.GetAllBuiltInGroups().ToDictionary(LabelUtils.GetLabelForGroup);
            groups[LabelUtils.GetLabelForGroup(new ForgeTypeId())] = new ForgeTypeId();
            return groups;
        }
    }
}
