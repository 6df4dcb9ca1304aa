/*
 * Runs the startup action only when the licence check returns true, and shows any exception from
 * either step.
 */
using System;
using Ac.Gui.Forms;

namespace FenviRex.Licensing
{
    public static class LicencingValidation
    {
        public static void StartIfValid(Action startProtected, Action checkSoftwarePotentialLicencing)
        {
            try
            {
                // A false result returns without starting or reporting anything.
                if (Licenses.IsSpLicenceValid(checkSoftwarePotentialLicencing)) startProtected();
            }
            catch (Exception ex)
            {
                ExceptionHandler.Show(ex);
            }
        }
    }
}
