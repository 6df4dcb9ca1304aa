using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Autodesk.Revit.DB;
using FenviRex.BimCore.Models.BimElement;
using FenviRex.BimCore.Models.Parameters;
using FenviRex.Common.Excecutors.Interfaces;
using FenviRex.Common.Filtering.Interfaces;
using FenviRex.ElementExtentions;
using FenviRex.Wpf.Extensions.Base;
using Prism.Events;

namespace FenviRex.BimTreeCore.Models.Tree
{
    /// <summary>Published on the tree's event aggregator when the user ticks or unticks a node.</summary>
    public class TreeNodeCheckedEvent : PubSubEvent<TreeNodeVM> { }

    /// <summary>
    /// A node of the selection tree. Its elements are those of its parent (the root: the active view's elements)
    /// that pass its filters. A grouping node, once expanded, gets one child per value of its parameter.
    /// Nodes are equal when they group the same thing: same name and key, under equal parents.
    /// </summary>
    public class TreeNodeVM : ViewModelBase
    {
        private readonly DocumentContainer _docH;
        private readonly IExecutor<Action> _executor;
        private readonly IEventAggregator _eventAggregator;
        private IParamInfo? _groupingParameter;
        private List<IBimElement>? _elements;
        private bool _isExpanded;
        private bool? _isChecked = false;

        public TreeNodeVM(DocumentContainer docH, IExecutor<Action> executor, IEventAggregator ea)
        {
            _docH = docH;
            _executor = executor;
            _eventAggregator = ea;
            TreeNodes.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                    foreach (TreeNodeVM child in e.NewItems) child.Parent = this;
            };
        }

        public string Name { get; set; } = "";
        public string Guid { get; set; } = "";
        public List<IFilter<IBimElement>> Filters { get; set; } = new List<IFilter<IBimElement>>();
        public TreeNodeVM? Parent { get; private set; }
        public ObservableCollection<TreeNodeVM> TreeNodes { get; } = new ObservableCollection<TreeNodeVM>();

        public List<IBimElement> Elements => _elements ??= (Parent?.Elements ?? ViewElements())
            .Where(element => Filters.All(filter => filter.Passes(element))).ToList();

        /// <summary>A node grouping its parent's elements by the parameter's values.</summary>
        public static TreeNodeVM CreateDummyNode(int level, IParamInfo param, DocumentContainer docH, IExecutor<Action> executor, IEventAggregator ea)
        {
            return new TreeNodeVM(docH, executor, ea) { Name = param.Name, Guid = param.Key, _groupingParameter = param };
        }

        /// <summary>The first expansion of a grouping node makes its value nodes.</summary>
        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (SetProperty(ref _isExpanded, value) && value && _groupingParameter != null && TreeNodes.Count == 0) Group(_groupingParameter);
            }
        }

        /// <summary>Ticking from the view ticks the children too, updates the parents and is announced.</summary>
        public bool? IsChecked
        {
            get => _isChecked;
            set
            {
                SetIsChecked(value, true, true);
                _eventAggregator.GetEvent<TreeNodeCheckedEvent>().Publish(this);
            }
        }

        public void SetIsChecked(bool? value, bool updateChildren, bool updateParent)
        {
            if (value == _isChecked) return;
            _isChecked = value;
            if (updateChildren && value.HasValue)
                foreach (var child in TreeNodes) child.SetIsChecked(value, true, false);
            if (updateParent && Parent != null)
            {
                var states = Parent.TreeNodes.Select(n => n.IsChecked).Distinct().ToList();
                Parent.SetIsChecked(states.Count == 1 ? states[0] : null, false, true);
            }
            OnPropertyChanged(nameof(IsChecked));
        }

        public void ExpandAll()
        {
            foreach (var child in TreeNodes)
            {
                child.IsExpanded = true;
                child.ExpandAll();
            }
        }

        public IEnumerable<TreeNodeVM> GetTreeNodes() => new[] { this }.Concat(TreeNodes.SelectMany(n => n.GetTreeNodes()));

        public IEnumerable<TreeNodeVM> GetCheckedTreeNodes(bool isChecked) => GetTreeNodes().Where(n => n.IsChecked == isChecked);

        public override bool Equals(object obj) => obj is TreeNodeVM other && other.Guid == Guid && other.Name == Name && Equals(other.Parent, Parent);

        public override int GetHashCode() => (Guid, Name).GetHashCode();

        private void Group(IParamInfo parameter)
        {
            foreach (var value in Elements.Select(e => parameter.GetValue(e.E) ?? "").Distinct().OrderBy(v => v))
                TreeNodes.Add(new TreeNodeVM(_docH, _executor, _eventAggregator) { Name = value, Guid = Guid, Filters = { new ValueFilter(parameter, value) } });
        }

        private IEnumerable<IBimElement> ViewElements()
        {
            var uiDocument = _docH.ActiveUiDocument;
            return new FilteredElementCollector(uiDocument.Document, uiDocument.ActiveView.Id).WhereElementIsNotElementType().Select(e => new BimElement(e));
        }

        private class ValueFilter : IFilter<IBimElement>
        {
            private readonly IParamInfo _parameter;
            private readonly string _value;

            public ValueFilter(IParamInfo parameter, string value)
            {
                _parameter = parameter;
                _value = value;
            }

            public bool Passes(IBimElement item) => (_parameter.GetValue(item.E) ?? "") == _value;
        }
    }
}
