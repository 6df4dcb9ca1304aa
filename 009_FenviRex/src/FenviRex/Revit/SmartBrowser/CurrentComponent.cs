using Ac.Products;
using FenviRex.Utilities.AppDomainUtils;

namespace FenviRex.Revit.SmartBrowser
{
    /// <summary>The component (add-in) that runs; its display name is the one ConfigAppDomain holds.</summary>
    public static class CurrentComponent
    {
        public static Component Component => new Component { DisplayName = ConfigAppDomain.GetComponentDisplayName() };
    }
}
