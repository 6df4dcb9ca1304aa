namespace FenviRex.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Creating one forces the assembly that holds FenviRex.TreeListViewControl to load (PreloadHack).
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
