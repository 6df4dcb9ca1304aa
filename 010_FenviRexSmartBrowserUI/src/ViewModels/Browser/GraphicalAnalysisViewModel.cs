using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser
{
    public class GraphicalAnalysisViewModel : ViewModelBase
    {
    }
}
