using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using FenviRex.BimCore.Models.Parameters;
using FenviRex.BimTreeCore.Models.Tree;
using FenviRex.BimTreeCore.Persistance.SmartSelect;
using FenviRex.Common.Excecutors.Interfaces;
using FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using FenviRex.CommonControls.UI.SmartSelect.ViewModels;
using FenviRex.ElementExtentions;
using FenviRex.Wpf.Extensions.Base;
using Prism.Events;

namespace FenviRex.BimTreeCore.ViewModels.BIM
{
    /// <summary>
    /// The Smart Select pane's model for one view: the configuration bar's manager and the tree grouped by the
    /// current configuration. Ticked nodes' elements become the Revit selection.
    /// </summary>
    public class SmartSelectRepresenterModel : ViewModelBaseWithUIValidation
    {
        private readonly DocumentContainer _docH;
        private readonly ElementId _viewId;
        private readonly IExecutor<Action> _executor;
        private readonly IEventAggregator _eventAggregator;
        private readonly ISmartSelectSettingsRepositoryFactory _settingsFactory;
        private RepositoryManager<SmartSelectSettings>? _repositoryManager;
        private SmartSelectTreeViewModel? _navigationTreeVM;

        public SmartSelectRepresenterModel(DocumentContainer docH, ElementId viewId, IExecutor<Action> executor, IEventAggregator eventAggregator, ISmartSelectSettingsRepositoryFactory settingsFactory)
        {
            _docH = docH;
            _viewId = viewId;
            _executor = executor;
            _eventAggregator = eventAggregator;
            _settingsFactory = settingsFactory;
        }

        public List<BuiltInCategory>? AvailableCategories { get; set; }
        public List<BuiltInCategory>? CurrentCategories { get; set; }

        /// <summary>The view showing this model; null until it was first shown.</summary>
        public object? ParentView { get; set; }

        public RepositoryManager<SmartSelectSettings>? RepositoryManager { get => _repositoryManager; private set => SetProperty(ref _repositoryManager, value); }
        public SmartSelectTreeViewModel? NavigationTreeVM { get => _navigationTreeVM; private set => SetProperty(ref _navigationTreeVM, value); }

        /// <summary>Builds the configuration manager and the tree, once.</summary>
        public override void ViewLoaded()
        {
            if (RepositoryManager != null) return;
            RepositoryManager = _settingsFactory.Construct(CurrentCategories ?? new List<BuiltInCategory>());
            _eventAggregator.GetEvent<CurrentConfigurationChangedEvent<SmartSelectSettings>>().Subscribe(BuildTree);
            _eventAggregator.GetEvent<TreeNodeCheckedEvent>().Subscribe(_ => SelectCheckedElements());
            BuildTree(RepositoryManager.CurrentConfiguration);
        }

        private void BuildTree(SmartSelectSettings settings)
        {
            var tree = new SmartSelectTreeViewModel(_docH, _viewId, _executor, _eventAggregator)
            {
                SelectedParameters = settings.GroupingParameterGuids.Select(key => (IParamInfo)new ParamInfo(key)).ToList()
            };
            tree.InitTree();
            NavigationTreeVM = tree;
        }

        private void SelectCheckedElements()
        {
            var ids = NavigationTreeVM.GetCheckedTreeNodes(true).SelectMany(node => node.Elements).Select(e => e.E.Id).Distinct().ToList();
            _executor.Execute(() => _docH.ActiveUiDocument.Selection.SetElementIds(ids));
        }
    }
}
