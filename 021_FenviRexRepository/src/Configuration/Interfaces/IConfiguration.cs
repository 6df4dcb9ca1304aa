namespace FenviRex.Repository.Configuration.Interfaces
{
    /// <summary>A saved configuration: a name to show and a GUID that identifies it and names its file.</summary>
    public interface IConfiguration
    {
        string? ConfigurationName { get; set; }
        string? GUID { get; set; }
    }
}
