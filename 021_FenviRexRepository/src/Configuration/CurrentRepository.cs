namespace FenviRex.Repository.Configuration
{
    /// <summary>The record, saved beside the configurations, of which one is current.</summary>
    public class CurrentRepository
    {
        public const string FileName = "CurrentRepository.xml";

        public string? GUID { get; set; }
        public string? ConfigurationName { get; set; }
    }
}
