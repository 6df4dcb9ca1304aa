// Stand-in for the maker's shared library Ac.Gui.Controls: opens a link in the default browser.
using System.Diagnostics;

namespace Ac.Gui.Controls
{
    public static class HttpLinkLauncher
    {
        public static void OpenLink(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return;
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
