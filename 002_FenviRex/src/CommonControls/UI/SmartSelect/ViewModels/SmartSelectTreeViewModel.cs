/*
 * Builds and holds the tree that the smart-select UI shows for a Revit document. The constructor
 * stores the document container, executor and event aggregator, and InitTree hands them to every
 * node it creates. SelectedParameters should be set before InitTree, because InitTree reads it
 * once to decide whether the root gets a grouping child. InitTree replaces TreeNodes with a single
 * root and then expands the whole tree.
 */
using FenviRex.BimCore.Models.Parameters;
using FenviRex.BimTreeCore.Models.Tree;
using FenviRex.Common.Excecutors.Interfaces;
using FenviRex.ElementExtentions;
using FenviRex.Wpf.Extensions.Base;
using Autodesk.Revit.DB;
using Prism.Events;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace FenviRex.CommonControls.UI.SmartSelect.ViewModels
{

    public class SmartSelectTreeViewModel : ViewModelBase
    {
        DocumentContainer _docH;
        IExecutor<System.Action> _taskExecutor;
        IEventAggregator _eventAggregator;

        List<IParamInfo> _selectedParameters;
        ElementId _viewId;
        System.Collections.ObjectModel.ObservableCollection<TreeNodeVM> _treeNodes;

        [XmlIgnore]
        public List<IParamInfo> SelectedParameters { get => _selectedParameters; set => SetProperty(ref _selectedParameters, value); }
        public System.Collections.ObjectModel.ObservableCollection<TreeNodeVM> TreeNodes { get => _treeNodes; set => SetProperty(ref _treeNodes, value); }

        /// <summary>
        /// Leaves every dependency null, so InitTree would fail on the document container until the
        /// four-argument constructor is used instead.
        /// </summary>
        public SmartSelectTreeViewModel()
        {

        }
        public SmartSelectTreeViewModel(DocumentContainer docH, ElementId viewId, IExecutor<System.Action> taskExecutor, IEventAggregator eventAggregator)
        {
            _docH = docH;
            _viewId = viewId;
            _taskExecutor = taskExecutor;
            _eventAggregator = eventAggregator;
        }


        public void InitTree()
        {
            List<TreeNodeVM> treeNodes = new List<TreeNodeVM>();

            // The root is named after the active view's title, and it carries an empty filter.
            TreeNodeVM root = new TreeNodeVM(_docH, _taskExecutor, _eventAggregator) { Name = _docH.ActiveUiDocument.ActiveView.Title ?? "", Guid = "94E141A7-5A46-487E-8FDE-F7C3690E9B8C", Filters = new System.Collections.Generic.List<FenviRex.Common.Filtering.Interfaces.IFilter<FenviRex.BimCore.Models.BimElement.IBimElement>>() { new FenviRex.Common.Filtering.Implementations.Filters.EmptyFilter<FenviRex.BimCore.Models.BimElement.IBimElement>() } };

            // Only the first selected parameter is used here, as a level-0 dummy node. For
            // example, with parameters [Level, Category], only Level produces a child.
            if (SelectedParameters?.Any() == true)
            {
                var grp = TreeNodeVM.CreateDummyNode(0, SelectedParameters.ElementAt(0), _docH, _taskExecutor, _eventAggregator);
                root.TreeNodes.Add(grp);
            }

            treeNodes.Add(root);

            // A new collection is assigned rather than the old one being cleared, so SetProperty
            // raises a change notification and bound views rebind.
            TreeNodes = new System.Collections.ObjectModel.ObservableCollection<TreeNodeVM>(treeNodes);

            ExpandAll();
        }


        /// <summary>
        /// Needs TreeNodes to be set already, which InitTree ensures by assigning it first.
        /// </summary>
        public void ExpandAll()
        {
            _treeNodes.ToList().ForEach(node =>
            {
                // IsExpanded is only set when it is false; each node's ExpandAll then handles its
                // descendants.
                if (!node.IsExpanded)
                {
                    node.IsExpanded = true;
                }
                node.ExpandAll();
            });
        }

    }
}
