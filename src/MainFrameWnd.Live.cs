using System;
using System.Windows.Forms;

namespace MeterManager
{
    public partial class MainFrameWnd
    {
        // PLACEHOLDER (live views issue)
        private void MeterCenter_Paint(object sender, PaintEventArgs e)
        {
        }

        // PLACEHOLDER (live views issue)
        private void MterTrend_Paint(object sender, PaintEventArgs e)
        {
        }

        private void MeterCenter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
    }
}
