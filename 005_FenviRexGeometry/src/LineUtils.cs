using Autodesk.Revit.DB;

namespace FenviRex.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// True when both lines have almost equal end points, in the same order.
        /// </summary>
        public static bool AreLinesEqual(Line a, Line b)
        {
            if (a is null || b is null) return ReferenceEquals(a, b);
            return CurveUtils.GetEndPoint(a, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(b, 0))
                && CurveUtils.GetEndPoint(a, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(b, 1));
        }
    }

    public static class CurveUtils
    {
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
