// Stand-in for Revit (Autodesk.Revit.DB.Mechanical), the host program: the MEP types the project names.
namespace Autodesk.Revit.DB.Mechanical
{
    public partial class MechanicalFitting : MEPModel
    {
        public PartType PartType { get; set; }
    }
}
