/*
 * Reports whether a Revit family instance is an elbow fitting, returning false instead of throwing
 * on null or failing input.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Security.AccessControl;
using System.Security.Cryptography;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace FenviRex.MepUtils
{
    public class ElbowUtils
    {

        public static bool IsElbow(FamilyInstance fi)
        {
            try
            {
                if (fi != null)
                {
                    // A non-MechanicalFitting model, or any part type but Elbow, falls through to
                    // false.
                    if (fi.MEPModel is MechanicalFitting mf && mf.PartType == PartType.Elbow)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

    }

}
