/*
 * Tests ConfigAppDomain's shared settings and the ApplicationData helpers for data-folder paths,
 * XML files and Revit library paths, plus the progress window and the environment variable reader.
 * Tests that write files call UseTestProduct, which gives the data folder a unique product name,
 * and delete that folder in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ac.Products;
using Autodesk.Revit.UI;
using FenviRex.ProgressBar;
using FenviRex.Utilities.AppDomainUtils;
using Xunit;
using Action = FenviRex.Utilities.AppDomainUtils.ApplicationData.FileExistsAction;

namespace FenviRex.Tests
{
    /// <summary>
    /// The minimal type serialised by the XML round-trip test.
    /// </summary>
    public class Sample
    {
        public string Name { get; set; }
    }

    public class UtilitiesTests
    {
        [Fact]
        public void InitAppDomainSetsTheSharedSettingsTheGettersRead()
        {
            // Set first to show that InitAppDomain resets the active function to empty.
            ConfigAppDomain.SetActiveFunction("left over");
            ConfigAppDomain.InitAppDomain("de", "Product", "CLT", "http://help", "Smart Browser");
            Assert.Equal("http://help", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Smart Browser", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal("Product", ConfigAppDomain.GetValue("ApplicationData_ProductRALTEFEN", ""));
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            // The third argument selects the tool: "CLT" counts as wood framing CLT, and
            // "DOCUMENTATION" as smart documentation while lower-case "documentation" does not, so
            // the match is case-sensitive.
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            Assert.False(ConfigAppDomain.IsSmartDocumentation());
            ConfigAppDomain.InitAppDomain("de", "Product", "DOCUMENTATION", "");
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            ConfigAppDomain.InitAppDomain("de", "Product", "documentation", "");
            Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());

            // A blank language falls back to "en".
            ConfigAppDomain.SetDesiredLanguage(" ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage());

            // A component's help address is read from the value keyed by its AppGuid parameter
            // plus "HelpUrl"; a component without AppGuid gets empty text.
            ConfigAppDomain.SetValue("G-1HelpUrl", "http://g1");
            var component = new Component();
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
            component.Parameters.Add(new Parameter("AppGuid", "G-1"));
            Assert.Equal("http://g1", ConfigAppDomain.GetHelpAdress(component));
        }

        [Fact]
        public void AfterInitAppDomainTheProgressWindowHasNoCancelButton()
        {
            ConfigAppDomain.InitAppDomain("en", "Product", "Tools", "");
            // After InitAppDomain the progress form shows the text but keeps its cancel button
            // hidden.
            Progress.Show("Loading", true);
            var form = Application.OpenForms.Cast<Form>().Single();
            Assert.Contains(form.Controls.Cast<Control>(), c => c.Text == "Loading");
            Assert.False(form.Controls.OfType<Button>().Single().Visible);
            Progress.Hide(true);
            // Hiding closes the form.
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void EnvironmentVariablesComeAsADictionary()
        {
            Environment.SetEnvironmentVariable("FENVIREX_TEST", "1");
            Assert.Equal("1", EnviromentVariables.GetEnvironmentVariables()["FENVIREX_TEST"]);
        }

        internal static string UseTestProduct()
        {
            string product = "FenviRex.Tests." + Guid.NewGuid().ToString("N");
            ConfigAppDomain.InitAppDomain("en", product, "Tools", "");
            // Returns the folder that the unique product name maps to, so callers can delete it.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), product);
        }

        [Fact]
        public void DataFilePathsFollowTheFileExistsAction()
        {
            string root = UseTestProduct();
            try
            {
                Assert.True(Directory.Exists(ApplicationData.GetFolderInApplicationDataAndToolFolder("Settings")));
                // Action.None returns the plain path whether or not the file exists; the read-only
                // attribute shows that Delete still removes such a file.
                string path = ApplicationData.GetFileName("data.xml", Action.None);
                File.WriteAllText(path, "x");
                File.SetAttributes(path, FileAttributes.ReadOnly);

                Assert.Equal(path, ApplicationData.GetFileName("data.xml", Action.None));
                // AddIndex inserts the first free number before the extension: data1.xml, then
                // data2.xml once data1 exists, leaving the original untouched.
                string indexed = ApplicationData.GetFileName("data.xml", Action.AddIndex);
                Assert.EndsWith("data1.xml", indexed);
                File.WriteAllText(indexed, "x");
                Assert.EndsWith("data2.xml", ApplicationData.GetFileName("data.xml", Action.AddIndex));
                Assert.True(File.Exists(path));

                // Delete removes the existing file and returns its path; DeleteOrAddIndex does the
                // same here because the deletion succeeds.
                Assert.Equal(path, ApplicationData.GetFileName("data.xml", Action.Delete));
                Assert.False(File.Exists(path));
                File.WriteAllText(path, "x");
                Assert.Equal(path, ApplicationData.GetFileName("data.xml", Action.DeleteOrAddIndex));
                Assert.False(File.Exists(path));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ObjectsRoundTripAsXmlInTheDataFolder()
        {
            string root = UseTestProduct();
            try
            {
                ApplicationData.SerializeXml(new Sample { Name = "first" }, "sample.xml");
                // The second write replaces the first.
                ApplicationData.SerializeXml(new Sample { Name = "second" }, "sample.xml");
                Assert.Equal("second", ((Sample)ApplicationData.DeserializeXml(typeof(Sample), "sample.xml")).Name);
                // A missing file yields null instead of an exception.
                Assert.Null(ApplicationData.DeserializeXml(typeof(Sample), "missing.xml"));

                string path = ApplicationData.GetFilePath("sample.xml");
                var old = new DateTime(2020, 1, 2, 3, 4, 5);
                File.SetLastWriteTime(path, old);
                // Rewriting keeps the last write time set just before.
                ApplicationData.SerializeXmlWithPreservedDates(new Sample { Name = "third" }, path);
                Assert.Equal(old, File.GetLastWriteTime(path));
                Assert.Equal("third", ((Sample)ApplicationData.DeserializeXmlFromPath(typeof(Sample), path)).Name);

                // Reading into a mismatched type gives null when the third argument is true, and
                // throws InvalidOperationException otherwise.
                Assert.Null(ApplicationData.DeserializeXmlFromPath(typeof(Version), path, true));
                Assert.ThrowsAny<InvalidOperationException>(() => ApplicationData.DeserializeXmlFromPath(typeof(Version), path));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void TheLibraryPathIsRegisteredOnceUnderItsT4BName()
        {
            var application = new UIControlledApplication(new UIApplication());
            var revit = application.ControlledApplication;
            var paths = revit.GetLibraryPaths();
            // Both the plain "Library" entry and the "T4R Library" entry are expected to be
            // replaced by one "T4B Library" entry with the new path, while "Other" stays.
            paths.Add("Library", "/old");
            paths.Add("T4R Library", "/older");
            paths.Add("Other", "/other");
            revit.SetLibraryPaths(paths);

            ApplicationData.SetLibraryPaths(application, "Library", "/new");
            paths = revit.GetLibraryPaths();
            Assert.Equal(new[] { "Other", "T4B Library" }, paths.Keys.OrderBy(k => k));
            Assert.Equal("/new", paths["T4B Library"]);

            // Removing by the name "Library" takes out the "T4B Library" entry.
            ApplicationData.RemoveFromLibraryPath(application, "Library");
            Assert.Equal(new[] { "Other" }, revit.GetLibraryPaths().Keys);
        }
    }
}
