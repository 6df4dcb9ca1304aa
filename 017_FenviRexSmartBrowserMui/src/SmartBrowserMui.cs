/*
 * Passes string lookups and control-text updates to the Ac.Mui Localization class, and looks
 * strings up in this assembly.
 */
using Ac.Mui;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace FenviRex.SmartBrowser.Mui;

public static class SmartBrowserMui {
    /// <summary>
    /// Inlining is blocked so that GetExecutingAssembly returns this assembly and not the assembly
    /// of a caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "")
        => Localization.GetString(System.Reflection.Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);

    public static void SetControlsText(Control container) => Localization.SetControlsText(container);
}
