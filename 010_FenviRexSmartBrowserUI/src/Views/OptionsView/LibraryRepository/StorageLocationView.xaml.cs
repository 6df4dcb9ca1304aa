/*
 * Code-behind whose constructor only loads the control's XAML markup.
 */
using System.Windows.Controls;

namespace FenviRex.SmartBrowser.UI.Views.OptionsView.LibraryRepository
{
    public partial class StorageLocationView : UserControl
    {
        public StorageLocationView()
        {
            InitializeComponent();
        }
    }
}
