// Stand-in for the maker's shared library Ac.Mui: texts looked up in each assembly's own string table.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// An assembly's string table is its embedded resource whose name ends in "Strings.resources"
    /// (a Strings.resx in the project); a code it lacks gives the default.
    /// </summary>
    public static class Localization
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code) => GetString(Assembly.GetCallingAssembly(), code, code, null, false, false);

        public static string GetString(Assembly assembly, string code, string defaultValue, CultureInfo culture, bool throwIfMissing, bool emptyAsMissing)
        {
            string text = Strings(assembly)?.GetString(code, culture ?? CultureInfo.CurrentUICulture);
            if (text != null && !(emptyAsMissing && text.Length == 0))
                return text;
            if (throwIfMissing)
                throw new MissingManifestResourceException(code);
            return defaultValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlsText(Control container) => SetControlsText(Assembly.GetCallingAssembly(), container);

        private static void SetControlsText(Assembly assembly, Control control)
        {
            if (!string.IsNullOrEmpty(control.Name))
                control.Text = GetString(assembly, control.Name, control.Text, null, false, false);
            foreach (Control child in control.Controls)
                SetControlsText(assembly, child);
        }

        private static ResourceManager Strings(Assembly assembly)
        {
            string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("Strings.resources", StringComparison.Ordinal));
            return name == null ? null : new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
        }
    }
}
