/*
 * Code-behind whose constructor only loads the user control's XAML markup.
 */
using System.Windows.Controls;

namespace FenviRex.SmartBrowser.UI.Views.OptionsView.CompanyLibraryRepository
{
    public partial class CompanyStorageLocationView : UserControl
    {
        public CompanyStorageLocationView()
        {
            InitializeComponent();
        }
    }
}
