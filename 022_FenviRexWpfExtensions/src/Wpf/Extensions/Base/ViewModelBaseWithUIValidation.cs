namespace FenviRex.Wpf.Extensions.Base
{
    public class ViewModelBaseWithUIValidation : ViewModelBase
    {
        /// <summary>
        /// Asked before the view closes; a view model that must not close yet overrides it.
        /// </summary>
        public virtual bool CanClose(object parameter)
        {
            return true;
        }

        public void CloseView(bool result)
        {
            RaiseClose(result);
        }
    }
}
