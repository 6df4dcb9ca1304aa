using System;
using Autodesk.Revit.DB;

namespace FenviRex.Revit.UnitUtilities
{
    public static class MyUnit
    {
        /// <summary>A family type parameter's spec is the id of its category, "autodesk.revit.category.family:...".</summary>
        public static bool IsFamilyTypeForgeId(ForgeTypeId parameterType)
        {
            return parameterType != null && parameterType.TypeId.StartsWith("autodesk.revit.category.family", StringComparison.Ordinal);
        }

        /// <summary>A unit type with units (a measurable spec); Custom, empty or null are not.</summary>
        public static bool IsValidUnitType(ForgeTypeId unitType)
        {
            return UnitUtils.IsMeasurableSpec(unitType);
        }
    }
}
