// Stand-in for Revit (Autodesk.Revit.DB), the host program: categories, parameters and element types of elements,
// and collectors over the elements a view shows. Only the members Smart Select calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Category
    {
        private Category(BuiltInCategory builtInCategory) { BuiltInCategory = builtInCategory; }

        public BuiltInCategory BuiltInCategory { get; }

        public static Category GetCategory(Document document, BuiltInCategory categoryId) => new Category(categoryId);
    }

    public partial class Parameter
    {
        private readonly object _value;

        /// <summary>Stand-in only: a parameter holding a text or a number.</summary>
        public Parameter(object value) { _value = value; }

        public string AsString() => _value as string;
        public string AsValueString() => Convert.ToString(_value, CultureInfo.InvariantCulture);
    }

    public partial class Element
    {
        private readonly Dictionary<BuiltInParameter, Parameter> _parameters = new Dictionary<BuiltInParameter, Parameter>();
        private ElementId _typeId = ElementId.InvalidElementId;

        /// <summary>Settable in the stand-in only.</summary>
        public Category Category { get; set; }

        public Parameter get_Parameter(BuiltInParameter parameterId) => _parameters.TryGetValue(parameterId, out var p) ? p : null;

        /// <summary>Stand-in only: gives the element a parameter value.</summary>
        public void SetParameter(BuiltInParameter parameterId, object value) => _parameters[parameterId] = new Parameter(value);

        public ElementId GetTypeId() => _typeId;

        public ElementId ChangeTypeId(ElementId typeId)
        {
            _typeId = typeId;
            return Id;
        }
    }

    public partial class FilteredElementCollector
    {
        /// <summary>The elements the view shows.</summary>
        public FilteredElementCollector(Document document, ElementId viewId) : this(document)
        {
            var view = document.GetElement(viewId) as View ?? throw new ArgumentException("The id is no view of the document.", nameof(viewId));
            _elements = _elements.Where(e => view.VisibleElementIds.Contains(e.Id));
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            _elements = _elements.Where(e => !(e is ElementType));
            return this;
        }
    }
}
