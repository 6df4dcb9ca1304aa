/*
 * Extends the add/remove tab provider with add and remove commands, each enabled by its own weak
 * predicate, while the add and remove actions go to the base constructor.
 */
using FenviRex.Wpf.Extensions.Base;
using FenviRex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace FenviRex.CommonControls.UI.TreeConfiguration.Classes
{
    public class TreeViewTabProviderWithAddRemoveCommands : TreeViewTabProviderWithAddRemove
    {
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;

        public TreeViewTabProviderWithAddRemoveCommands(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction)
        {
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;

            // The command parameter is passed unchanged to RemoveTab, and the predicate ignores
            // it, so only _canRemoveTab decides whether removal is enabled.
            _removeTabCommand = new RelayCommand(param => { RemoveTab(param); }, param => _canRemoveTab.Execute());
            _addTabCommand = new RelayCommand(param => { AddTab(param); }, param => _canAddTab.Execute());
        }


    }
}
