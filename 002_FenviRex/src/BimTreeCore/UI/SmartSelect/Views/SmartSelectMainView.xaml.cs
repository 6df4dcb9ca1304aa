/*
 * Code-behind of the dockable smart select page: SetModel makes a model the data context, and the
 * model's ViewLoaded runs either there or on the page's first Loaded event. The model's CanClose
 * can cancel closing, and SetupDockablePane registers the page as a floating pane that starts
 * hidden.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using FenviRex.BimTreeCore.ViewModels.BIM;
using FenviRex.Wpf.Extensions.Base;
using System.ComponentModel;

namespace FenviRex.BimTreeCore.UI.SmartSelect.Views
{
    /// <summary>
    /// Представление для выделения объектов разных типов по заданному параметру.
    /// </summary>
    public partial class SmartSelectMainView: Page, IDockablePaneProvider
    {
        public SmartSelectMainView()
        {
            Loaded += MainView_Loaded;
            InitializeComponent();
            
        }
        public void SetModel(SmartSelectRepresenterModel bimModel)
        {
            DataContext = bimModel;
            // Models whose ParentView is already set, such as the cached ones SetDocument reuses,
            // skip ViewLoaded here.
            if (bimModel.ParentView is null)
            {
                ((SmartSelectRepresenterModel)DataContext).ViewLoaded();
            }
        }
        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataContext as SmartSelectRepresenterModel is not null)
            {
                ((SmartSelectRepresenterModel)DataContext).ViewLoaded();
            }
            // Unsubscribing makes this handler run only on the first load, even if the page is
            // loaded again.
            this.Loaded -= MainView_Loaded;

        }
        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var vm = (ViewModelBaseWithUIValidation)DataContext;
            
            // A false CanClose cancels closing before the Close subscription is dropped.
            if (!vm.CanClose(null))
            {
                e.Cancel = true;
                return;
            }
            
            vm.Close -= CloseView;
            vm.CloseView(true);
        }
        private void CloseView(bool b)
        {
            ((SmartSelectRepresenterModel)DataContext).Close -= CloseView;
        }
        public void SetupDockablePane(DockablePaneProviderData data)
        {
            data.FrameworkElement = this as FrameworkElement;
            data.FrameworkElement.Height = 500;
            data.FrameworkElement.Width = 500;
            data.InitialState.DockPosition = DockPosition.Floating;
            // Revit's Rectangle takes left, top, right and bottom, so the floating pane sits at
            // 100,100 with a 600 by 420 area.
            Rectangle rect = new Rectangle(100, 100, 700, 520);
            data.InitialState.SetFloatingRectangle(rect);
            data.VisibleByDefault = false;
        }
    }
   
}
