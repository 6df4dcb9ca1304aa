using Autodesk.Revit.DB;

namespace FenviRex.BimCore.Models.BimElement
{
    public interface IBimElement
    {
        Element E { get; }
    }

    public class BimElement : IBimElement
    {
        public BimElement(Element element)
        {
            E = element;
        }

        public Element E { get; }
    }
}
