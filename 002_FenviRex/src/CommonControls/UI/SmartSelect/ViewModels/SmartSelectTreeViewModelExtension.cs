/*
 * Flattens the smart-select tree into lists, either every node or the nodes in a given checked
 * state. Each top-level node's own method is called, and the results are joined together.
 */
using FenviRex.BimTreeCore.Models.Tree;
using FenviRex.CommonControls.UI.SmartSelect.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace FenviRex.CommonControls.UI.SmartSelect.ViewModels
{
    public static class SmartSelectTreeViewModelExtension
    {
        public static IEnumerable<TreeNodeVM> GetTreeNodes(this SmartSelectTreeViewModel smartSelectTreeViewModel)
        {
            // A null view model gives null rather than an empty list, so callers must check for
            // it.
            if (smartSelectTreeViewModel == null)
                return null;

            // ToList builds the list at call time, so later changes to the tree do not change what
            // was returned.
            return smartSelectTreeViewModel.TreeNodes.SelectMany(s=>s.GetTreeNodes()).ToList();
        }

        public static IEnumerable<TreeNodeVM> GetCheckedTreeNodes(this SmartSelectTreeViewModel smartSelectTreeViewModel, bool isChecked)
        {
            if (smartSelectTreeViewModel == null)
                return null;

            return smartSelectTreeViewModel.TreeNodes.SelectMany(s => s.GetCheckedTreeNodes(isChecked)).ToList();
        }
    }

}
