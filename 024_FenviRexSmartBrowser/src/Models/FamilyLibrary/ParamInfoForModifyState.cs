namespace FenviRex.SmartBrowser.Models.FamilyLibrary
{
    /// <summary>What is to be done with a parameter: create it (newParameter) or change it, and how that went.</summary>
    public class ParamInfoForModifyState
    {
        public bool newParameter;
        public ActionStatus parameterStatus;
    }
}
