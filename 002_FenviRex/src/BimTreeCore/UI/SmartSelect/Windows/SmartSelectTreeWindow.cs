/*
 * Keeps one shared controller for the smart select dockable page, plus a cache of one model for
 * each document and view, because the same page is reused for every view. When a view is
 * activated, the model on the page is stored under the view being left. The newly active view then
 * gets its cached model or a freshly built one. On document changes, the current model is saved,
 * other open views are rebuilt when elements are added or deleted, and the active view is rebuilt
 * last. SetUIControlledApplication must run first, since it subscribes both handlers and supplies
 * the application.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FenviRex.BimTreeCore.UI.SmartSelect.Views;
using Autodesk.Revit.UI;
using FenviRex.BimCore.Data;
using FenviRex.Common.Excecutors.Implementations;
using FenviRex.Common.Excecutors.Interfaces;
using Autodesk.Revit.DB;
using FenviRex.ElementExtentions;
using FenviRex.BimTreeCore.Persistance.SmartSelect;
using FenviRex.BimTreeCore.Services.InitialElementsAndCategoryProviders;
using FenviRex.ElementUtils;
using FenviRex.ModalContentPresenter;
using FenviRex.BimTreeCore.Models.Tree;
using FenviRex.BimTreeCore.ViewModels.BIM;
using Prism.Events;
using FenviRex.Common.ValueProviders.Interfaces;
using Autodesk.Revit.UI.Events;
using FenviRex.CommonControls.UI.SmartSelect.ViewModels;

namespace FenviRex.BimTreeCore.UI.SmartSelect.Windows
{
    public class SmartSelectTreeWindow
    {
        public SmartSelectMainView? SmartSelectMainView { get; set; }
        public static DockablePaneId PaneId = new DockablePaneId(new Guid("{79FCD5EE-ACB2-4707-9F8F-549486C63DAC}"));
        /// <summary>
        /// The single instance returned by GetInstance; both handlers go through it rather than
        /// through the object that created them.
        /// </summary>
        private static SmartSelectTreeWindow? _smartSelectTreeWindow = null;
        /// <summary>
        /// Created on the first SetDocument that builds a model, and then shared by every model
        /// built after it.
        /// </summary>
        private static IExecutor<Action>? _taskExecutor = null;
        private UIControlledApplication? _application;
        private readonly EventHandler<Autodesk.Revit.DB.Events.DocumentChangedEventArgs> _updateHandler;
        private readonly EventHandler<ViewActivatedEventArgs> _viewActivatedHandler;
        
        //Document and ViewId - ViewModel, as view ids repeat across open documents
        public static Dictionary<(Document, ElementId), SmartSelectRepresenterModel> ViewSmartSelectRepresenterModels { get; set; } = new Dictionary<(Document, ElementId), SmartSelectRepresenterModel>();

        public SmartSelectTreeWindow()
        {
            _updateHandler = (object sender, Autodesk.Revit.DB.Events.DocumentChangedEventArgs data) =>
            {
                // && binds tighter than ||, so the handler returns when no application is attached
                // or when all three id sets are empty.
                if (_application is null || data.GetAddedElementIds().Count == 0 && data.GetDeletedElementIds().Count == 0 && data.GetModifiedElementIds().Count == 0)
                    return;

                try
                {
                    // The UIApplication is read from a non-public field by name through
                    // reflection; if the field is missing or holds something else, the change is
                    // ignored.
                    var uiApp = _application.GetType().GetField("m_uiapplication", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(_application) as UIApplication;
                    if (uiApp is null) return;

                    // A change made only of modifications is ignored when its first modified
                    // element is a view in temporary hide/isolate mode, so such a change does not
                    // rebuild the tree.
                    if (data.GetModifiedElementIds().Any() && !data.GetAddedElementIds().Any() && !data.GetDeletedElementIds().Any())
                    {
                        if (CollectorUtils.GetElement(uiApp.ActiveUIDocument.Document, data.GetModifiedElementIds().First()) is View tempView && tempView.IsInTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate))
                            return;
                    }

                    // The model the page shows is stored under the active view first, so its
                    // ticked nodes are ticked again in the rebuilt tree.
                    var treeWindow = GetInstance().SaveData(uiApp.ActiveUIDocument.Document, uiApp.ActiveUIDocument.ActiveView.Id);

                    // Only additions or deletions rebuild the other open views, skipping those in
                    // temporary hide/isolate mode.
                    if (data.GetAddedElementIds().Count != 0 || data.GetDeletedElementIds().Count != 0)
                    {
                        var uiViews = uiApp.ActiveUIDocument.GetOpenUIViews().Where(w => w.ViewId != uiApp.ActiveUIDocument.ActiveView.Id);
                        foreach (var uiView in uiViews)
                        {
                            if (CollectorUtils.GetElement(uiApp.ActiveUIDocument.Document, uiView.ViewId) is View tempView && tempView.IsInTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate)) continue;
                            // SetDocument puts the new model on the page, so the SaveData that
                            // follows stores that model under this view; both key on the active
                            // document.
                            treeWindow.SetDocument(uiApp, uiView.ViewId, false).SaveData(uiApp.ActiveUIDocument.Document, uiView.ViewId);
                        }
                    }


                    // The active view is rebuilt last and its new model is not saved here; it is
                    // stored on the next change or when the user switches away.
                    treeWindow.SetDocument(uiApp, uiApp.ActiveUIDocument.ActiveView.Id, false);
                }
                catch { }
            };
            // Stores the page's model under the view being left, then shows the cached or a newly
            // built model for the view now active; a missing previous view gives a null id, which
            // SaveData ignores.
            _viewActivatedHandler = (object sender, ViewActivatedEventArgs e) =>
            {
                if (!DockablePane.PaneExists(PaneId)) return;
                var uiApp = sender as UIApplication;
                if (uiApp is null) return;
                
                var treeWindow = GetInstance();
                treeWindow?.SaveData(e?.PreviousActiveView?.Document, e?.PreviousActiveView?.Id).SetDocument(uiApp, e.CurrentActiveView.Id);                
            };
        }

        public static SmartSelectTreeWindow CreateInstance()
        {
            return new SmartSelectTreeWindow { SmartSelectMainView = new() };
        }
        
        public static SmartSelectTreeWindow GetInstance()
        {
            _smartSelectTreeWindow ??= CreateInstance();
                    
            return _smartSelectTreeWindow;
        }

        public SmartSelectTreeWindow SetUIControlledApplication(UIControlledApplication uIControlledApplication)
        {
            // Only the first application is kept and subscribed; later calls return the instance
            // unchanged, so this instance's handlers are attached at most once.
            if (_application is null)
            {
                _application = uIControlledApplication;
                _application.ControlledApplication.DocumentChanged += _updateHandler;
                _application.ViewActivated += _viewActivatedHandler;
            }
            
            return this;
        }

        /// <summary>
        /// Stores whatever model the page currently shows under the document's view id; a null id is
        /// ignored, and an existing entry is overwritten.
        /// </summary>
        public SmartSelectTreeWindow SaveData(Document document, ElementId viewId)
        {
            if (viewId != null)
            {
                if (ViewSmartSelectRepresenterModels.ContainsKey((document, viewId)))
                {
                    // When the page's DataContext is not a SmartSelectRepresenterModel, null is
                    // stored, and SetDocument later treats that view as having no model.
                    ViewSmartSelectRepresenterModels[(document, viewId)] = SmartSelectMainView.DataContext as SmartSelectRepresenterModel;
                }
                else
                {
                    ViewSmartSelectRepresenterModels.Add((document, viewId), SmartSelectMainView.DataContext as SmartSelectRepresenterModel);
                }
            }
                        
            return this;
        }

        public SmartSelectTreeWindow SetDocument(UIApplication UiApp, ElementId viewId, bool getCached = true)
        {
            // The key uses the active document, so the view id is looked up only in that document.
            ViewSmartSelectRepresenterModels.TryGetValue((UiApp.ActiveUIDocument.Document, viewId), out var model);

            // The document-change handler passes false, which forces a rebuild that still reads
            // the old model so its ticked nodes can be carried over.
            if (getCached && model is not null)
            {
                SmartSelectMainView.SetModel(model);
                model.ParentView = SmartSelectMainView;
                return this;
            }

            // With no old model the list stays null, and nothing is ticked again in the new tree.
            List<TreeNodeVM>? hiddenNodes = model is not null ? [..model.NavigationTreeVM!.GetCheckedTreeNodes(true)] : null;

            var modalContentPresenterHack = new ModalContentPresenterHack(); //Hack for modal window cursor fall bug        
            
            var container = new DocumentContainer(UiApp);
            
            var elementsData = new FromSelectionWithGrouping().Provide(container); //Pre init 

            // When nothing can be provided, the page keeps the previous model for this view, or
            // what it shows when this view has none.
            if (elementsData is null)
            {
                if (model is null) return this;
                SmartSelectMainView.SetModel(model);
                model.ParentView = SmartSelectMainView;
                return this;
            }
            
            _taskExecutor ??= new ActionExecutor(UiApp);
            
            // Each new model gets its own event aggregator, shared with that model's settings
            // repository factory.
            var eventAggregator = new EventAggregator();
            ISmartSelectSettingsRepositoryFactory smartSelectSettingsProvider = new SmartSelectSettingRepositoryFactory(eventAggregator);

            model = new SmartSelectRepresenterModel(container, viewId, _taskExecutor, eventAggregator, smartSelectSettingsProvider);
            
            model.AvailableCategories = elementsData?.AvailableCategories;
            model.CurrentCategories = elementsData?.Categories?.ToList();

            SmartSelectMainView.SetModel(model);         
            
            // Nodes are matched with Contains, so a new node is ticked again only when it equals
            // an old checked node under TreeNodeVM's equality.
            model?.NavigationTreeVM?.GetTreeNodes()
                .Where(w => hiddenNodes is not null && hiddenNodes.Contains(w))
                .ToList()
                .ForEach((treeNode) => treeNode.SetIsChecked(true, false, true));
            
            // ParentView is set after SetModel, so the page's SetModel still sees the value the
            // model had before this call.
            model.ParentView = SmartSelectMainView;
            return this;
        }

        public void Show(UIApplication UiApp)
        {
            // The pane is hidden by default, so it appears only through this call.
            UiApp.GetDockablePane(PaneId).Show();
        }
    }
}
