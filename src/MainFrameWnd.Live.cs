/*
 * Paints the two live views and reads AppCommon's settings and the meters' arrays without changing
 * them. MeterCenter_Paint lays out one panel per channel from each meter's current values.
 * MeterTrend_Paint draws the shown channels over the last RealLen seconds from AppCommon's live
 * ring buffer, which timer1_Tick fills through PushLiveValues. It also draws the ruler at the
 * AppCommon.m_bRulerX and m_bRulerY positions the mouse handlers store. Any exception while
 * painting is swallowed and leaves the frame partly drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MeterManager
{
    public partial class MainFrameWnd
    {
        /// <summary>
        /// One panel per channel: the name on top, the value with its decimals in the middle and
        /// the unit below. The value shows in the high-alarm colour above PHValue and in the
        /// low-alarm colour below PLValue; a channel that just changed (PChange, timer5) is framed.
        /// </summary>
        private void MeterCenter_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int nXMargin = 10;
                int nYMargin = 10;
                Graphics graphics = e.Graphics;
                graphics.FillRectangle(new SolidBrush(Color.FromArgb(AppCommon.m_MeterPanelBackColor)), 0, 0, MeterCenter.Width, MeterCenter.Height);
                int nShowChannel = AppCommon.GetMaxChannel();
                // With no channels only the background is drawn.
                if (nShowChannel == 0) return;
                if (nShowChannel > 1024) nShowChannel = 1024;
                int nChartwidth = MeterCenter.Width - nXMargin * 2;
                int nChartheight = MeterCenter.Height - nYMargin * 2 - Signal.Height;
                // Panels are at least 160 px wide and at most 200 px high; fewer channels than fit
                // in a row share the width. Rows lower than 40 px and than the panels are wide
                // take more columns, so that every channel's panel fits.
                int nX = Math.Max(1, Math.Min(nShowChannel, nChartwidth / 160));
                // Example with a 800 × 400 area and 100 channels: start with 5 × 20 panels (20 px
                // rows), then widen to 6, 7, 8 and 9 columns until 10 × 10 gives 40 px rows and
                // the loop stops.
                int ny = (nShowChannel + nX - 1) / nX;
                while (nX < nShowChannel && nChartheight / ny < Math.Min(40, nChartwidth / nX))
                {
                    nX++;
                    ny = (nShowChannel + nX - 1) / nX;
                }
                float xcheckwidth = nChartwidth / (float)nX;
                // Rows are capped at 200 px so a few channels don't stretch into tall panels.
                float ycheckwidth = Math.Min(nChartheight / (float)ny, 200);
                // A 10 px gap surrounds each panel, matching the +5 offsets used for x and y.
                float boardWidth = xcheckwidth - 10;
                float boardHeight = ycheckwidth - 10;
                // Panels smaller than 5 px are not drawn at all.
                if ((boardWidth < 5) || (boardHeight < 5)) return;
                Brush BackBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterPanelBackColor));
                Brush LabelBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterPanellalbeColor));
                Brush UnitBackBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterPanelUnitBackColor));
                Brush TextBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterPanelTextColor));
                Brush HAlarmBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterPanelAlarmTextColor));
                Brush LAlarmBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterPanelLlarmBackColor));
                Pen FramePen = new Pen(Color.FromArgb(AppCommon.m_MeterPanellalbeColor), 1);
                Pen ChangePen = new Pen(Color.FromArgb(AppCommon.m_MeterPanelTextColor), 3);
                // Label font is a sixth of the panel height; value font is the smaller of a third
                // of the height and a quarter of the width; both are at least 8 px.
                Font LabelFont = new Font("宋体", Math.Max(8, boardHeight / 6), FontStyle.Bold, GraphicsUnit.Pixel);
                Font ValueFont = new Font("宋体", Math.Max(8, Math.Min(boardHeight / 3, boardWidth / 4)), FontStyle.Bold, GraphicsUnit.Pixel);
                StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                // nSlot runs across all meters, so panels go in meter order and then channel
                // order, and stop at the capped count.
                int nSlot = 0;
                for (int nMeter = 0; nMeter < AppCommon.GetMeterNums(); nMeter++)
                {
                    MeterInfo meter = AppCommon.m_Meters[nMeter];
                    for (int nChannel = 0; nChannel < meter.MaxChannel && nSlot < nShowChannel; nChannel++, nSlot++)
                    {
                        float x = nXMargin + (nSlot % nX) * xcheckwidth + 5;
                        float y = nYMargin + (nSlot / nX) * ycheckwidth + 5;
                        float value = meter.PValue[nChannel];
                        int nPoint = meter.PValuePoint[nChannel];
                        // nPoint 2 gives the format "0.00"; zero or a negative count shows whole
                        // numbers.
                        string text = value.ToString(nPoint > 0 ? "0." + new string('0', nPoint) : "0");
                        // A value wider than the panel is drawn with a font narrowed to fit.
                        SizeF size = graphics.MeasureString(text, ValueFont);
                        // E.g. text measured at 200 px on a 150 px panel is drawn at 0.75 of the
                        // font size.
                        Font font = size.Width <= boardWidth ? ValueFont : new Font(ValueFont.FontFamily, ValueFont.Size * boardWidth / size.Width, FontStyle.Bold, GraphicsUnit.Pixel);
                        graphics.FillRectangle(BackBrush, x, y, boardWidth, boardHeight);
                        graphics.DrawRectangle(FramePen, x, y, boardWidth, boardHeight);
                        // Name in the top quarter, value in the middle half, unit on the shaded
                        // bottom quarter.
                        graphics.FillRectangle(UnitBackBrush, x + 1, y + boardHeight * 0.75f, boardWidth - 1, boardHeight * 0.25f);
                        graphics.DrawString(meter.m_PVName[nChannel], LabelFont, LabelBrush, new RectangleF(x, y, boardWidth, boardHeight * 0.25f), stringFormat);
                        graphics.DrawString(meter.m_PVUnit[nChannel], LabelFont, LabelBrush, new RectangleF(x, y + boardHeight * 0.75f, boardWidth, boardHeight * 0.25f), stringFormat);
                        // The high limit is checked first, so a value above PHValue uses the high
                        // colour even if the low limit is set higher.
                        graphics.DrawString(text, font,
                            value > meter.PHValue[nChannel] ? HAlarmBrush : (value < meter.PLValue[nChannel] ? LAlarmBrush : TextBrush),
                            new RectangleF(x, y + boardHeight * 0.25f, boardWidth, boardHeight * 0.5f), stringFormat);
                        if (meter.PChange[nChannel] > 0)
                        {
                            graphics.DrawRectangle(ChangePen, x + 2, y + 2, boardWidth - 4, boardHeight - 4);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The shown channels over the last RealLen seconds from the live buffer, laid out as
        /// MeterTrend_MouseDoubleClick measures it: value axis, plot, legend of 32 channels a column.
        /// </summary>
        private void MeterTrend_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int iX = 5;
                int iY = 5;
                int iColumnWidth = 80;
                int iTopHeight = 40;
                int iBottomHeight = 40;
                int iSpaceWidth = 10;
                int iFont = 12;
                int iRow = 0;
                int iCol = 0;
                int iShowPort = AppCommon.GetShowChannels();
                // 100 px of legend per 32 channels: 40 channels need 2 columns, or 200 px.
                int iColNameWidth = (iShowPort / 32 + (iShowPort % 32 == 0 ? 0 : 1)) * 100;
                int iWidth = MeterTrend.Width - iX * 2;
                int iHeight = MeterTrend.Height - iY * 2;
                // The plot gets whatever width remains after the 80 px axis, a 10 px gap and the
                // legend.
                float fWidth = iWidth - iColumnWidth - iSpaceWidth - iColNameWidth;
                RectangleF iXGridName = new RectangleF(iX, iY + iTopHeight, iColumnWidth, iHeight - iTopHeight - iBottomHeight);
                RectangleF iChartLine = new RectangleF(iX + iColumnWidth, iY + iTopHeight, fWidth, iXGridName.Height);
                RectangleF iColName = new RectangleF(iChartLine.Right + iSpaceWidth, iChartLine.Y, iColNameWidth, iChartLine.Height);
                Graphics g = e.Graphics;
                Brush aBackBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterBackColor));
                Brush aMeterFillBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterFillColor));
                // Grid lines use InvertMeAColour of the fill colour at alpha 70 for main lines and
                // 25 for fine lines.
                Brush aMeterBorderBrush = new SolidBrush(Color.FromArgb(70, InvertMeAColour(Color.FromArgb(AppCommon.m_MeterFillColor))));
                Brush aFineBorderBrush = new SolidBrush(Color.FromArgb(25, InvertMeAColour(Color.FromArgb(AppCommon.m_MeterFillColor))));
                Brush aTextBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterTextColor));
                Brush aTitleBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterChannelColor));
                Font aFont = new Font("宋体", iFont, FontStyle.Bold, GraphicsUnit.Pixel);
                StringFormat aFormat = new StringFormat();
                aFormat.Alignment = StringAlignment.Center;
                aFormat.LineAlignment = StringAlignment.Center;
                g.FillRectangle(aBackBrush, 0, 0, MeterTrend.Width, MeterTrend.Height);
                g.FillRectangle(aMeterFillBrush, iChartLine);
                g.FillRectangle(aMeterFillBrush, iColName);
                g.DrawString(AppCommon.TestCompany, aFont, aTitleBrush, new RectangleF(iX, iY, iWidth, iTopHeight), aFormat);
                float fMaxValue = AppCommon.ChartMax;
                float fMinValue = AppCommon.ChartMin;
                // A zoom replaces the chart range.
                if (AppCommon.m_bZoom == 1)
                {
                    fMaxValue = AppCommon.m_ZoomMax;
                    fMinValue = AppCommon.m_ZoomMin;
                }
                // An empty or reversed range becomes 10 units wide so the divisions below stay
                // valid.
                if (fMaxValue <= fMinValue)
                {
                    fMaxValue = fMinValue + 10;
                }
                string sFormat = AppCommon.ChartPoint > 0 ? "0." + new string('0', AppCommon.ChartPoint) : "0";
                // The value axis: a label and a tick per grid row with 4 small ticks between, and
                // the grid lines across the plot while m_bShowGrid is set (G).
                float fYSpan = iChartLine.Height / AppCommon.ChartYGrid;
                // With max 100, min 0 and 5 grid rows, the labels read 100, 80, 60, 40, 20 and 0.
                float fSpanValue = (fMaxValue - fMinValue) / AppCommon.ChartYGrid;
                RectangleF RectXTitle = new RectangleF(iX, 0, iColumnWidth * 0.8f, iFont + 2);
                aFormat.Alignment = StringAlignment.Far;
                g.FillRectangle(aTextBrush, iChartLine.X - 2, iChartLine.Y, 2, iChartLine.Height);
                for (iRow = 0; iRow <= AppCommon.ChartYGrid; iRow++)
                {
                    float fY = iChartLine.Y + fYSpan * iRow;
                    g.FillRectangle(aTextBrush, iX + iColumnWidth * 0.8f, fY, iColumnWidth * 0.2f, 2);
                    // The label is centred vertically on its tick.
                    RectXTitle.Y = fY - iFont / 2;
                    g.DrawString((fMaxValue - iRow * fSpanValue).ToString(sFormat), aFont, aTextBrush, RectXTitle, aFormat);
                    // The iRow bound leaves no small ticks below the last label.
                    for (iCol = 1; iCol < 5 && iRow < AppCommon.ChartYGrid; iCol++)
                    {
                        g.FillRectangle(aTextBrush, iX + iColumnWidth * 0.9f, fY + fYSpan * iCol / 5, iColumnWidth * 0.1f, 2);
                        if (AppCommon.m_bShowGrid != 0)
                        {
                            g.FillRectangle(aFineBorderBrush, iChartLine.X, fY + fYSpan * iCol / 5, fWidth, 1);
                        }
                    }
                    if (AppCommon.m_bShowGrid != 0)
                    {
                        g.FillRectangle(aMeterBorderBrush, iChartLine.X, fY, fWidth, 2);
                    }
                }
                // The time axis ends now and spans RealLen seconds, so the curves scroll left.
                DateTime lNow = new DateTime(1970, 1, 1, 0, 0, 0);
                double dEnd = (DateTime.Now - lNow).TotalSeconds;
                // At least one second, so the x scaling never divides by zero.
                double dLen = Math.Max(1, AppCommon.RealLen);
                double dStart = dEnd - dLen;
                float fXSpan = fWidth / AppCommon.ChartXGrid;
                aFormat.Alignment = StringAlignment.Center;
                // The ruler shows only when the stored row lies inside the plot and more than 10
                // px above its bottom.
                bool bRuler = AppCommon.m_bRulerY > iChartLine.Y && AppCommon.m_bRulerY < iChartLine.Bottom - 10;
                for (iCol = 0; iCol <= AppCommon.ChartXGrid; iCol++)
                {
                    float fX = iChartLine.X + fXSpan * iCol;
                    if (AppCommon.m_bShowGrid != 0)
                    {
                        g.FillRectangle(aMeterBorderBrush, fX, iChartLine.Y, 2, iChartLine.Height + 2);
                        for (iRow = 1; iRow < 10 && iCol < AppCommon.ChartXGrid; iRow++)
                        {
                            g.FillRectangle(aFineBorderBrush, fX + fXSpan * iRow / 10, iChartLine.Y, 2, iChartLine.Height);
                        }
                    }
                    RectXTitle = new RectangleF(fX - iFont * 5, iChartLine.Bottom + 4, iFont * 10, iFont + 2);
                    // With RealLen 300 and 5 columns, the clock labels are 60 s apart and the last
                    // one is now.
                    g.DrawString(lNow.AddSeconds(dStart + dLen * iCol / AppCommon.ChartXGrid).ToString("HH:mm:ss"), aFont, aTextBrush, RectXTitle, aFormat);
                    // The ruler (left click in MeterTrend_MouseDown, right click hides it): a time
                    // scale along the clicked row, one tenth of a grid column a tick, with the
                    // seconds back from now under each column.
                    if (bRuler)
                    {
                        for (iRow = 0; iRow < 10 && iCol < AppCommon.ChartXGrid; iRow++)
                        {
                            g.FillRectangle(aTextBrush, fX + fXSpan * iRow / 10, AppCommon.m_bRulerY, 2, iRow == 0 ? 10 : 5);
                        }
                        RectXTitle.Y = AppCommon.m_bRulerY + 12;
                        // The same case labels the ruler -300s, -240s and so on up to 0s.
                        g.DrawString((dLen * iCol / AppCommon.ChartXGrid - dLen).ToString("0") + "s", aFont, aTextBrush, RectXTitle, aFormat);
                    }
                }
                // The ruler's value: the value at the clicked row, next to the clicked point.
                if (bRuler && AppCommon.m_bRulerX > iChartLine.X && AppCommon.m_bRulerX < iChartLine.Right)
                {
                    g.FillRectangle(aTextBrush, AppCommon.m_bRulerX - 1, AppCommon.m_bRulerY - 10, 2, 20);
                    // Linear from row to value: the plot top is the maximum and the bottom is the
                    // minimum.
                    g.DrawString((fMaxValue - (AppCommon.m_bRulerY - iChartLine.Y) * (fMaxValue - fMinValue) / iChartLine.Height).ToString(sFormat),
                        aFont, aTextBrush, AppCommon.m_bRulerX + 4, AppCommon.m_bRulerY - iFont - 4);
                }
                // The legend: colour, name, the live value with its decimals and the unit.
                float fItemHeight = iColName.Height / 32;
                aFormat.Alignment = StringAlignment.Near;
                aFormat.FormatFlags = StringFormatFlags.NoWrap;
                for (iRow = 0; iRow < iShowPort; iRow++)
                {
                    // Integer division picks the legend column: channel 40 goes in the second
                    // column, row 8.
                    float fX = iColName.X + iRow / 32 * 100;
                    float fY = iColName.Y + (iRow % 32) * fItemHeight;
                    int nPoint = AppCommon.GetChannelPoint(iRow);
                    g.FillRectangle(new SolidBrush(Color.FromArgb(AppCommon.GetChannelColor(iRow))), fX + 4, fY + (fItemHeight - 10) / 2, 10, 10);
                    // The live value is fetched by data index, not by shown position.
                    g.DrawString(AppCommon.GetChannelName(iRow) + " " + AppCommon.GetRealPV(AppCommon.GetChannelDataIndex(iRow)).ToString(nPoint > 0 ? "0." + new string('0', nPoint) : "0")
                        + " " + AppCommon.GetChannelUnit(iRow), aFont, aTextBrush, new RectangleF(fX + 16, fY, 84, fItemHeight), aFormat);
                }
                // The curves: every buffered entry of the span, oldest first, clamped to the axis.
                g.SetClip(iChartLine);
                for (iRow = 0; iRow < iShowPort; iRow++)
                {
                    int iChannel = AppCommon.GetChannelDataIndex(iRow);
                    // Lines are 4 px for up to 4 channels, 3 px for up to 8, and 2 px otherwise.
                    Pen histLine = new Pen(Color.FromArgb(AppCommon.GetChannelColor(iRow)), iShowPort <= 4 ? 4 : (iShowPort <= 8 ? 3 : 2));
                    List<PointF> aPt = new List<PointF>();
                    for (iCol = 0; iCol < AppCommon.m_LiveCount; iCol++)
                    {
                        // Walks the ring from its oldest entry; adding the length keeps the index
                        // non-negative. With length 100, end 5 and count 10, k runs 95..99 and
                        // then 0..4, so m_LiveEnd is one past the newest entry.
                        int k = (AppCommon.m_LiveEnd - AppCommon.m_LiveCount + iCol + AppCommon.m_LiveTime.Length) % AppCommon.m_LiveTime.Length;
                        // Skips entries older than the span and entries that hold fewer channels
                        // than this index.
                        if (AppCommon.m_LiveTime[k] < dStart || iChannel >= AppCommon.m_LiveValue[k].Length)
                        {
                            continue;
                        }
                        // Clamped so that out-of-range values run along the plot edge.
                        float ptData = Math.Min(fMaxValue, Math.Max(fMinValue, AppCommon.m_LiveValue[k][iChannel]));
                        aPt.Add(new PointF(iChartLine.X + (float)((AppCommon.m_LiveTime[k] - dStart) / dLen) * fWidth,
                            iChartLine.Bottom - (ptData - fMinValue) / (fMaxValue - fMinValue) * iChartLine.Height));
                    }
                    // DrawLines needs at least two points.
                    if (aPt.Count > 1)
                    {
                        g.DrawLines(histLine, aPt.ToArray());
                    }
                }
                // The clip set before the curves keeps lines inside the plot; it is lifted here.
                g.ResetClip();
            }
            catch
            {
            }
        }

        private void MeterCenter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
    }
}
