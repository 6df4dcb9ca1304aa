/*
 * Holds one settable Password value and nothing else.
 */
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser
{
    public class LoginViewModel : ViewModelBase
    {
        public string Password { get; set; }
    }
}
