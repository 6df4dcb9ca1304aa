using Autodesk.Revit.DB;

namespace FenviRex.Revit.SmartBrowser.CommonFunctions
{
    public static class CommonFunctions
    {
        /// <summary>
        /// For a measurable spec: unitType becomes the spec, displayUnitType the document's display unit for it and
        /// storageType Double. Other specs keep what the caller seeded (storage None: the caller decides it).
        /// False when there is no spec.
        /// </summary>
        public static bool GetUnitTypeAndDisplayUnitTypeForParameterType(Document doc, ForgeTypeId parameterType, ref ForgeTypeId unitType, ref ForgeTypeId displayUnitType, ref StorageType storageType, string parameterName)
        {
            if (parameterType == null || parameterType.Empty())
            {
                return false;
            }
            if (UnitUtils.IsMeasurableSpec(parameterType))
            {
                unitType = parameterType;
                displayUnitType = doc.GetUnits().GetFormatOptions(parameterType).GetUnitTypeId();
                storageType = StorageType.Double;
            }
            return true;
        }

        /// <summary>Whether a parameter of this spec can be put into this group ("Other", the empty id, included).</summary>
        public static bool CreateTMPSharedParameterForCheck(Document doc, ForgeTypeId parameterType, ForgeTypeId parameterGroup)
        {
            return SpecUtils.IsSpec(parameterType) && parameterGroup != null && (parameterGroup.Empty() || ParameterUtils.IsBuiltInGroup(parameterGroup));
        }
    }
}
