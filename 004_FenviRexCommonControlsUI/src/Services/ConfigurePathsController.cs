namespace FenviRex.CommonControls.Services
{
    /// <summary>Decides where configurations are kept: the personal path it is given.</summary>
    public class ConfigurePathsController
    {
        private string _personalPath = "";

        public static ConfigurePathsController Create() => new ConfigurePathsController();

        public ConfigurePathsController SetInitialPersonalPath(string path)
        {
            _personalPath = path;
            return this;
        }

        public string GetActiveLocation() => _personalPath;
    }
}
