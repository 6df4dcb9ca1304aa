/*
 * Load only constructs an instance and discards it; the constructor does nothing.
 */
namespace FenviRex.Wpf.Styles
{
    public class WpfStylesHack
    {
        public WpfStylesHack()
        {
        }
        public static void Load()
        {
            new WpfStylesHack();
        }
    }
}
