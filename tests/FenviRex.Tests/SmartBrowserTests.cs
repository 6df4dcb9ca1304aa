/*
 * Exercises the Smart Browser pane's view models against temporary folders: libraries registered
 * in saved settings, browsing and searching them, tagging families, marking favourites, dragging a
 * family into a document, the licence check and zoom limits. Each test points the per-user data
 * folder at a fresh folder under the temp path, and Dispose deletes it, so no settings or tag
 * files carry over between tests. OpenPane and Open replay, in order, the calls the views make
 * when the pane loads, a group is chosen and a library is double-clicked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using FenviRex.Revit.SmartBrowser.AddIn;
using FenviRex.Revit.SmartBrowser.DropHandlers;
using FenviRex.SmartBrowser.Models.BrowserSettings;
using FenviRex.SmartBrowser.Models.FamilyLibrary;
using FenviRex.SmartBrowser.UI.ViewModels.Browser;
using FenviRex.SmartBrowser.UI.ViewModels.Browser.HelperViewModels;
using FenviRex.Utilities.AppDomainUtils;
using Xunit;

namespace FenviRex.Tests
{
    public class SmartBrowserTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name keeps repeated or parallel runs from sharing a folder.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "SmartBrowserTests" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own _root and its own
        /// data folder.
        /// </summary>
        public SmartBrowserTests()
        {
            // The per-user data folder moves under the test's folder.
            Directory.CreateDirectory(_root);
            ConfigAppDomain.SetValue("ApplicationData_ProductRALTEFEN", _root);
        }

        /// <summary>
        /// The recursive delete removes the library folders together with any saved settings or tag
        /// files.
        /// </summary>
        public void Dispose() => Directory.Delete(_root, true);

        /// <summary>
        /// Creates a library folder holding empty files; only their names matter to the tests.
        /// </summary>
        private string Library(string name, params string[] files)
        {
            var folder = Directory.CreateDirectory(Path.Combine(_root, name)).FullName;
            // notes.txt among the doors shows that only .rfa files become families: the doors
            // library is expected to list just Door and Gate.
            foreach (var file in files) File.WriteAllText(Path.Combine(folder, file), "");
            return folder;
        }

        /// <summary>Two local libraries registered in the settings; the pane loaded and their group chosen.</summary>
        private SmartBrowserMainViewModel OpenPane(IDropHandler dropHandler = null)
        {
            // Saved before the provider runs, so the view model built next finds the two
            // libraries.
            new SmartBrowserSettings
            {
                AvailableLibraries =
                {
                    new LibraryLocation { ID = "doors", StorageName = "Doors library", StorageLocation = Library("doors", "Door.rfa", "Gate.rfa", "notes.txt") },
                    new LibraryLocation { ID = "chairs", StorageName = "Chairs library", StorageLocation = Library("chairs", "Chair.rfa") },
                }
            }.Save();
            // dropHandler defaults to null; only the drag test passes a real handler.
            var vm = new SmartBrowserMainViewModelProvider(dropHandler).Provide();
            vm.ViewLoaded();
            // SmartBrowserMainView.OptionSelectionChanged
            vm.BucketSelector.SelectedBucket = vm.BucketSelector.Buckets.Single();
            vm.FavoritesVM.SetBucketId(null);
            vm.FavoriteButtonVisibilityChecker();
            vm.ShowBucketsListView();
            // Clearing the search before the refresh lets the list show every library of the
            // group.
            vm.SearchPhrase = null;
            vm.RefreshBucketList(true);
            return vm;
        }

        /// <summary>BucketListView's double click on a library.</summary>
        private static void Open(SmartBrowserMainViewModel vm, string storageName)
        {
            // Single throws if the name matches no library or several, so a wrong name fails at
            // once.
            var selectedItem = vm.BucketListVM.LibraryRepositories.Single(l => l.LibLocation.StorageName == storageName);
            // The favourites model gets the library's ID here, which the favourite toggle later
            // marks.
            vm.FavoritesVM.SetBucketId(selectedItem.LibLocation.ID);
            vm.SelectedFamilyRepository = selectedItem;
            vm.FamiliesListVM.LibraryRepositoryVm = selectedItem;
            vm.OpenedFamilyName = selectedItem.LibLocation.StorageName;
            // Called after the selection, the family list's source and the opened name are set, as
            // the view's double click does.
            vm.BucketListVM.Open();
        }

        [Fact]
        public void BrowsingListsTheGroupsLibrariesThenTheOpenedLibrarysFamiliesAndTheSearchNarrowsThem()
        {
            var vm = OpenPane();
            Assert.Equal("Local", vm.BucketSelector.SelectedBucket.Name);
            // The libraries are expected in the order they were registered.
            Assert.Equal(new[] { "Doors library", "Chairs library" }, vm.BucketListVM.LibraryRepositories.Select(l => l.LibLocation.StorageName));
            // The search is expected to ignore case: "DOOR" matches "Doors library".
            vm.SearchPhrase = "DOOR";
            Assert.Equal("Doors library", vm.BucketListVM.LibraryRepositories.Single().LibLocation.StorageName);

            Open(vm, "Doors library");
            Assert.True(vm.IsFamilyListVisible);
            // Family names drop the .rfa extension, and notes.txt is left out.
            Assert.Equal(new[] { "Door", "Gate" }, vm.FamiliesListVM.Families.Select(f => f.Name));
            vm.SearchPhrase = "gat";
            Assert.Equal("Gate", vm.FamiliesListVM.Families.Single().Name);

            // With one group the combo can't be chosen again: the back button returns to the whole list.
            vm.ShowBucketsListCommand.Execute(null);
            Assert.True(vm.IsBucketListVisible);
            // Going back clears the search, which is why both libraries show again.
            Assert.Null(vm.SearchPhrase);
            Assert.Equal(2, vm.BucketListVM.LibraryRepositories.Count);
        }

        [Fact]
        public void WithNoSettingsFileThereAreNoLibrariesAndALibraryWhoseFolderIsGoneHasNoFamilies()
        {
            // No settings file was saved in this test, and no drop handler is given.
            var vm = new SmartBrowserMainViewModel(null);
            vm.ViewLoaded();
            Assert.Empty(vm.BucketSelector.Buckets);
            vm.RefreshBucketList(true);
            Assert.Empty(vm.BucketListVM.LibraryRepositories);

            // The folder "gone" is never created, and the family list is expected to stay empty
            // instead of failing.
            vm.FamiliesListVM.LibraryRepositoryVm = new LibraryRepositoryViewModel(new LibraryLocation { StorageLocation = Path.Combine(_root, "gone") });
            Assert.Empty(vm.FamiliesListVM.Families);
        }

        [Fact]
        public void TagsSetOnTheSelectedFamiliesAreSavedAndReadBackAndAnOpenSessionFollowsTheSelectionWithinItsLibrary()
        {
            var vm = OpenPane();
            Open(vm, "Doors library");
            var tree = vm.FamiliesTreeViewVM;
            // FamilyListView.Selector_OnSelectionChanged
            vm.FamiliesListVM.Selected = new ObservableCollection<oFamily>(vm.FamiliesListVM.Families);
            // Tells the tagging session which families are selected; the view calls this on each
            // selection change.
            vm.FamiliesListVM.SelectedChangedInTagging();

            tree.InitTagging();
            // The surrounding spaces are expected to be trimmed: the saved tag reads back as
            // "Exterior".
            tree.FamilyTaggingVm.NewTag = " Exterior ";
            tree.FamilyTaggingVm.AddTagCommand.Execute(null);
            Assert.True(tree.FamilyTaggingVm.IsChanged);
            // The selection changes while tagging: the edits go to the families they were made for.
            vm.FamiliesListVM.Selected = new ObservableCollection<oFamily>(vm.FamiliesListVM.Families.Take(1));
            vm.FamiliesListVM.SelectedChangedInTagging();
            Assert.Equal("Door", tree.FamilyTaggingVm.Families.Single().Name);
            tree.FamilyTaggingVm.Tags.Single().IsChecked = false;
            // Another library is opened before the popup closes: the edits still go to the doors.
            vm.ShowBucketsListCommand.Execute(null);
            Open(vm, "Chairs library");
            // Closing saves the edits to the doors folder, not to the chairs library that is open
            // now.
            tree.OnTaggingCLose();
            Assert.False(File.Exists(Path.Combine(_root, "chairs", "FamilyTags.xml")));

            // A second pane reads the saved tags back from disk.
            var reopened = OpenPane();
            Open(reopened, "Doors library");
            // Door ends with no tags and Gate with Exterior, matching the session's final edits.
            Assert.Equal(new[] { "", "Exterior" }, reopened.FamiliesListVM.Families.Select(f => string.Join(",", f.Tags)));
            // The tree holds a node per tag whose value lists the families carrying it.
            Assert.Equal("Gate", reopened.FamiliesTreeViewVM.Nodes.Single(n => n.Key == "Exterior").Value.Single().Name);
        }

        [Fact]
        public void AnUnchangedTaggingSessionSavesNothing()
        {
            var vm = OpenPane();
            Open(vm, "Doors library");
            vm.FamiliesListVM.Selected = new ObservableCollection<oFamily>(vm.FamiliesListVM.Families);
            vm.FamiliesTreeViewVM.InitTagging();
            // FamiliesTreeView.CloseTagging
            if (vm.FamiliesTreeViewVM.FamilyTaggingVm.IsChanged) vm.FamiliesTreeViewVM.OnTaggingCLose();
            Assert.False(File.Exists(Path.Combine(_root, "doors", "FamilyTags.xml")));
        }

        [Fact]
        public void TheFavouriteButtonShowsForAChosenGroupAndMarksTheClickedLibrary()
        {
            var vm = OpenPane();
            Assert.True(vm.IsFavoriteButtonVisible);
            // The button already shows because a group is chosen, but the toggle can't run until a
            // library is opened.
            Assert.False(vm.FavoritesVM.ToggleFavoriteCommand.CanExecute(null));

            Open(vm, "Chairs library");
            vm.FavoritesVM.ToggleFavoriteCommand.Execute(null);
            Assert.True(vm.BucketListVM.LibraryRepositories.Single(l => l.LibLocation.ID == "chairs").IsFavorite);
            // The toggle is persisted: reloading the settings shows the chairs library, second in
            // order, as the only favourite.
            Assert.Equal(new[] { false, true }, SmartBrowserSettings.Load().AvailableLibraries.Select(l => l.IsFavorite));

            vm.BucketSelector.SelectedBucket = null;
            // The check runs again after the group is cleared, as the view does on a selection
            // change.
            vm.FavoriteButtonVisibilityChecker();
            Assert.False(vm.IsFavoriteButtonVisible);
        }

        [Fact]
        public void ADraggedFamilyIsLoadedIntoTheActiveDocumentInACommittedTransaction()
        {
            var vm = OpenPane(new FamilyDropHandler());
            Open(vm, "Doors library");
            // Skip(1) selects Gate, the second family.
            vm.FamiliesListVM.Selected = new ObservableCollection<oFamily>(vm.FamiliesListVM.Families.Skip(1));
            // FamilyListView.StartDrag
            UIApplication.DoDragDrop(new List<string> { vm.FamiliesListVM.Selected.First().FilePath }, vm.FamiliesListVM.ActionDropHandler);

            var document = new Document { Application = new ControlledApplication() };
            var changes = new List<DocumentChangedEventArgs>();
            document.Application.DocumentChanged += (s, e) => changes.Add(e);
            // The drop is expected to succeed, load exactly one Family named Gate, and raise a
            // single DocumentChanged whose added ids hold that family's id.
            Assert.True(UIApplication.Drop(new UIDocument(document, null)));

            var family = new FilteredElementCollector(document).OfClass(typeof(Family)).Single();
            Assert.Equal("Gate", family.Name);
            Assert.Equal(family.Id, changes.Single().GetAddedElementIds().Single());
        }

        [Fact]
        public void TheCommandRefusesWithoutALicence()
        {
            string message = "";
            using (var closer = new DialogCloser())
            {
                // No licence is set up, so exactly one dialog is expected, carrying the refusal
                // text.
                new SmartBrowserCommand().Execute(new ExternalCommandData(new UIApplication()), ref message, new ElementSet());
                Assert.Contains("You don't have a license for this feature.", Assert.Single(closer.Closed));
            }
        }

        [Fact]
        public void ZoomGoesInAndOutByTenthsWithinItsBounds()
        {
            // One ZoomIn from the starting zoom gives 1.1.
            var zoom = new SmartBrowserMainViewModel(null).ViewLayoutManager;
            zoom.ZoomIn();
            Assert.Equal(1.1, zoom.Zoom);
            // Twenty steps of 0.1 down from 1.1 would reach -0.9, so ending at 0.5 shows the lower
            // limit; forty steps up from 0.5 would reach 4.5, so ending at 3 shows the upper one.
            for (int i = 0; i < 20; i++) zoom.ZoomOut();
            Assert.Equal(0.5, zoom.Zoom);
            for (int i = 0; i < 40; i++) zoom.ZoomIn();
            Assert.Equal(3, zoom.Zoom);
        }
    }
}
