/*
 * Supplies Revit line equality for hashed collections, delegating equality to LineUtils and
 * hashing the endpoints' text.
 */
namespace FenviRex.Geometry
{
    public class LineComparer : System.Collections.Generic.IEqualityComparer<Autodesk.Revit.DB.Line>
    {
        public bool Equals(Autodesk.Revit.DB.Line x, Autodesk.Revit.DB.Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }
        public int GetHashCode(Autodesk.Revit.DB.Line obj)
        {
            try
            {
                // Concatenates the text of endpoints 0 and 1, then hashes it.
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch
            {

            }
            // Reached only if an endpoint lookup throws; the line object's own hash is used.
            return obj.GetHashCode();
        }
    }
}
