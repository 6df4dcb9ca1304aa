using System;
using System.Windows.Input;
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.CommonControls.UI.ViewLayoutManagement
{
    /// <summary>
    /// The zoom of the lists that bind to it: Ctrl with the wheel zooms in and out, by tenths,
    /// between half and three times the normal size.
    /// </summary>
    public class ViewLayoutManager : ViewModelBase, IViewLayoutManager
    {
        private double _zoom = 1;

        public double Zoom
        {
            get => _zoom;
            private set => SetProperty(ref _zoom, value);
        }

        public bool IsControlDown() => (Keyboard.Modifiers & ModifierKeys.Control) != 0;

        public void ZoomIn() => Zoom = Math.Min(3, Math.Round(Zoom + 0.1, 1));

        public void ZoomOut() => Zoom = Math.Max(0.5, Math.Round(Zoom - 0.1, 1));
    }
}
