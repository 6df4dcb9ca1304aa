/*
 * Hosts a GraphicalAnalysisViewModel in a window that places itself by the mouse pointer on first
 * load. The window closes when the view model raises Close, without setting DialogResult, and
 * removes that subscription once it has closed.
 */
using System;
using System.Windows;
using FenviRex.Common.UI;
using FenviRex.SmartBrowser.UI.ViewModels.Browser;

namespace FenviRex.SmartBrowser.UI.Views.FamiliesBrowses
{
    /// <summary>
    /// Interaction logic for GraphicalAnalysisView.xaml
    /// </summary>
    public partial class GraphicalAnalysisView : Window
    {
        public GraphicalAnalysisView(GraphicalAnalysisViewModel graphicalAnalysisVm)
        {
            InitializeComponent();
            if (graphicalAnalysisVm != null)
            {
                DataContext = graphicalAnalysisVm;
                graphicalAnalysisVm.Close += CloseView;
            }

            Loaded += ViewLoaded;
            Closed += ViewClosed;
            // This is set after InitializeComponent, so the 550 by 700 size replaces any size
            // given in the XAML.
            Height = 550d;
            Width = 700d;
        }

        private void ViewLoaded(object sender, RoutedEventArgs e)
        {
            WindowStateSettingsHelper.SetFormLocationByMouse(this);
            // The handler is detached so the mouse-based placement happens only once.
            Loaded -= ViewLoaded;
        }

        private void CloseView(bool closed)
        {
            this.Close();
        }

        private void ViewClosed(object sender, EventArgs e)
        {
            try
            {
                (DataContext as GraphicalAnalysisViewModel).Close -= CloseView;
            }
            catch
            {

            }
        }
    }
}
