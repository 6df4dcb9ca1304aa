/*
 * Declares a public class with no members, so instances hold no state.
 */
namespace FenviRex.SmartBrowser.Models.FamiliesRepresentation.TypesSearching.Wrappers
{
    public class FamilyValuesGetterFactoryWrapper
    {
    }
}
