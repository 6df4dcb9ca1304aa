// Stand-in for Revit (Autodesk.Revit.DB), the host program: the built-in categories and parameters the project names,
// with Revit's own names and numbers (names reach saved files and grouping keys).
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Walls = -2000011,
        OST_Windows = -2000014,
        OST_Doors = -2000023,
        OST_Floors = -2000032,
        OST_Furniture = -2000080,
        OST_GenericModel = -2000151,
        OST_MechanicalEquipment = -2001140,
        OST_DuctFitting = -2008010,
        OST_PipeFitting = -2008049,
    }

    public enum BuiltInParameter
    {
        INVALID = -1,
        SYMBOL_FAMILY_AND_TYPE_NAMES_PARAM = -1002001,
        SYMBOL_NAME_PARAM = -1002002,
    }
}
