using System.Drawing;
using System.Windows.Forms;

namespace FenviRex.Revit.Extentions.Utilities
{
    public static class MyGUI
    {
        /// <summary>Places the form at the mouse pointer, kept inside the pointer's screen.</summary>
        public static void SetFormLocationByMouse(Form form)
        {
            Point mouse = Cursor.Position;
            Rectangle area = Screen.FromPoint(mouse).WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(
                System.Math.Max(area.Left, System.Math.Min(mouse.X, area.Right - form.Width)),
                System.Math.Max(area.Top, System.Math.Min(mouse.Y, area.Bottom - form.Height)));
        }
    }
}
