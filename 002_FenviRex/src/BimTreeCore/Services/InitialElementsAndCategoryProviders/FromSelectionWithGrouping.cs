using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using FenviRex.BimCore.Data;
using FenviRex.Common.ValueProviders.Interfaces;
using FenviRex.ElementExtentions;

namespace FenviRex.BimTreeCore.Services.InitialElementsAndCategoryProviders
{
    /// <summary>
    /// The categories of the active view's elements, all of them on offer and chosen, so the tree's configuration
    /// does not change with what its ticked nodes select. Null when no view is active.
    /// </summary>
    public class FromSelectionWithGrouping : IValueProvider<DocumentContainer, InitialCategories?>
    {
        public InitialCategories? Provide(DocumentContainer input)
        {
            var uiDocument = input.ActiveUiDocument;
            if (uiDocument?.ActiveView is null) return null;
            var document = uiDocument.Document;
            var available = CategoriesOf(new FilteredElementCollector(document, uiDocument.ActiveView.Id).WhereElementIsNotElementType());
            return new InitialCategories { AvailableCategories = available, Categories = available };
        }

        private static List<BuiltInCategory> CategoriesOf(IEnumerable<Element> elements) =>
            elements.Where(e => e.Category != null).Select(e => e.Category.BuiltInCategory).Distinct().ToList();
    }
}
