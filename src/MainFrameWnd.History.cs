/*
 * Drives the history tabs. It lists the files in the program's history folder and lets the user
 * analyse, rename, delete or import them. A file query sets AppCommon.CurFilePath; the block grid
 * reads from it, and delete and rename keep it pointing at the right file. Choosing a block loads
 * its time span into AppCommon for the report and chart tabs. DrawPaint32 paints one page of the
 * report table. Changes to the folder set AppCommon.m_bResetList to 1 instead of refilling the
 * list here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MeterManager
{
    public partial class MainFrameWnd
    {
        private string HistoryFolder
        {
            // Recomputed on every access from m_exePath; the folder is not created here.
            get { return Path.Combine(AppCommon.m_exePath, "history"); }
        }

        /// <summary>
        /// Lists the history folder's files; the hidden column keeps each file's name on disk.
        /// </summary>
        private void LoadHistoryFiles()
        {
            HistorydataGridView.Rows.Clear();
            // A missing folder simply leaves the list empty.
            if (!Directory.Exists(HistoryFolder))
            {
                return;
            }
            bool cn = AppCommon.m_Language == 0;
            string[] files = Directory.GetFiles(HistoryFolder);
            // Sorted so that the yyyyMMdd names written by StartAcquire appear in date order.
            Array.Sort(files);
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                // Cells: the editable name, the two button captions, and a copy of the name that
                // delete and rename use to find the file on disk.
                HistorydataGridView.Rows.Add(name, cn ? "分析数据" : "Analyse", cn ? "删除文件" : "Delete File", name);
            }
        }

        /// <summary>
        /// Fills the record-info tab with one row per block of the chosen file.
        /// </summary>
        private void LoadRecordBlocks()
        {
            dataGridView.Rows.Clear();
            bool cn = AppCommon.m_Language == 0;
            try
            {
                // Any read failure leaves the grid empty or holding the rows added before the
                // error.
                List<HistoryBlock> blocks = HistoryFile.ReadBlocks(AppCommon.CurFilePath);
                for (int i = 0; i < blocks.Count; i++)
                {
                    // Rows follow ReadBlocks order, which dataGridView_CellContentClick relies on
                    // when it indexes the blocks by RowIndex. StartTime is taken as seconds from
                    // the Unix epoch.
                    dataGridView.Rows.Add(i + 1, new DateTime(1970, 1, 1).AddSeconds(blocks[i].StartTime).ToString("yyyy-MM-dd HH:mm:ss"),
                        blocks[i].Period, blocks[i].Records, blocks[i].Channels, cn ? "查看报表" : "View Report",
                        cn ? "删除记录" : "Delete Record", cn ? "简单曲线" : "Simple Chart");
                }
            }
            catch
            {
            }
        }

        private void HistorydataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            // The disk-name column is used so that the path matches the file even if the shown
            // name was edited.
            string name = Convert.ToString(HistorydataGridView.Rows[e.RowIndex].Cells[FileName2.Index].Value);
            string path = Path.Combine(HistoryFolder, name);
            if (e.ColumnIndex == FileQuery.Index)          //分析数据
            {
                AppCommon.CurFilePath = path;
                LoadRecordBlocks();
                AppPage.SelectedTab = TabHistoryInfo;
            }
            else if (e.ColumnIndex == FileCheck.Index)     //删除文件
            {
                string ask = AppCommon.m_Language == 0 ? "确定要删除文件 " + name + " 吗?" : "Delete the file " + name + "?";
                if (MessageBox.Show(ask, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                try
                {
                    File.Delete(path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // If the open file was deleted, the current path and the block grid are cleared;
                // this runs after the delete attempt whether it worked or not.
                if (AppCommon.CurFilePath == path)
                {
                    AppCommon.CurFilePath = "";
                    dataGridView.Rows.Clear();
                }
                AppCommon.m_bResetList = 1;
            }
        }

        /// <summary>
        /// An edited name renames the file; the list is read again after it.
        /// </summary>
        private void HistorydataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the name column rename a file.
            if (e.RowIndex < 0 || e.ColumnIndex != FileName.Index)
            {
                return;
            }
            DataGridViewRow row = HistorydataGridView.Rows[e.RowIndex];
            string oldPath = Path.Combine(HistoryFolder, Convert.ToString(row.Cells[FileName2.Index].Value));
            string newPath = Path.Combine(HistoryFolder, Convert.ToString(row.Cells[FileName.Index].Value));
            if (oldPath == newPath)
            {
                return;
            }
            try
            {
                // File.Move throws if the target exists or the source is gone, and the message is
                // shown.
                File.Move(oldPath, newPath);
                // Keeps the current path pointing at the renamed file so the block grid still
                // reads it.
                if (AppCommon.CurFilePath == oldPath)
                {
                    AppCommon.CurFilePath = newPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Set whether or not the move succeeded.
            AppCommon.m_bResetList = 1;
        }

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// 查看报表 and 简单曲线: selects the block's span, loads it and shows the report or the chart.
        /// </summary>
        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the report and simple-chart buttons act; the delete-record column does nothing
            // here.
            if (e.RowIndex < 0 || (e.ColumnIndex != ReQuery.Index && e.ColumnIndex != RehisChart.Index))
            {
                return;
            }
            try
            {
                // The blocks are read again and the row index picks the block, so the grid must
                // not be out of date with the file.
                HistoryBlock block = HistoryFile.ReadBlocks(AppCommon.CurFilePath)[e.RowIndex];
                // An empty block gives a zero-length span at its start time.
                UInt64 start = block.StartTime, end = block.StartTime;
                int[] values = new int[1025];
                // FileShare.ReadWrite lets the file be opened while acquisition may be appending
                // to it.
                using (BinaryReader r = new BinaryReader(new FileStream(AppCommon.CurFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    if (block.Records > 0)
                    {
                        // ReadRecord returns the record's time; values is only scratch space here.
                        start = HistoryFile.ReadRecord(r, block, 0, values);
                        end = HistoryFile.ReadRecord(r, block, block.Records - 1, values);
                    }
                }
                // Order matters: open the span, go to the first page, then load the chart buffer
                // and times between StartRead and EndRead.
                AppCommon.OpenRecord(start, end);
                AppCommon.m_CurQueryPage = 0;
                AppCommon.StartRead();
                AppCommon.LoadToChartBuffer();
                AppCommon.GetChartTimes();
                AppCommon.EndRead();
                ResetRangeBar();
                // The report button shows the table and the simple-chart button shows the chart.
                AppPage.SelectedTab = e.ColumnIndex == ReQuery.Index ? TabReport : TabHistoryChart;
            }
            catch
            {
            }
        }

        /// <summary>
        /// A new selection starts the range bar full, as a double click on the chart clears it,
        /// and without pins, as a right click clears them.
        /// </summary>
        private void ResetRangeBar()
        {
            // Clears the pins with a fresh index list; m_EndValue 1000 is the same full span the
            // field starts with.
            AppCommon.m_IndexList = AppCommon.NewIndexList();
            m_BarStartX = 0;
            m_BarEndX = 0;
            m_StartValue = 0;
            m_EndValue = 1000;
        }

        /// <summary>
        /// Copies a chosen history file into the history folder and lists it.
        /// </summary>
        private void Import_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "history（*.his）|*.his|*.*|*.*";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                // A file with no readable blocks is refused; an unreadable file throws into the
                // catch.
                if (HistoryFile.ReadBlocks(dialog.FileName).Count == 0)
                {
                    MessageBox.Show(AppCommon.m_Language == 0 ? "所选文件不是历史记录文件!" : "The chosen file is not a history file!");
                    return;
                }
                // File.Copy does not overwrite, so importing a name that already exists shows the
                // exception message and returns.
                File.Copy(dialog.FileName, Path.Combine(HistoryFolder, Path.GetFileName(dialog.FileName)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            AppCommon.m_bResetList = 1;
            AppPage.SelectedTab = TabHistoryFile;
        }

        /// <summary>
        /// The history chart at w x h, with the report titles, for export and print.
        /// </summary>
        private void DrawPng(Graphics g, int w, int h)
        {
            // The chart is drawn before the titles so the two title lines, 10 and 30 px from the
            // top, land on top of it.
            g.Clear(Color.FromArgb(AppCommon.m_MeterBackColor));
            DrawSmallPng(g, 0, 0, w, h);
            Font font = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            Brush brush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterTextColor));
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            g.DrawString(AppCommon.TestCompany, font, brush, new RectangleF(0, 10, w, 20), format);
            g.DrawString(AppCommon.TestAddr, font, brush, new RectangleF(0, 30, w, 20), format);
        }

        /// <summary>
        /// The report page for 32-bit records: the layout of MeterReport_Paint read with
        /// ReadRecordByPage32.
        /// </summary>
        private void DrawPaint32(object sender, PaintEventArgs e)
        {
            try
            {
                int iX = 5, iY = 5, iColumnWidth = 80, iRowNameWidth = 180, iRowHeight = 24;
                int iWidth = MeterReport.Width - iX * 2;
                int iHeight = MeterReport.Height - RecorderChannels.Height - iY * 2 - ToolBox.Height;
                // Time column 180 px, then as many 80 px channel columns as fit; e.g. a width of
                // 990 gives (990 − 180) / 80 = 10 columns, stretched to 81 px each.
                int iCols = (iWidth - iRowNameWidth) / iColumnWidth;
                // The channel count is clamped to 1..1024.
                int iAllcols = Math.Min(Math.Max(AppCommon.GetMaxChannel(), 1), 1024);
                // Rows of 24 px; the first two are the header, so each page shows iRows − 2
                // records.
                int iRows = iHeight / iRowHeight;
                float fColumnWidth = (float)(iWidth - iRowNameWidth) / iCols;
                float fRowHeight = (float)iHeight / iRows;
                Graphics g = e.Graphics;
                Pen aSplitLine = new Pen(Color.FromArgb(128, 128, 128), 1);
                Brush aTitleBrush = new SolidBrush(Color.FromArgb(228, 232, 195));
                Brush aTextBrush = new SolidBrush(Color.FromArgb(50, 50, 50));
                Font aFont = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Pixel);
                StringFormat aFormat = new StringFormat();
                aFormat.Alignment = StringAlignment.Center;
                aFormat.LineAlignment = StringAlignment.Center;
                g.FillRectangle(new SolidBrush(Color.FromArgb(250, 250, 250)), iX, iY, iWidth, iHeight);
                g.FillRectangle(aTitleBrush, iX, iY, iRowNameWidth, iHeight);
                g.FillRectangle(aTitleBrush, iX, iY, iWidth, iRowHeight * 2);
                // The page size given to AppCommon is the number of data rows.
                AppCommon.SetRecordPageSize(iRows - 2);
                // Pages of columns minus one: 25 channels over 10 columns gives 3 pages, so
                // Maximum is 2.
                RecorderChannels.Maximum = (iAllcols + iCols - 1) / iCols - 1;
                RecorderChannels.Minimum = 0;
                // Clamps the page; with m_Pages 0 the first test sets -1 and the second restores
                // 0.
                if (AppCommon.m_CurQueryPage >= AppCommon.m_Pages)
                {
                    AppCommon.m_CurQueryPage = AppCommon.m_Pages - 1;
                }
                if (AppCommon.m_CurQueryPage < 0)
                {
                    AppCommon.m_CurQueryPage = 0;
                }
                //绘制表头 日期时间, 频道名称和单位
                g.DrawRectangle(aSplitLine, iX, iY, iRowNameWidth, fRowHeight * 2);
                g.DrawString(AppCommon.m_Language == 0 ? "[日期时间]" : "[DateTimes]", aFont, aTextBrush, new RectangleF(iX, iY, iRowNameWidth, iRowHeight * 2), aFormat);
                for (int iCol = 0; iCol < iCols; iCol++)
                {
                    float fX = iX + iRowNameWidth + iCol * fColumnWidth;
                    if ((iCol % 2) != 0)
                    {
                        g.FillRectangle(aTitleBrush, fX, iY + fRowHeight * 2, fColumnWidth, fRowHeight * (iRows - 2));
                    }
                    g.DrawRectangle(aSplitLine, fX, iY, fColumnWidth, fRowHeight * 2);
                    // Shown channel = column + m_CurPos × columns per page.
                    g.DrawString(AppCommon.GetChannelName(iCol + AppCommon.m_CurPos * iCols), aFont, aTextBrush, new RectangleF(fX, iY, fColumnWidth, fRowHeight), aFormat);
                    g.DrawString(AppCommon.GetChannelUnit(iCol + AppCommon.m_CurPos * iCols), aFont, aTextBrush, new RectangleF(fX, iY + fRowHeight, fColumnWidth, fRowHeight), aFormat);
                }
                //绘制数据行
                int[] curData = new int[1025];
                DateTime lNow = new DateTime(1970, 1, 1, 0, 0, 0);
                AppCommon.StartRead();
                for (int iRow = 2; iRow < iRows; iRow++)
                {
                    // Record number: page 2 with 20 data rows puts the fourth data row (iRow 5) at
                    // record 2 × 20 + 3 = 43.
                    long n = (long)AppCommon.m_CurQueryPage * (iRows - 2) + (iRow - 2);
                    if (n >= AppCommon.hisRecordNums)
                    {
                        break;
                    }
                    ulong ulTime = AppCommon.ReadRecordByPage32((ulong)n, curData);
                    string sText = lNow.AddSeconds(ulTime).ToString("yyyy-MM-dd HH:mm:ss");
                    // A positive slot 1024 adds ":" and that value minus one after the time.
                    if (curData[1024] > 0)
                    {
                        sText += ":" + (curData[1024] - 1).ToString();
                    }
                    float fY = iY + fRowHeight * iRow;
                    g.DrawRectangle(aSplitLine, iX, fY, iRowNameWidth, fRowHeight);
                    g.DrawString(sText, aFont, aTextBrush, new RectangleF(iX, fY, iRowNameWidth, iRowHeight), aFormat);
                    for (int iCol = 0; iCol < iCols; iCol++)
                    {
                        float fX = iX + iRowNameWidth + iCol * fColumnWidth;
                        // Maps the shown channel to its slot in the record; a slot outside 0..1023
                        // shows blank.
                        int index = AppCommon.GetChannelDataIndex(iCol + AppCommon.m_CurPos * iCols);
                        sText = (index >= 0 && index < 1024) ? (curData[index] / AppCommon.GetChannelDataPoint(iCol + AppCommon.m_CurPos * iCols)).ToString() : "";
                        g.DrawRectangle(aSplitLine, fX, fY, fColumnWidth, fRowHeight);
                        g.DrawString(sText, aFont, aTextBrush, new RectangleF(fX, fY, fColumnWidth, fRowHeight), aFormat);
                    }
                }
                // Closes the read that StartRead opened before the row loop.
                AppCommon.EndRead();
            }
            catch
            {
            }
        }
    }
}
