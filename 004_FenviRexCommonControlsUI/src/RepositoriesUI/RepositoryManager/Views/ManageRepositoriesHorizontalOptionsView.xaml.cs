using System.Windows.Controls;

namespace FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.Views
{
    public partial class ManageRepositoriesHorizontalOptionsView : UserControl
    {
        public ManageRepositoriesHorizontalOptionsView()
        {
            InitializeComponent();
        }
    }
}
