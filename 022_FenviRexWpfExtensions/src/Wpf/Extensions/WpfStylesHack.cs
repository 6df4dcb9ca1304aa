namespace FenviRex.Wpf.Extensions
{
    /// <summary>
    /// Creating one forces this assembly to load (PreloadHack).
    /// </summary>
    public class WpfStylesHack
    {
    }
}
