using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace FenviRex.Common.UI
{
    public static class WindowStateSettingsHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct CursorPoint
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out CursorPoint point);

        /// <summary>
        /// Puts the window's top-left corner at the mouse, moved back where needed so the whole window
        /// stays on the screen. Call it once the window is loaded, when its size is known.
        /// </summary>
        public static void SetFormLocationByMouse(Window window)
        {
            if (!GetCursorPos(out var cursor))
            {
                return;
            }

            // The cursor is in device pixels; Left and Top are in device-independent units.
            var mouse = new Point(cursor.X, cursor.Y);
            var target = PresentationSource.FromVisual(window)?.CompositionTarget;
            if (target != null)
            {
                mouse = target.TransformFromDevice.Transform(mouse);
            }

            window.WindowStartupLocation = WindowStartupLocation.Manual;
            window.Left = Clamp(mouse.X, SystemParameters.VirtualScreenLeft, SystemParameters.VirtualScreenWidth, window.ActualWidth);
            window.Top = Clamp(mouse.Y, SystemParameters.VirtualScreenTop, SystemParameters.VirtualScreenHeight, window.ActualHeight);
        }

        private static double Clamp(double position, double screenStart, double screenLength, double size)
        {
            return Math.Max(screenStart, Math.Min(position, screenStart + screenLength - size));
        }
    }
}
