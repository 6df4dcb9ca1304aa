/*
 * Serves the grouping interface for virtual grids by passing each group lookup on to RvtGroup's
 * virtual-grid method, with no state of its own.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using FenviRex.Revit.Extentions.InsertElements.Grouping;
using FenviRex.Revit.Extentions.InsertElements.VirtualGrid.Grouping;

namespace FenviRex.Revit.Extentions.InsertElements.VirtualGrid
{
    public class VirtualGridGroupingManager : IGroupingManager
    {
        /// <summary>
        /// The space and group ID are passed through unchanged, so RvtGroup decides how unknown IDs
        /// are handled.
        /// </summary>
        public List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            return RvtGroup.GetGroupElementsVG(space, groupID);
        }
    }
}
