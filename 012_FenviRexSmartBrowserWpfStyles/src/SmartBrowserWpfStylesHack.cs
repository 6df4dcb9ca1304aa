/*
 * Each construction, direct or through Load, calls PreloadHack.Load again, and instances hold no
 * state.
 */
using FenviRex.Wpf.Hack;

namespace FenviRex.SmartBrowser.Wpf.Styles
{
    public class SmartBrowserWpfStylesHack
    {
        public SmartBrowserWpfStylesHack()
        {
            PreloadHack.Load();
        }

        /// <summary>
        /// The new object is discarded at once, since only its constructor call matters.
        /// </summary>
        public static void Load() => new SmartBrowserWpfStylesHack();
    }
}
