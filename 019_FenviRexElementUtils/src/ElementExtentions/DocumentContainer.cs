using Autodesk.Revit.UI;

namespace FenviRex.ElementExtentions
{
    /// <summary>Holds the running application; the active document is read when asked, so it follows view switches.</summary>
    public class DocumentContainer
    {
        private readonly UIApplication _uiApp;

        public DocumentContainer(UIApplication uiApp)
        {
            _uiApp = uiApp;
        }

        public UIDocument ActiveUiDocument => _uiApp.ActiveUIDocument;
    }
}
