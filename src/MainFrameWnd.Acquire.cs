using System;
using System.Windows.Forms;

namespace MeterManager
{
    public partial class MainFrameWnd
    {
        // PLACEHOLDER (acquisition issue)
        private void StartRun_Click(object sender, EventArgs e)
        {
        }

        // PLACEHOLDER (acquisition issue)
        private void StopRun_Click(object sender, EventArgs e)
        {
        }

        // PLACEHOLDER (acquisition issue)
        private void MetersRun_Click(object sender, EventArgs e)
        {
        }

        // PLACEHOLDER (acquisition issue)
        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        // PLACEHOLDER (acquisition issue)
        private void timer4_Tick(object sender, EventArgs e)
        {
        }

        // PLACEHOLDER (acquisition issue)
        public UInt16 CRC16Calc(byte[] data, int len)
        {
            return 0;
        }
    }
}
