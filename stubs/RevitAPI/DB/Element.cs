// Stand-in for Revit (Autodesk.Revit.DB), the host program, which can't run here: a plain in-memory model.
// Documents hold elements; a collector filters them by class. Only the members the project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class ElementId : IEquatable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1L);

        public ElementId(long value) { Value = value; }

        public long Value { get; }

        public bool Equals(ElementId other) => other is not null && other.Value == Value;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString();

        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public partial class Element
    {
        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public Document Document { get; internal set; }
        public string Name { get; set; } = "";
    }

    public partial class ElementType : Element { }

    public partial class FamilySymbol : ElementType { }

    public partial class Instance : Element { }

    public partial class FamilyInstance : Instance
    {
        /// <summary>Set per instance; null for a family that is no MEP part.</summary>
        public MEPModel MEPModel { get; set; }
    }

    public abstract partial class MEPModel { }

    public enum PartType { Elbow = 5, Tee = 6 }

    public partial class Document
    {
        private readonly List<Element> _elements = new List<Element>();
        private long _nextId = 1000;

        /// <summary>Stand-in only: puts an element into the model and gives it its id.</summary>
        public T AddElement<T>(T element) where T : Element
        {
            element.Id = new ElementId(++_nextId);
            element.Document = this;
            _elements.Add(element);
            return element;
        }

        public Element GetElement(ElementId id) => id == null ? null : _elements.FirstOrDefault(e => e.Id == id);

        internal IEnumerable<Element> Elements => _elements;
    }

    public partial class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document?.Elements ?? throw new ArgumentNullException(nameof(document));
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public IList<Element> ToElements() => _elements.ToList();

        public IEnumerator<Element> GetEnumerator() => _elements.ToList().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
