namespace FenviRex.Wpf.Common
{
    /// <summary>
    /// Creating one forces the assembly that holds FenviRex.Wpf.Common to load (PreloadHack).
    /// </summary>
    public class Hack
    {
    }
}
