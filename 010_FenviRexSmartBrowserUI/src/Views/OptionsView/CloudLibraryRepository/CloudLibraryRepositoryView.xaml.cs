/*
 * Code-behind whose constructor only loads the user control's XAML markup.
 */
using System.Windows.Controls;

namespace FenviRex.SmartBrowser.UI.Views.OptionsView.CloudLibraryRepository
{
    public partial class CloudLibraryRepositoryView : UserControl
    {
        public CloudLibraryRepositoryView()
        {
            InitializeComponent();
        }
    }
}
