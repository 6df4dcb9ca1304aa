// Stand-in for Ac.WpfControls, the maker's WPF control library (loaded by name): only IntegerUpDown,
// a small working numeric up/down control.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Ac.WpfControls
{
    [TemplatePart(Name = "PART_Up", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_Down", Type = typeof(ButtonBase))]
    public class IntegerUpDown : Control
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(int), typeof(IntegerUpDown),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        static IntegerUpDown()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IntegerUpDown), new FrameworkPropertyMetadata(typeof(IntegerUpDown)));
        }

        public int Value
        {
            get => (int)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (GetTemplateChild("PART_Up") is ButtonBase up)
            {
                up.Click += (s, e) => { if (Value < int.MaxValue) Value++; };
            }
            if (GetTemplateChild("PART_Down") is ButtonBase down)
            {
                down.Click += (s, e) => { if (Value > int.MinValue) Value--; };
            }
        }
    }
}
