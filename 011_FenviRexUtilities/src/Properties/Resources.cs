/*
 * Reads two strings by name from an embedded resource set. Each property looks up its own name, so
 * renaming a property without its resource entry makes GetString return null.
 */
using System.Resources;

namespace FenviRex.Utilities.Properties
{
    /// <summary>The default product and sub-product folder names (Resources.resx).</summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must equal the embedded resource's full name, or every lookup fails.
        /// </summary>
        private static readonly ResourceManager ResourceManager = new ResourceManager("FenviRex.Utilities.Properties.Resources", typeof(Resources).Assembly);

        internal static string ApplicationData_ProductRALTEFEN => ResourceManager.GetString(nameof(ApplicationData_ProductRALTEFEN));

        internal static string ApplicationData_SubProductRALTEFEN => ResourceManager.GetString(nameof(ApplicationData_SubProductRALTEFEN));
    }
}
