/*
 * Implements IValueProvider to turn a Revit Document into a list of elements, passing the document
 * and the type given at construction to CollectorUtils.GetElementsOfCategoryClass on each call.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using FenviRex.Common.ValueProviders.Interfaces;
using FenviRex.ElementUtils;

namespace FenviRex.Common.ValueProviders.Implementations.ElementValues
{
    public class ElementsProviderOfType : IValueProvider<Document,List<Element>>
    {
        /// <summary>
        /// Set once in the constructor and not checked for null here.
        /// </summary>
        private Type _type;
        public ElementsProviderOfType(Type type)
        {
            _type = type;
        }
        public List<Element> Provide(Document doc)
        {
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
        }
    }
}
