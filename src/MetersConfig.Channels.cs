/*
 * Lets the user edit the selected meter's channels one page of eight at a time, and saves the
 * global timing, chart and grid settings. Each per-channel handler writes its control's value into
 * an AppCommon.m_Meters[Meter.SelectedIndex] array at slot + m_CurPage*8, so m_CurPage decides
 * which channel an edit reaches. These handlers write nothing while no meter is selected. The page
 * buttons change m_CurPage, relabel the page through SetCn or SetEn, then call LoadDefault to
 * refill the controls. The copy buttons spread the first row's value over the rest of the page or
 * over every meter and channel, depending on CheckBoxPages, and SaveConfig_Click persists the
 * shared state through AppCommon.WriteInfo.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using ZXing;
using System.Management;
using System.Runtime.InteropServices.WindowsRuntime;

namespace MeterManager
{
	public partial class MetersConfig : System.Windows.Forms.Form
	{
		/// <summary>
		/// Saves the global timing, chart and grid settings, then the selected meter's name,
		/// channel count and address, and writes everything out through AppCommon.WriteInfo. Each
		/// field is clamped by CheckIntValue or CheckFloatValue to the bounds given in the call.
		/// </summary>
		private void SaveConfig_Click(object sender, System.EventArgs e)
		{
			// Each parsed value goes straight into its shared AppCommon field, so it changes in
			// memory before WriteInfo is reached. CommTime takes 200..30000 and RecorderTime takes
			// 1..3600.
			AppCommon.CommTime = CheckIntValue(CommTime.Text,200,30000);
			AppCommon.RecorderTime = CheckIntValue(RecorderTime.Text,1,3600);
			AppCommon.ChartTime = CheckIntValue(ChartTime.Text,1,100);
			AppCommon.Netport = CheckIntValue( Netport.Text,1,100);
			// The bounds passed here differ: ChartMax takes -200000..200000, but ChartMin takes
			// only -30000..30000.
			AppCommon.ChartMax = CheckFloatValue(ChartMax.Text.ToString (),-200000f,200000f);
			AppCommon.ChartMin = CheckFloatValue(ChartMin.Text.ToString (),-30000f,30000f);

			// The Temp pair is reset to the bounds just saved, so after every save it starts equal
			// to ChartMax and ChartMin.
			AppCommon.TempChartMax = AppCommon.ChartMax;
			AppCommon.TempChartMin = AppCommon.ChartMin;

			// ChartPoint uses the same -1..5 bounds as the per-channel Point boxes. The grid
			// counts take 4..50, and RealLen takes 0..200000.
			AppCommon.ChartPoint = CheckIntValue( ChartPoint.Text,-1,5);
			AppCommon.ChartXGrid = CheckIntValue( ChartXGrid.Text,4,50);
			AppCommon.ChartYGrid = CheckIntValue( ChartYGrid.Text,4,50);
			AppCommon.RealLen = CheckIntValue(RealLen.Text,0,200000);

			// LoadDefault runs before the channel-count check. The form is refreshed with the new
			// global values even when the meter part is rejected below.
			LoadDefault();

			// A SelectedIndex of -1 means nothing is selected in the Meter list. In that case the
			// meter block is skipped and only the global values are written.
			if(Meter.SelectedIndex!=-1)
			{
				// This is the total after the edit: the current total, minus this meter's old
				// channel count, plus the typed count as it is stored below (1..256; empty or
				// non-numeric text counts as 1). Example: a total of 1000, this meter at 16,
				// and 40 typed gives 1000 + 40 - 16 = 1024, which is still accepted.
				int uintchannle= AppCommon.GetMaxChannel()+ CheckIntValue( MaxChannel.Text,1,256) - AppCommon.m_Meters[Meter.SelectedIndex].MaxChannel;
				// 1024 is the cap on channels summed across all meters. The check runs before any
				// meter field changes, so a rejected edit leaves the meter record as it was.
				if(uintchannle > 1024)
				{
					// Language 1 gets the English text, and any other value gets the Chinese
					// message.
					if(AppCommon.m_Language==1)//English
						MessageBox.Show("The current channel number exceeds the maximum channel number of 1024, adding failed!");
					else
						MessageBox.Show("通道数量总共不能超过1024通道，添加失败，请修改!");
					// Returning here also skips WriteInfo. The global AppCommon values set above
					// stay changed in memory but are not written out by this click.
					return;
				}
				// These assignments run only after the total has passed the check. MaxChannel goes
				// through the same CheckIntValue call used in the sum, so the stored count equals
				// the one that was counted.
				AppCommon.m_Meters[Meter.SelectedIndex].MeterName = HardName.Text;
				AppCommon.m_Meters[Meter.SelectedIndex].MaxChannel = CheckIntValue(MaxChannel.Text,1,256);
				AppCommon.m_Meters[Meter.SelectedIndex].Addr = CheckIntValue(Addr.Text,1,100);
			}
			// WriteInfo runs whenever the channel check did not reject the edit, whether or not a
			// meter is selected.
			AppCommon.WriteInfo();
		}

		/// <summary>
		/// Steps back one page of eight channels and stops at page 0 rather than wrapping. SetCn
		/// and SetEn relabel the page for language 0 and 1, then LoadDefault reloads the controls
		/// for the new page.
		/// </summary>
		private void SavePrePage_Click(object sender, System.EventArgs e)
		{
			 
			m_CurPage--;
			if(m_CurPage<0)
			{
				m_CurPage=0; 
			}
			// A language value other than 0 or 1 matches no case. The labels then keep their old
			// text, but LoadDefault still reloads the page.
			switch(AppCommon.m_Language)
			{
				case 0:
					SetCn();
					break;
				case 1:
					SetEn();
					break;
			}
			LoadDefault();
		}

		/// <summary>
		/// Moves forward one page of eight channels, relabels it for the current language and
		/// reloads the controls through LoadDefault.
		/// </summary>
		private void SaveNextPage_Click(object sender, System.EventArgs e)
		{
			
			m_CurPage++;
			// Page 31 is the last: 32 pages of eight cover channel indexes 0..255. Unlike the back
			// button, which stops at 0, this one wraps. Example: on page 31 a click gives 32,
			// which is reset to 0.
			if(m_CurPage>31)
			{
				m_CurPage=0;
			}
			switch(AppCommon.m_Language)
			{
				case 0:
					SetCn();
					break;
				case 1:
					SetEn();
					break;
			}
			LoadDefault();
		}

		/// <summary>
		/// Jumps to page 0, so the eight rows map to channel indexes 0..7.
		/// </summary>
		private void SaveFirstPage_Click(object sender, System.EventArgs e)
		{
			m_CurPage=0; 
			switch(AppCommon.m_Language)
			{
				case 0:
					SetCn();
					break;
				case 1:
					SetEn();
					break;
			}
			LoadDefault();
		}

		/// <summary>
		/// Jumps to the last page, 31, so the rows map to channel indexes 248..255 (31*8 = 248).
		/// </summary>
		private void SaveEndPage_Click(object sender, System.EventArgs e)
		{
			m_CurPage=31;
			switch(AppCommon.m_Language)
			{
				case 0:
					SetCn();
					break;
				case 1:
					SetEn();
					break;
			}
			LoadDefault();
		}

		/// <summary>
		/// Stores the first row's name at index 0 + m_CurPage*8. The eight Name handlers differ
		/// only in the slot, 0..7. Example: on page 2, Name4 writes m_PVName[3 + 16], which is
		/// m_PVName[19].
		/// </summary>
		private void Name1_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVName[0+(m_CurPage*8)] = Name1.Text;
		}

		private void Name2_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVName[1+(m_CurPage*8)] = Name2.Text;

		}

		private void Name3_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVName[2+(m_CurPage*8)] = Name3.Text;
		}

		private void Name4_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVName[3+(m_CurPage*8)] = Name4.Text;
		}

		private void Name5_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVName[4+(m_CurPage*8)] = Name5.Text;
		}

		private void Name6_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVName[5+(m_CurPage*8)] = Name6.Text;
		}

		private void Name7_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVName[6+(m_CurPage*8)] = Name7.Text;
		}

		private void Name8_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVName[7+(m_CurPage*8)] = Name8.Text;
		}

		/// <summary>
		/// Every text change parses the whole box again through CheckFloatValue with bounds
		/// -30000..30000 and overwrites this slot's PMaxValue on the current page.
		/// </summary>
		private void MaxValue1_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMaxValue[0+(m_CurPage*8)] = CheckFloatValue(MaxValue1.Text.ToString (),-30000f,30000f);
		}

		private void MaxValue2_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex !=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMaxValue[1+(m_CurPage*8)] = CheckFloatValue(MaxValue2.Text.ToString (),-30000f,30000f);
		}

		private void MaxValue3_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex !=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMaxValue[2+(m_CurPage*8)] = CheckFloatValue(MaxValue3.Text.ToString (), -30000f, 30000f);
		}

		private void MaxValue4_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMaxValue[3+(m_CurPage*8)] = CheckFloatValue(MaxValue4.Text.ToString (),-30000f,30000f);
		}

		private void MaxValue5_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMaxValue[4+(m_CurPage*8)] = CheckFloatValue(MaxValue5.Text.ToString (),-30000f,30000f);
		}

		private void MaxValue6_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMaxValue[5+(m_CurPage*8)] = CheckFloatValue(MaxValue6.Text.ToString (),-30000f,30000f);
		}

		private void MaxValue7_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMaxValue[6+(m_CurPage*8)] = CheckFloatValue(MaxValue7.Text.ToString (),-30000f,30000f);
		}

		private void MaxValue8_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMaxValue[7+(m_CurPage*8)] = CheckFloatValue(MaxValue8.Text.ToString (),-30000f,30000f);
		}

		/// <summary>
		/// Same pattern as the MaxValue handlers, but writes PMinValue with the same -30000..30000
		/// bounds. Nothing here compares a channel's minimum against its maximum.
		/// </summary>
		private void MinValue1_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMinValue[0+(m_CurPage*8)] = CheckFloatValue(MinValue1.Text.ToString (),-30000f,30000f);
		}

		private void MinValue2_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex !=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMinValue[1+(m_CurPage*8)] = CheckFloatValue(MinValue2.Text.ToString (),-30000f,30000f);
		}

		private void MinValue3_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex !=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMinValue[2+(m_CurPage*8)] = CheckFloatValue(MinValue3.Text.ToString (),-30000f,30000f);
		}

		private void MinValue4_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMinValue[3+(m_CurPage*8)] = CheckFloatValue(MinValue4.Text.ToString (),-30000f,30000f);
		}

		private void MinValue5_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMinValue[4+(m_CurPage*8)] = CheckFloatValue(MinValue5.Text.ToString (),-30000f,30000f);
		}

		private void MinValue6_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMinValue[5+(m_CurPage*8)] = CheckFloatValue(MinValue6.Text.ToString (),-30000f,30000f);
		}

		private void MinValue7_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMinValue[6+(m_CurPage*8)] = CheckFloatValue(MinValue7.Text.ToString (),-30000f,30000f);
		}

		private void MinValue8_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PMinValue[7+(m_CurPage*8)] = CheckFloatValue(MinValue8.Text.ToString (),-30000f,30000f);
		}

		/// <summary>
		/// This event covers picking a unit from the list. The Uint TextChanged handlers further
		/// down write the same m_PVUnit slot for typed text, so both routes store the control's
		/// Text.
		/// </summary>
		private void Uint8_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[7+(m_CurPage*8)] = Uint8.Text;
		}

		private void Uint1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[0+(m_CurPage*8)] = Uint1.Text;
		}

		private void Uint2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[1+(m_CurPage*8)] = Uint2.Text;
		}

		private void Uint3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[2+(m_CurPage*8)] = Uint3.Text;
		}

		private void Uint4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[3+(m_CurPage*8)] = Uint4.Text;
		}

		private void Uint5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[4+(m_CurPage*8)] = Uint5.Text;
		}

		private void Uint6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[5+(m_CurPage*8)] = Uint6.Text;
		}

		private void Uint7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[6+(m_CurPage*8)] = Uint7.Text;
		}

		/// <summary>
		/// The Point handlers pass the text through CheckIntValue with bounds -1..5, the same range
		/// as the global ChartPoint.
		/// </summary>
		private void Point1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PValuePoint[0+(m_CurPage*8)] =CheckIntValue(Point1.Text,-1,5);
			
		}

		private void Point2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PValuePoint[1+(m_CurPage*8)] =CheckIntValue(Point2.Text,-1,5);
		}

		private void Point3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PValuePoint[2+(m_CurPage*8)] =CheckIntValue(Point3.Text,-1,5);
		}

		private void Point4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PValuePoint[3+(m_CurPage*8)] =CheckIntValue(Point4.Text,-1,5);
		}

		private void Point5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PValuePoint[4+(m_CurPage*8)] =CheckIntValue(Point5.Text,-1,5);
		}

		private void Point6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PValuePoint[5+(m_CurPage*8)] =CheckIntValue(Point6.Text,-1,5);
		}

		private void Point7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PValuePoint[6+(m_CurPage*8)] =CheckIntValue(Point7.Text,-1,5);
		}

		private void Point8_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PValuePoint[7+(m_CurPage*8)] =CheckIntValue(Point8.Text,-1,5);
		}

		/// <summary>
		/// Only an OK result changes anything, so Cancel leaves both the stored color and the
		/// button as they were. The color is stored as an ARGB int, and the button's BackColor is
		/// rebuilt from that stored int, so the button shows exactly what was saved.
		/// </summary>
		private void Color8_Click(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
			{
				if(colorDialog1.ShowDialog()==DialogResult.OK)
				{
					AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[7+(m_CurPage*8)] = colorDialog1.Color.ToArgb();
					Color8.BackColor = Color.FromArgb(AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[7+(m_CurPage*8)]);
				}
			}
		}

		private void Color7_Click(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
			{
				if(colorDialog1.ShowDialog()==DialogResult.OK)
				{
					AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[6+(m_CurPage*8)] = colorDialog1.Color.ToArgb();
					Color7.BackColor =  Color.FromArgb(AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[6+(m_CurPage*8)]);
				}
			}
		}

		private void Color6_Click(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
			{
				if(colorDialog1.ShowDialog()==DialogResult.OK)
				{
					AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[5+(m_CurPage*8)] = colorDialog1.Color.ToArgb();
					Color6.BackColor = Color.FromArgb(AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[5+(m_CurPage*8)]);
				}
			}
		}

		private void Color5_Click(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
			{
				if(colorDialog1.ShowDialog()==DialogResult.OK)
				{
					AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[4+(m_CurPage*8)] = colorDialog1.Color.ToArgb();
					Color5.BackColor = Color.FromArgb(AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[4+(m_CurPage*8)]);
				}
			}
		}

		private void Color4_Click(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
			{
				if(colorDialog1.ShowDialog()==DialogResult.OK)
				{
					AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[3+(m_CurPage*8)] = colorDialog1.Color.ToArgb();
					Color4.BackColor =Color.FromArgb(AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[3+(m_CurPage*8)]);
				}
			}
		}

		private void Color3_Click(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
			{
				if(colorDialog1.ShowDialog()==DialogResult.OK)
				{
					AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[2+(m_CurPage*8)] = colorDialog1.Color.ToArgb();
					Color3.BackColor = Color.FromArgb(AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[2+(m_CurPage*8)]);
				}
			}
		}

		private void Color2_Click(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
			{
				if(colorDialog1.ShowDialog()==DialogResult.OK)
				{
					AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[1+(m_CurPage*8)] = colorDialog1.Color.ToArgb();
					Color2.BackColor =  Color.FromArgb(AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[1+(m_CurPage*8)]);
				}
			}
		}

		private void Color1_Click(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
			{
				if(colorDialog1.ShowDialog()==DialogResult.OK)
				{
					AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[0+(m_CurPage*8)] = colorDialog1.Color.ToArgb();
					Color1.BackColor =  Color.FromArgb(AppCommon.m_Meters[Meter.SelectedIndex].m_LineColor[0+(m_CurPage*8)]);
				}
			}
		}

		private void BorderColor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// CheckByte converts the box's Checked state into the value kept in m_LineShow for this
		/// channel on the current page.
		/// </summary>
		private void LineShow1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_LineShow[0+(m_CurPage*8)] = CheckByte(LineShow1.Checked);
		}

		private void LineShow2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_LineShow[1+(m_CurPage*8)] = CheckByte(LineShow2.Checked);
		}

		private void LineShow3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_LineShow[2+(m_CurPage*8)] = CheckByte(LineShow3.Checked);
		}

		private void LineShow4_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_LineShow[3+(m_CurPage*8)] = CheckByte(LineShow4.Checked);
		}

		private void LineShow5_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_LineShow[4+(m_CurPage*8)] = CheckByte(LineShow5.Checked);
		}

		private void LineShow6_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_LineShow[5+(m_CurPage*8)] = CheckByte(LineShow6.Checked);
		}

		private void LineShow7_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_LineShow[6+(m_CurPage*8)] = CheckByte(LineShow7.Checked);
		}

		private void LineShow8_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_LineShow[7+(m_CurPage*8)] = CheckByte(LineShow8.Checked);
		}

		private void BackColor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void labelBorderColor_Click(object sender, System.EventArgs e)
		{
		}

		private void ChartMax_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Takes the value in MaxValue1, which is row 0 of the current page, as the source for
		/// every write in this method.
		/// </summary>
		private void CopyMaxValue_Click(object sender, System.EventArgs e)
		{
			int j=0;
			int i =0;
			if(this.Meter.SelectedIndex!=-1)
			{
				// With CheckBoxPages unchecked, the value goes to every meter, not only the
				// selected one. That is meter indexes 0..511 times channel indexes 0..1023, or
				// 524288 writes. A selection is still needed to reach this branch.
				if(!this.CheckBoxPages.Checked)
				{
					
					for(j=0;j<512;j++)
					{
						for(i=0;i<1024;i++)
						{
							AppCommon.m_Meters[j].PMaxValue[i] = CheckFloatValue(MaxValue1.Text.ToString (),-30000f,30000f);
						}
					}
				}
				else
				{
                    // Starting at 1 skips the source row itself. Example: on page 1 the loop
                    // writes indexes 9..15 with the value shown at index 8.
                    i = 1;
						for(;i<8;i++)
						{
							AppCommon.m_Meters[Meter.SelectedIndex].PMaxValue[i+(m_CurPage*8)] = CheckFloatValue(MaxValue1.Text.ToString (),-30000f,30000f);
						}
				}
			}
			// LoadDefault runs after the copy so the page controls show the new values.
			LoadDefault();
		}

		/// <summary>
		/// Same two modes as CopyMaxValue_Click, but copies MinValue1 into PMinValue, either for
		/// the rest of the current page or for all 512 x 1024 entries.
		/// </summary>
		private void CopyMinValue_Click(object sender, System.EventArgs e)
		{
			int j=0;
			int i =0;
			if(this.Meter.SelectedIndex!=-1)
			{
				if(!this.CheckBoxPages.Checked)
				{
					
					for(j=0;j<512;j++)
					{
						for(i=0;i<1024;i++)
						{
							AppCommon.m_Meters[j].PMinValue[i] = CheckFloatValue(MinValue1.Text.ToString (),-30000f,30000f);
						}
					}
				}
				else
				{
					// Row 0 already holds the source value, so the page copy covers rows 1..7
					// only.
					i=1;
					for(;i<8;i++)
					{
						AppCommon.m_Meters[Meter.SelectedIndex].PMinValue[i+(m_CurPage*8)] = CheckFloatValue(MinValue1.Text,-30000f,30000f);
					}
				}
			}
			LoadDefault();
		}

		/// <summary>
		/// Copies Uint1's text as it stands, with no check, into m_PVUnit for the rest of the page
		/// or for every meter and channel.
		/// </summary>
		private void CopyUnit_Click(object sender, System.EventArgs e)
		{
			int j=0;
			int i =0;
			if(this.Meter.SelectedIndex!=-1)
			{
				if(!this.CheckBoxPages.Checked)
				{
					
					for(j=0;j<512;j++)
					{
						for(i=0;i<1024;i++)
						{
							AppCommon.m_Meters[j].m_PVUnit[i] = Uint1.Text.ToString ();
						}
					}
				}
				else
				{
					i=1;
					for(;i<8;i++)
					{
						AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[i+(m_CurPage*8)]=Uint1.Text;
					}
				}
			}
			LoadDefault();
		}

		/// <summary>
		/// Copies Point1 through CheckIntValue (-1..5) into PValuePoint, using the same
		/// page-or-everything choice as the other copy buttons.
		/// </summary>
		private void CopyPoint_Click(object sender, System.EventArgs e)
		{
			int j=0;
			int i =0;
			if(this.Meter.SelectedIndex!=-1)
			{
				if(!this.CheckBoxPages.Checked)
				{
					
					for(j=0;j<512;j++)
					{
						for(i=0;i<1024;i++)
						{
							AppCommon.m_Meters[j].PValuePoint[i] = 
								CheckIntValue(Point1.Text,-1,5);
						}
					}
				}
				else
				{
					i=1;
					for(;i<8;i++)
					{
						AppCommon.m_Meters[Meter.SelectedIndex].PValuePoint[i+(m_CurPage*8)] =CheckIntValue(Point1.Text,-1,5);
					}
				}
			}
			LoadDefault();
		}

		/// <summary>
		/// Copies LineShow1's checked state through CheckByte into m_LineShow, either for rows 1..7
		/// of the page or for all meters and channels.
		/// </summary>
		private void CopyIsShow_Click(object sender, System.EventArgs e)
		{
			int j=0;
			int i =0;
			if(this.Meter.SelectedIndex!=-1)
			{
				if(!this.CheckBoxPages.Checked)
				{
					
					for(j=0;j<512;j++)
					{
						for(i=0;i<1024;i++)
						{
							AppCommon.m_Meters[j].m_LineShow[i] = CheckByte(LineShow1.Checked);
						}
					}
				}
				else
				{
					i=1;
					for(;i<8;i++)
					{
						AppCommon.m_Meters[Meter.SelectedIndex].m_LineShow[i+(m_CurPage*8)] = CheckByte( LineShow1.Checked);
					}
				}
			}
			// The refresh runs even when no meter is selected and nothing was copied.
			LoadDefault();
		}

		private void ChartTime_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// This handler stores typed unit text. It writes the same slot as
		/// Uint1_SelectedIndexChanged, so the last event to fire sets the stored unit.
		/// </summary>
		private void Uint1_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[0+(m_CurPage*8)]=Uint1.Text;
		}

		private void Uint2_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[1+(m_CurPage*8)]=Uint2.Text;
		}

		private void Uint3_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[2+(m_CurPage*8)]=Uint3.Text;
		}

		private void Uint4_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[3+(m_CurPage*8)]=Uint4.Text;
		}

		private void Uint5_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[4+(m_CurPage*8)]=Uint5.Text;
		}

		private void Uint6_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[5+(m_CurPage*8)]=Uint6.Text;
		}

		private void Uint7_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[6+(m_CurPage*8)]=Uint7.Text;
		}

		private void Uint8_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].m_PVUnit[7+(m_CurPage*8)]=Uint8.Text;
		}

		/// <summary>
		/// The IndexValue boxes feed PZoomValue for their slot, with bounds -30000..30000, the same
		/// range as the Max and Min boxes.
		/// </summary>
		private void IndexValue1_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PZoomValue[0+(m_CurPage*8)] =CheckFloatValue(IndexValue1.Text.ToString (),-30000,30000);
		}

		private void IndexValue2_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PZoomValue[1+(m_CurPage*8)] =CheckFloatValue(IndexValue2.Text.ToString (),-30000,30000);
		}

		private void IndexValue3_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PZoomValue[2+(m_CurPage*8)] =CheckFloatValue(IndexValue3.Text.ToString (),-30000,30000);
		}

		private void IndexValue4_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PZoomValue[3+(m_CurPage*8)] =CheckFloatValue(IndexValue4.Text.ToString (),-30000,30000);
		}

		private void IndexValue5_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PZoomValue[4+(m_CurPage*8)] =CheckFloatValue(IndexValue5.Text.ToString (),-30000,30000);
		}

		private void IndexValue6_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PZoomValue[5+(m_CurPage*8)] =CheckFloatValue(IndexValue6.Text.ToString (),-30000,30000);
		}

		private void IndexValue7_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PZoomValue[6+(m_CurPage*8)] =CheckFloatValue(IndexValue7.Text.ToString (),-30000,30000);
		}

		/// <summary>
		/// Slot 7 is the last row, so on page 31 this writes PZoomValue[7 + 248], which is 255, the
		/// highest index any page can reach.
		/// </summary>
		private void IndexValue8_TextChanged(object sender, System.EventArgs e)
		{
			if(Meter.SelectedIndex!=-1)
				AppCommon.m_Meters[Meter.SelectedIndex].PZoomValue[7+(m_CurPage*8)] =CheckFloatValue(IndexValue8.Text.ToString (),-30000,30000);
		}
	}
		
}
