/*
 * Tests Smart Select's configuration storage and its element tree. Configurations are XML files in
 * a folder per category, or one shared folder for several categories, under a product folder that
 * each test instance names uniquely and Dispose removes. Build prepares a model the way the tree
 * window does for a view; the tests then check how elements are grouped, how ticking nodes drives
 * the document's selection, and how a rebuilt tree takes over the old ticks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using FenviRex.BimTreeCore.AddIn;
using FenviRex.BimTreeCore.Models.Tree;
using FenviRex.BimTreeCore.Persistance.SmartSelect;
using FenviRex.BimTreeCore.Services.InitialElementsAndCategoryProviders;
using FenviRex.BimTreeCore.ViewModels.BIM;
using FenviRex.Common.Excecutors.Implementations;
using FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using FenviRex.CommonControls.UI.SmartSelect.ViewModels;
using FenviRex.ElementExtentions;
using FenviRex.Utilities.AppDomainUtils;
using Prism.Events;
using Xunit;

namespace FenviRex.Tests
{
    /// <summary>Smart Select's models on the Revit stand-in: a view showing two walls of type A and a door of type B.</summary>
    public class SmartSelectTests : IDisposable
    {
        private readonly string _root;
        private readonly Document _doc = new Document();
        private readonly View _view;
        private readonly UIApplication _uiApp;
        private readonly List<Element> _typeA, _typeB;

        public SmartSelectTests()
        {
            string product = "FenviRex.Tests." + Guid.NewGuid().ToString("N");
            // A unique product name gives each test its own data folder; _root is the matching
            // folder under roaming application data.
            ConfigAppDomain.InitAppDomain("en", product, "Tools", "");
            _root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), product);

            _view = _doc.AddElement(new View { Title = "Floor Plan: Level 1" });
            _typeA = new List<Element> { Add(BuiltInCategory.OST_Walls, "Type A"), Add(BuiltInCategory.OST_Walls, "Type A") };
            _typeB = new List<Element> { Add(BuiltInCategory.OST_Doors, "Type B") };
            // This instance has no category or type and is not among the view's visible ids, so
            // the tree is expected to leave it out.
            _doc.AddElement(new FamilyInstance());
            _uiApp = new UIApplication(new UIDocument(_doc, _view));
            // Set before any model is built, so the models' external events use this application.
            ExternalEvent.Host = _uiApp;
        }

        public void Dispose()
        {
            // Guarded because a test may end without writing any configuration.
            if (Directory.Exists(_root)) Directory.Delete(_root, true);
        }

        /// <summary>
        /// Creates a type whose SYMBOL_NAME_PARAM holds typeName and an instance of it in the given
        /// category, then adds the instance to the view's visible ids, which is what puts it in the
        /// tree.
        /// </summary>
        private Element Add(BuiltInCategory category, string typeName)
        {
            var type = _doc.AddElement(new FamilySymbol());
            type.SetParameter(BuiltInParameter.SYMBOL_NAME_PARAM, typeName);
            var element = _doc.AddElement(new FamilyInstance { Category = Category.GetCategory(_doc, category) });
            element.ChangeTypeId(type.Id);
            _view.VisibleElementIds.Add(element.Id);
            return element;
        }

        // What SmartSelectTreeWindow.SetDocument does for a view before its page shows the model.
        private SmartSelectRepresenterModel Build()
        {
            // The provider supplies the available and current categories, which are set on the
            // model before ViewLoaded builds the tree.
            var container = new DocumentContainer(_uiApp);
            var data = new FromSelectionWithGrouping().Provide(container);
            var ea = new EventAggregator();
            var model = new SmartSelectRepresenterModel(container, _view.Id, new ActionExecutor(_uiApp), ea, new SmartSelectSettingRepositoryFactory(ea))
            {
                AvailableCategories = data.AvailableCategories,
                CurrentCategories = data.Categories.ToList()
            };
            model.ViewLoaded();
            return model;
        }

        /// <summary>
        /// GetTreeNodes flattens the tree, so a node is found by name at any depth; Single fails if
        /// two share the name.
        /// </summary>
        private static TreeNodeVM Value(SmartSelectRepresenterModel model, string name) => model.NavigationTreeVM.GetTreeNodes().Single(n => n.Name == name);

        /// <summary>
        /// Reads the live selection, so each assertion sees the effect of the tick just made.
        /// </summary>
        private ICollection<ElementId> Selected => _uiApp.ActiveUIDocument.Selection.GetElementIds();

        private static IEnumerable<ElementId> Ids(IEnumerable<Element> elements) => elements.Select(e => e.Id);

        [Fact]
        public void SavedConfigurationsLiveInTheCategoryFolderAndTheChosenOneIsCurrent()
        {
            var walls = new List<BuiltInCategory> { BuiltInCategory.OST_Walls };
            // With no saved files for walls, one "Default Configuration" is created, made current
            // and written as its GUID plus .xml in Tools/OST_Walls.
            var manager = new SmartSelectSettingRepositoryFactory(new EventAggregator()).Construct(walls);
            var only = Assert.Single(manager.Configurations);
            Assert.Equal("Default Configuration", only.ConfigurationName);
            Assert.Same(only, manager.CurrentConfiguration);
            Assert.True(File.Exists(Path.Combine(_root, "Tools", "OST_Walls", only.GUID + ".xml")));

            // AddCommand adds a configuration and makes it current; a fresh factory reading the
            // folder finds both and keeps the added one as current.
            manager.AddCommand.Execute(null);
            var added = manager.CurrentConfiguration;
            var ea = new EventAggregator();
            SmartSelectSettings announced = null;
            // Subscribed on the new factory's aggregator, so only changes made through reopened
            // are caught.
            ea.GetEvent<CurrentConfigurationChangedEvent<SmartSelectSettings>>().Subscribe(s => announced = s);
            var reopened = new SmartSelectSettingRepositoryFactory(ea).Construct(walls);
            Assert.Equal(new[] { only.GUID, added.GUID }.OrderBy(g => g), reopened.Configurations.Select(c => c.GUID).OrderBy(g => g));
            Assert.Equal(added.GUID, reopened.CurrentConfiguration.GUID);
            Assert.Equal(added.GUID, SmartSelectSettings.GetCurrentConnfig(walls).GUID);

            // Choosing a configuration publishes it as current and stores the choice, which
            // GetCurrentConnfig then reports.
            reopened.CurrentConfiguration = reopened.Configurations.Single(c => c.GUID == only.GUID);
            Assert.Equal(only.GUID, announced.GUID);
            Assert.Equal(only.GUID, SmartSelectSettings.GetCurrentConnfig(walls).GUID);

            // Deleting the current configuration removes its file and leaves the other one
            // current; with one left, delete can't run.
            reopened.DeleteCommand.Execute(null);
            Assert.Equal(added.GUID, Assert.Single(reopened.Configurations).GUID);
            Assert.False(File.Exists(Path.Combine(_root, "Tools", "OST_Walls", only.GUID + ".xml")));
            Assert.Equal(added.GUID, SmartSelectSettings.GetCurrentConnfig(walls).GUID);
            Assert.False(reopened.DeleteCommand.CanExecute(null));

            var several = new List<BuiltInCategory> { BuiltInCategory.OST_Walls, BuiltInCategory.OST_Doors };
            Assert.Equal(only.GUID, SmartSelectSettings.GetCurrentConnfig(several).GUID);
            new SmartSelectSettingRepositoryFactory(new EventAggregator()).Construct(several);
            // Constructing for the walls and doors pair writes a single file in the shared
            // MultiCategories folder.
            Assert.Single(Directory.GetFiles(Path.Combine(_root, "Tools", "MultiCategories"), "*.xml"));
        }

        [Fact]
        public void TheTreeGroupsTheViewsElementsByTheFirstParameterOfTheCurrentConfiguration()
        {
            var model = Build();

            // One root per view, named by the view's title, with a single grouping node named
            // after the parameter.
            var root = Assert.Single(model.NavigationTreeVM.TreeNodes);
            Assert.Equal("Floor Plan: Level 1", root.Name);
            var grouping = Assert.Single(root.TreeNodes);
            Assert.Equal("SYMBOL_NAME_PARAM", grouping.Name);
            // One child per distinct type name, each holding the elements with that value.
            Assert.Equal(new[] { "Type A", "Type B" }, grouping.TreeNodes.Select(n => n.Name));
            Assert.Equal(Ids(_typeA), grouping.TreeNodes[0].Elements.Select(e => e.E.Id));
            Assert.Equal(Ids(_typeB), grouping.TreeNodes[1].Elements.Select(e => e.E.Id));
            Assert.True(Directory.Exists(Path.Combine(_root, "Tools", "MultiCategories")));
        }

        [Fact]
        public void TickingSelectsExactlyTheTickedNodesElements()
        {
            var model = Build();
            var root = model.NavigationTreeVM.TreeNodes[0];

            // Ticking a node selects exactly its elements in the document.
            Value(model, "Type A").IsChecked = true;
            Assert.Equal(Ids(_typeA), Selected);
            // With one of two children ticked, the grouping node and the root are null, the
            // indeterminate state.
            Assert.Null(root.TreeNodes[0].IsChecked);
            Assert.Null(root.IsChecked);

            Value(model, "Type B").IsChecked = true;
            // Both children ticked make the root true.
            Assert.True(root.IsChecked);
            // Sorted by id value so the order in which nodes were ticked doesn't matter.
            Assert.Equal(Ids(_typeA.Concat(_typeB)), Selected.OrderBy(id => id.Value));

            // Unticking the root clears the selection and unticks every node below it.
            root.IsChecked = false;
            Assert.Empty(Selected);
            Assert.False(Value(model, "Type A").IsChecked);
        }

        [Fact]
        public void ARebuiltTreeGetsTheSameNodesTickedAndAChosenConfigurationRebuildsIt()
        {
            var model = Build();
            Value(model, "Type A").IsChecked = true;
            var tree = model.NavigationTreeVM;
            // Loading again keeps the same tree object.
            model.ViewLoaded();
            Assert.Same(tree, model.NavigationTreeVM);

            // The document changed: SetDocument builds a new model and ticks the nodes equal to the old ticked ones.
            _typeA.Add(Add(BuiltInCategory.OST_Walls, "Type A"));
            // Captured from the old tree before the rebuild; Contains below matches the rebuilt
            // tree's new node objects by equality, not by reference.
            var hiddenNodes = model.NavigationTreeVM.GetCheckedTreeNodes(true).ToList();
            var rebuilt = Build();
            rebuilt.NavigationTreeVM.GetTreeNodes().Where(hiddenNodes.Contains).ToList().ForEach(n => n.SetIsChecked(true, false, true));
            Assert.Equal(new[] { "Type A" }, rebuilt.NavigationTreeVM.GetCheckedTreeNodes(true).Select(n => n.Name));
            // The root is indeterminate again because Type B stays unticked.
            Assert.Null(rebuilt.NavigationTreeVM.TreeNodes[0].IsChecked);
            // The wall added after the first build appears under Type A.
            Assert.Equal(Ids(_typeA), Value(rebuilt, "Type A").Elements.Select(e => e.E.Id));

            var rebuiltTree = rebuilt.NavigationTreeVM;
            // Adding a configuration makes it current, which replaces the tree and drops the
            // ticks.
            rebuilt.RepositoryManager.AddCommand.Execute(null);
            Assert.NotSame(rebuiltTree, rebuilt.NavigationTreeVM);
            Assert.Empty(rebuilt.NavigationTreeVM.GetCheckedTreeNodes(true));
        }

        [Fact]
        public void TheCommandRefusesWithoutALicence()
        {
            string message = "";
            using (var closer = new DialogCloser())
            {
                // No licence is set up, so exactly one dialog with the refusal is expected.
                new SmartSelectCommand().Execute(new ExternalCommandData(_uiApp), ref message, new ElementSet());
                Assert.Contains("You don't have a license for this feature.", Assert.Single(closer.Closed));
            }
        }
    }
}
