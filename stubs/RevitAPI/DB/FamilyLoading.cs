// Stand-in for Revit (Autodesk.Revit.DB), the host program: loading a family file into a document.
// There is no family file reader here: the family takes the file's name.
using System;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Family : Element { }

    public partial class Document
    {
        /// <summary>
        /// Adds the family of the file to the document. False, with no family, when a family of that
        /// name is loaded already.
        /// </summary>
        public bool LoadFamily(string filename, out Family family)
        {
            if (ActiveTransaction == null) throw new InvalidOperationException("The document is modified outside a transaction.");
            if (!File.Exists(filename)) throw new FileNotFoundException("The family file does not exist.", filename);
            var name = Path.GetFileNameWithoutExtension(filename);
            family = null;
            if (Elements.OfType<Family>().Any(f => f.Name == name)) return false;
            family = AddElement(new Family { Name = name });
            return true;
        }
    }
}
