/*
 * Exports history records to a tab-separated text file, prints either the chart or one page of the
 * history table, and renders a report page to PNG files on disk. The export command picks a 32-bit
 * or 16-bit record reader by database type. It then walks every stored record between
 * AppCommon.StartRead and EndRead, turning each into a time stamp followed by one scaled value per
 * shown channel. The three table painters follow the same layout: row 0 holds channel names, row 1
 * units, and each later row one record. The record comes from AppCommon.m_CurQueryPage and the
 * channels from the offset m_CurPos. CreateChart draws a report image into user\chart.png, and
 * CreateExport copies it into user\0.png.
 */
using System;
using System.Windows.Forms;
using MeterManager;
using Microsoft.Win32;
using System.Management;

namespace MeterManager
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using System.Drawing.Drawing2D;

	
	public partial class MainFrameWnd : System.Windows.Forms.Form
	{
        #region 表格输出represent the data gridview
        /// <summary>
        /// Exports all history records as tab-separated rows: the time first, then one scaled value
        /// per shown channel. Any exception closes the read and is shown in a message.
        /// </summary>
        private void ExportGrid32(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The dialog offers only an .xls name, but what gets written below is
                // gb2312-encoded plain text with tab-separated columns, not a binary workbook.
                System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                dialog.Filter = "Excel（*.XLS）|*.xls";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = true;

                // Cancelling returns before StartRead is ever called, so nothing on that path
                // needs closing.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string FilePath = dialog.FileName;

                    // rows is the number of shown channels and becomes the column count after the
                    // time column; when it is zero, every line of the file holds only a time
                    // stamp.
                    int rows = AppCommon.GetShowChannels();
                    //----------------------------------路径没有数据
                    if (AppCommon.CurFilePath.Length < 3)
                    {
                        // No history file is loaded here. Because the writer has not been opened
                        // yet, the chosen file is neither created nor truncated by returning at
                        // this point.
                        if (AppCommon.m_Language == 0)
                            MessageBox.Show("请在历史文件里点击分析文件按钮以选择要分析的历史文件或先导入记录后再分析!");
                        else
                            MessageBox.Show("Please click the analyze file button in the history file to select the history file to analyze or import the record before analyzing!");
                        return;
                    }

                    int index = 0;
                    string stritem = "";

                    // The false argument truncates an existing file instead of appending to it.
                    // GetEncoding throws if the gb2312 code page is not available, and the catch
                    // below then shows that exception text.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(FilePath, false, System.Text.Encoding.GetEncoding("gb2312")))
                    {
                        // The header starts with the time column label in the language chosen by
                        // m_Language, 0 meaning Chinese.
                        String str = "时间\t";
                        //---------------------------------------------描述
                        if (AppCommon.m_Language == 0)
                            str = "时间\t";
                        else
                            str = "Time\t";
                        // Each header cell is the channel name with its unit appended directly,
                        // with no separator between them. Every cell, the last included, is
                        // followed by a tab, so the header line ends in a tab while data lines do
                        // not.
                        for (int i = 0; i < rows; i++)
                        {
                            str += AppCommon.GetChannelName(i);
                            str += AppCommon.GetChannelUnit(i);
                            str += '\t';
                        }
                        sw.WriteLine(str);

                        #region write datas

                        // The 1025-slot buffer holds slots 0..1023 for channel data, matching the
                        // index bound checked below. Slot 1024 is read as an extra time field.
                        int[] data = new int[1025];
                        // Record times are seconds counted from 1970-01-01 00:00:00. The resulting
                        // DateTime is not converted to local time, so the file shows the stored
                        // value as is.
                        DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);
                        DateTime endTime = startTime;

                        // StartRead must be paired with EndRead. An exception inside the loop
                        // skips this EndRead, so the catch below closes the read.
                        AppCommon.StartRead();

                        // Exports every history record from 0 to hisRecordNums - 1, not just the
                        // page currently shown on screen.
                        for (int j = 0; j < AppCommon.hisRecordNums; j++)
                        {
                            // The read fills data for record j and returns the record's
                            // whole-second time, which is added to the 1970 start below.
                            UInt64 tim = AppCommon.ReadRecordByPage32((uint)j, data);
                            //--------------------------------------------------date time
                            string strdata = "";
                            // A positive slot 1024 adds (value - 1) tenths of a second. For
                            // example, tim = 1000 and data[1024] = 6 give 1000 s + 0.5 s, written
                            // as 1970-01-01 00:16:40:5, where :f prints the tenths digit. Zero or
                            // a negative value drops both the fraction and the :f suffix.
                            if (data[1024] > 0)
                            {
                                endTime = startTime.AddSeconds(tim).AddSeconds((data[1024] - 1) / 10f);
                                strdata = endTime.ToString("yyyy-MM-dd HH:mm:ss:f");
                            }
                            else
                            {
                                endTime = startTime.AddSeconds(tim);
                                strdata = endTime.ToString("yyyy-MM-dd HH:mm:ss");
                            }

                            // Every value is preceded by a tab, so data columns line up under the
                            // header cells. A channel whose data index falls outside 0..1023
                            // yields an empty cell instead of reading past the data slots.
                            for (int i = 0; i < rows; i++)
                            {
                                strdata += '\t';
                                index = AppCommon.GetChannelDataIndex(i);
                                if (index >= 0 && index < 1024)
                                {
                                    // Divided by the channel's data-point divisor: 1234 / 10
                                    // writes 123.4.
                                    stritem = (data[index] / (AppCommon.GetChannelDataPoint(i))).ToString();
                                }
                                else
                                    stritem = "";
                                //--------------------------------------数据
                                strdata += stritem;
                            }

                            // One line is written per record, even when every channel cell in it
                            // is empty.
                            sw.WriteLine( strdata);

                        }//-----------------------------for

                        // This closes the read on the normal path, before the using block disposes
                        // the writer.
                        AppCommon.EndRead();

                        #endregion
                    }

                }

            }
            catch (Exception ex)
            {
                // Failures from the encoding lookup, the file open or a record read all land here.
                // The using block has already disposed the writer, so whatever lines were written
                // before the failure stay in the file.
                AppCommon.EndRead();
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// This is the handler for the export command. Database types 33 and 48 use 32-bit records
        /// and go to ExportGrid32. Every other type takes the 16-bit path below, which otherwise
        /// follows the same steps, messages and output format.
        /// </summary>
        private void ExportGrid_Click(System.Object sender, System.EventArgs e)
        {
            if (AppCommon.m_DBType == 33 || AppCommon.m_DBType == 48)
            {
                ExportGrid32(sender, e);
                // The return keeps the 16-bit export from running again after the 32-bit one has
                // finished or failed.
                return;
            }
            try
            {
                System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                dialog.Filter = "Excel（*.XLS）|*.xls";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string FilePath = dialog.FileName;

                    // rows counts the shown channels, and both the header and every data line get
                    // that many channel cells.
                    int rows = AppCommon.GetShowChannels();
                    //----------------------------------路径没有数据
                    if (AppCommon.CurFilePath.Length < 3)
                    {
                        // The empty-history check comes before the writer is opened, so returning
                        // here leaves the chosen file untouched.
                        if (AppCommon.m_Language == 0)
                            MessageBox.Show("请在历史文件里点击分析文件按钮以选择要分析的历史文件或先导入记录后再分析!");
                        else
                            MessageBox.Show("Please click the analyze file button in the history file to select the history file to analyze or import the record before analyzing!");
                        return;
                    }

                    int index = 0;
                    string stritem = "";

                    // An existing file is truncated. The encoding matches the 32-bit export so
                    // both paths produce the same file layout.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(FilePath, false, System.Text.Encoding.GetEncoding("gb2312")))
                    {
                        String str = "时间\t";
                        //---------------------------------------------描述
                        if (AppCommon.m_Language == 0)
                            str = "时间\t";
                        else
                            str = "Time\t";
                        // The header cells are name plus unit with no separator, each ending in a
                        // tab, in the same way as the 32-bit path.
                        for (int i = 0; i < rows; i++)
                        {
                            str += AppCommon.GetChannelName(i);
                            str += AppCommon.GetChannelUnit(i);
                            str += '\t';
                        }
                        sw.WriteLine(str);

                        #region write datas

                        // The short buffer suits ReadRecordByPage. Each slot ranges from -32768 to
                        // 32767 before it is divided by the channel's data-point value.
                        short[] data = new short[1025];
                        DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);
                        DateTime endTime = startTime;

                        // This opens the read bracket. Both the normal end of the loop and the
                        // catch below call EndRead.
                        AppCommon.StartRead();

                        // This walks all hisRecordNums records regardless of the page shown on
                        // screen, so the file gets one data line per stored record.
                        for (int j = 0; j < AppCommon.hisRecordNums; j++)
                        {
                            UInt64 tim = AppCommon.ReadRecordByPage((uint)j, data);
                            //--------------------------------------------------date time
                            string strdata = "";
                            // This uses the same time rule as the 32-bit export: tenths are added,
                            // and the :f digit is printed, only when slot 1024 is positive.
                            if (data[1024] > 0)
                            {
                                endTime = startTime.AddSeconds(tim).AddSeconds((data[1024] - 1) / 10f);
                                strdata = endTime.ToString("yyyy-MM-dd HH:mm:ss:f");
                            }
                            else
                            {
                                endTime = startTime.AddSeconds(tim);
                                strdata = endTime.ToString("yyyy-MM-dd HH:mm:ss");
                            }

                            for (int i = 0; i < rows; i++)
                            {
                                strdata += '\t';
                                index = AppCommon.GetChannelDataIndex(i);
                                // An out-of-range data index leaves the cell empty instead of
                                // reading past the 1024 data slots of the buffer.
                                if (index >= 0 && index < 1024)
                                {
                                    stritem = (data[index] / (AppCommon.GetChannelDataPoint(i))).ToString();
                                }
                                else
                                    stritem = "";
                                //--------------------------------------数据
                                strdata += stritem;
                            }

                            sw.WriteLine( strdata);

                        }//-----------------------------for

                        // This is the normal close of the read, reached after the last record has
                        // been written.
                        AppCommon.EndRead();

                        #endregion
                    }

                }

            }
            catch (Exception ex)
            {
                // Every failure ends the read and shows the exception message; nothing is rethrown
                // to the caller.
                AppCommon.EndRead();
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region print
        /// <summary>
        /// This is the PrintPage handler for printDocument1. The drawing area is the full page
        /// bounds less 20 in each direction, and m_PrintType decides the content. Values other than
        /// 0 and 1 leave the page blank.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Rectangle rectangle1 = e.PageBounds;
            int witdh = rectangle1.Width - 20;
            int height = e.PageBounds.Height - 20;
            // Type 0 draws the chart into the reduced area through DrawPng.
            if (m_PrintType == 0)
                DrawPng(e.Graphics, witdh, height);
            else if (m_PrintType == 1)
            {
                // HasMorePages is read only after the handler returns, and it is set back to false
                // before then, so the job always ends after this single page.
                e.HasMorePages = true;
                PrintGrids(e.Graphics, witdh, height);
                e.HasMorePages = false;

                ////1.创建图形对象
                Bitmap bit2 = new Bitmap(this.Width, this.Height);
                this.DrawToBitmap(bit2, new Rectangle(Point.Empty, this.Size));
                // The clone is drawn and then both bitmaps are disposed, so each printed page
                // releases its form-sized images right away.
                Image img = (Image)bit2.Clone();
                e.Graphics.DrawImage(img, new Point(0, 0));
                img.Dispose();
                bit2.Dispose();
            }
        }
        /// <summary>
        /// This is the print-chart command. It selects type 0 so PrintPage calls DrawPng, switches
        /// to landscape with zero margins, and prints only when the user confirms the print dialog.
        /// </summary>
        private void PrintChart_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // This must be set before Print, since the PrintPage handler reads m_PrintType
                // while the job runs.
                m_PrintType = 0;
                //选择横向打印
                printDocument1.DefaultPageSettings.Landscape = true;
                printDocument1.DefaultPageSettings.Margins.Left = 0;
                printDocument1.DefaultPageSettings.Margins.Top = 0;
                printDocument1.DefaultPageSettings.Margins.Bottom = 0;
                printDocument1.DefaultPageSettings.Margins.Right = 0;
                DialogResult res = printDialog1.ShowDialog();
                if (res == DialogResult.OK)
                {
                    // Print raises the PrintPage event, where the actual drawing happens.
                    printDocument1.Print();
                }
            }
            catch
            {
                // Any exception, from the dialog or from the print job, is reported as an offline
                // printer whatever its real cause.
                if (AppCommon.m_Language == 0)
                    MessageBox.Show("打印机没有联机，当前打印任务终止!");
                else
                    MessageBox.Show("The printer is not online. The current printing task is terminated!");
            }
        }
        /// <summary>
        /// This draws one page of the history table into g. The left date column is 180 wide,
        /// followed by as many roughly 80-wide channel columns as fit, with two header rows and
        /// then one record per 24-high row. It also pushes the computed records per page to
        /// AppCommon and resets the RecorderChannels scroller range to match the column count.
        /// </summary>
        private void PrintGrids(Graphics g, int w, int h)
        {
            try
            {
                // The margins are 20 on each side. gridH1 is the date column width, gridW the
                // nominal channel column width and gridH the row height, all in g's units.
                int leftoff = 20;
                int topOff = 20;
                int gridW = 80;
                int gridH1 = 180;
                int gridH = 24;
                int local_font_size = 12;

                int i = 0;
                int j = 0;
                int width = w - leftoff * 2;
                int height = h - topOff * 2;
                // The column and row counts are whole numbers. For example, w = 1080 and h = 830
                // give width 1040, height 790, gridY = (1040 - 180) / 80 = 10 channel columns and
                // gridX = 790 / 24 = 32 rows. A width below 260 makes gridY zero, and the modulo
                // by gridY below then throws into the catch.
                int gridY = (width - gridH1) / gridW;
                // The channel count is clamped to 1..1024. Lifting 0 to 1 keeps the scroller
                // maximum at 0 rather than -1.
                int maxRows = AppCommon.GetMaxChannel();
                if (maxRows == 0)
                    maxRows = 1;
                if (maxRows > 1024)
                    maxRows = 1024;

                int gridX = height / gridH;

                // dcw and dch spread the leftover space evenly. With the numbers above, dcw = 860
                // / 10 = 86 and dch = 790 / 32 ≈ 24.69, so cells come out a little larger than the
                // nominal 80 by 24.
                float dcw = ((float)width - gridH1) / gridY;
                float dch = (float)height / gridX;

                Brush BkColorBrush = new System.Drawing.SolidBrush(Color.FromArgb(AppCommon.m_MeterBackColor));

                System.Drawing.Pen linePen = new System.Drawing.Pen(Color.FromArgb(128, 128, 128), 1);
                SolidBrush drawBrush = new System.Drawing.SolidBrush(Color.FromArgb(250, 250, 250));//白色

                SolidBrush drawBrush0 = new System.Drawing.SolidBrush(Color.FromArgb(228, 232, 195));//浅绿色
                SolidBrush drawBrush1 = new System.Drawing.SolidBrush(Color.FromArgb(228, 232, 195));//淡蓝色
                SolidBrush drawBrush2 = new System.Drawing.SolidBrush(Color.FromArgb(50, 50, 50));//表头字体颜色
                Font drawFont = new System.Drawing.Font("宋体", local_font_size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
                String drawString = "CH01";

                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;
                RectangleF drawStringRec = new RectangleF(leftoff, topOff + dch * i, gridH1, gridH);

                // The background is painted first: white over the whole table, then the header
                // tint on the date column and on the two header rows. Outlines and text are drawn
                // over it later.
                g.FillRectangle(drawBrush, leftoff, topOff, width, height);
                //--------------------------------------------纵表头
                g.FillRectangle(drawBrush0, leftoff, topOff, gridH1, height);
                //--------------------------------------------项目表头，日期和时间行
                g.FillRectangle(drawBrush0, leftoff, topOff, width, gridH * 2);

                //-------------------------------------------绘制日期和时间行
                AppCommon.SetRecordPageSize(gridX - 2);
                // gridX - 2 records fit under the two header rows, and that count is what
                // SetRecordPageSize received above. The scroller gets one position per group of
                // gridY channels. For example, 25 channels with gridY = 10 give Maximum 2
                // (positions 0..2), and 30 channels give 30 / 10 - 1 = 2 as well.
                if (maxRows % gridY == 0)
                {
                    RecorderChannels.Maximum = maxRows / gridY - 1;
                    RecorderChannels.Minimum = 0;
                }
                else
                {
                    RecorderChannels.Maximum = maxRows / gridY;
                    RecorderChannels.Minimum = 0;
                }//--------------------------------------------------

                // This is the 16-bit record buffer. Slot 1024 supplies the suffix of the time
                // label.
                short[] data = new short[1025];
                UInt64 tim = 0;

                DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);

                //-------------------------------------------------
                int ichanel = 0;
                //--------------------------------------------------------------------
                if (AppCommon.m_CurQueryPage >= AppCommon.m_Pages)
                    AppCommon.m_CurQueryPage = AppCommon.m_Pages - 1;
                // This clamps the query page into 0..m_Pages - 1. When m_Pages is 0, the first
                // step sets -1 and this step lifts it back to 0.
                if (AppCommon.m_CurQueryPage < 0)
                    AppCommon.m_CurQueryPage = 0;
                #region ------------------------------------read checked data
                // From here on, every exit calls EndRead: the early return at the end of the
                // records, the normal finish and the catch.
                AppCommon.StartRead();

                //--------绘制日期和时间行，项目表格绘制
                for (i = 0; i < gridX; i++)
                {
                    // Row 0 draws the date column header as one box two rows high. Row 1 draws
                    // nothing in this column because that box already covers it.
                    if (i == 0)
                    {
                        if (AppCommon.m_Language == 0)
                            drawString = "[日期时间]";
                        else
                            drawString = "[DateTimes]";
                        g.DrawRectangle(linePen, leftoff, topOff + dch * i, gridH1, dch * 2);
                        drawStringRec.X = leftoff;
                        drawStringRec.Y = topOff + dch * i;
                        drawStringRec.Width = gridH1;
                        drawStringRec.Height = gridH * 2;
                        g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                    }
                    else if (i > 1)
                    {
                        //--------------------------------------------------------------------------------到最后一项，退出
                        if (AppCommon.m_CurQueryPage * (gridX - 2) + (i - 2) >= AppCommon.hisRecordNums)
                        {
                            // The first row whose record index is at or past hisRecordNums ends
                            // the page. The remaining rows of a short last page, and their channel
                            // cells, stay blank.
                            AppCommon.EndRead();
                            return;
                        }
                        // The record index is page times records-per-page plus the row offset. For
                        // example, page 2 with 30 rows per page at row i = 5 reads record 2 * 30 +
                        // 3 = 63.
                        tim = AppCommon.ReadRecordByPage((ulong)AppCommon.m_CurQueryPage * (ulong)(gridX - 2) + (ulong)(i - 2), data);

                        // A positive slot 1024 appends its value minus one after a colon, so tim =
                        // 1000 and 6 give 1970-01-01 00:16:40:5. Unlike the export, the value is
                        // not added to the time itself.
                        if (data[1024] > 0)
                        {
                            DateTime endTime1 = startTime.AddSeconds(tim);
                            drawString = endTime1.ToString("yyyy-MM-dd HH:mm:ss") + ":" + (data[1024] - 1).ToString();
                        }
                        else
                        {
                            drawString = startTime.AddSeconds(tim).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        //------------------------------------
                        g.DrawRectangle(linePen, leftoff, topOff + dch * i, gridH1, dch);
                        drawStringRec.X = leftoff;
                        drawStringRec.Y = topOff + dch * i;
                        drawStringRec.Width = gridH1;
                        drawStringRec.Height = gridH;
                        g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                    }

                    //--------行0，绘制横向通道，描述
                    //--------行1，绘制单位
                    //--------行>2，绘制数据
                    for (j = 0; j < gridY; j++)
                    {
                        // Column j shows absolute channel j + m_CurPos * gridY. For example,
                        // m_CurPos = 2 with gridY = 10 puts channels 20..29 on the page.
                        if (i == 0)
                        {
                            //--------------------------------列单数行颜色
                            if (j % 2 != 0)
                            {
                                // Odd columns get a tint from row 2 to the bottom. It is painted
                                // while drawing row 0 so that every later outline and value lands
                                // on top of it.
                                g.FillRectangle(drawBrush1, (float)leftoff + gridH1 + j * dcw, topOff + dch * (i + 2), dcw, dch * (gridX - 2));
                            }
                            //-------------------------------------标记通道名称，通道1名称
                            drawString = AppCommon.GetChannelName(j + AppCommon.m_CurPos * gridY);
                            // The name box is two rows high, but the text is centred only in its
                            // top half, which leaves the lower half for the unit written at i ==
                            // 1. The unit row has no outline of its own.
                            g.DrawRectangle(linePen, (float)leftoff + gridH1 + j * dcw, topOff + dch * i, dcw, dch * 2);
                            drawStringRec.X = (float)leftoff + gridH1 + j * dcw;
                            drawStringRec.Y = topOff + dch * i;
                            drawStringRec.Width = dcw;
                            drawStringRec.Height = dch;
                            g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                        }
                        //--------------------------------------------------------------标记单位
                        else if (i == 1)
                        {
                            // The unit comes from the same absolute channel index as the name
                            // above it.
                            drawString = AppCommon.GetChannelUnit(j + AppCommon.m_CurPos * gridY);
                            drawStringRec.X = (float)leftoff + gridH1 + j * dcw;
                            drawStringRec.Y = topOff + dch * i;
                            drawStringRec.Width = dcw;
                            drawStringRec.Height = dch;
                            g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                        }
                        //----------------------数据
                        else
                        {
                            // GetChannelDataIndex maps the absolute channel to its slot in the
                            // record buffer.
                            ichanel = AppCommon.GetChannelDataIndex(j + AppCommon.m_CurPos * gridY);
                            // Indexes outside 0..1023 leave the cell text empty, but the cell is
                            // still outlined below.
                            if (ichanel >= 0 && ichanel < 1024)
                            {
                                // The divisor and the data slot both come from the absolute
                                // channel j + m_CurPos * gridY.
                                drawString = (data[ichanel] / (AppCommon.GetChannelDataPoint(j + AppCommon.m_CurPos * gridY))).ToString();
                            }
                            else
                                drawString = "";
                            // Each data cell gets its own outline, one row high.
                            g.DrawRectangle(linePen, (float)leftoff + gridH1 + j * dcw, topOff + dch * i, dcw, dch);
                            drawStringRec.X = (float)leftoff + gridH1 + j * dcw;
                            drawStringRec.Y = topOff + dch * i;
                            drawStringRec.Width = dcw;
                            drawStringRec.Height = dch;
                            g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                        }
                    }

                }//-----------------------------------------------------------------------------

                // This is reached only when every row of the page had a record to show.
                AppCommon.EndRead();
                #endregion
            }
            catch
            {
                // A drawing or read failure ends the read silently and leaves the page partly
                // drawn.
                AppCommon.EndRead();
            }
        }
        /// <summary>
        /// This draws the same table as PrintGrids, but with a fixed grid placed at (x, y) inside
        /// width by height. The grid has 42 rows, giving 40 records per page, and nine equal
        /// columns after a date column two-elevenths of the width wide. The ninth column is a
        /// remarks column with a header only.
        /// </summary>
        private void CreateReportPages(Graphics g, int x, int y, int width, int height, int nCurPage)
        {
            try
            {
                int leftoff = 5;
                int topOff = 5;
                // For example, width 2000 and height 2940 give gridW = 181, a date column 362 wide
                // and gridH = 70. dch is then (2940 - 10) / 42 ≈ 69.8.
                int gridW = width / 11;
                int gridH1 = gridW * 2;
                int gridH = height / 42;
                int local_font_size =24;

                int i = 0;
                int j = 0;
                int witdh = width - leftoff * 2;
                int height1 = height - topOff * 2;
                // The 5 margin was already taken off both sides of the width and height, so
                // shifting by x + 5 and y + 5 keeps the table 5 inside the given rectangle on
                // every edge.
                leftoff = x + leftoff;
                topOff = y + topOff;
                // 9 columns are used for the layout width; the scroller counts groups of the 8
                // channel columns.
                int gridY = 9;//9
                // The channel count is clamped to 1..1024, so the scroller maximum below is never
                // negative.
                int maxRows = AppCommon.GetMaxChannel();
                if (maxRows == 0)
                    maxRows = 1;
                if (maxRows > 1024)
                    maxRows = 1024;

                int gridX = 42;

                // dcw divides the space after the date column into nine columns. With width 2000,
                // it is (1990 - 362) / 9 ≈ 180.9.
                float dcw = ((float)witdh - gridH1) / gridY;
                float dch = (float)height1 / gridX;

                Brush BkColorBrush = new System.Drawing.SolidBrush(Color.FromArgb(AppCommon.m_MeterBackColor));

                System.Drawing.Pen linePen = new System.Drawing.Pen(Color.FromArgb(128, 128, 128), 1);
                SolidBrush drawBrush = new System.Drawing.SolidBrush(Color.FromArgb(250, 250, 250));//白色

                SolidBrush drawBrush0 = new System.Drawing.SolidBrush(Color.FromArgb(228, 232, 195));//浅绿色
                SolidBrush drawBrush1 = new System.Drawing.SolidBrush(Color.FromArgb(228, 232, 195));//淡蓝色
                SolidBrush drawBrush2 = new System.Drawing.SolidBrush(Color.FromArgb(50, 50, 50));//表头字体颜色
                Font drawFont = new System.Drawing.Font("宋体", local_font_size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
                String drawString = "CH01";

                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;
                RectangleF drawStringRec = new RectangleF(leftoff, topOff + dch * i, gridH1, gridH);

                g.FillRectangle(drawBrush, leftoff, topOff, witdh, height1);
                //--------------------------------------------纵表头
                g.FillRectangle(drawBrush0, leftoff, topOff, gridH1, height1);
                //--------------------------------------------项目表头，日期和时间行
                g.FillRectangle(drawBrush0, leftoff, topOff, witdh, gridH * 2);

                //-------------------------------------------绘制日期和时间行
                AppCommon.SetRecordPageSize(gridX - 2);
                // The scroller range counts groups of 8. For example, 20 channels give 20 % 8 = 4,
                // so Maximum = 20 / 8 = 2 (positions 0..2), while 16 channels give 16 / 8 - 1 = 1.
                if (maxRows % (gridY - 1) == 0)
                {
                    RecorderChannels.Maximum = maxRows / (gridY - 1) - 1;
                    RecorderChannels.Minimum = 0;
                }
                else
                {
                    RecorderChannels.Maximum = maxRows / (gridY - 1);
                    RecorderChannels.Minimum = 0;
                }//--------------------------------------------------

                short[] data = new short[1025];
                UInt64 tim = 0;

                DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);

                //-------------------------------------------------
                int ichanel = 0;
                //--------------------------------------------------------------------
                if (AppCommon.m_CurQueryPage >= AppCommon.m_Pages)
                    AppCommon.m_CurQueryPage = AppCommon.m_Pages - 1;
                if (AppCommon.m_CurQueryPage < 0)
                    AppCommon.m_CurQueryPage = 0;
                #region ------------------------------------read checked data
                AppCommon.StartRead();

                // gridY changes to 8 only after dcw was computed from 9. Nine columns are drawn,
                // but the channel offset steps by 8, so m_CurPos = 1 shows channels 8..15.
                gridY = 8;

                //--------绘制日期和时间行，项目表格绘制
                for (i = 0; i < gridX; i++)
                {
                    // Row 0 draws the two-row date header box, and row 1 is left to that box.
                    if (i == 0)
                    {
                        if (AppCommon.m_Language == 0)
                            drawString = "[日期时间]";
                        else
                            drawString = "[DateTimes]";
                        g.DrawRectangle(linePen, leftoff, topOff + dch * i, gridH1, dch * 2);
                        drawStringRec.X = leftoff;
                        drawStringRec.Y = topOff + dch * i;
                        drawStringRec.Width = gridH1;
                        drawStringRec.Height = gridH * 2;
                        g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                    }
                    else if (i > 1)
                    {
                        //--------------------------------------------------------------------------------到最后一项，退出
                        if (AppCommon.m_CurQueryPage * (gridX - 2) + (i - 2) >= AppCommon.hisRecordNums)
                        {
                            AppCommon.EndRead();
                            return;
                        }
                        // With 40 records per page, m_CurQueryPage = 1 at row i = 2 reads record
                        // 40. The check above stops at the first index past the stored records.
                        tim = AppCommon.ReadRecordByPage((ulong)AppCommon.m_CurQueryPage * (ulong)(gridX - 2) + (ulong)(i - 2), data);

                        // The time label gets a colon and slot 1024 minus one when that slot is
                        // positive.
                        if (data[1024] > 0)
                        {
                            DateTime endTime1 = startTime.AddSeconds(tim);
                            drawString = endTime1.ToString("yyyy-MM-dd HH:mm:ss") + ":" + (data[1024] - 1).ToString();
                        }
                        else
                        {
                            drawString = startTime.AddSeconds(tim).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        //------------------------------------
                        g.DrawRectangle(linePen, leftoff, topOff + dch * i, gridH1, dch);
                        drawStringRec.X = leftoff;
                        drawStringRec.Y = topOff + dch * i;
                        drawStringRec.Width = gridH1;
                        drawStringRec.Height = gridH;
                        g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                    }

                    //--------行0，绘制横向通道，描述
                    //--------行1，绘制单位
                    //--------行>2，绘制数据
                    for (j = 0; j < 9; j++)
                    {
                        // The inner loop covers nine columns: j = 0..7 are channels and j = 8 is
                        // the remarks column.
                        if (i == 0)
                        {
                            //--------------------------------列单数行颜色
                            if (j % 2 != 0)
                            {
                                // Odd columns are tinted through the data rows before any data
                                // cells are outlined on top.
                                g.FillRectangle(drawBrush1, (float)leftoff + gridH1 + j * dcw, topOff + dch * (i + 2), dcw, dch * (gridX - 2));
                            }
                            //-------------------------------------标记通道名称，通道1名称
                            drawString = AppCommon.GetChannelName(j + AppCommon.m_CurPos * gridY);
                            g.DrawRectangle(linePen, (float)leftoff + gridH1 + j * dcw, topOff + dch * i, dcw, dch * 2);
                            drawStringRec.X = (float)leftoff + gridH1 + j * dcw;
                            drawStringRec.Y = topOff + dch * i;
                            drawStringRec.Width = dcw;
                            drawStringRec.Height = dch;
                            // Only the eight channel columns print a name. The ninth prints a
                            // language-dependent remarks label instead.
                            if (j < 8)
                                g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                            else
                            {
                                if (AppCommon.m_Language == 0)
                                    g.DrawString( "备注",drawFont, drawBrush2, drawStringRec, drawFormat);
                                else
                                    g.DrawString("Description", drawFont, drawBrush2, drawStringRec, drawFormat);
                            }
                        }
                        //--------------------------------------------------------------标记单位
                        else if (i == 1)
                        {
                            drawString = AppCommon.GetChannelUnit(j + AppCommon.m_CurPos * gridY);
                            drawStringRec.X = (float)leftoff + gridH1 + j * dcw;
                            drawStringRec.Y = topOff + dch * i;
                            drawStringRec.Width = dcw;
                            drawStringRec.Height = dch;
                            // Units are drawn for the eight channel columns only.
                            if (j < 8)
                                g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                        }
                        //----------------------数据
                        else
                        {
                            // Values appear only in the eight channel columns. The ninth cell is
                            // outlined with empty text.
                            if (j < 8)
                            {
                                ichanel = AppCommon.GetChannelDataIndex(j + AppCommon.m_CurPos * gridY);
                                if (ichanel >= 0 && ichanel < 1024)
                                {
                                    drawString = (data[ichanel] / (AppCommon.GetChannelDataPoint(j + AppCommon.m_CurPos * gridY))).ToString();
                                }
                                else
                                    drawString = "";
                            }
                            else
                                drawString = "";

                            // Every data row draws nine outlined cells, including the remarks
                            // column.
                            g.DrawRectangle(linePen, (float)leftoff + gridH1 + j * dcw, topOff + dch * i, dcw, dch);
                            drawStringRec.X = (float)leftoff + gridH1 + j * dcw;
                            drawStringRec.Y = topOff + dch * i;
                            drawStringRec.Width = dcw;
                            drawStringRec.Height = dch;
                            g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                        }
                    }

                }//-----------------------------------------------------------------------------

                // This is reached only when all 40 rows had records.
                AppCommon.EndRead();
                #endregion
            }
            catch
            {
                // Failures end the read without a message and leave the drawing partial.
                AppCommon.EndRead();
            }
        }
        /// <summary>
        /// This draws the same table as CreateReportPages, except the grid has 22 rows: 20 records
        /// per page with correspondingly taller rows. CreateChart calls it to place the table in
        /// the report image.
        /// </summary>
        private void CreateReport(Graphics g, int x, int y, int width, int height)
        {
            try
            {
                int leftoff = 5;
                int topOff = 5;
                int gridW = width / 11;
                int gridH1 = gridW * 2;
                // With CreateChart's arguments (50, 170, 2000, 1400), gridW = 181, the date column
                // is 362 wide and gridH = 63. The table starts at (55, 175) and measures 1990 by
                // 1390, so dcw = 1628 / 9 ≈ 180.9 and dch = 1390 / 22 ≈ 63.2.
                int gridH = height / 22;
                int local_font_size = 24;

                int i = 0;
                int j = 0;
                int witdh = width - leftoff * 2;
                int height1 = height - topOff * 2;
                leftoff = x + leftoff;
                topOff = y + topOff;
                // Nine columns set the cell width here. Below, gridY becomes 8 for channel
                // offsets.
                int gridY = 9;//9
                int maxRows = AppCommon.GetMaxChannel();
                if (maxRows == 0)
                    maxRows = 1;
                if (maxRows > 1024)
                    maxRows = 1024;

                // 22 rows means two header rows plus 20 record rows.
                int gridX = 22;

                float dcw = ((float)witdh - gridH1) / gridY;
                float dch = (float)height1 / gridX;

                Brush BkColorBrush = new System.Drawing.SolidBrush(Color.FromArgb(AppCommon.m_MeterBackColor));

                System.Drawing.Pen linePen = new System.Drawing.Pen(Color.FromArgb(128, 128, 128), 1);
                SolidBrush drawBrush = new System.Drawing.SolidBrush(Color.FromArgb(250, 250, 250));//白色

                SolidBrush drawBrush0 = new System.Drawing.SolidBrush(Color.FromArgb(228, 232, 195));//浅绿色
                SolidBrush drawBrush1 = new System.Drawing.SolidBrush(Color.FromArgb(228, 232, 195));//淡蓝色
                SolidBrush drawBrush2 = new System.Drawing.SolidBrush(Color.FromArgb(50, 50, 50));//表头字体颜色
                Font drawFont = new System.Drawing.Font("宋体", local_font_size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
                String drawString = "CH01";

                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;
                RectangleF drawStringRec = new RectangleF(leftoff, topOff + dch * i, gridH1, gridH);

                g.FillRectangle(drawBrush, leftoff, topOff, witdh, height1);
                //--------------------------------------------纵表头
                g.FillRectangle(drawBrush0, leftoff, topOff, gridH1, height1);
                //--------------------------------------------项目表头，日期和时间行
                g.FillRectangle(drawBrush0, leftoff, topOff, witdh, gridH * 2);

                //-------------------------------------------绘制日期和时间行
                AppCommon.SetRecordPageSize(gridX - 2);
                // The record page size of 20 goes to AppCommon, and the scroller again counts
                // groups of 8 channels: 17 channels give Maximum 2.
                if (maxRows % (gridY - 1) == 0)
                {
                    RecorderChannels.Maximum = maxRows / (gridY - 1) - 1;
                    RecorderChannels.Minimum = 0;
                }
                else
                {
                    RecorderChannels.Maximum = maxRows / (gridY - 1);
                    RecorderChannels.Minimum = 0;
                }//--------------------------------------------------

                short[] data = new short[1025];
                UInt64 tim = 0;

                DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);

                //-------------------------------------------------
                int ichanel = 0;
                //--------------------------------------------------------------------
                if (AppCommon.m_CurQueryPage >= AppCommon.m_Pages)
                    AppCommon.m_CurQueryPage = AppCommon.m_Pages - 1;
                if (AppCommon.m_CurQueryPage < 0)
                    AppCommon.m_CurQueryPage = 0;
                #region ------------------------------------read checked data
                AppCommon.StartRead();

                // The channel step of 8 follows the width calculation with 9, as in
                // CreateReportPages, so m_CurPos = 2 shows channels 16..23.
                gridY = 8;

                //--------绘制日期和时间行，项目表格绘制
                for (i = 0; i < gridX; i++)
                {
                    // Row 0 draws the date header box, which spans both header rows.
                    if (i == 0)
                    {
                        if (AppCommon.m_Language == 0)
                            drawString = "[日期时间]";
                        else
                            drawString = "[DateTimes]";
                        g.DrawRectangle(linePen, leftoff, topOff + dch * i, gridH1, dch * 2);
                        drawStringRec.X = leftoff;
                        drawStringRec.Y = topOff + dch * i;
                        drawStringRec.Width = gridH1;
                        drawStringRec.Height = gridH * 2;
                        g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                    }
                    else if (i > 1)
                    {
                        //--------------------------------------------------------------------------------到最后一项，退出
                        if (AppCommon.m_CurQueryPage * (gridX - 2) + (i - 2) >= AppCommon.hisRecordNums)
                        {
                            AppCommon.EndRead();
                            return;
                        }
                        // The record index uses 20 per page. For example, m_CurQueryPage = 3 at
                        // row i = 7 reads 3 * 20 + 5 = 65.
                        tim = AppCommon.ReadRecordByPage((ulong)AppCommon.m_CurQueryPage * (ulong)(gridX - 2) + (ulong)(i - 2), data);

                        if (data[1024] > 0)
                        {
                            DateTime endTime1 = startTime.AddSeconds(tim);
                            // A positive slot 1024 is appended as value minus one after a colon;
                            // it does not change the time.
                            drawString = endTime1.ToString("yyyy-MM-dd HH:mm:ss") + ":" + (data[1024] - 1).ToString();
                        }
                        else
                        {
                            drawString = startTime.AddSeconds(tim).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        //------------------------------------
                        g.DrawRectangle(linePen, leftoff, topOff + dch * i, gridH1, dch);
                        drawStringRec.X = leftoff;
                        drawStringRec.Y = topOff + dch * i;
                        drawStringRec.Width = gridH1;
                        drawStringRec.Height = gridH;
                        g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                    }

                    //--------行0，绘制横向通道，描述
                    //--------行1，绘制单位
                    //--------行>2，绘制数据
                    for (j = 0; j < 9; j++)
                    {
                        // j = 8 is the remarks column; j = 0..7 map to channels from m_CurPos * 8.
                        if (i == 0)
                        {
                            //--------------------------------列单数行颜色
                            if (j % 2 != 0)
                            {
                                g.FillRectangle(drawBrush1, (float)leftoff + gridH1 + j * dcw, topOff + dch * (i + 2), dcw, dch * (gridX - 2));
                            }
                            //-------------------------------------标记通道名称，通道1名称
                            drawString = AppCommon.GetChannelName(j + AppCommon.m_CurPos * gridY);
                            g.DrawRectangle(linePen, (float)leftoff + gridH1 + j * dcw, topOff + dch * i, dcw, dch * 2);
                            drawStringRec.X = (float)leftoff + gridH1 + j * dcw;
                            drawStringRec.Y = topOff + dch * i;
                            drawStringRec.Width = dcw;
                            drawStringRec.Height = dch;
                            // The ninth header cell shows the remarks label in the current
                            // language instead of a channel name.
                            if (j < 8)
                                g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                            else
                            {
                                if (AppCommon.m_Language == 0)
                                    g.DrawString("备注", drawFont, drawBrush2, drawStringRec, drawFormat);
                                else
                                    g.DrawString("Description", drawFont, drawBrush2, drawStringRec, drawFormat);
                            }
                        }
                        //--------------------------------------------------------------标记单位
                        else if (i == 1)
                        {
                            drawString = AppCommon.GetChannelUnit(j + AppCommon.m_CurPos * gridY);
                            drawStringRec.X = (float)leftoff + gridH1 + j * dcw;
                            drawStringRec.Y = topOff + dch * i;
                            drawStringRec.Width = dcw;
                            drawStringRec.Height = dch;
                            if (j < 8)
                                g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                        }
                        //----------------------数据
                        else
                        {
                            // Only the eight channel columns get values. The remarks cell stays
                            // empty but is outlined.
                            if (j < 8)
                            {
                                ichanel = AppCommon.GetChannelDataIndex(j + AppCommon.m_CurPos * gridY);
                                if (ichanel >= 0 && ichanel < 1024)
                                {
                                    drawString = (data[ichanel] / (AppCommon.GetChannelDataPoint(j + AppCommon.m_CurPos * gridY))).ToString();
                                }
                                else
                                    drawString = "";
                            }
                            else
                                drawString = "";

                            g.DrawRectangle(linePen, (float)leftoff + gridH1 + j * dcw, topOff + dch * i, dcw, dch);
                            drawStringRec.X = (float)leftoff + gridH1 + j * dcw;
                            drawStringRec.Y = topOff + dch * i;
                            drawStringRec.Width = dcw;
                            drawStringRec.Height = dch;

                            // The value is centred in its cell.
                            g.DrawString(drawString, drawFont, drawBrush2, drawStringRec, drawFormat);
                        }
                    }

                }//-----------------------------------------------------------------------------

                // This is reached only when all 20 rows had records.
                AppCommon.EndRead();
                #endregion
            }
            catch
            {
                // Failures end the read and leave the table partly drawn, without a message.
                AppCommon.EndRead();
            }
        }
        #endregion

        #region 生成要上传的报告
        /// <summary>
        /// This renders the full report page into a 2100 by 2970 bitmap, the 210:297 proportion of
        /// A4, and saves it as chart.png in the user folder under m_exePath. The company name sits
        /// at the top, the 20-row table in the middle, a chart below it and the address near the
        /// bottom.
        /// </summary>
        private void CreateChart()
        {
            // Bitmap.Save throws if the user folder does not exist. An existing chart.png at this
            // path is replaced.
            string picpath = System.IO.Path.Combine(AppCommon.m_exePath, "user", "chart.png");
            Bitmap bitmap = new Bitmap(2100, 2970);
            // All drawing goes through this Graphics, which must be disposed before the bitmap it
            // draws on.
            Graphics g = Graphics.FromImage(bitmap);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            //----------------------------------------------------------

            Brush theColorBrush = new System.Drawing.SolidBrush(Color.FromArgb(40, InvertMeAColour(Color.FromArgb(AppCommon.m_MeterFillColor))));
            // The font size is in pixels, so the 48 applies directly to the 2100-wide bitmap.
            Font drawFont = new System.Drawing.Font("宋体", 48f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            String drawString = "99999.9";
            // The alignment starts as Far but is set to Center before each use below.
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Far;
            drawFormat.LineAlignment = StringAlignment.Center;
            Brush blackbrush = new System.Drawing.SolidBrush(Color.FromArgb(0, 0, 0));

            //-----公司
            RectangleF drawStringRec = new RectangleF();
            // The company line is a full-width band 96 high near the top, centred both ways.
            drawStringRec.X = 0;
            drawStringRec.Y = 50;
            drawStringRec.Width = 2100;
            drawStringRec.Height = 96;
            drawFormat.Alignment = StringAlignment.Center;
            drawString = AppCommon.TestCompany;
            g.DrawString(drawString, drawFont, blackbrush, drawStringRec, drawFormat);
            //-----地址
            drawStringRec.X = 0;
            // The address reuses the same rectangle moved down to y = 2800, keeping its 2100 width
            // and 96 height.
            drawStringRec.Y = 2800;
            drawFormat.Alignment = StringAlignment.Center;
            drawString = AppCommon.TestAddr;
            g.DrawString(drawString, drawFont, blackbrush, drawStringRec, drawFormat);
            //----grid：55-------1400
            CreateReport(g, 50, 170, 2000, 1400);
            //----chart：1800-------1000
            DrawSmallPng(g, 50, 1700, 2000, 1000);

            // The table covers y 170..1570 and the chart y 1700..2700, both 2000 wide from x = 50,
            // so they fall between the company band and the address band.
            bitmap.Save(picpath);
            // The drawing objects are released after the save, and the bitmap last, once its
            // Graphics is disposed.
            theColorBrush.Dispose();
            blackbrush.Dispose();
            drawFont.Dispose();
            g.Dispose();
            bitmap.Dispose();
        }
        /// <summary>
        /// Builds the report image first, then copies user\chart.png scaled to the full page into a
        /// new bitmap and saves it as user\0.png.
        /// </summary>
        private void CreateExport()
        {
            //0：创建整个报告
            CreateChart();

            // rate scales the output. At 1, the copy is 2100 by 2970, the same size as chart.png,
            // so the image is drawn one to one.
            double rate = 1;
            Bitmap RpBitmap = new Bitmap((int)(2100 * rate), (int)(2970 * rate));
            // High compositing quality is applied to the copy in the same way as in CreateChart.
            Graphics rg = Graphics.FromImage(RpBitmap);
            rg.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // filepath ends in the directory separator, so file names can be appended by plain
            // concatenation.
            string filepath = System.IO.Path.Combine(AppCommon.m_exePath, "user") + System.IO.Path.DirectorySeparatorChar;

            // Image.FromFile keeps chart.png locked until it is disposed. Disposing it right after
            // drawing lets the next CreateChart overwrite the file.
            Image tempImage = Image.FromFile(filepath + "chart.png");
            rg.DrawImage(tempImage, 0, 0, (int)(2100 * rate), (int)(2970 * rate));
            tempImage.Dispose();

            int PageAll = 0;
            // PageAll = 0 gives the file name 0.png, and this is the only page saved.
            RpBitmap.Save(filepath + PageAll + ".png");
            // The Graphics is released before the bitmap it drew on.
            rg.Dispose();
            RpBitmap.Dispose();
        }
        #endregion

    }
}
