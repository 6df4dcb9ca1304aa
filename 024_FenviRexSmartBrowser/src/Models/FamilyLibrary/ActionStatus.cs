namespace FenviRex.SmartBrowser.Models.FamilyLibrary
{
    /// <summary>How a parameter action stands.</summary>
    public enum ActionStatus
    {
        Ok
    }
}
