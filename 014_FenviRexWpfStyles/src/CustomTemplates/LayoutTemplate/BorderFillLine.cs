/*
 * Defines a Border subclass whose default style is looked up by its own type instead of Border's.
 */
using System.Windows;
using System.Windows.Controls;

namespace FenviRex.Wpf.Styles.CustomTemplates.LayoutTemplate
{
    public class BorderFillLine : Border
    {
        static BorderFillLine()
        {
            // Runs once for the type, before any instance exists.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BorderFillLine), new FrameworkPropertyMetadata(typeof(BorderFillLine)));

        }
        public BorderFillLine()
        {
        }
    }
}
