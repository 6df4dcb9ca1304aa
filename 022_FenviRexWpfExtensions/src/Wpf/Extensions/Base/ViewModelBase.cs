using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace FenviRex.Wpf.Extensions.Base
{
    /// <summary>
    /// Base of the view models. Uses no WPF type, so view models load without WPF.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the dialog result when the view model asks its view to close.
        /// </summary>
        public event Action<bool> Close;

        public virtual void ViewLoaded()
        {
        }

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void RaiseClose(bool result)
        {
            Close?.Invoke(result);
        }
    }
}
