using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FenviRex.ElementUtils
{
    public static class CollectorUtils
    {
        /// <summary>
        /// A new list on every call, of the document's elements that are instances of the type.
        /// </summary>
        public static List<Element> GetElementsOfCategoryClass(Document doc, Type type)
        {
            return new FilteredElementCollector(doc).OfClass(type).ToElements().ToList();
        }

        public static Element GetElement(Document doc, ElementId id)
        {
            return doc.GetElement(id);
        }
    }
}
