/*
 * Draws a time-based history chart of many channels and handles the mouse, keyboard and paging
 * controls that drive it, sharing nearly all state through AppCommon fields and a few form fields.
 * The paint handler reads the value range, time window, sample buffers, marker list, ruler
 * position and grid/time-mode flags. It writes back the cursor sample, the clamped scrollbar
 * handle positions and their 0–1000 scaled values. Mouse and key handlers only change that state
 * and do not repaint, so their effect shows on the next paint. A mouse click pins the cursor
 * sample found by the previous paint, so paint must run before a click can add a marker.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MeterManager
{
	public partial class MainFrameWnd : Form
	{
		/// <summary>
		/// Builds the layout (title strip, value axis, plot, gap, legend, bottom strip), then draws
		/// the axes, grids, time labels, ruler, legend, one polyline per channel, pinned markers
		/// and the range scrollbar, in that order. Any exception stops the paint silently, leaving
		/// whatever was already drawn.
		/// </summary>
		private void MeterHistoryChart_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				int marginX = 5;
				int marginY = 5;
				int axisWidth = 100;
				int titleHeight = 60;
				int bottomHeight = 100;
				int gapWidth = 10;
				int legendWidth = 200;
				int fontSize = 12;
				// The legend holds 48 rows per column at 150 px per column. For 100 channels, 100
				// % 48 = 4, so there are 3 columns and legendWidth = 450. For 96 channels there
				// are exactly 2 columns, 300 px wide.
				int halfScreenChannels = AppCommon.GetShowChannels() / 48 + 1;
				if (AppCommon.GetShowChannels() % 48 == 0)
				{
					legendWidth = AppCommon.GetShowChannels() / 48 * 150;
					halfScreenChannels = AppCommon.GetShowChannels() / 48;
				}
				else
				{
					legendWidth = (AppCommon.GetShowChannels() / 48 + 1) * 150;
				}
				int item;
				int y;
				int marker;
				int chartWidth = MeterHistoryChart.Width - marginX * 2;
				int chartHeight = MeterHistoryChart.Height - marginY * 2;
				// The plot gets whatever width is left after the axis, gap and legend. For a 1600
				// px control with a 300 px legend: chartWidth = 1590, plotWidth = 1590 - 100 - 10
				// - 300 = 1180.
				float plotWidth = chartWidth - axisWidth - gapWidth - legendWidth;
				RectangleF axisRect = new RectangleF(marginX, marginY + titleHeight, axisWidth, chartHeight - bottomHeight - titleHeight);
				RectangleF titleRect = new RectangleF(marginX, marginY, chartWidth, titleHeight);
				RectangleF bottomRect = new RectangleF(marginX, marginY + chartHeight - bottomHeight, chartWidth, bottomHeight);
				RectangleF gapRect = new RectangleF(marginX + plotWidth + axisWidth, marginY + titleHeight, gapWidth, chartHeight - bottomHeight - titleHeight);
				RectangleF plotRect = new RectangleF(marginX + axisWidth, marginY + titleHeight, plotWidth, chartHeight - bottomHeight - titleHeight);
				RectangleF legendRect = new RectangleF(marginX + plotWidth + axisWidth + gapWidth, marginY + titleHeight, legendWidth, chartHeight - bottomHeight - titleHeight);
				Graphics graphics = e.Graphics;
				Pen borderPen = new Pen(Color.FromArgb(AppCommon.m_MeterBackColor), 2f);
				// Grid lines use an inverted plot fill colour at alpha 70, and fine grid lines at
				// alpha 25, so they contrast with the plot background.
				Brush gridBrush = new SolidBrush(Color.FromArgb(70, InvertMeAColour(Color.FromArgb(AppCommon.m_MeterFillColor))));
				Brush fineGridBrush = new SolidBrush(Color.FromArgb(25, InvertMeAColour(Color.FromArgb(AppCommon.m_MeterFillColor))));
				Brush fillBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterFillColor));
				Brush textBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterTextColor));
				Brush backBrush = new SolidBrush(Color.FromArgb(AppCommon.m_MeterBackColor));
				Brush cursorBrush = new SolidBrush(Color.FromArgb(255, 255, 0));
				// Dense time grids with more than 20 divisions switch to a 9 px font so the X
				// labels fit between grid lines.
				if (AppCommon.ChartXGrid > 20)
				{
					fontSize = 9;
				}
				Font font = new Font("宋体", fontSize, FontStyle.Bold, GraphicsUnit.Pixel);
				string itemtext = "99999.9";
				Font bigFont = new Font("宋体", 32f, FontStyle.Bold, GraphicsUnit.Pixel);
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Far;
				stringFormat.LineAlignment = StringAlignment.Center;
				graphics.FillRectangle(gridBrush, marginX, marginY, chartWidth, chartHeight);
				graphics.FillRectangle(backBrush, axisRect);
				graphics.FillRectangle(backBrush, titleRect);
				graphics.FillRectangle(backBrush, bottomRect);
				graphics.FillRectangle(backBrush, gapRect);
				graphics.FillRectangle(fillBrush, plotRect);
				graphics.FillRectangle(fillBrush, legendRect);
				Point point = new Point();
				point.X = Control.MousePosition.X;
				point.Y = Control.MousePosition.Y;
				// The cursor position is read from the screen and converted into chart client
				// coordinates, then stored in AppCommon for other code to read.
				point = MeterHistoryChart.PointToClient(point);
				AppCommon.m_CurPointX = point.X;
				AppCommon.m_CurPointY = point.Y;
				int cursorIndex = 0;
				// The cursor dot and sample lookup apply only strictly inside the plot, with 4 px
				// trimmed on the left and 8 px on the right.
				if (AppCommon.m_CurPointX > plotRect.X + 4f && AppCommon.m_CurPointX < plotRect.X + plotRect.Width - 8f && AppCommon.m_CurPointY > plotRect.Y && AppCommon.m_CurPointY < plotRect.Y + plotRect.Height)
				{
					graphics.FillEllipse(cursorBrush, AppCommon.m_CurPointX - 4, AppCommon.m_CurPointY - 4, 8, 8);
					// Maps the mouse X linearly onto sample indices 0..m_HisShowEnd. With the plot
					// at X 105 and 1000 px wide, 500 samples and the mouse at 605: (605 - 105) *
					// 500 / 1000 = 250. Index 0, an index out of range, or the mouse outside the
					// plot all yield 0, and 0 means "no cursor" in the rest of this method.
					cursorIndex = (int)((AppCommon.m_CurPointX - plotRect.X) * AppCommon.m_HisShowEnd / plotRect.Width);
					if (cursorIndex < 0)
					{
						cursorIndex = 0;
					}
					if (cursorIndex >= AppCommon.m_HisShowEnd)
					{
						cursorIndex = 0;
					}
				}
				// The two title lines are centred across the chart width at fixed Y offsets of 10
				// and 30, measured from the control origin rather than from the margins.
				RectangleF layoutRectangle = default(RectangleF);
				layoutRectangle.X = 0f;
				layoutRectangle.Y = 10f;
				layoutRectangle.Width = chartWidth;
				layoutRectangle.Height = 40f;
				stringFormat.Alignment = StringAlignment.Center;
				itemtext = AppCommon.TestCompany;
				graphics.DrawString(itemtext, font, textBrush, layoutRectangle, stringFormat);
				layoutRectangle.X = 0f;
				layoutRectangle.Y = 30f;
				layoutRectangle.Width = chartWidth;
				layoutRectangle.Height = 40f;
				stringFormat.Alignment = StringAlignment.Center;
				itemtext = AppCommon.TestAddr;
				graphics.DrawString(itemtext, font, textBrush, layoutRectangle, stringFormat);
				stringFormat.Alignment = StringAlignment.Far;
				stringFormat.LineAlignment = StringAlignment.Center;
				graphics.DrawRectangle(borderPen, axisRect.X, axisRect.Y, axisRect.Width, axisRect.Height);
				// Draws the 2 px vertical axis line on the right edge of the axis panel.
				graphics.FillRectangle(textBrush, axisRect.X + axisRect.Width - 2f, axisRect.Y, 2f, axisRect.Height);
				// Each Y grid interval is split into 5 minor steps. The loop below draws major
				// ticks over the right 20% of the axis and 4 minor ticks over the right 10%.
				float gridStepY = axisRect.Height / AppCommon.ChartYGrid;
				float tickStepY = gridStepY / 5f;
				RectangleF labelRect = new RectangleF(axisRect.X, axisRect.Y, axisRect.Width * 0.8f, fontSize + 2f);
				RectangleF bigLabelRect = new RectangleF(axisRect.X, axisRect.Y, axisRect.Width * 0.8f, 34f);
				float maxValue = AppCommon.ChartMax;
				float minValue = AppCommon.ChartMin;
				// When zoom is on, the zoom range replaces the configured chart range. An empty or
				// inverted range is widened to 10 units above the minimum, so the per-interval and
				// per-pixel divisions below never use a zero span.
				if (AppCommon.m_bZoom == 1)
				{
					maxValue = AppCommon.m_ZoomMax;
					minValue = AppCommon.m_ZoomMin;
				}
				if (maxValue <= minValue)
				{
					maxValue = minValue + 10f;
				}
				// Labels run from the top down. With max 100, min 0 and 10 grid steps, valueStep
				// is 10 and the labels read 100, 90, …, 0. ChartPoint picks 0 to 3 decimal places.
				float labelValue = (maxValue - minValue) / AppCommon.ChartYGrid;
				float valueStep = (maxValue - minValue) / AppCommon.ChartYGrid;
				for (item = 0; item <= AppCommon.ChartYGrid; item++)
				{
					graphics.FillRectangle(textBrush, axisRect.X + axisRect.Width * 0.8f, axisRect.Y + gridStepY * item, axisRect.Width * 0.2f, 2f);
					// The label box is centred vertically on its tick by moving it up half the
					// font size.
					labelRect.Y = axisRect.Y + gridStepY * item - fontSize / 2f;
					labelValue = maxValue - item * valueStep;
					switch (AppCommon.ChartPoint)
					{
					case 0:
						itemtext = labelValue.ToString("0");
						break;
					case 1:
						itemtext = labelValue.ToString("0.0");
						break;
					case 2:
						itemtext = labelValue.ToString("0.00");
						break;
					case 3:
						itemtext = labelValue.ToString("0.000");
						break;
					}
					graphics.DrawString(itemtext, font, textBrush, labelRect, stringFormat);
					if (item < AppCommon.ChartYGrid)
					{
						for (y = 1; y < 5; y++)
						{
							graphics.FillRectangle(textBrush, axisRect.X + axisRect.Width * 0.9f, axisRect.Y + gridStepY * item + tickStepY * y, axisRect.Width * 0.1f, 2f);
						}
					}
				}
				// Horizontal grid lines mirror the axis ticks across the plot: 2 px lines at major
				// steps and 1 px lines at the 4 minor steps.
				if (AppCommon.m_bShowGrid != 0)
				{
					for (item = 0; item <= AppCommon.ChartYGrid; item++)
					{
						graphics.FillRectangle(gridBrush, axisRect.X + axisRect.Width, axisRect.Y + gridStepY * item, plotWidth, 2f);
						if (item < AppCommon.ChartYGrid)
						{
							for (y = 1; y < 5; y++)
							{
								graphics.FillRectangle(gridBrush, axisRect.X + axisRect.Width, axisRect.Y + gridStepY * item + tickStepY * y, plotWidth, 1f);
							}
						}
					}
				}
				// Times are measured in seconds from the Unix epoch. Start and end times before
				// the epoch are clamped to it, so the unsigned conversions below never see a
				// negative span.
				DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0);
				AppCommon.SetChartShowBuffer(10);
				if (AppCommon.m_HisChartStartTime < dateTime)
				{
					AppCommon.m_HisChartStartTime = dateTime;
				}
				if (AppCommon.m_HisChartEndTime < dateTime)
				{
					AppCommon.m_HisChartEndTime = dateTime;
				}
				ulong startSeconds = Convert.ToUInt64((AppCommon.m_HisChartStartTime - dateTime).TotalSeconds);
				ulong endSeconds = Convert.ToUInt64((AppCommon.m_HisChartEndTime - dateTime).TotalSeconds);
				ulong labelSeconds = 0uL;
				// Each X grid interval gets 9 fine vertical lines at tenths, plus a heavier line
				// at the interval boundary.
				float gridStepX = plotWidth / AppCommon.ChartXGrid;
				for (item = 0; item <= AppCommon.ChartXGrid; item++)
				{
					if (AppCommon.m_bShowGrid != 0)
					{
						if (item < AppCommon.ChartXGrid)
						{
							for (y = 1; y < 10; y++)
							{
								graphics.FillRectangle(fineGridBrush, plotRect.X + gridStepX * item + gridStepX * y / 10f, plotRect.Y, 2f, plotRect.Height + 2f);
							}
						}
						graphics.FillRectangle(gridBrush, plotRect.X + gridStepX * item, plotRect.Y, 2f, plotRect.Height + 2f);
					}
					labelRect.X = plotRect.X + gridStepX * item - (fontSize * 10 / 2);
					labelRect.Y = plotRect.Y + plotRect.Height + 12f;
					labelRect.Width = fontSize * 10;
					labelRect.Height = fontSize;
					stringFormat.Alignment = StringAlignment.Center;
					// Interpolates the label time for grid line `item` and rounds it to the
					// nearest second. With start 0, end 3600 and 6 intervals, item 2 gives 1200 s.
					labelSeconds = (ulong)(startSeconds + ((double)endSeconds - startSeconds) / AppCommon.ChartXGrid * item + 0.5);
					// Time mode 0 labels each grid line with date and clock time on two rows. The
					// date order depends on m_Language.
					if (AppCommon.m_TimeType == 0)
					{
						itemtext = dateTime.AddSeconds(labelSeconds).ToString((AppCommon.m_Language != 0) ? "MM/dd/yy" : "yy-MM-dd");
						graphics.DrawString(itemtext, font, textBrush, labelRect, stringFormat);
						itemtext = dateTime.AddSeconds(labelSeconds).ToString("HH:mm:ss");
						labelRect.Y = labelRect.Y + fontSize + 2f;
						graphics.DrawString(itemtext, font, textBrush, labelRect, stringFormat);
						continue;
					}
					// Other time modes show elapsed time in the large font. A span of an hour or
					// more shows whole minutes (1200 s → "20m"); a shorter span shows seconds (for
					// a 600 s span, item 2 → "200s").
					itemtext = ((endSeconds - startSeconds >= 3600) ? (((labelSeconds - startSeconds) / 60uL).ToString("0") + "m") : ((labelSeconds - startSeconds).ToString("0") + "s"));
					labelRect.Y = labelRect.Y + fontSize + 2f;
					bigLabelRect.X = labelRect.X;
					bigLabelRect.Width = labelRect.Width;
					bigLabelRect.Y = labelRect.Y;
					graphics.DrawString(itemtext, bigFont, textBrush, bigLabelRect, stringFormat);
				}
				// The ruler is a horizontal scale drawn at the Y where the left mouse button last
				// went down. A right click sets it to 0, which lies above the plot, so nothing is
				// drawn. Every iteration skips when the ruler is outside the plot or within its
				// bottom 10 px.
				for (item = 0; item <= AppCommon.ChartXGrid; item++)
				{
					if (!(AppCommon.m_bRulerY > plotRect.Y) || !(AppCommon.m_bRulerY < plotRect.Y + plotRect.Height - 10f))
					{
						continue;
					}
					if (item > 0)
					{
						// Major ruler ticks are 10 px tall and tenth ticks are 5 px tall. The
						// first major tick at the plot's left edge is left out.
						graphics.FillRectangle(textBrush, plotRect.X + gridStepX * item, AppCommon.m_bRulerY, 2f, 10f);
					}
					if (item < AppCommon.ChartXGrid)
					{
						for (y = 0; y < 10; y++)
						{
							graphics.FillRectangle(textBrush, plotRect.X + gridStepX * item + gridStepX * y / 10f, AppCommon.m_bRulerY, 2f, 5f);
						}
					}
					// Ruler labels show elapsed time in the same minutes/seconds rule as the axis.
					// A clock time is added under every interior tick but not under the last one.
					if (item > 0 && item <= AppCommon.ChartXGrid)
					{
						labelRect.X = plotRect.X + gridStepX * item - (fontSize * 10 / 2);
						labelRect.Y = AppCommon.m_bRulerY + 12;
						labelRect.Width = fontSize * 10;
						labelRect.Height = fontSize;
						stringFormat.Alignment = StringAlignment.Center;
						labelSeconds = (ulong)(startSeconds + ((double)endSeconds - startSeconds) / AppCommon.ChartXGrid * item + 0.5);
						itemtext = ((endSeconds - startSeconds >= 3600) ? (((labelSeconds - startSeconds) / 60uL).ToString("0") + "m") : ((labelSeconds - startSeconds).ToString("0") + "s"));
						graphics.DrawString(itemtext, font, textBrush, labelRect, stringFormat);
						itemtext = dateTime.AddSeconds(labelSeconds).ToString("HH:mm:ss");
						labelRect.Y = labelRect.Y + fontSize;
						if (item < AppCommon.ChartXGrid)
						{
							graphics.DrawString(itemtext, font, textBrush, labelRect, stringFormat);
						}
					}
				}
				// Guards the column-width division below against zero columns.
				if (halfScreenChannels == 0)
				{
					halfScreenChannels = 1;
				}
				// Each legend entry is one of 48 equal rows in its column. Channel 50 lands in
				// column 1, row 2.
				float legendColumnWidth = legendWidth / halfScreenChannels;
				RectangleF legendItemRect = new RectangleF(axisRect.X, axisRect.Y, axisRect.Width * 0.8f, fontSize);
				legendItemRect.Width = legendColumnWidth;
				legendItemRect.Height = legendRect.Height / 48f;
				Color[] channelColors = new Color[1024];
				stringFormat.Alignment = StringAlignment.Near;
				for (item = 0; item < AppCommon.GetShowChannels(); item++)
				{
					// Channel colours are cached here by display position and reused later for the
					// lines and markers.
					channelColors[item] = Color.FromArgb(AppCommon.GetChannelColor(item));
					SolidBrush channelBrush = new SolidBrush(channelColors[item]);
					legendItemRect.X = legendRect.X + (item / 48) * legendColumnWidth;
					legendItemRect.Y = legendRect.Y + (item % 48) * legendItemRect.Height;
					graphics.FillRectangle(channelBrush, legendItemRect.X + 4f, legendItemRect.Y + (legendItemRect.Height - 10f) / 2f, 10f, 10f);
					channelBrush.Dispose();
					legendItemRect.X = legendItemRect.X + 14f;
					// While a cursor sample is active, each legend entry shows the channel's value
					// at that sample instead of just its name. In both forms the unit is appended
					// only when the text measures 110 px or less.
					if (cursorIndex > 0)
					{
						itemtext = AppCommon.GetChannelName(item);
						itemtext = itemtext + " : " + AppCommon.m_PHistoryShowValue[AppCommon.GetChannelDataIndex(item)][cursorIndex];
						SizeF textSize = graphics.MeasureString(itemtext, font, 200, stringFormat);
						if (textSize.Width <= 110f)
						{
							itemtext = itemtext + " " + AppCommon.GetChannelUnit(item);
						}
						graphics.DrawString(itemtext, font, textBrush, legendItemRect, stringFormat);
						continue;
					}
					itemtext = AppCommon.GetChannelName(item);
					SizeF nameSize = graphics.MeasureString(itemtext, font, 200, stringFormat);
					if (nameSize.Width <= 110f)
					{
						itemtext = itemtext + " " + AppCommon.GetChannelUnit(item);
					}
					graphics.DrawString(itemtext, font, textBrush, legendItemRect, stringFormat);
				}
				// With a cursor, the sample's timestamp is drawn just above the legend. The sample
				// index and its epoch seconds are also published for the click handler, which pins
				// m_CurIndex as a marker. Without a cursor both are reset to 0.
				if (cursorIndex > 0)
				{
					labelSeconds = Convert.ToUInt64((AppCommon.m_HisChartShowTime[cursorIndex] - dateTime).TotalSeconds);
					itemtext = dateTime.AddSeconds(labelSeconds).ToString("yy-MM-dd HH:mm:ss");
					layoutRectangle.X = legendRect.X;
					layoutRectangle.Y = legendRect.Y - 25f;
					layoutRectangle.Width = legendWidth;
					layoutRectangle.Height = 25f;
					graphics.DrawString(itemtext, font, textBrush, layoutRectangle, stringFormat);
					AppCommon.m_CurTimeIndex = Convert.ToUInt64((AppCommon.m_HisChartShowTime[cursorIndex] - dateTime).TotalSeconds);
					AppCommon.m_CurIndex = cursorIndex;
				}
				else
				{
					AppCommon.m_CurTimeIndex = 0uL;
					AppCommon.m_CurIndex = 0;
				}
				PointF plotPoint = new PointF(0f, 0f);
				ulong offsetSeconds = startSeconds;
				int showChannels = AppCommon.GetShowChannels();
				// Horizontal scale in seconds per pixel. 3600 s across 900 px gives 4, so a sample
				// 1800 s after the start lands 450 px into the plot. A zero span is replaced by a
				// tiny positive value to avoid dividing by zero.
				double secondsPerPixel = (double)endSeconds - startSeconds;
				secondsPerPixel /= plotRect.Width;
				// Vertical scale in value units per pixel. A range of 0–100 over 500 px gives 0.2,
				// so the value 25 sits 125 px above the bottom, at plotRect.Y + 375.
				float valuePerPixel = (maxValue - minValue) / plotRect.Height;
				float value = 0f;
				if (secondsPerPixel == 0.0)
				{
					secondsPerPixel = 1.0000000116860974E-07;
				}
				// One point buffer, sized to the visible sample count, is refilled for each
				// channel.
				Point[] linePoints = new Point[AppCommon.m_HisShowEnd];
				int channelDataIndex = 0;
				int channelPoint = 0;
				for (item = 0; item < showChannels; item++)
				{
					channelDataIndex = AppCommon.GetChannelDataIndex(item);
					channelPoint = AppCommon.GetChannelPoint(item);
					// Marker labels draw in the channel colour on a box of its inverted colour.
					Brush markerBackBrush = new SolidBrush(InvertColor(Color.FromArgb(255, channelColors[item])));
					Brush markerTextBrush = new SolidBrush(Color.FromArgb(255, channelColors[item]));
					// Channels whose data index falls outside the 1024 buffers get no line or
					// markers, though their brushes are still created and disposed.
					if (channelDataIndex >= 0 && channelDataIndex < 1024)
					{
						Pen linePen = new Pen(channelColors[item], 2f);
						// Fewer channels get thicker lines: 4 px for up to 4 channels, 3 px for up
						// to 8, and 2 px otherwise.
						if (showChannels <= 4)
						{
							linePen.Width = 4f;
						}
						else if (showChannels <= 8)
						{
							linePen.Width = 3f;
						}
						for (y = 0; y < AppCommon.m_HisShowEnd; y++)
						{
							offsetSeconds = Convert.ToUInt64((AppCommon.m_HisChartShowTime[y] - dateTime).TotalSeconds) - startSeconds;
							plotPoint.X = plotRect.X + offsetSeconds / (float)secondsPerPixel;
							value = AppCommon.m_PHistoryShowValue[channelDataIndex][y];
							// Values are clamped to the visible range, so out-of-range samples run
							// along the top or bottom edge instead of leaving the plot.
							if (value > maxValue)
							{
								value = maxValue;
							}
							if (value < minValue)
							{
								value = minValue;
							}
							value -= minValue;
							plotPoint.Y = plotRect.Height - value / valuePerPixel;
							plotPoint.Y = plotRect.Y + plotPoint.Y;
							linePoints[y].X = (int)plotPoint.X;
							linePoints[y].Y = (int)plotPoint.Y;
						}
						// DrawLines needs at least two points, so a single visible sample draws no
						// line.
						if (AppCommon.m_HisShowEnd > 1)
						{
							graphics.DrawLines(linePen, linePoints);
						}
						// Goes through all 20 pinned marker slots. A slot of -1 is empty. A marker
						// is drawn only when the channel's value at that sample lies strictly
						// inside the visible range.
						for (marker = 0; marker < 20; marker++)
						{
							if (AppCommon.m_IndexList[marker] != -1 && AppCommon.m_PHistoryShowValue[channelDataIndex][AppCommon.m_IndexList[marker]] < maxValue && AppCommon.m_PHistoryShowValue[channelDataIndex][AppCommon.m_IndexList[marker]] > minValue)
							{
								value = AppCommon.m_PHistoryShowValue[channelDataIndex][AppCommon.m_IndexList[marker]];
								if (value > maxValue)
								{
									value = maxValue;
								}
								if (value < minValue)
								{
									value = minValue;
								}
								value -= minValue;
								plotPoint.Y = plotRect.Height - value / valuePerPixel;
								plotPoint.Y = plotRect.Y + plotPoint.Y;
								offsetSeconds = Convert.ToUInt64((AppCommon.m_HisChartShowTime[AppCommon.m_IndexList[marker]] - dateTime).TotalSeconds) - startSeconds;
								plotPoint.X = plotRect.X + offsetSeconds / (float)secondsPerPixel;
								Font markerFont = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
								itemtext = dateTime.AddSeconds((double)offsetSeconds + startSeconds).ToString(" MM-dd HH:mm:ss");
								SizeF markerSize = graphics.MeasureString(itemtext, markerFont);
								// The marker's date and time are drawn in a 20 px box near the top
								// of the plot, centred on the sample's X and sized to the measured
								// text.
								graphics.FillRectangle(markerBackBrush, plotPoint.X - markerSize.Width / 2f, plotRect.Y + 10f, markerSize.Width, 20f);
								RectangleF markerTimeRect = new RectangleF(plotPoint.X - markerSize.Width / 2f, plotRect.Y + 10f, markerSize.Width, 20f);
								graphics.DrawString(itemtext, markerFont, markerTextBrush, markerTimeRect);
								// Channel decimals support -1 to 5 places; -1 shows whole units as 0 does.
								switch (channelPoint)
								{
								case -1:
								case 0:
									itemtext = AppCommon.m_PHistoryShowValue[channelDataIndex][AppCommon.m_IndexList[marker]].ToString("0");
									break;
								case 1:
									itemtext = AppCommon.m_PHistoryShowValue[channelDataIndex][AppCommon.m_IndexList[marker]].ToString("0.0");
									break;
								case 2:
									itemtext = AppCommon.m_PHistoryShowValue[channelDataIndex][AppCommon.m_IndexList[marker]].ToString("0.00");
									break;
								case 3:
									itemtext = AppCommon.m_PHistoryShowValue[channelDataIndex][AppCommon.m_IndexList[marker]].ToString("0.000");
									break;
								case 4:
									itemtext = AppCommon.m_PHistoryShowValue[channelDataIndex][AppCommon.m_IndexList[marker]].ToString("0.0000");
									break;
								case 5:
									itemtext = AppCommon.m_PHistoryShowValue[channelDataIndex][AppCommon.m_IndexList[marker]].ToString("0.00000");
									break;
								}
								// The value label is centred on the plotted point, again sized to
								// the measured text.
								markerSize = graphics.MeasureString(itemtext, markerFont);
								graphics.FillRectangle(markerBackBrush, plotPoint.X - markerSize.Width / 2f, plotPoint.Y - 10f, markerSize.Width, 20f);
								RectangleF markerValueRect = new RectangleF(plotPoint.X - markerSize.Width / 2f, plotPoint.Y - 10f, markerSize.Width, 20f);
								graphics.DrawString(itemtext, markerFont, markerTextBrush, markerValueRect);
								markerFont.Dispose();
							}
						}
						linePen.Dispose();
					}
					markerBackBrush.Dispose();
					markerTextBrush.Dispose();
				}
				int barX = (int)plotRect.X;
				// The range scrollbar sits 60 px below the plot and spans the plot's width. The
				// track is drawn 10 px tall.
				int barY = (int)plotRect.Y + (int)plotRect.Height + 60;
				int barWidth = (int)plotRect.Width;
				int plotHeight = (int)plotRect.Height;
				RectangleF barRect = new RectangleF(barX, barY, barWidth, 25f);
				RectangleF thumbRect = new RectangleF(barX, barY, 25f, 25f);
				LinearGradientBrush trackBrush = new LinearGradientBrush(barRect, Color.FromArgb(200, 255 - Color.FromArgb(AppCommon.m_MeterBackColor).R, 255 - Color.FromArgb(AppCommon.m_MeterBackColor).G, 255 - Color.FromArgb(AppCommon.m_MeterBackColor).B), Color.FromArgb(255, 255 - Color.FromArgb(AppCommon.m_MeterBackColor).R, 255 - Color.FromArgb(AppCommon.m_MeterBackColor).G, 255 - Color.FromArgb(AppCommon.m_MeterBackColor).B), 90f);
				LinearGradientBrush thumbBrush = new LinearGradientBrush(thumbRect, Color.FromArgb(255, Color.FromArgb(AppCommon.m_MeterBackColor).R, Color.FromArgb(AppCommon.m_MeterBackColor).G, Color.FromArgb(AppCommon.m_MeterBackColor).B), Color.FromArgb(200, 128, 128, 128), 90f);
				LinearGradientBrush rangeBrush = new LinearGradientBrush(thumbRect, Color.FromArgb(128, Color.FromArgb(AppCommon.m_MeterTextColor).R, Color.FromArgb(AppCommon.m_MeterTextColor).G, Color.FromArgb(AppCommon.m_MeterTextColor).B), Color.FromArgb(128, Color.FromArgb(AppCommon.m_MeterTextColor).R, Color.FromArgb(AppCommon.m_MeterTextColor).G, Color.FromArgb(AppCommon.m_MeterTextColor).B), 90f);
				// Keeps the start handle at least 100 px before the end handle and inside the
				// track; a start past the right end is reset to the left edge. An end handle
				// outside the track is reset to the right edge.
				if (m_BarStartX >= m_BarEndX - 100)
				{
					m_BarStartX = m_BarEndX - 100;
				}
				if (m_BarStartX < barX)
				{
					m_BarStartX = barX;
				}
				if (m_BarStartX > barX + barWidth)
				{
					m_BarStartX = barX;
				}
				if (m_BarEndX < barX)
				{
					m_BarEndX = barX + barWidth;
				}
				if (m_BarEndX > barX + barWidth)
				{
					m_BarEndX = barX + barWidth;
				}
				graphics.FillRectangle(trackBrush, barX, barY, barWidth, 10);
				// The two handles are 20 px wide at each end of the selection. The selected range
				// between them is filled in the semi-transparent text colour.
				graphics.FillRectangle(thumbBrush, m_BarStartX, barY, 20, 10);
				graphics.FillRectangle(thumbBrush, m_BarEndX - 20, barY, 20, 10);
				graphics.FillRectangle(rangeBrush, m_BarStartX + 20, barY, m_BarEndX - m_BarStartX - 40, 10);
				// Handle positions are rescaled to 0–1000 of the track width. With a 1000 px track
				// and the start handle 250 px in, m_StartValue is 250. m_EndY records the bar's
				// top for the mouse-down hit tests.
				m_StartValue = 1000.0 / barWidth * (m_BarStartX - barX);
				m_EndValue = 1000.0 / barWidth * (m_BarEndX - barX);
				m_EndY = barY;
				borderPen.Dispose();
				gridBrush.Dispose();
				fineGridBrush.Dispose();
				fillBrush.Dispose();
				textBrush.Dispose();
				backBrush.Dispose();
				cursorBrush.Dispose();
				font.Dispose();
				bigFont.Dispose();
				stringFormat.Dispose();
				trackBrush.Dispose();
				thumbBrush.Dispose();
				rangeBrush.Dispose();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Scrolling this bar has no effect here.
		/// </summary>
		private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
		}

		/// <summary>
		/// Accepts only page numbers from 1 to m_Pages and stores them zero-based. Any other text,
		/// including text that does not parse, is replaced with the current page number.
		/// </summary>
		private void JumpPage_TextChanged(object sender, EventArgs e)
		{
			int result = 0;
			int.TryParse(JumpPage.Text, out result);
			if (result <= AppCommon.m_Pages && result > 0)
			{
				AppCommon.m_CurQueryPage = result - 1;
			}
			else
			{
				JumpPage.Text = (AppCommon.m_CurQueryPage + 1).ToString();
			}
		}

		/// <summary>
		/// Moves to the previous page, stopping at page 0.
		/// </summary>
		private void PrePage_Click(object sender, EventArgs e)
		{
			if (AppCommon.m_CurQueryPage > 0)
			{
				AppCommon.m_CurQueryPage--;
			}
		}

		/// <summary>
		/// Moves to the next page, stopping at the last page.
		/// </summary>
		private void NextPage_Click(object sender, EventArgs e)
		{
			if (AppCommon.m_CurQueryPage < AppCommon.m_Pages - 1)
			{
				AppCommon.m_CurQueryPage++;
			}
		}

		private void StartPage_Click(object sender, EventArgs e)
		{
			AppCommon.m_CurQueryPage = 0;
		}

		private void EndPage_Click(object sender, EventArgs e)
		{
			// Jumps to the last page, index m_Pages - 1.
			AppCommon.m_CurQueryPage = AppCommon.m_Pages - 1;
		}

		/// <summary>
		/// Text that does not parse, or is not positive, leaves the record page size unchanged.
		/// </summary>
		private void MaxPages_TextChanged(object sender, EventArgs e)
		{
			int result = 0;
			int.TryParse(((Control)sender).Text, out result);
			if (result > 0)
			{
				AppCommon.SetRecordPageSize(result);
			}
		}

		/// <summary>
		/// Pins the sample under the cursor, as found by the last paint, into the first empty of
		/// the 20 marker slots. Nothing is pinned when there is no cursor sample (index 0) or when
		/// every slot is taken. Focus goes to the chart, apparently so it gets key input.
		/// </summary>
		private void MeterHistoryChart_MouseClick(object sender, MouseEventArgs e)
		{
			int item = 0;
			for (item = 0; item < 20; item++)
			{
				if (AppCommon.m_IndexList[item] == -1 && AppCommon.m_CurIndex != 0)
				{
					AppCommon.m_IndexList[item] = AppCommon.m_CurIndex;
					break;
				}
			}
			MeterHistoryChart.Focus();
		}

		/// <summary>
		/// A left button places the horizontal ruler at the click, and a right button hides it.
		/// </summary>
		private void MeterHistoryChart_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Point point = new Point(MousePosition.X, MousePosition.Y);
				point = MeterHistoryChart.PointToClient(point);
				AppCommon.m_bRulerX = point.X;
				AppCommon.m_bRulerY = point.Y;
			}
			if (e.Button == MouseButtons.Right)
			{
				AppCommon.m_bRulerX = 0;
				AppCommon.m_bRulerY = 0;
			}
			Point clickPoint = new Point(Control.MousePosition.X, Control.MousePosition.Y);
			clickPoint = MeterHistoryChart.PointToClient(clickPoint);
			// Hit-tests the scrollbar using m_EndY from the last paint. A 20 × 20 area at the
			// start handle selects mode 1, the end handle mode 2, and the span between them mode
			// 3. Mode 3 also records the click X and both handle positions so the whole range can
			// be dragged by an offset.
			if (clickPoint.X >= m_BarStartX && clickPoint.X <= m_BarStartX + 20 && clickPoint.Y >= m_EndY && clickPoint.Y <= m_EndY + 20)
			{
				m_ButtonDown = 1;
			}
			if (clickPoint.X >= m_BarEndX - 20 && clickPoint.X <= m_BarEndX && clickPoint.Y >= m_EndY && clickPoint.Y <= m_EndY + 20)
			{
				m_ButtonDown = 2;
			}
			if (clickPoint.X >= m_BarStartX + 20 && clickPoint.X <= m_BarEndX - 20 && clickPoint.Y >= m_EndY && clickPoint.Y <= m_EndY + 20)
			{
				m_ButtonDown = 3;
				m_DownX = clickPoint.X;
				m_SX = m_BarStartX;
				m_EX = m_BarEndX;
			}
		}

		/// <summary>
		/// Opens the meter configuration dialog modally, with alarm setup cleared first.
		/// </summary>
		private void ChartsSet_Click(object sender, EventArgs e)
		{
			AppCommon.m_BsetAlarm = 0;
			AppCommon.m_pMeterConfig = new MetersConfig();
			AppCommon.m_pMeterConfig.ShowDialog();
		}

		private void MeterTrend_MouseClick(object sender, MouseEventArgs e)
		{
			MeterTrend.Focus();
		}

		/// <summary>
		/// Sets or clears the ruler position from clicks on the trend view, like the chart's
		/// mouse-down, using that control's client coordinates.
		/// </summary>
		private void MeterTrend_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Point point = new Point(MousePosition.X, Control.MousePosition.Y);
				point = MeterTrend.PointToClient(point);
				AppCommon.m_bRulerX = point.X;
				AppCommon.m_bRulerY = point.Y;
			}
			if (e.Button == MouseButtons.Right)
			{
				AppCommon.m_bRulerX = 0;
				AppCommon.m_bRulerY = 0;
			}
		}

		private void MainFrameWnd_KeyUp(object sender, KeyEventArgs e)
		{
			// G switches the grid flag between 0 and 1; any value other than 0 wraps back to 0.
			if (e.KeyCode == Keys.G)
			{
				AppCommon.m_bShowGrid++;
				if (AppCommon.m_bShowGrid < 0)
				{
					AppCommon.m_bShowGrid = 0;
				}
				if (AppCommon.m_bShowGrid > 1)
				{
					AppCommon.m_bShowGrid = 0;
				}
			}
			// Tab restores the chart range from the stored temporary limits, recomputes the shown
			// values and clears the meter selection.
			if (e.KeyCode == Keys.Tab)
			{
				AppCommon.ChartMax = AppCommon.TempChartMax;
				AppCommon.ChartMin = AppCommon.TempChartMin;
				AppCommon.SetAllShowValue();
				AppCommon.m_CurSelMeter = -1;
			}
			if (e.KeyCode == Keys.F5)
			{
				if (Toolbar.Visible)
				{
					Toolbar.Visible = false;
				}
				else
				{
					Toolbar.Visible = true;
				}
			}
			// F1 switches the X axis between date/time labels (mode 0) and elapsed-time labels.
			if (e.KeyCode == Keys.F1)
			{
				if (AppCommon.m_TimeType == 0)
				{
					AppCommon.m_TimeType = 1;
				}
				else
				{
					AppCommon.m_TimeType = 0;
				}
			}
			if (e.KeyCode == Keys.Up)
			{
				AppCommon.SetNextMeter();
			}
			if (e.KeyCode == Keys.Down)
			{
				AppCommon.SetPreMeter();
			}
			if (e.KeyCode == Keys.F2)
			{
				AppCommon.SetNextVisible();
			}
			// F3 moves to the next visible item like F2 and also restores the chart range from the
			// stored temporary limits.
			if (e.KeyCode == Keys.F3)
			{
				AppCommon.SetNextVisible();
				AppCommon.ChartMax = AppCommon.TempChartMax;
				AppCommon.ChartMin = AppCommon.TempChartMin;
			}
			// Releasing Ctrl clears the Ctrl flag.
			if (e.KeyCode == Keys.ControlKey)
			{
				AppCommon.m_bCtrl = 0;
			}
		}

		private void ExportChart_Click(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = "picture（*.png）|*.png";
				saveFileDialog.FilterIndex = 1;
				saveFileDialog.RestoreDirectory = true;
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = saveFileDialog.FileName;
					// The export is drawn by DrawPng at a fixed 1920 × 1080, independent of the
					// on-screen chart size. Any error, including one while saving, is shown in a
					// message box.
					Bitmap image = new Bitmap(1920, 1080);
					Graphics graphics = Graphics.FromImage(image);
					graphics.CompositingQuality = CompositingQuality.HighQuality;
					DrawPng(graphics, 1920, 1080);
					image.Save(fileName);
					graphics.Dispose();
					image.Dispose();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
