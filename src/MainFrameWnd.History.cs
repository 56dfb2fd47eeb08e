using System;
using System.Drawing;
using System.Windows.Forms;

namespace MeterManager
{
    public partial class MainFrameWnd
    {
        // PLACEHOLDER (history issue): lists the history folder's files.
        private void LoadHistoryFiles()
        {
        }

        // PLACEHOLDER (history issue)
        private void HistorydataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        // PLACEHOLDER (history issue)
        private void HistorydataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        // PLACEHOLDER (history issue)
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        // PLACEHOLDER (history issue)
        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        // PLACEHOLDER (history issue)
        private void Import_Click(object sender, EventArgs e)
        {
        }

        // PLACEHOLDER (history issue)
        private void DrawPng(Graphics g, int w, int h)
        {
        }

        // PLACEHOLDER (history issue)
        private void DrawPaint32(object sender, PaintEventArgs e)
        {
        }
    }
}
