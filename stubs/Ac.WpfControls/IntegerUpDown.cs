// Stand-in for Ac.WpfControls, the maker's WPF control library (loaded by name): only IntegerUpDown, a numeric
// up/down control, of which the project only creates one (PreloadHack) so that this assembly loads.
using System.Windows.Controls;

namespace Ac.WpfControls
{
    public class IntegerUpDown : Control
    {
    }
}
