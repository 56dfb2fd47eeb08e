/*
 * Paints two history views for a Windows Forms main window: a paged table of recorded channel
 * values on MeterReport, and a chart that plots channel curves over a time range into a given
 * rectangle. Both read and write shared static state in AppCommon, such as the query page, the
 * channel scroll position, the chart value range, zoom and time bounds, and the cached history
 * arrays. Each table paint clamps the page and sets the record page size and the channel scrollbar
 * range from the current control size. It also brackets its record reads between StartRead and
 * EndRead. The scrollbar handler stores the position that the next paint uses to pick which
 * channels fill the columns, and clicks on the report or on some tabs open a modal HistoryQuery
 * dialog that calls ResetRangeBar when it closes with OK.
 */
using System;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;
using System.Net.Sockets;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using ZXing.Common;
using ZXing.OneD;

namespace MeterManager
{
    public partial class MainFrameWnd : Form
    {
        /// <summary>
        /// Lays out a grid whose first column holds record times and whose other columns each hold
        /// one channel. Two header rows hold channel names and units, and every row below them
        /// shows one stored record of the current page.
        /// </summary>
        private void MeterReport_Paint(object sender, PaintEventArgs e)
        {
            // For these two database types the whole paint goes to DrawPaint32, and nothing below
            // runs.
            if((AppCommon.m_DBType == 33)|| (AppCommon.m_DBType == 48))
            {
                DrawPaint32(sender, e);
                return;
            }
          
            
            // Any exception ends the paint silently, and the parts of the table not yet drawn stay
            // blank. For example, if the window is narrower than the time column plus one channel
            // column, iCols is 0 and the scrollbar range division throws here.
            try
            {
                //绘图背景画布
                int iX = 5;
                int iY = 5;
                int iColumnWidth = 80;
                int iRowNameWidth = 180;
                int iRowHeight = 24;
                int iFont = 12;
                int iRow = 0;
                int iCol = 0;
                // The usable height excludes the channel scrollbar and the tool box. Example: a
                // width of 1000 gives iWidth 990 and iCols = (990 - 180) / 80 = 10.
                int iWidth = MeterReport.Width - iX * 2;
                int iHeight = MeterReport.Height - RecorderChannels.Height - iY * 2 - ToolBox.Height;
                int iCols = (iWidth - iRowNameWidth) / iColumnWidth;
                // The channel count is kept between 1 and 1024 because each record buffer has 1024
                // channel slots.
                int iAllcols = AppCommon.GetMaxChannel();
                if (iAllcols == 0)
                {
                    iAllcols = 1;
                }
                if (iAllcols > 1024)
                {
                    iAllcols = 1024;
                }
                // The first two rows are headers, and the rest are data rows. A height of 500
                // gives 20 rows, so 18 records fit on one page.
                int iRows = iHeight / iRowHeight;

                // Integer division leaves a remainder, so the float widths and heights stretch the
                // cells to fill the area: 810 px over 10 columns gives 81 px per column.
                float fColumnWidth = (float)(iWidth - iRowNameWidth) / iCols;
                float fRowHeight = (float)iHeight / iRows;

                Graphics g = e.Graphics;
                SolidBrush aBackBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterBackColor));
                Pen aSplitLine = new Pen(Color.FromArgb(128, 128, 128), 1);
                Brush aBkBrush = new SolidBrush(Color.FromArgb(250, 250, 250));
                Brush aRowTitleBrush = new SolidBrush(Color.FromArgb(228, 232, 195));
                Brush aColTitleBrush = new SolidBrush(Color.FromArgb(228, 232, 195));
                Brush aTextBrush = new SolidBrush(Color.FromArgb(50, 50, 50));
                Font aFont = new Font("宋体", iFont, FontStyle.Bold, GraphicsUnit.Pixel);
                string sText = "CH01";
                StringFormat aFormat = new StringFormat();
                aFormat.Alignment = StringAlignment.Center;
                aFormat.LineAlignment = StringAlignment.Center;
                // One rectangle is reused for every text cell, and each cell sets all four of its
                // fields before drawing.
                RectangleF aRect = new RectangleF(iX, iY + fRowHeight * iRow, iRowNameWidth, iRowHeight);
                

                //绘制标题
                g.FillRectangle(aBkBrush, iX, iY, iWidth, iHeight);
                g.FillRectangle(aRowTitleBrush, iX, iY, iRowNameWidth, iHeight);
                g.FillRectangle(aRowTitleBrush, iX, iY, iWidth, iRowHeight * 2);
                
                
                // The page size sent to AppCommon counts data rows only, so the page arithmetic
                // further down and the stored page size agree.
                AppCommon.SetRecordPageSize(iRows - 2);

                // The scrollbar maximum is the last channel page index. With 10 columns, 30
                // channels give a maximum of 2, and 32 channels give a maximum of 3, so the last
                // page shows the 2 leftover channels.
                if (iAllcols % iCols == 0)
                {
                    RecorderChannels.Maximum = iAllcols / iCols - 1;
                    RecorderChannels.Minimum = 0;
                }
                else
                {
                    RecorderChannels.Maximum = iAllcols / iCols;
                    RecorderChannels.Minimum = 0;
                }

                //绘制数据行

                short[] curData = new short[1025];
                // Record times come back as seconds and are added to the 1970 base in lNow.
                ulong ulTime = 0;
                DateTime lNow = new DateTime(1970, 1, 1, 0, 0, 0);
                int index = 0;

                // When m_Pages is 0 the first clamp gives -1, and the second clamp then sets the
                // page to 0.
                if (AppCommon.m_CurQueryPage >= AppCommon.m_Pages)
                {
                    AppCommon.m_CurQueryPage = AppCommon.m_Pages - 1;
                }
                if (AppCommon.m_CurQueryPage < 0)
                {
                    AppCommon.m_CurQueryPage = 0;
                }

                // StartRead must come before any ReadRecordByPage call, and EndRead must come
                // after the last one.
                AppCommon.StartRead();
                for (iRow = 0; iRow < iRows; iRow++)
                {
                    // Row 0 draws the time column header over both header rows. Row 1 adds nothing
                    // to the time column.
                    if (iRow == 0)
                    {
                        if(AppCommon.m_Language == 0)
                        sText = "[日期时间]";
                        else
                        sText = "[DateTimes]";
                        //绘制表头 频道名称
                        g.DrawRectangle(aSplitLine, iX, iY + fRowHeight * iRow, iRowNameWidth, fRowHeight * 2);
                        aRect.X = iX;
                        aRect.Y = iY + fRowHeight * iRow;
                        aRect.Width = iRowNameWidth;
                        aRect.Height = iRowHeight * 2;
                        g.DrawString(sText, aFont, aTextBrush, aRect, aFormat);
                    }
                    else if (iRow > 1)
                    {
                        // The record number is page * data rows + (row - 2). With 18 data rows,
                        // row 5 on page 2 is record 39. Once this number reaches the stored record
                        // count, the loop stops, and that row's channel cells are not drawn
                        // either.
                        if((ulong)(AppCommon.m_CurQueryPage * (iRows - 2L) + (iRow - 2)) >= (ulong)AppCommon.hisRecordNums)
                        {
                            // The rows end here. EndRead is called on this early exit as well, and
                            // its second call after the loop does nothing.
                            AppCommon.EndRead();
                            break;
                        }
                        //绘制日期 读取数据并且绘制
                        ulTime = AppCommon.ReadRecordByPage((ulong)AppCommon.m_CurQueryPage * ((ulong)iRows - 2) + ((ulong)iRow - 2), curData);
                        // The slot after the 1024 channel slots adds a suffix to the time text
                        // when it is positive. The suffix is that value minus one, so a 3 shows as
                        // ":2".
                        if(curData[1024] > 0)
                        {
                            DateTime nKeyTime = lNow.AddSeconds(ulTime);
                            sText = nKeyTime.ToString("yyyy-MM-dd HH:mm:ss") + ":" + (curData[1024] - 1).ToString();
                        }
                        else
                        {
                            sText = lNow.AddSeconds(ulTime).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        
                        g.DrawRectangle(aSplitLine, iX, iY + fRowHeight * iRow, iRowNameWidth, fRowHeight);
                        aRect.X = iX;
                        aRect.Y = iY + fRowHeight * iRow;
                        aRect.Width = iRowNameWidth;
                        aRect.Height = iRowHeight;
                        g.DrawString(sText, aFont, aTextBrush, aRect, aFormat);

                    }
                    // A column maps to channel iCol + m_CurPos * iCols. With 10 columns and scroll
                    // position 1, column 3 shows channel 13.
                    for (iCol = 0; iCol < iCols; iCol++)
                    {
                        if (iRow == 0)
                        {
                            //绘制表格线
                           
                            if ((iCol%2) != 0)
                            {
                                // The shading for odd columns covers every data row at once. It is
                                // painted during the row 0 pass so that the borders and text drawn
                                // for later rows land on top of it.
                                g.FillRectangle(aColTitleBrush, (float)iX + iRowNameWidth + iCol * fColumnWidth, iY + fRowHeight * (iRow + 2), fColumnWidth, fRowHeight * (iRows - 2));
                            }
                            //绘制表头 频道名称
                            sText = AppCommon.GetChannelName(iCol + AppCommon.m_CurPos * iCols);
                            // The header border spans both header rows, and the name is drawn in
                            // the top half. Row 1 then draws only the unit text inside the same
                            // border.
                            g.DrawRectangle(aSplitLine, iX + iRowNameWidth + iCol * fColumnWidth, iY + fRowHeight * iRow, fColumnWidth, fRowHeight * 2);
                            aRect.X = iX + iRowNameWidth + iCol * fColumnWidth;
                            aRect.Y = iY + fRowHeight * iRow;
                            aRect.Width = fColumnWidth;
                            aRect.Height = fRowHeight;
                            g.DrawString(sText, aFont, aTextBrush, aRect, aFormat);
                        }
                        else if (iRow == 1)
                        {
                            //绘制单位
                            sText = AppCommon.GetChannelUnit(iCol + AppCommon.m_CurPos * iCols);
                            aRect.X = iX + iRowNameWidth + iCol * fColumnWidth;
                            aRect.Y = iY + fRowHeight * iRow;
                            aRect.Width = fColumnWidth;
                            aRect.Height = fRowHeight;
                            g.DrawString(sText, aFont, aTextBrush, aRect, aFormat);
                        }
                        else
                        {
                            //绘制数据
                            index = AppCommon.GetChannelDataIndex(iCol + AppCommon.m_CurPos * iCols); 
                            // A channel whose data index lies outside the 1024 buffer slots shows
                            // an empty cell instead of reading past the buffer.
                            if(index >=0 && index < 1024)
                              sText = (curData[index]/ AppCommon.GetChannelDataPoint(iCol + AppCommon.m_CurPos * iCols)).ToString();
                            else
                                sText = "";

                            g.DrawRectangle(aSplitLine, iX + iRowNameWidth + iCol * fColumnWidth, iY + fRowHeight * iRow, fColumnWidth, fRowHeight);
                            aRect.X = iX + iRowNameWidth + iCol * fColumnWidth;
                            aRect.Y = iY + fRowHeight * iRow;
                            aRect.Width = fColumnWidth;
                            aRect.Height = fRowHeight;
                            g.DrawString(sText, aFont, aTextBrush, aRect, aFormat);
                        }
                       
                    }
                }
                // The brushes, pen, font and format below are disposed only when the paint gets
                // this far without an exception.
                AppCommon.EndRead();
                aBackBrush.Dispose();
                aSplitLine.Dispose();
                aBkBrush.Dispose();
                aRowTitleBrush.Dispose();
                aColTitleBrush.Dispose();
                aTextBrush.Dispose();
                aFont.Dispose();
                aFormat.Dispose();
            }
            catch 
            {

            }
        }

        private void MeterReport_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            
        }


        private void RecordPages_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The dialog is modal, so the range bar is reset only after it closes, and only when it
        /// returns OK.
        /// </summary>
        private void MeterReport_MouseClick(object sender, MouseEventArgs e)
        {
            MeterReport.Focus();
            AppCommon.m_pHistoryQuery = new HistoryQuery();
            AppCommon.m_pHistoryQuery.ShowDialog();
            if (AppCommon.m_pHistoryQuery.DialogResult == DialogResult.OK) ResetRangeBar();
            AppCommon.m_pHistoryQuery.Dispose();
        }

        /// <summary>
        /// The stored position sets which block of iCols channels the next paint shows. A value
        /// below 0 or above 1024 sets it to 0.
        /// </summary>
        private void RecorderChannels_ValueChanged(object sender, EventArgs e)
        {
            AppCommon.m_CurPos = RecorderChannels.Value;
            if (AppCommon.m_CurPos < 0)
            {
                AppCommon.m_CurPos = 0;
            }
            if (AppCommon.m_CurPos > 1024)
            {
                AppCommon.m_CurPos = 0;
            }
        }

        private void RecorderChannels_Scroll(object sender, ScrollEventArgs e)
        {
            
        }

        private void RealSetSegment()
        {
        }
        private void RealSetControl()
        {

        }
        private void LoadSegment()
        {


        }
        private void LoadControl()
        {
        }
        public void LoadSwitch()
        { 
       
        }



        /// <summary>
        /// The action depends on which tab is selected when the click happens. Tabs 2 and 3 open
        /// the history query dialog, tab 4 sets the list reset flag to 2, and tabs 7 to 9 call
        /// their load methods.
        /// </summary>
        private void AppPage_MouseClick(object sender, MouseEventArgs e)
        {
            switch(AppPage.SelectedIndex)
            {
                    
                case 0:

                    break;
                case 1:
                    break;
                case 2:
                    AppCommon.m_pHistoryQuery = new HistoryQuery();
                    AppCommon.m_pHistoryQuery.ShowDialog();
                    if (AppCommon.m_pHistoryQuery.DialogResult == DialogResult.OK) ResetRangeBar();
                    AppCommon.m_pHistoryQuery.Dispose();
                    break;
                case 3:
                    AppCommon.m_pHistoryQuery = new HistoryQuery();
                    AppCommon.m_pHistoryQuery.ShowDialog();
                    if (AppCommon.m_pHistoryQuery.DialogResult == DialogResult.OK) ResetRangeBar();
                    AppCommon.m_pHistoryQuery.Dispose();
                    break;
                case 4:

                    AppCommon.m_bResetList = 2;
                    break;
                case 5:

                    break;
                case 6:

                    break;
                case 7:
                    LoadControl();
                    break;
                case 8:
                    LoadSegment();
                    break;
                case 9:

                    LoadSwitch();
                    break;
            }
        }

        private void RecordPages_Scroll(object sender, ScrollEventArgs e)
        {

        }



        private void TabHistoryChart_Click(object sender, EventArgs e)
        {

        }

        private void TabHistoryChart_Paint(object sender, PaintEventArgs e)
        {
           
        }

        /// <summary>
        /// Returns the configured meter border colour from AppCommon. Callers apply their own alpha
        /// to it, 70 and 40 in the chart below.
        /// </summary>
        private Color InvertMeAColour(Color ColourToInvert)
        {
            return Color.FromArgb(AppCommon.m_MeterBoderColor);
        }

        /// <summary>
        /// Draws the history chart inside the rectangle (x, y, w, h) of g. The layout has an 80 px
        /// value axis on the left, a 60 px band on top and a 40 px time label band at the bottom. A
        /// legend sits at the right, 100 px wide for each column of 36 channels, with a 10 px gap
        /// before it.
        /// </summary>
        private void DrawSmallPng(Graphics g, int x, int y,int w,int h)
        {

            try
            {
           
                int iX = 5;
                int iY = 5;
                int iColumnWidth = 80;
                int iXGridWidth = 60;
                int iHisNameWidth =  40;
                int iSpaceWidth = 10;
                int iColNameWidth = 200;
                int iFont = 12;
                int iRow = 0;
                int iCol = 0;

                // The legend uses one column for every 36 shown channels: 40 channels give 2
                // columns and 200 px, and exactly 36 give 1 column and 100 px. With no shown
                // channels iChart is 0, and the legend spacing division throws, so the catch ends
                // the drawing after the axes.
                int iChart = AppCommon.GetShowChannels() / 36 + 1;

                if (AppCommon.GetShowChannels() % 36 == 0)
                {
                    iColNameWidth = (AppCommon.GetShowChannels() / 36) * 100;
                    iChart = (AppCommon.GetShowChannels() / 36);
                }
                else
                {
                    iColNameWidth = (AppCommon.GetShowChannels() / 36 + 1) * 100;
                }

                // The margins are measured from the target rectangle's own origin, so the chart
                // can be drawn at any offset on g.
                int iWidth = w - iX * 2;
                int iHeight = h - iY * 2;
                iX = iX + x;
                iY = iY + y;

                // The plot width is what remains after the axis, the gap and the legend. For w =
                // 1000 with one legend column it is 990 - 80 - 10 - 100 = 800 px.
                float fHisWidth = iWidth - iColumnWidth - iSpaceWidth- iColNameWidth;

                RectangleF iXGridName = new RectangleF(iX, iY + iXGridWidth, iColumnWidth, iHeight - iHisNameWidth - iXGridWidth);
                RectangleF iXGridValue = new RectangleF(iX, iY, iWidth, iXGridWidth);
                RectangleF iHisGridName = new RectangleF(iX, iY + iHeight - iHisNameWidth, iWidth, iHisNameWidth);
                RectangleF iGridSplit = new RectangleF(iX + fHisWidth + iColumnWidth, iY + iXGridWidth, iSpaceWidth, iHeight - iXGridWidth - iHisNameWidth);
                RectangleF iChartLine = new RectangleF(iX+ iColumnWidth, iY + iXGridWidth, fHisWidth, iHeight - iHisNameWidth - iXGridWidth);
                RectangleF iColName = new RectangleF(iX + fHisWidth + iColumnWidth + iSpaceWidth, iY + iXGridWidth, iColNameWidth, iHeight - iHisNameWidth - iXGridWidth);


                SolidBrush aBackBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterBackColor));
                Pen aLineBack = new Pen(Color.FromArgb(AppCommon.m_MeterBackColor), 2);
                // The whole area first gets a translucent wash of the border colour, and the plot
                // and legend are then filled over it.
                Brush aMeterBorderBrush = new SolidBrush(Color.FromArgb(70, InvertMeAColour(Color.FromArgb(AppCommon.m_MeterFillColor))));
                Brush aMeterFillBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterFillColor));
                Brush aKhxglBrush = new SolidBrush(Color.FromArgb(228, 232, 195));
                Brush aKhzbBrush = new SolidBrush(Color.FromArgb(228, 232, 195));
                Brush aTextBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterTextColor));
                Brush aPenBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterBackColor));
                Brush aMeterChartBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterFillColor));
                Brush aMeterBorderChartBrush = new SolidBrush(Color.FromArgb(40, InvertMeAColour(Color.FromArgb(AppCommon.m_MeterFillColor))));


                Font aFont = new Font("宋体", iFont, FontStyle.Bold, GraphicsUnit.Pixel);
                string sText = "99999.9";
                StringFormat aFormat = new StringFormat();
                aFormat.Alignment = StringAlignment.Far;
                aFormat.LineAlignment = StringAlignment.Center;

                g.FillRectangle(aMeterBorderBrush, iX, iY, iWidth, iHeight);
                g.FillRectangle(aPenBrush, iXGridName);
                g.FillRectangle(aPenBrush, iXGridValue);
                g.FillRectangle(aPenBrush, iHisGridName);
                g.FillRectangle(aPenBrush, iGridSplit);

                g.FillRectangle(aMeterFillBrush, iChartLine);
                g.FillRectangle(aMeterFillBrush, iColName);

                RectangleF aRect = new RectangleF();
                aRect.X = 0;
                aRect.Y = 10;
                aRect.Width = iWidth;
                aRect.Height = 40;
                aFormat.Alignment = StringAlignment.Center;

                sText = AppCommon.TestCompany;


                aRect.X = 0;
                aRect.Y = 30;
                aRect.Width = iWidth;
                aRect.Height = 40;
                aFormat.Alignment = StringAlignment.Center;
                sText = AppCommon.TestAddr;

                //绘制三种线
                aFormat.Alignment = StringAlignment.Far;
                aFormat.LineAlignment = StringAlignment.Center;
                g.DrawRectangle(aLineBack, iXGridName.X, iXGridName.Y, iXGridName.Width, iXGridName.Height);
                g.FillRectangle(aTextBrush, iXGridName.X + iXGridName.Width - 2, iXGridName.Y, 2, iXGridName.Height);
                // Each major value step is divided into five parts for minor ticks.
                float fYSpan = iXGridName.Height / AppCommon.ChartYGrid;
                float fYSpanx1 = fYSpan / 5;
                RectangleF RectXTitle = new RectangleF(iXGridName.X, iXGridName.Y, iXGridName.Width * 0.8f, iFont);
                // When zoom is on, the zoom limits replace the configured chart range. An empty or
                // inverted range becomes 10 units wide, so min 50 and max 50 give a top of 60.
                float fMaxValue = AppCommon.ChartMax;
                float fMinValue = AppCommon.ChartMin;
                if (AppCommon.m_bZoom == 1)
                {
                    fMaxValue = AppCommon.m_ZoomMax;
                    fMinValue = AppCommon.m_ZoomMin;
                }
                if (fMaxValue <= fMinValue)
                {
                    fMaxValue = fMinValue + 10;
                }

                float fValue = (fMaxValue - fMinValue) / AppCommon.ChartYGrid;
                float fSpanValue = (fMaxValue - fMinValue) / AppCommon.ChartYGrid;
                // Labels run from the maximum at the top to the minimum at the bottom. Max 100,
                // min 0 and 5 grid steps give 100, 80, 60, 40, 20 and 0.
                for (iRow = 0; iRow <= AppCommon.ChartYGrid; iRow++)
                {
                    g.FillRectangle(aTextBrush, iXGridName.X + iXGridName.Width * 0.8f, iXGridName.Y + fYSpan * iRow + 00, iXGridName.Width * 0.2f, 2);
                    RectXTitle.Y = iXGridName.Y + fYSpan * iRow - iFont / 2;
                    fValue = fMaxValue - iRow * fSpanValue;
                    // ChartPoint sets 0 to 3 decimal places. Any other value leaves sText as it
                    // was last set.
                    if (AppCommon.ChartPoint == 0)
                        sText = fValue.ToString("0");
                    else if (AppCommon.ChartPoint == 1)
                        sText = fValue.ToString("0.0");
                    else if (AppCommon.ChartPoint == 2)
                        sText = fValue.ToString("0.00");
                    else if (AppCommon.ChartPoint == 3)
                        sText = fValue.ToString("0.000");

                    g.DrawString(sText, aFont, aTextBrush, RectXTitle, aFormat);
                    //绘制刻度
                    if (iRow < AppCommon.ChartYGrid)
                    {
                        // Four minor ticks fill each gap, but none are drawn below the last major
                        // mark.
                        for (iCol = 1; iCol < 5; iCol++)
                        {
                            g.FillRectangle(aTextBrush, iXGridName.X + iXGridName.Width * 0.9f, iXGridName.Y + fYSpan * iRow + fYSpanx1 * iCol, iXGridName.Width * 0.1f, 2);
                        }
                    }
                }

                // The optional grid repeats the major and minor marks as lines across the whole
                // plot width.
                if (AppCommon.m_bShowGrid != 0)
                {
                    //绘制网格线
                    for (iRow = 0; iRow <= AppCommon.ChartYGrid; iRow++)
                    {
                        g.FillRectangle(aMeterBorderBrush, iXGridName.X + iXGridName.Width, iXGridName.Y + fYSpan * iRow + 00, fHisWidth, 2);
                        if (iRow < AppCommon.ChartYGrid)
                        {
                            for (iCol = 1; iCol < 5; iCol++)
                            {
                                g.FillRectangle(aMeterBorderBrush, iXGridName.X + iXGridName.Width, iXGridName.Y + fYSpan * iRow + fYSpanx1 * iCol, fHisWidth, 1);
                            }
                        }
                    }
                }

                DateTime lNow = new DateTime(1970, 1, 1, 0, 0, 0);
               
                AppCommon.SetChartShowBuffer(10);
                // Times before 1970 are raised to 1970, so the second counts below are never
                // negative when they are converted to unsigned values.
                if (AppCommon.m_HisChartStartTime < lNow)
                {
                    AppCommon.m_HisChartStartTime = lNow;
                }
                if (AppCommon.m_HisChartEndTime < lNow)
                {
                    AppCommon.m_HisChartEndTime = lNow;
                }

                TimeSpan t1 = AppCommon.m_HisChartStartTime - lNow;
                ulong ulStart = Convert.ToUInt64(t1.TotalSeconds);

                TimeSpan t2 = AppCommon.m_HisChartEndTime - lNow;
                ulong ulEnd = Convert.ToUInt64(t2.TotalSeconds);

                ulong ulCur = 0;

                //绘制横向grid
                float fXSpan = fHisWidth / AppCommon.ChartXGrid;
                for (iRow = 0; iRow <= AppCommon.ChartXGrid; iRow++)
                {
                    g.FillRectangle(aMeterBorderBrush, iChartLine.X + fXSpan * iRow, iChartLine.Y, 2, iChartLine.Height + 2);

                    RectXTitle.X = iChartLine.X + (fXSpan * iRow) - iFont * 10 / 2;
                    RectXTitle.Y = iChartLine.Y + iChartLine.Height + 12;
                    RectXTitle.Width = iFont * 10;
                    RectXTitle.Height = iFont;


                    aFormat.Alignment = StringAlignment.Center;

                    // The tick times use integer steps. For a span of 3601 s over 6 steps, each
                    // step is 600 s, so the last label shows 3600 s after the start.
                    ulCur = ulStart + ((ulEnd - ulStart) / (ulong)AppCommon.ChartXGrid) * (ulong)iRow;

                    DateTime nTempTime = lNow.AddSeconds(ulCur);


                    sText = nTempTime.ToString("yy-MM-dd");
                    g.DrawString(sText, aFont, aTextBrush, RectXTitle, aFormat);

                    sText = lNow.AddSeconds(ulCur).ToString("HH:mm:ss");
                    RectXTitle.Y = RectXTitle.Y + iFont;
                    g.DrawString(sText, aFont, aTextBrush, RectXTitle, aFormat);
                }

                //绘制曲线名称
                float iXSpan = iColNameWidth / iChart;
                RectangleF aColRect = new RectangleF(iXGridName.X, iXGridName.Y, iXGridName.Width * 0.8f, iFont);
                aColRect.Width = iXSpan;
                aColRect.Height = iColName.Height / 36;
                Color[] TempStatuColor = new Color[1024];
                for (iRow = 0; iRow < AppCommon.GetShowChannels(); iRow++)
                {

                    TempStatuColor[iRow] = Color.FromArgb(AppCommon.GetChannelColor(iRow));

                    Brush arrBrush = new SolidBrush(TempStatuColor[iRow]);

                    // Channels fill each legend column top to bottom, 36 per column. Channel 40 is
                    // drawn in column 1, row 4.
                    aColRect.X = iColName.X + iRow / 36 * iXSpan;
                    aColRect.Y = iColName.Y + (iRow % 36) * aColRect.Height;

                    g.FillRectangle(arrBrush, aColRect.X + 4, aColRect.Y + (aColRect.Height - 10) / 2, 10, 10);
                    arrBrush.Dispose();

                    sText = AppCommon.GetChannelName(iRow);

                    g.DrawString(sText, aFont, aTextBrush, aColRect, aFormat);

                    
                }

                PointF pt = new PointF(0.0f, 0.0f);
                PointF ptOld = new PointF(0.0f, 0.0f);

                ulong ulPicTime = ulStart;
                int iShowPort = AppCommon.GetShowChannels();
                // This is seconds per pixel. A zero time span is replaced by a tiny value so that
                // the division for the X position stays finite.
                double fXSpanTime = ((double)ulEnd - ulStart);
                fXSpanTime = fXSpanTime / iChartLine.Width;

                // This is value units per pixel. Max 100, min 0 and a 400 px height give 0.25.
                float fLen = fMaxValue - fMinValue;
                fLen /= iChartLine.Height;
                float ptData = 0.0f;

                if (fXSpanTime == 0)
                {
                    fXSpanTime = 0.0000001f;
                }

                // One point buffer is reused for every curve, and each curve overwrites all of its
                // m_HisShowEnd entries. GDI+ DrawLines throws when there are fewer than two
                // points, and the catch then ends the chart.
                Point[] aPt = new Point[AppCommon.m_HisShowEnd];
                int iChannel = 0;
                for (iRow = 0; iRow < iShowPort; iRow++)
                {
                    // A curve is drawn only when its data index falls inside the 1024-slot history
                    // arrays.
                    iChannel = AppCommon.GetChannelDataIndex(iRow);
                    if (iChannel >= 0 && iChannel < 1024)
                    {
                        Pen histLine = new Pen(TempStatuColor[iRow], 2);
                        // Fewer curves get thicker lines: 4 px for up to 4 curves, 3 px for up to
                        // 8, and 2 px otherwise.
                        if (iShowPort <= 4)
                        {
                            histLine.Width = 4;
                        }
                        else if (iShowPort <= 8)
                        {
                            histLine.Width = 3; ;
                        }

                        ulPicTime = 0;
                        for (iCol = 0; iCol < AppCommon.m_HisShowEnd; iCol++)
                        {

                            // X is the sample's offset from the start divided by seconds per
                            // pixel. With 3600 s over 800 px, a sample 900 s in lands 200 px right
                            // of the plot edge.
                            ulPicTime = Convert.ToUInt64((AppCommon.m_HisChartShowTime[iCol] - lNow).TotalSeconds) - ulStart;
                            pt.X = iChartLine.X + ulPicTime / (float)fXSpanTime;

                            // Values are clamped to the visible range, and Y is flipped so that
                            // larger values are drawn higher. With a range of 0 to 100 over 400
                            // px, a value of 25 sits 100 px above the bottom.
                            ptData = AppCommon.m_PHistoryShowValue[iChannel][iCol];
                            if (ptData > fMaxValue) { ptData = fMaxValue; }
                            if (ptData < fMinValue) { ptData = fMinValue; }
                            ptData = ptData - fMinValue;
                            pt.Y = iChartLine.Height - ptData / fLen;
                            pt.Y = iChartLine.Y + pt.Y;
                            aPt[iCol].X = (int)pt.X;
                            aPt[iCol].Y = (int)pt.Y;
                        }
                        g.DrawLines(histLine, aPt);
                        histLine.Dispose();
                    }
                }

                Pen myPen2 = new Pen(Color.FromArgb(AppCommon.m_MeterTextColor), 2);
                aBackBrush.Dispose();
                aLineBack.Dispose();
                aMeterBorderBrush.Dispose();
                aMeterFillBrush.Dispose();
                aKhxglBrush.Dispose();
                aKhzbBrush.Dispose();
                aTextBrush.Dispose();
                aPenBrush.Dispose();
                aMeterChartBrush.Dispose();
                aMeterBorderChartBrush.Dispose();
                aFont.Dispose();
                aFormat.Dispose();
                myPen2.Dispose();
            }
            catch
            {

            }

        }


    }
}
