// examples/RevitHost: a short example that does Revit's part, since Revit can't run here. It reads the add-in
// manifest (FenviRex.addin), loads the assemblies it names, calls each application's OnStartup with the Revit
// stand-in's controlled application (an add-in that fails to initialise is reported and skipped, as Revit does),
// then runs the command named on the command line against a stand-in document and prints its result.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var addIns = XDocument.Load(Path.Combine(baseDir, "FenviRex.addin")).Root.Elements("AddIn").ToList();
            var commands = addIns.Where(a => (string)a.Attribute("Type") == "Command").ToList();
            if (args.Length != 1 || commands.All(c => (string)c.Element("Text") != args[0]))
            {
                Console.WriteLine("usage: RevitHost.exe <command>, one of: " + string.Join(", ", commands.Select(c => "\"" + (string)c.Element("Text") + "\"")));
                return 2;
            }

            var uiApp = new UIApplication(CreateDocument());
            ExternalEvent.Host = uiApp;
            var controlled = new UIControlledApplication(uiApp);

            foreach (var app in addIns.Where(a => (string)a.Attribute("Type") == "Application"))
            {
                var name = (string)app.Element("Name");
                try
                {
                    var result = Create<IExternalApplication>(baseDir, app).OnStartup(controlled);
                    Console.WriteLine($"{name}: OnStartup {result}");
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"{name}: failed to initialise and was skipped ({(ex.InnerException ?? ex).GetType().Name}: {(ex.InnerException ?? ex).Message})");
                }
            }

            var command = commands.First(c => (string)c.Element("Text") == args[0]);
            var message = "";
            var commandResult = Create<IExternalCommand>(baseDir, command).Execute(new ExternalCommandData(uiApp), ref message, new ElementSet());
            Console.WriteLine($"{args[0]}: {commandResult}{(string.IsNullOrEmpty(message) ? "" : " - " + message)}");
            return commandResult == Result.Succeeded ? 0 : 1;
        }

        private static T Create<T>(string baseDir, XElement addIn)
        {
            var assembly = Assembly.LoadFrom(Path.Combine(baseDir, (string)addIn.Element("Assembly")));
            return (T)Activator.CreateInstance(assembly.GetType((string)addIn.Element("FullClassName"), true));
        }

        /// <summary>The active document: a plan view showing a few elements of several types and categories.</summary>
        private static UIDocument CreateDocument()
        {
            var doc = new Document();
            var view = doc.AddElement(new View { Name = "Level 1", Title = "Floor Plan: Level 1" });
            foreach (var (category, type, count) in new[] { (BuiltInCategory.OST_Furniture, "Chair", 2), (BuiltInCategory.OST_Furniture, "Desk", 1), (BuiltInCategory.OST_Doors, "Single 900", 2) })
            {
                var symbol = doc.AddElement(new FamilySymbol { Name = type, Category = Category.GetCategory(doc, category) });
                symbol.SetParameter(BuiltInParameter.SYMBOL_NAME_PARAM, type);
                for (var i = 0; i < count; i++)
                {
                    var instance = doc.AddElement(new FamilyInstance { Name = type, Category = symbol.Category });
                    instance.ChangeTypeId(symbol.Id);
                    view.VisibleElementIds.Add(instance.Id);
                }
            }
            return new UIDocument(doc, view);
        }
    }
}
