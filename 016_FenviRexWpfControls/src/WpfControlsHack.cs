/*
 * Declares an empty public class named WpfControlsHack with no members.
 */
namespace FenviRex.Wpf.Controls
{
    public class WpfControlsHack
    {
    }
}
