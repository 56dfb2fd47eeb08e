using System.Windows.Forms;

namespace RecorderMeterManager
{
    /// <summary>
    /// A drawing surface for the main window's views: it paints without flicker and raises the
    /// Paint and mouse events that the window's handlers draw and act on.
    /// </summary>
    public class MeterChart : Panel
    {
        public MeterChart()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }
    }
}
