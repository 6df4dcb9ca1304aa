/*
 * Builds one common resource set plus a light and a dark set keyed by ThemeType, all created in
 * the constructor.
 */
using System.Collections.Generic;

namespace FenviRex.Wpf.Styles
{
    class AvailableThemeResources
    {
        public IThemeResources CommonResources { get; set; }
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = 
            new Dictionary<ThemeType, IThemeResources>();

        public AvailableThemeResources() 
        {
            CommonResources = new CommonTheme();
            // Dictionary.Add throws on a repeated key, so each ThemeType may be added only once.
            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }
    }
}
