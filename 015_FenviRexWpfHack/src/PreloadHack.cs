/*
 * Constructs and discards one instance of each listed type, so the runtime loads their assemblies
 * and runs their static and instance constructors.
 */
using Ac.WpfControls;
using FenviRex.Wpf.Common;
using FenviRex.Wpf.Controls;
using FenviRex.Wpf.Extensions;
using FenviRex.Wpf.Styles;
using FenviRex.TreeListViewControl.TreeListViewCustom;

namespace FenviRex.Wpf.Hack;

public static class PreloadHack
{
	public static void Load()
	{
		// Only construction side effects matter here, and each further call to Load constructs
		// every instance again.
		new Extensions.WpfStylesHack();
		new Styles.WpfStylesHack();
		new Controls.Hack();
		new Common.Hack();
		new IntegerUpDown();
		new TextChangedBehavior();
	}
}
