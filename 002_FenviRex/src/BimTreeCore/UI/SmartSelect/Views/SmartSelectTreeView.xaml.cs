using System.Windows.Controls;

namespace FenviRex.BimTreeCore.UI.SmartSelect.Views
{
    public partial class SmartSelectTreeView : UserControl
    {
        public SmartSelectTreeView()
        {
            InitializeComponent();
        }
    }
}
