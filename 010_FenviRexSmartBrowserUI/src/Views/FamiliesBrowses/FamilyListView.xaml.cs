/*
 * Code-behind for the family list. It mirrors the ListView's multi-selection into the view model's
 * Selected collection, starts a Revit drag-and-drop of the first selected family's file, and turns
 * Ctrl plus the mouse wheel into zoom. A left press records a start point, a mouse move starts a
 * drag once the pointer passes the system drag thresholds, and the button release resets the start
 * point to the _nullPoint sentinel. The _isDragging flag stops a second drag from starting while
 * one is running. After each selection change, the view model is told through
 * SelectedChangedInTagging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Math;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenviRex.CommonControls.UI.ViewLayoutManagement;
using FenviRex.SmartBrowser.Models.FamilyLibrary;
using FenviRex.SmartBrowser.UI.ViewModels.Browser;
using FenviRex.Utilities;
using Autodesk.Revit.UI;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using Condition = System.Windows.Condition;

namespace FenviRex.SmartBrowser.UI.Views.FamiliesBrowses
{
    /// <summary>
    ///     Interaction logic for FamilyListView.xaml
    /// </summary>
    public partial class FamilyListView : UserControl
    {
        #region PARAMETERS

        /// <summary>
        /// _nullPoint is (0,0) and marks that no press has been recorded since the last release.
        /// </summary>
        Point _nullPoint = new Point();
        Point _startPoint;
        bool _isDragging;

        #endregion

        /// <summary>
        ///     ctor
        /// </summary>
        public FamilyListView()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
            }
        }

        private void Selector_GotFocus(
            object sender,
            RoutedEventArgs e)
        {
            try
            {
                // The selection is kept when the list has more than one item and either selection
                // is null or the two counts match; otherwise both selections are cleared. For
                // example, with 5 items, 2 selected in the view model and 3 in the list, focus
                // clears both, and with a single item, focus always clears.
                if (lvFamilies.Items.Count > 1)
                    if ((DataContext as FamilyListViewModel)?.Selected == null ||
                        lvFamilies.SelectedItems == null ||
                        (DataContext as FamilyListViewModel)?.Selected.Count == lvFamilies.SelectedItems?.Count)
                        return;
                (DataContext as FamilyListViewModel)?.Selected?.Clear();
                lvFamilies.SelectedItems?.Clear();
            }
            catch
            {
            }
        }

        private void Selector_OnSelectionChanged(
            object sender,
            SelectionChangedEventArgs e)
        {
            try
            {
                var viewModel = (FamilyListViewModel) DataContext;
                if (viewModel is null) return;

                /*
                [UNSELECT ITEMS] - TAKE ALL ITEMS after removing removed items
                */
                if (!e.RemovedItems.IsNullOrEmptyIList() &&
                     e.AddedItems.IsNullOrEmptyIList())
                {
                    // Pure removal rebuilds Selected from what is still selected in the list. If
                    // nothing remains but the list holds exactly one item, that item stays
                    // selected in the view model; otherwise Selected becomes null. When items are
                    // both removed and added, Selected is instead rebuilt from
                    // lvFamilies.SelectedItems.
                    if (lvFamilies.SelectedItems.Count > 0)
                        viewModel.Selected =
                            new
                                System.Collections.ObjectModel.ObservableCollection<oFamily>(
                                    lvFamilies.SelectedItems.Cast<oFamily>().ToList());
                    else
                        if (lvFamilies.Items.Count == 1)
                            viewModel.Selected =
                                new
                                    System.Collections.ObjectModel.ObservableCollection<oFamily>(
                                        lvFamilies.Items.Cast<oFamily>().ToList());
                        else
                            viewModel.Selected = null;
                }

                /*
                [SWITCH ITEMS] - TAKE ALL ITEMS AFTER UPDATE THIER VALUES
                */
                else
                if (!e.RemovedItems.IsNullOrEmptyIList() && !e.AddedItems.IsNullOrEmptyIList())
                    viewModel.Selected = new System.Collections.ObjectModel.ObservableCollection<oFamily>(
                        lvFamilies.SelectedItems.Cast<oFamily>().ToList());

                /*
                [SELECT ITEMS] - TAKE ALL ITEMS AFTER ADD ADDED ITEMS
                */
                else if (e.RemovedItems.IsNullOrEmptyIList() && !e.AddedItems.IsNullOrEmptyIList())
                {
                    // On pure addition, an empty or null Selected is replaced by the added items;
                    // for example, with Selected null and 2 items added, it holds those 2.
                    // Otherwise the added items are appended to the existing collection rather
                    // than rebuilt from the list.
                    bool isNonSelectedItem = viewModel.Selected == null || (viewModel.Selected?.Count() == 0);
                    if (isNonSelectedItem)
                        viewModel.Selected = new System.Collections.ObjectModel.ObservableCollection<oFamily>(e.AddedItems.Cast<oFamily>().ToList());
                    else
                        foreach (var item in e.AddedItems.Cast<oFamily>().ToList())
                            viewModel.Selected.Add(item);
                } 


                // This runs after every branch, including events where neither list has items.
                viewModel.SelectedChangedInTagging();
            }
            catch
            {
            }
        }

        void DragSource_PreviewMouseMove(
            object sender,
            MouseEventArgs e)
        {
            // Presses on a Border or a Thumb (such as a scrollbar thumb) never start a drag. The
            // check compares the exact runtime type of OriginalSource, so subclasses of these
            // types are not excluded.
            var doNothingWhileTypesInThisList = new List<Type>
            {
                typeof(Border),
                typeof(System.Windows.Controls.Primitives.Thumb)
            };
            if (e.LeftButton == MouseButtonState.Pressed && !_isDragging &&
                _startPoint != _nullPoint &&
                !doNothingWhileTypesInThisList.Contains(e.OriginalSource.GetType()))
            {
                var position = e.GetPosition(this);

                // Exceeding the minimum on either axis is enough. For example, with a threshold of
                // 4, moving 5 px right and 0 px down starts the drag.
                if (Abs(position.X - _startPoint.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Abs(position.Y - _startPoint.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    // The start point, relative to this control, must lie within its size, so
                    // presses recorded outside its area do not start a drag.
                    if (ActualHeight >= _startPoint.Y && ActualWidth >= _startPoint.X)
                        StartDrag(e);
                }
            }
        }

        /// <summary>
        /// The position is taken relative to this control, matching the coordinates used by the
        /// move handler and its bounds check.
        /// </summary>
        void DragSource_PreviewMouseLeftButtonDown(
            object sender,
            MouseButtonEventArgs e) =>
            _startPoint = e.GetPosition(this);

        /// <summary>
        /// Resetting to the sentinel stops a later move from dragging without a fresh press, and
        /// marking the event handled keeps later handlers in the route from processing it by
        /// default.
        /// </summary>
        private void DragSource_PreviewMouseLeftButtonUp(
            object sender,
            MouseButtonEventArgs e)
        {
            _startPoint = _nullPoint;
            e.Handled = true;
        }

        /// <summary>
        /// Only the first selected family's file path is dragged, even when several are selected,
        /// and an empty or missing path ends without a drag. _isDragging is cleared on both paths,
        /// so later drags are not blocked.
        /// </summary>
        void StartDrag(
            MouseEventArgs e)
        {
            _isDragging = true;

            var viewModel = DataContext as FamilyListViewModel;
            string path = viewModel?.Selected?.FirstOrDefault()?.FilePath;

            if (string.IsNullOrEmpty(path))
            {
                _isDragging = false;
                return;
            }

            UIApplication.DoDragDrop(new List<string> {path}, viewModel.ActionDropHandler);
            _isDragging = false;
        }



        /// <summary>
        /// With Ctrl held, a positive delta zooms in and any other delta, including zero, zooms
        /// out; the event is then handled so the list does not also scroll. Without Ctrl, the wheel
        /// event passes through untouched.
        /// </summary>
        private void FamilyListView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var viewLM = (DataContext as FamilyListViewModel).ViewLayoutManager as IViewLayoutManager;
            
            if (viewLM.IsControlDown())
            {
                Action command = e.Delta > 0 ? new Action(viewLM.ZoomIn) : new Action(viewLM.ZoomOut);
                command();
                e.Handled = true;
            }
        }
    }
}
