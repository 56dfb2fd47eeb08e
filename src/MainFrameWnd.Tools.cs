/*
 * Holds the main window's tool handlers: exporting history records to a tab-separated sheet, live
 * bar and chart mouse interaction, periodic uploads, and a daily spreadsheet log. History reads go
 * through AppCommon in a fixed order: a range is opened, then StartRead, a load or page read, and
 * EndRead. Live values come from AppCommon.m_Meters, which timer5 (change markers),
 * timeruptoServer (UDP frames) and AppendExcel (log rows) each walk meter by meter and channel by
 * channel. Mouse handlers share the bar positions m_BarStartX/m_BarEndX and the m_ButtonDown state
 * with other parts of the form, and keep zoom state in AppCommon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Management;
using RecorderMeterManager;

namespace MeterManager
{
	public partial class MainFrameWnd : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes the loaded history file as text: a header of channel names and units, then one
		/// line per record holding a time and one tab-separated value per shown channel. The file
		/// is GB2312 text under an .xls name.
		/// </summary>
		private void PrintGrid_Click(object sender, System.EventArgs e)
		{
			// Any exception ends the export with its message, and whatever rows were already
			// written stay in the file.
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				
				//设置文件类型 
				saveFileDialog.Filter = "Excel（*.XLS）|*.xls";
				saveFileDialog.FilterIndex = 1;
				
				//保存对话框是否记忆上次打开的目录 
				saveFileDialog.RestoreDirectory = true;
				//点了保存按钮进入 
				
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					// The bare file name is extracted but nothing below uses it.
					string localFilePath = saveFileDialog.FileName; //获得文件路径 
					string fileNameExt = localFilePath.Substring(localFilePath.LastIndexOf("\\") + 1); //获取文件名，不带路径

					// The column count comes from GetShowChannels, so the header and every row
					// have the same width.
					int nChannels = AppCommon.GetShowChannels();
					// A current history path shorter than three characters counts as no file
					// chosen, and the export stops with a message before anything is written.
					if (AppCommon.CurFilePath.Length < 3)
					{
                        if (AppCommon.m_Language == 0)
                        {
                            MessageBox.Show("请在历史文件里点击分析文件按钮以选择要分析的历史文件或先导入记录后再分析!");
                        }
                        else
                        {
                            MessageBox.Show("Please click the analyze file button in the history file to select the history file to analyze or import the record before analyzing!");
                        }

						return;
					}

					// CreateExport runs before the reads, so it happens even when the history
					// holds zero records and the file gets only the header.
					CreateExport();

					int nTxtNums = AppCommon.hisRecordNums;

					int TxtValue = 0;
					String strTxt = "";
					using (StreamWriter sw = new StreamWriter(localFilePath,false,Encoding.GetEncoding("gb2312")))
					{
						String strChannel = "时间\t";
                        if (AppCommon.m_Language == 0)
                        {
                            strChannel = "时间\t";
                        }
                        else
                        {
                            strChannel = "Time\t";
                        }
                        for (int i = 0; i < nChannels; i++)
						{
							strChannel += AppCommon.GetChannelName(i);
							strChannel += AppCommon.GetChannelUnit(i);
							strChannel += '\t';
						}
						sw.WriteLine(strChannel);

						// One page buffer is reused for every record. Slots 0 to 1023 hold channel
						// data and slot 1024 carries a sub-second count.
						short[] recValue = new short[1024 + 1];
						System.DateTime iniTime = new System.DateTime(1970, 1, 1, 0, 0, 0);
						System.DateTime	recTime = iniTime;
						AppCommon.StartRead();
						// The loop runs once per record from 0 to hisRecordNums - 1, and each
						// record becomes one line.
						for (UInt32 nTxt = 0; nTxt < nTxtNums; nTxt++)
						{					
							// The returned number is seconds since 1970 and is added to iniTime.
							UInt64 uNums = AppCommon.ReadRecordByPage(nTxt, recValue);
							string strRecord = "";
							// A positive slot 1024 adds (n - 1) tenths of a second and switches to
							// a format with a tenths digit. For example, 3600 seconds with a slot
							// value of 6 gives 0.5 s more, so the line starts with 01:00:00:5.
							// Zero or negative values give whole seconds.
							if (recValue[1024] > 0)
							{
								recTime = iniTime.AddSeconds(uNums);
								recTime = recTime.AddSeconds((recValue[1024]-1)/10f);
								strRecord = recTime.ToString("yyyy-MM-dd HH:mm:ss:f");
							}
							else
							{
								recTime = iniTime.AddSeconds(uNums);
								strRecord = recTime.ToString("yyyy-MM-dd HH:mm:ss");
							}
							for (int i = 0; i < nChannels; i++)
							{
								strRecord = strRecord+'\t';
								// Each shown channel is mapped to its slot in the page buffer.
								TxtValue = AppCommon.GetChannelDataIndex(i);
								if ((TxtValue >= 0)&&(TxtValue<1024))
								{
									// The raw short is divided by the channel's
									// GetChannelDataPoint value: raw 1234 with a divisor of 10
									// writes 123.4.
									strTxt = (recValue[TxtValue] / AppCommon.GetChannelDataPoint(i)).ToString();
								}
								else
								{
									// An index outside 0 to 1023 writes an empty cell, so the
									// column stays aligned with the header.
									strTxt = "";
								} 
								strRecord = strRecord+strTxt;
							}
							sw.WriteLine(strRecord);
						}
						AppCommon.EndRead();
					}
				}
			}
			catch (Exception ex)
			{
				// EndRead is repeated here so an exception during the reads still ends the read
				// session.
				AppCommon.EndRead();
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Parses text as an int and clamps it to [MinValue, MaxValue]. Text that fails to parse
		/// becomes 0 and then MinValue, so "abc" with a range of 1 to 20000 returns 1, and "30000"
		/// returns 20000. Both language branches clamp the same way.
		/// </summary>
		private int CheckIntValue(string strValue,int MinValue,int MaxValue)
		{
			int nValue = 0;
			
			int.TryParse(strValue,out nValue);
            if (AppCommon.m_Language == 0)
            {
                if (nValue < MinValue) nValue = MinValue;
                if (nValue > MaxValue) nValue = MaxValue;		
            }
            else
            {
                if (nValue < MinValue) nValue = MinValue;
                if (nValue > MaxValue) nValue = MaxValue;		
            }
			return nValue;
		}
		private void PrintRange1_TextChanged(object sender, System.EventArgs e)
		{
			// The clamped value is stored first and then written back into the box, so an empty or
			// out-of-range entry is at once replaced by a number from 1 to 20000.
			AppCommon.m_PrintRange1 = CheckIntValue(PrintRange1.Text,1,20000);
			PrintRange1.Text = AppCommon.m_PrintRange1.ToString();
		}

		private void PrintRange2_TextChanged(object sender, System.EventArgs e)
		{
			AppCommon.m_PrintRange2 = CheckIntValue(PrintRange2.Text,1,20000);
			PrintRange2.Text = AppCommon.m_PrintRange2.ToString();		
		}

		private void ChartSet_Click(object sender, System.EventArgs e)
		{
			// A new ReportSet is created on each click and kept in AppCommon.m_pReportSet before
			// it is shown as a modal dialog.
			AppCommon.m_pReportSet = new ReportSet();
            AppCommon.m_pReportSet.ShowDialog();
		}

		/// <summary>
		/// Paints one tile per live channel in a grid. Each tile has a grey background, a bar
		/// filled from the bottom in proportion to GetRealValue, and four text lines: percent,
		/// name, PV and unit. Any exception ends painting quietly.
		/// </summary>
		private void MeterBarView_Paint(object sender, PaintEventArgs e)
		{
			try
			{
                int nXMargin = 10;
                int nYMargin = 10;
                float nPillarWidth = 60;//支柱宽度
                Graphics graphics = e.Graphics;

                //画背景
                Brush TowBkBrush = new SolidBrush(Color.FromArgb(0, 0, 100));
                Pen gridpen = new Pen(Color.FromArgb(128, 128, 128), 2);
                graphics.FillRectangle(TowBkBrush, 0, 0, MeterCenter.Width, MeterCenter.Height);

                //获取参数个数
                int nShowChannel = AppCommon.GetMaxChannel();
                // The channel count is kept between 1 and 1024, so the grid maths below never
                // divides by a zero channel count.
                if (nShowChannel == 0) nShowChannel = 1;
                if (nShowChannel > 1024) nShowChannel = 1024;
                //调整相关参数
                int nChartwidth = MeterBarView.Width - nXMargin * 2;

                int nChartheight = MeterBarView.Height - nYMargin * 2;
                // nX is the number of tiles across at the default 60 px pillar. For a 620 px view
                // that gives 600 / 60 = 10.
                int nX = nChartwidth / (int)nPillarWidth;		//行数
                float nCol = 0;
                // With fewer channels than fit, the width is shared among them. The division is
                // integer, the result is capped at 200 px, and the space left over is split evenly
                // as a side margin nCol. For example, 2 channels in 600 px gives 300, capped to
                // 200, so nCol = (600 - 400) / 2 = 100. 4 channels give 150 each and nCol = 0.
                if (nShowChannel < nX)
                {
                    nX = nShowChannel;
                    nPillarWidth = nChartwidth / nX;
                    if (nPillarWidth >= 200) nPillarWidth = 200;
                    nCol = (nChartwidth - nPillarWidth * nX) / 2;
                }
                // ny is the row count rounded up: 25 channels at 10 across need 3 rows, and the
                // last row holds 5 tiles.
                int ny = nShowChannel / nX;	//列数
                int nChannels = nShowChannel;
                if (nShowChannel % nX != 0)
                {
                    ny++;
                }
                if (ny == 0) return;
                if (nX == 0) return;
                
                // Each tile is its cell less 10 px, placed 5 px into the cell. Tiles smaller than
                // 5 px in either direction are not drawn at all.
                float boardWidth = nPillarWidth - 10;//矩形宽度
                float boardHeight = nChartheight / (float)ny - 10;//矩形高度
                float xcheckwidth = (nChartwidth - nCol * 2) / nX;//每行象素
                float ycheckwidth = nChartheight / (float)ny;
                if ((boardWidth < 5) || (boardHeight < 5))
                {
                    return;
                }

                int nx = 0;
                int nDrawLine = 0;
                Brush GreenBarBrush = new SolidBrush(Color.FromArgb(0, 150, 0));
                float fromY = 0;
                Brush DiscBarBrush = new SolidBrush(Color.FromArgb(100, 100, 100));
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                Font TowFont16 = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Pixel);
                RectangleF rfCharText = new RectangleF(0, 0, boardWidth, boardHeight);
                float value = 0.0f;
                Brush WhiteBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                Brush RedBrush = new SolidBrush(Color.FromArgb(255, 0, 0));
                Brush YellowBrush = new SolidBrush(Color.FromArgb(255, 255, 0));

                for (nDrawLine = 0; nDrawLine < ny; nDrawLine++)
                {
                    for (nx = 0; nx < nX; nx++)
                    {
                        // Skipping here passes over the rest of the last, partly filled row once
                        // every channel has been drawn.
                        if ((nx + nDrawLine * nX) >= nShowChannel)
                        {
                            continue;
                        }
                        graphics.FillRectangle(DiscBarBrush, nx * xcheckwidth + nXMargin + nCol + 5, nDrawLine * ycheckwidth + nYMargin + 5, boardWidth, boardHeight);
                        // Channels are numbered row by row: tile (nx, row) shows channel nx + row
                        // * nX.
                        value = AppCommon.GetRealValue(nx + nDrawLine * nX);
                        // The bar height is boardHeight times the value. A value of 0.5 in a 100
                        // px tile fills the lower 50 px, because the bar's top is offset by
                        // boardHeight - fromY.
                        fromY = boardHeight * AppCommon.GetRealValue(nx + nDrawLine * nX);
                        // The value is compared as a percentage. Above ChartTime the bar is red,
                        // below Netport it is yellow, and otherwise it is green. The three
                        // branches draw the same text in the same places.
                        if (value * 100 > AppCommon.ChartTime)	//如果温度超过报警温度
                        {
                            graphics.FillRectangle(RedBrush, nx * xcheckwidth + nXMargin + nCol + 5, nDrawLine * ycheckwidth + nYMargin + 5 + (boardHeight - fromY), boardWidth, fromY);
                            rfCharText.X = nx * xcheckwidth + nXMargin + nCol + 5;
                            // The text rectangle is 30 px high and moved down by 0, 25, 45 and 65
                            // px for the percent, name, PV and unit lines.
                            rfCharText.Height = 30;//由于垂直方向的原因需要调整标识偏移到底格y坐标
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 5;
                            graphics.DrawString((value * 100).ToString("00.0") + "%", TowFont16, WhiteBrush, rfCharText, stringFormat);
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 25 + 5;
                            graphics.DrawString(AppCommon.GetRealName(nx + nDrawLine * nX), TowFont16, WhiteBrush, rfCharText, stringFormat);
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 65 + 5;
                            graphics.DrawString(AppCommon.GetRealUnit(nx + nDrawLine * nX), TowFont16, WhiteBrush, rfCharText, stringFormat);
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 45 + 5;
                            graphics.DrawString((AppCommon.GetRealPV(nx + nDrawLine * nX)).ToString(), TowFont16, WhiteBrush, rfCharText, stringFormat);
                        }
                        else if (value * 100 < AppCommon.Netport)//如果温度小于报警温度
                        {
                            graphics.FillRectangle(YellowBrush, nx * xcheckwidth + nXMargin + nCol + 5, nDrawLine * ycheckwidth + nYMargin + 5 + (boardHeight - fromY), boardWidth, fromY);
                            rfCharText.X = nx * xcheckwidth + nXMargin + nCol + 5;
                            rfCharText.Height = 30;//由于垂直方向的原因需要调整标识偏移到底格y坐标
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 5;
                            graphics.DrawString((value * 100).ToString("00.0") + "%", TowFont16, WhiteBrush, rfCharText, stringFormat);
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 25 + 5;
                            graphics.DrawString(AppCommon.GetRealName(nx + nDrawLine * nX), TowFont16, WhiteBrush, rfCharText, stringFormat);
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 65 + 5;
                            graphics.DrawString(AppCommon.GetRealUnit(nx + nDrawLine * nX), TowFont16, WhiteBrush, rfCharText, stringFormat);
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 45 + 5;
                            graphics.DrawString((AppCommon.GetRealPV(nx + nDrawLine * nX)).ToString(), TowFont16, WhiteBrush, rfCharText, stringFormat);
                        }
                        else
                        {
                            graphics.FillRectangle(GreenBarBrush, nx * xcheckwidth + nXMargin + nCol + 5, nDrawLine * ycheckwidth + nYMargin + 5 + (boardHeight - fromY), boardWidth, fromY);
                            rfCharText.X = nx * xcheckwidth + nXMargin + nCol + 5;
                            rfCharText.Height = 30;//由于垂直方向的原因需要调整标识偏移到底格y坐标
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 5;
                            graphics.DrawString((value * 100).ToString("00.0") + "%", TowFont16, WhiteBrush, rfCharText, stringFormat);
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 25 + 5;
                            graphics.DrawString(AppCommon.GetRealName(nx + nDrawLine * nX), TowFont16, WhiteBrush, rfCharText, stringFormat);
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 65 + 5;
                            graphics.DrawString(AppCommon.GetRealUnit(nx + nDrawLine * nX), TowFont16, WhiteBrush, rfCharText, stringFormat);
                            rfCharText.Y = nDrawLine * ycheckwidth + nYMargin + 45 + 5;
                            graphics.DrawString((AppCommon.GetRealPV(nx + nDrawLine * nX)).ToString(), TowFont16, WhiteBrush, rfCharText, stringFormat);
                        }
                    }
                }
                // The brushes, pen, font and format are disposed only when the loop finishes. An
                // exception skips these calls.
                TowBkBrush.Dispose();
                gridpen.Dispose();
                GreenBarBrush.Dispose();
                DiscBarBrush.Dispose();
                stringFormat.Dispose();
                TowFont16.Dispose();
                WhiteBrush.Dispose();
                RedBrush.Dispose();
                YellowBrush.Dispose();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Tracks the cursor over the history chart and moves the range bars according to
        /// m_ButtonDown: 1 moves the start bar, 2 moves the end bar and 3 drags both. The record
        /// range is then reopened and the chart buffer reloaded on every move, with or without a
        /// button held.
        /// </summary>
        private void MeterHistoryChart_MouseMove(object sender, MouseEventArgs e)
        {
            Point pos = MeterHistoryChart.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            AppCommon.m_CurPointX = pos.X;
            AppCommon.m_CurPointY = pos.Y;
            if (m_ButtonDown == 1)
            {
                Point point = MeterHistoryChart.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                // The start bar only moves while it stays at least 100 px left of the end bar, and
                // the end bar only moves while it stays at least 100 px right of the start. This
                // keeps the 100 px gap in both directions.
                if (pos.X <= m_BarEndX - 100)
                {
                    m_BarStartX = point.X;
                }
            }

            if (m_ButtonDown == 2)
            {
                Point point = MeterHistoryChart.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                if (point.X >= m_BarStartX + 100)	//保证两条线之间的间距大于100
                {
                    m_BarEndX = point.X;
                }
            }

            if (m_ButtonDown == 3)	//拖动 
            {
                Point point = pos;
                // Dragging shifts both bars by the same distance from the mouse-down point
                // m_DownX. It starts from the positions saved at press (m_SX, m_EX), so the bars
                // keep their spacing. Nothing here limits them to the chart.
                m_BarStartX = m_SX - (m_DownX - point.X);
                m_BarEndX = m_EX - (m_DownX - point.X);

            }
            // hisTime is one thousandth of the queried span, so m_StartValue and m_EndValue work
            // on a 0 to 1000 scale. For a span of 100000, hisTime is 100 and a start value of 250
            // opens from query start + 25000.
            double hisTime = (double)(AppCommon.hisQueryEndTime - AppCommon.hisQueryStartTime) / 1000;

            AppCommon.OpenRecord(AppCommon.hisQueryStartTime + (UInt64)(m_StartValue * hisTime),
                                        AppCommon.hisQueryStartTime + (UInt64)(m_EndValue * hisTime));
            AppCommon.StartRead();
            AppCommon.LoadToChartBuffer();
            AppCommon.EndRead();
        }

        private void ToolMb_Click(object sender, System.EventArgs e)
        {
            WebForm webForm = new WebForm();
            webForm.ShowDialog();
        }

        /// <summary>
        /// Sends one UDP datagram made of imeiStr's UTF-8 bytes followed by the first nLen bytes of
        /// tempByte, to port 8080 of the first IPv4 address the host name resolves to. Every
        /// failure is swallowed, and a zero length sends nothing.
        /// </summary>
        public void SendToServer(string imeiStr, Byte[] tempByte, int nLen)
        {
            if (nLen == 0)
            {
                return;
            }

            UdpClient socketClient = null;
            try
            {
                IPAddress[] addresses = Dns.GetHostAddresses("www.data-upload.example");
                IPAddress ipv4Address = null;
                // Only IPv4 is used. If none is found, the endpoint is built with a null address,
                // which throws and is caught below.
                foreach (IPAddress address in addresses)
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        ipv4Address = address;
                        break;
                    }
                }
                IPEndPoint object_ip = new IPEndPoint(ipv4Address, 8080);
                byte[] imeiData = Encoding.UTF8.GetBytes(imeiStr);

                byte[] combinedData = new byte[imeiData.Length + nLen];
                Buffer.BlockCopy(imeiData, 0, combinedData, 0, imeiData.Length);
                // Only nLen bytes are copied, so a frame buffer larger than the frame can be
                // passed.
                Buffer.BlockCopy(tempByte, 0, combinedData, imeiData.Length, nLen);

                socketClient = new UdpClient();
                socketClient.Send(combinedData, combinedData.Length, object_ip);
            }
            catch (SocketException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                // Ensure the UdpClient is closed even if an exception occurs
                if (socketClient != null)
                {
                    socketClient.Close();
                    socketClient.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds one frame per meter from its live values and sends each one through SendToServer
        /// while m_OnShow is 1. A frame is: address, 0x04, 0, two big-endian bytes per channel, and
        /// a big-endian CRC16 over everything before it.
        /// </summary>
        private void timeruptoServer_Tick(object sender, EventArgs e)
        {
            UInt16 ccrc = 0;
            Int16 nchanel = 0;
            if (AppCommon.m_OnShow != 1) return;
            // The buffer has 3 header bytes and 2 CRC bytes, which leaves room for 1440 channels.
            Byte[] tempByte = new Byte[2885];
            int nMeters = AppCommon.GetMeterNums();
            Int16 nValue = 0;

            for (int j = 0; j < nMeters; j++)
            {
                // nMeter is a cursor kept across ticks. Starting from 0, each pass matches j,
                // moves the cursor on and wraps it to 0 after the last meter, so one tick sends
                // every meter in order. The loop stops at the first j that does not match the
                // cursor.
                if (nMeter != j) break;
                nMeter++;
                nchanel = 0;
                if (nMeter >= nMeters) nMeter = 0;
                tempByte[0] = ((Byte)(AppCommon.m_Meters[j].Addr));
                tempByte[1] = 0x04;
                tempByte[2] = 0;
                for (int i = 0; i < AppCommon.m_Meters[j].MaxChannel; i++)
                {
                    // PValuePoint sets the decimal scaling before the value is cut to a 16-bit
                    // integer: -1 divides by 10, and 0 to 5 multiply by 10 to that power. For
                    // example, 12.34 with 2 places becomes 1234 and is sent as 0x04 0xD2.
                    switch (AppCommon.m_Meters[j].PValuePoint[i])
                    {
                        case -1:
                            nValue = (Int16)(AppCommon.m_Meters[j].PValue[i] / 10);
                            break;
                        case 0:
                            nValue = (Int16)(AppCommon.m_Meters[j].PValue[i] * 1);
                            break;
                        case 1:
                            nValue = (Int16)(AppCommon.m_Meters[j].PValue[i] * 10);
                            break;
                        case 2:
                            nValue = (Int16)(AppCommon.m_Meters[j].PValue[i] * 100);
                            break;
                        case 3:
                            nValue = (Int16)(AppCommon.m_Meters[j].PValue[i] * 1000);
                            break;
                        case 4:
                            nValue = (Int16)(AppCommon.m_Meters[j].PValue[i] * 10000);
                            break;
                        case 5:
                            nValue = (Int16)(AppCommon.m_Meters[j].PValue[i] * 100000);
                            break;
                        default: break;
                    }

                    tempByte[3 + i * 2] = (Byte)(nValue >> 8);
                    tempByte[4 + i * 2] = (Byte)(nValue & 0xff);
                    nchanel = (Int16)(nchanel + 1);
                }
                // nchanel counts the channels written, so the CRC covers 3 + 2 * channels bytes
                // and sits right after them. The frame length is that count plus 2.
                ccrc = CRC16Calc(tempByte, nchanel * 2 + 3);
                tempByte[nchanel * 2 + 3] = Convert.ToByte(ccrc >> 8);
                tempByte[nchanel * 2 + 4] = Convert.ToByte(ccrc & 0xff);

                SendToServer(AppCommon.m_ServerPath,tempByte,nchanel * 2 + 5);
            }
        }

        private void TimerClient_Tick(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The alarm flag is set before MetersConfig is created and shown modally, and the form is
        /// kept in AppCommon.m_pMeterConfig.
        /// </summary>
        private void AlarmSet_Click(object sender, System.EventArgs e)
        {
            AppCommon.m_BsetAlarm = 1;//警报界面
            AppCommon.m_pMeterConfig = new MetersConfig();
            AppCommon.m_pMeterConfig.ShowDialog();
        }

        /// <summary>
        /// Keeps a fading change marker for each of the first nShowChannel channels, counted across
        /// meters 0 to 511 in order. A jump larger than ChangeValue from PChangeValue sets the
        /// marker to 10. Each later tick without such a jump counts it down by one to 0. For
        /// example, 25.0 against 24.0 with ChangeValue 0.5 sets it to 10.
        /// </summary>
        private void timer5_Tick(object sender, System.EventArgs e)
        {
            int nMeter = 0;
            int nChannel = 0;
            int nShowChannel = AppCommon.GetMaxChannel();
            float changeData = 0;
            if (nShowChannel > 1024) nShowChannel = 1024;
            int nCuChannel = 0;
            for (nMeter = 0; nMeter < 512; nMeter++)
            {
                for (nChannel = 0; nChannel < AppCommon.m_Meters[nMeter].MaxChannel; nChannel++)
                {
                    // Channels past the cap are still visited but left unchanged, so only the
                    // first nShowChannel channels get markers.
                    if (nCuChannel >= nShowChannel) continue;
                    changeData = AppCommon.m_Meters[nMeter].PValue[nChannel] - AppCommon.m_Meters[nMeter].PChangeValue[nChannel];
                    if (changeData < 0) changeData = -changeData;
                    if (changeData > AppCommon.ChangeValue)
                    {
                        AppCommon.m_Meters[nMeter].PChange[nChannel] = 10;
                    }
                    else if (AppCommon.m_Meters[nMeter].PChange[nChannel] > 0)
                    {
                        AppCommon.m_Meters[nMeter].PChange[nChannel] = (Byte)(AppCommon.m_Meters[nMeter].PChange[nChannel] - 1);
                    }
                    else
                    {
                        AppCommon.m_Meters[nMeter].PChange[nChannel] = 0;
                    }
                    nCuChannel++;
                }
            }
        }

        private void timer6_Tick(object sender, System.EventArgs e)
        {
            if (AppCommon.m_EnableContorl == 1)
            {
                // RealSetControl runs before RealSetSegment, and both run only while
                // m_EnableContorl is 1.
                RealSetControl();
                RealSetSegment();
            }
        }

        private void AppPage_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private void SetControl_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void AppPage_MouseCaptureChanged(object sender, EventArgs e)
        {

        }

        private void SetControl_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void SetControl_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            SetControl_CellClick(sender, e);

        }

        //曲线点击时间
        private void MouseZoom()
        {
            if (AppCommon.m_CurTimeIndex != 0)
            {
                AppCommon.SetZoom(AppCommon.m_CurTimeIndex);

                AppCommon.StartRead();
                AppCommon.LoadToChartBuffer();
                AppCommon.EndRead();
            }
        }

        private void MeterHistoryChart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // With the Ctrl flag set, a left double-click zooms in time and a right double-click
            // restores the default zoom. Both return before the value-zoom code below.
            if ((AppCommon.m_bCtrl == 1) && (System.Windows.Forms.MouseButtons.Left == e.Button))
            {
                MouseZoom();
                return;
            }
            if ((AppCommon.m_bCtrl == 1) && (System.Windows.Forms.MouseButtons.Right == e.Button))
            {
                AppCommon.SetDefaultZoom();
                return;
            }
            // The plot area here is rebuilt from the same margins as the chart drawing, so the
            // click can be mapped to a value. Pixel offsets are measured from the chart's top-left
            // corner.
            Point pos = MeterHistoryChart.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));

            int nXMargin = 5;
            int nYMargin = 5;
            int nLeftSideWidth = 80;
            int nTopHeight = 40;
            int nBottomHeight = 40;
            int nRightSideWidth = 10;
            int nIntervalDataWidth = 200;
            int nChanels = AppCommon.GetShowChannels();
            int nLines = nChanels / 32;
            // The data column on the right is 100 px per started block of 32 channels: 32 channels
            // give 100, 40 give 200 and 64 give 200. In a 1000 px chart with 40 channels the grid
            // is 990 - 80 - 10 - 200 = 700 px wide.
            if (AppCommon.GetShowChannels() % 32 == 0)
            {
                nIntervalDataWidth = ((AppCommon.GetShowChannels() / 32) * 100);
                nLines = (AppCommon.GetShowChannels() / 32);
            }
            else
            {
                nIntervalDataWidth = (((AppCommon.GetShowChannels() / 32) + 1) * 100);
            }

            int nChartWidth = MeterHistoryChart.Width - nXMargin * 2;
            int nChartHeight = MeterHistoryChart.Height - nYMargin * 2;

            float nGridWidth = nChartWidth - nLeftSideWidth - nRightSideWidth - nIntervalDataWidth;
            RectangleF CoordRect = new RectangleF(nXMargin + nLeftSideWidth, nYMargin + nTopHeight,
                                         nGridWidth, nChartHeight - nBottomHeight - nTopHeight);
            float recMaxTemp = AppCommon.ChartMax;
            float recMinTemp = AppCommon.ChartMin;
            // A range that is empty or reversed is widened to 10 units, so zoom and the grid step
            // stay positive.
            if (recMaxTemp <= recMinTemp) recMaxTemp = recMinTemp + 10;
            float nTempItem = (recMaxTemp - recMinTemp) / AppCommon.ChartYGrid;
            float zoom = (recMaxTemp - recMinTemp) / CoordRect.Height;
            // A left double-click inside the plot, while no value zoom is active, zooms to one
            // grid step either side of the clicked value, truncated to whole numbers. For example,
            // with max 100, min 0, a 400 px plot and 10 grid lines, zoom is 0.25 per px and the
            // step is 10. A click 100 px down maps to 75 and gives a window of 65 to 85.
            if (System.Windows.Forms.MouseButtons.Left == e.Button)
            {
                if ((pos.X >= CoordRect.X) && (pos.X <= CoordRect.X + CoordRect.Width)
                    && (pos.Y >= CoordRect.Y) && (pos.Y <= CoordRect.Y + CoordRect.Height)
                    && (AppCommon.m_bZoom == 0))
                {
                    AppCommon.m_bZoom = 1;
                    AppCommon.m_ZoomMax = (int)((recMaxTemp) - (pos.Y - CoordRect.Y) * zoom);
                    AppCommon.m_ZoomMax = AppCommon.m_ZoomMax + (int)nTempItem;
                    AppCommon.m_ZoomMin = (int)(recMaxTemp - (pos.Y - CoordRect.Y) * zoom);
                    AppCommon.m_ZoomMin = AppCommon.m_ZoomMin - (int)nTempItem;
                    // When the step truncates to 0 the window collapses, and the zoom is switched
                    // off again.
                    if (AppCommon.m_ZoomMin == AppCommon.m_ZoomMax) AppCommon.m_bZoom = 0;
                }
            }
            else if (System.Windows.Forms.MouseButtons.Right == e.Button)
            {
                AppCommon.m_bZoom = 0;
            }
            // Both bars are reset to 0 after any double-click that reaches this point.
            m_BarStartX = 0;
            m_BarEndX = 0;
        }

        /// <summary>
        /// Does the same value zoom for the trend chart: a left double-click inside the plot zooms
        /// to one grid step around the clicked value, and a right double-click clears the zoom.
        /// There is no Ctrl handling and the range bars are not touched.
        /// </summary>
        private void MeterTrend_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point pos = MeterTrend.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));

            int nXMargin = 5;
            int nYMargin = 5;
            int nLeftSideWidth = 80;
            int nTopHeight = 40;
            int nBottomHeight = 40;
            int nRightSideWidth = 10;
            int nIntervalDataWidth = 200;
            int nChanels = AppCommon.GetShowChannels();
            int nLines = nChanels / 32;
            if (AppCommon.GetShowChannels() % 32 == 0)
            {
                nIntervalDataWidth = ((AppCommon.GetShowChannels() / 32) * 100);
                nLines = (AppCommon.GetShowChannels() / 32);
            }
            else
            {
                nIntervalDataWidth = (((AppCommon.GetShowChannels() / 32) + 1) * 100);
            }

            int nChartWidth = MeterTrend.Width - nXMargin * 2;
            int nChartHeight = MeterTrend.Height - nYMargin * 2;

            float nGridWidth = nChartWidth - nLeftSideWidth - nRightSideWidth - nIntervalDataWidth;
            RectangleF CoordRect = new RectangleF(nXMargin + nLeftSideWidth, nYMargin + nTopHeight,
                                         nGridWidth, nChartHeight - nBottomHeight - nTopHeight);
            float recMaxTemp = AppCommon.ChartMax;
            float recMinTemp = AppCommon.ChartMin;
            if (recMaxTemp <= recMinTemp) recMaxTemp = recMinTemp + 10;
            float nTempItem = (recMaxTemp - recMinTemp) / AppCommon.ChartYGrid;
            float zoom = (recMaxTemp - recMinTemp) / CoordRect.Height;
            if (System.Windows.Forms.MouseButtons.Left == e.Button)
            {
                if ((pos.X >= CoordRect.X) && (pos.X <= CoordRect.X + CoordRect.Width)
                    && (pos.Y >= CoordRect.Y) && (pos.Y <= CoordRect.Y + CoordRect.Height)
                    && (AppCommon.m_bZoom == 0))
                {
                    AppCommon.m_bZoom = 1;
                    AppCommon.m_ZoomMax = (int)((recMaxTemp) - (pos.Y - CoordRect.Y) * zoom);
                    AppCommon.m_ZoomMax = AppCommon.m_ZoomMax + (int)nTempItem;
                    AppCommon.m_ZoomMin = (int)(recMaxTemp - (pos.Y - CoordRect.Y) * zoom);
                    AppCommon.m_ZoomMin = AppCommon.m_ZoomMin - (int)nTempItem;
                    if (AppCommon.m_ZoomMin == AppCommon.m_ZoomMax)
                    {
                        AppCommon.m_bZoom = 0;
                        return;
                    }
                }
            }
            else if (System.Windows.Forms.MouseButtons.Right == e.Button)
            {
                AppCommon.m_bZoom = 0;
                return;
            }
        }

        private void MainFrameWnd_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
            {
                // Pressing Ctrl only sets m_bCtrl. Nothing shown here clears it.
                AppCommon.m_bCtrl = 1;
            }
        }

        /// <summary>
        /// Writes to the log for the current day, and turns its own timer off first. The file is
        /// excel\yyMMdd.xls under the executable path, with the day taken from GetNowTime seconds
        /// since 1970. The first tick of a day creates the file with only its header and adds no
        /// data row, and later ticks append one row each.
        /// </summary>
        private void timer7_Tick(object sender, System.EventArgs e)
        {
            timer7.Enabled = false;
            System.DateTime currentTime = new System.DateTime(1970, 1, 1, 0, 0, 0);
            currentTime = currentTime.AddSeconds(AppCommon.GetNowTime());
            string strFilePath = AppCommon.m_exePath + "\\excel\\" + currentTime.ToString("yyMMdd") + ".xls";
            if (!File.Exists(strFilePath))
            {
                CreateExcel(strFilePath);
                return;
            }
            AppendExcel(strFilePath);
        }

        private void SetControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void SetSegment_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void SetSegment_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void SetSegment_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            SetSegment_CellClick(sender, e);

        }

        private void SetSegment_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void SetControl_RowHeightInfoNeeded(object sender, DataGridViewRowHeightInfoNeededEventArgs e)
        {

        }

        private void MeterHistoryChart_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends a bar drag. A right release also resets all 20 entries of
            // m_IndexList to -1.
            m_ButtonDown = 0;
            if (e.Button == MouseButtons.Right)
            {
                for (int i = 0; i < 20; i++)
                {
                    AppCommon.m_IndexList[i] = -1;
                }
            }
        }

        /// <summary>
        /// Writes the daily header line of time plus name and unit per channel, in UTF-8 with CRLF.
        /// The column count comes from GetMaxChannel. Errors are ignored.
        /// </summary>
        private void CreateExcel(string path)
        {
            try
            {
                FileStream file;
                int nChannels = AppCommon.GetMaxChannel();
                file = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                String strChannel = "时间\t";
                if (AppCommon.m_Language == 0)
                {
                    strChannel = "时间\t";
                }
                else
                {
                    strChannel = "Time\t";
                }
                for (int i = 0; i < nChannels; i++)
                {
                    strChannel += AppCommon.GetChannelName(i);
                    strChannel += AppCommon.GetChannelUnit(i);
                    strChannel += '\t';
                }
                Byte[] tempByte = Encoding.UTF8.GetBytes(strChannel + "\r\n");
                file.Write(tempByte, 0, tempByte.Length);
                file.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one UTF-8 row: the time as yy-MM-dd HH:mm:ss, then each channel's PValue with
        /// three decimals, across meters 0 to 511 in order. Errors are ignored.
        /// </summary>
        private void AppendExcel(string path)
        {
            try
            {
                int nMeter = 0;
                int nChannel = 0;
                int nShowChannel = AppCommon.GetMaxChannel();
                
                float data = 0;
                if (nShowChannel > 1024) nShowChannel = 1024;
                int nCuChannel = 0;
                FileStream file = new FileStream(path, FileMode.Append, FileAccess.Write);
                System.DateTime currentTime = new System.DateTime(1970, 1, 1, 0, 0, 0);
                currentTime = currentTime.AddSeconds(AppCommon.GetNowTime());
                String strChannel = currentTime.ToString("yy-MM-dd HH:mm:ss");
                for (nMeter = 0; nMeter < 512; nMeter++)
                {
                    for (nChannel = 0; nChannel < AppCommon.m_Meters[nMeter].MaxChannel; nChannel++)
                    {
                        // A tab is added for every channel, including channels past the 1024 cap,
                        // so those columns stay empty but are still counted.
                        strChannel += '\t';
                        if (nCuChannel >= nShowChannel) continue;
                        data = AppCommon.m_Meters[nMeter].PValue[nChannel];
                        strChannel += data.ToString("0.000");
                        nCuChannel++;
                    }
                }
                strChannel += "\r\n";
                Byte[] tempByte = Encoding.UTF8.GetBytes(strChannel);
                file.Write(tempByte, 0, tempByte.Length);
                file.Close();
            }
            catch
            {
            }
        }

        private void SwitchToXLS()
        {

        }

        private void ShowToGrid(int nChannel)
        {

        }

        private void SwitchList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void GridViewParm_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit dispose. The base form disposal
            // always runs.
            if (disposing && components != null) 
			{
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
