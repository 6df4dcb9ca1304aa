/*
 * Empty view model with no members beyond what ViewModelBase provides.
 */
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.OptionsViewModel
{
    public class OptionsMainViewModel : ViewModelBase
    {
    }
}
