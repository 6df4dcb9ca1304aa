/*
 * Code-behind whose constructor only loads the control's XAML markup.
 */
using System.Windows.Controls;

namespace FenviRex.SmartBrowser.UI.Views.OptionsView.LibraryReaderRepository
{
    public partial class FamilyCreationView : UserControl
    {
        public FamilyCreationView()
        {
            InitializeComponent();
        }
    }
}
