/*
 * Returns the elements that a collector helper finds in a given Revit document for one type fixed
 * at construction, exposed through the value-provider interface.
 */
using System.Collections.Generic;

using Autodesk.Revit.DB;

using FenviRex.Common.ValueProviders.Interfaces;

using FenviRex.ElementUtils;

namespace FenviRex.BimCore.Services.ElementProviders
{
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        private readonly System.Type _type;

        public ElementsProviderOfType(System.Type type)
        {
            _type = type;
        }

        /// <summary>
        /// This method keeps no result between calls, so each call goes back to the helper with the
        /// passed document and the stored type.
        /// </summary>
        public List<Element> Provide(Document doc)
        {
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
        }
    }
}
