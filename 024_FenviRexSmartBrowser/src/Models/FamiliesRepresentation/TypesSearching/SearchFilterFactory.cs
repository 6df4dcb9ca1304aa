/*
 * Declares a public class with no members, so instances carry no data.
 */
namespace FenviRex.SmartBrowser.Models.FamiliesRepresentation.TypesSearching
{
    public class SearchFilterFactory
    {
    }
}
