/*
 * Code-behind whose constructor only loads the user control's XAML markup.
 */
using System.Windows.Controls;

namespace FenviRex.SmartBrowser.UI.Views.OptionsView.ExternalLibraryFilesRepository
{
    public partial class FamilyFilesLocationView : UserControl
    {
        public FamilyFilesLocationView()
        {
            InitializeComponent();
        }
    }
}
