/*
 * Runs the login window around a LoginViewModel. The window calls ViewLoaded once when it first
 * loads and copies the password box text into the view model on each change. It opens hyperlinks
 * by starting a process for their URI, and closes with a DialogResult when the view model raises
 * Close.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using FenviRex.SmartBrowser.UI.ViewModels.Browser;

namespace FenviRex.SmartBrowser.UI.Views.Login
{
    /// <summary>
    /// Interaction logic for LoginView.xaml
    /// </summary>
    public partial class LoginView : Window
    {
        public LoginView(LoginViewModel loginVm)
        {
            if(loginVm != null)
            {
                DataContext = loginVm;
                loginVm.Close += CloseView;
            }

            Loaded += LoginViewModel_Loaded;
            Closed += LoginViewModel_Closed;
            InitializeComponent();
        }

        private void CloseView(bool b)
        {
            this.DialogResult = b;
            if (DataContext is Wpf.Extensions.Base.ViewModelBase vm)
                vm.Close -= CloseView;
            Closed -= LoginViewModel_Closed;

            Close();
        }

        private void LoginViewModel_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as Wpf.Extensions.Base.ViewModelBase)?.ViewLoaded();

            Loaded -= LoginViewModel_Loaded;
        }

        private void LoginViewModel_Closed(object sender, EventArgs e)
        {
            if(DataContext is Wpf.Extensions.Base.ViewModelBase vm)
            {
                vm.Close -= CloseView;
            }
        }

        /// <summary>
        /// PasswordBox.Password is not a dependency property and cannot be bound, so each change is
        /// copied into vm.Password by hand.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is LoginViewModel vm)
                vm.Password = ((PasswordBox)sender).Password;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marking the request handled ends its routing once the link has been passed to
            // Process.Start.
            e.Handled = true;
        }
    }
}
