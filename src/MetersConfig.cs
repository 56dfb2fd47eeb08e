/*
 * Fills a settings form for one meter, showing eight channels at a time. LoadDefault takes the
 * entry chosen in the Meter selector from AppCommon.m_Meters. It copies that entry's per-channel
 * arrays into eight rows of text boxes, colour swatches and check boxes, reading slots m_CurPage*8
 * through m_CurPage*8+7. SetEn and SetCn write English or Chinese captions, numbering the row
 * labels from the same m_CurPage. CheckBool and CheckByte convert between integer show flags and
 * check-box states. Data and captions read m_CurPage only when called, so after the page changes
 * both must run again for rows and labels to agree.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace MeterManager
{
	public partial class MetersConfig : Form
	{
		/// <summary>
		/// Builds the designer-generated controls through InitializeComponent. LoadDefault, SetEn
		/// and SetCn all write to those controls, so none of them can run before this constructor
		/// has finished.
		/// </summary>
		public MetersConfig()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Maps a stored integer flag to a check-box state: 0 gives false and any other value gives
		/// true, so 1, 2 and -1 all give true. LoadDefault uses it to turn each m_LineShow entry
		/// into a LineShow check box.
		/// </summary>
		public bool CheckBool(int i)
		{
			if (i != 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Does the reverse of CheckBool, giving 1 for true and 0 for false. A round trip through
		/// CheckBool then CheckByte collapses any nonzero flag to 1, so a stored 2 comes back as 1.
		/// </summary>
		public byte CheckByte(bool i)
		{
			if (i==true)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Refreshes the eight visible channel rows from the selected meter, or blanks part of them
		/// when no meter is selected. The rows shown depend on m_CurPage, so the page must be set
		/// before this is called.
		/// </summary>
		public void LoadDefault()
		{
            // The empty catch swallows any exception, such as an index past the end of a meter's
            // arrays. Assignments made before the failing line keep their new values, and every
            // later control keeps whatever it showed before, with no message to the user.
            try
            {
				// SelectedIndex is -1 when nothing is selected. Otherwise it is used directly as
				// the position in AppCommon.m_Meters, so the selector's item order has to match
				// the order of that collection.
				int Index = Meter.SelectedIndex;
				if (Index == -1)
				{
					// Only the name, range, zoom and alarm text boxes are blanked here. The unit,
					// decimal-point, colour and line-show controls are not touched in this branch,
					// so they keep the values of the previously shown meter.
					Name1.Text = "";
					Name2.Text ="";
					Name3.Text = "";
					Name4.Text = "";
					Name5.Text = "";
					Name6.Text = "";
					Name7.Text = "";
					Name8.Text = "";

					MaxValue1.Text = "";
					MaxValue2.Text = "";
					MaxValue3.Text = "";
					MaxValue4.Text = "";
					MaxValue5.Text = "";
					MaxValue6.Text = "";
					MaxValue7.Text = "";
					MaxValue8.Text = "";

					MinValue1.Text = "";
					MinValue2.Text = "";
					MinValue3.Text = "";
					MinValue4.Text = "";
					MinValue5.Text = "";
					MinValue6.Text = "";
					MinValue7.Text = "";
					MinValue8.Text = "";

					IndexValue1.Text = "";
					IndexValue2.Text = "";
					IndexValue3.Text = "";
					IndexValue4.Text = "";
					IndexValue5.Text = "";
					IndexValue6.Text = "";
					IndexValue7.Text = "";
					IndexValue8.Text = "";

					Alm1.Text = "";
					Alm2.Text = "";
					Alm3.Text = "";
					Alm4.Text = "";
					Alm5.Text = "";
					Alm6.Text = "";
					Alm7.Text = "";
					Alm8.Text = "";

					LAlm1.Text = "";
					LAlm2.Text = "";
					LAlm3.Text = "";
					LAlm4.Text = "";
					LAlm5.Text = "";
					LAlm6.Text = "";
					LAlm7.Text = "";
					LAlm8.Text = "";

				}
				else
				{
					// Each row k (0 to 7) reads slot m_CurPage*8 + k of the meter's arrays. For
					// example, on page 2 the first row reads slot 16 and the eighth row reads slot
					// 23. Every array used below must therefore hold at least (m_CurPage+1)*8
					// entries.
					Name1.Text = AppCommon.m_Meters[Index].m_PVName[m_CurPage*8 + 0];
					Name2.Text = AppCommon.m_Meters[Index].m_PVName[m_CurPage * 8 + 1];
					Name3.Text = AppCommon.m_Meters[Index].m_PVName[m_CurPage * 8 + 2];
					Name4.Text = AppCommon.m_Meters[Index].m_PVName[m_CurPage * 8 + 3];
					Name5.Text = AppCommon.m_Meters[Index].m_PVName[m_CurPage * 8 + 4];
					Name6.Text = AppCommon.m_Meters[Index].m_PVName[m_CurPage * 8 + 5];
					Name7.Text = AppCommon.m_Meters[Index].m_PVName[m_CurPage * 8 + 6];
					Name8.Text = AppCommon.m_Meters[Index].m_PVName[m_CurPage * 8 + 7];

					// Numeric per-channel values are shown through ToString, so each box holds the
					// value's default text form. Any parsing back into the arrays has to accept
					// that same format.
					MaxValue1.Text = AppCommon.m_Meters[Index].PMaxValue[m_CurPage * 8 + 0].ToString();
					MaxValue2.Text = AppCommon.m_Meters[Index].PMaxValue[m_CurPage * 8 + 1].ToString();
					MaxValue3.Text = AppCommon.m_Meters[Index].PMaxValue[m_CurPage * 8 + 2].ToString();
					MaxValue4.Text = AppCommon.m_Meters[Index].PMaxValue[m_CurPage * 8 + 3].ToString();
					MaxValue5.Text = AppCommon.m_Meters[Index].PMaxValue[m_CurPage * 8 + 4].ToString();
					MaxValue6.Text = AppCommon.m_Meters[Index].PMaxValue[m_CurPage * 8 + 5].ToString();
					MaxValue7.Text = AppCommon.m_Meters[Index].PMaxValue[m_CurPage * 8 + 6].ToString();
					MaxValue8.Text = AppCommon.m_Meters[Index].PMaxValue[m_CurPage * 8 + 7].ToString();

					// The PMinValue entries fill the MinValue boxes using the same slot offsets as
					// the PMaxValue entries above, so each row pairs a channel's upper and lower
					// range.
					MinValue1.Text = AppCommon.m_Meters[Index].PMinValue[m_CurPage * 8 + 0].ToString();
					MinValue2.Text = AppCommon.m_Meters[Index].PMinValue[m_CurPage * 8 + 1].ToString();
					MinValue3.Text = AppCommon.m_Meters[Index].PMinValue[m_CurPage * 8 + 2].ToString();
					MinValue4.Text = AppCommon.m_Meters[Index].PMinValue[m_CurPage * 8 + 3].ToString();
					MinValue5.Text = AppCommon.m_Meters[Index].PMinValue[m_CurPage * 8 + 4].ToString();
					MinValue6.Text = AppCommon.m_Meters[Index].PMinValue[m_CurPage * 8 + 5].ToString();
					MinValue7.Text = AppCommon.m_Meters[Index].PMinValue[m_CurPage * 8 + 6].ToString();
					MinValue8.Text = AppCommon.m_Meters[Index].PMinValue[m_CurPage * 8 + 7].ToString();

					// PHValue goes to the Alm boxes and PLValue to the LAlm boxes. These are the
					// high and low alarm values that SetEn captions as HALM and LALM.
					Alm1.Text = AppCommon.m_Meters[Index].PHValue[m_CurPage * 8 + 0].ToString();
					Alm2.Text = AppCommon.m_Meters[Index].PHValue[m_CurPage * 8 + 1].ToString();
					Alm3.Text = AppCommon.m_Meters[Index].PHValue[m_CurPage * 8 + 2].ToString();
					Alm4.Text = AppCommon.m_Meters[Index].PHValue[m_CurPage * 8 + 3].ToString();
					Alm5.Text = AppCommon.m_Meters[Index].PHValue[m_CurPage * 8 + 4].ToString();
					Alm6.Text = AppCommon.m_Meters[Index].PHValue[m_CurPage * 8 + 5].ToString();
					Alm7.Text = AppCommon.m_Meters[Index].PHValue[m_CurPage * 8 + 6].ToString();
					Alm8.Text = AppCommon.m_Meters[Index].PHValue[m_CurPage * 8 + 7].ToString();

					LAlm1.Text = AppCommon.m_Meters[Index].PLValue[m_CurPage * 8 + 0].ToString();
					LAlm2.Text = AppCommon.m_Meters[Index].PLValue[m_CurPage * 8 + 1].ToString();
					LAlm3.Text = AppCommon.m_Meters[Index].PLValue[m_CurPage * 8 + 2].ToString();
					LAlm4.Text = AppCommon.m_Meters[Index].PLValue[m_CurPage * 8 + 3].ToString();
					LAlm5.Text = AppCommon.m_Meters[Index].PLValue[m_CurPage * 8 + 4].ToString();
					LAlm6.Text = AppCommon.m_Meters[Index].PLValue[m_CurPage * 8 + 5].ToString();
					LAlm7.Text = AppCommon.m_Meters[Index].PLValue[m_CurPage * 8 + 6].ToString();
					LAlm8.Text = AppCommon.m_Meters[Index].PLValue[m_CurPage * 8 + 7].ToString();

					// m_PVUnit entries are assigned as they are, without ToString, so they are
					// used as strings. These Uint boxes are not cleared in the no-selection
					// branch.
					Uint1.Text = AppCommon.m_Meters[Index].m_PVUnit[m_CurPage * 8 + 0];
					Uint2.Text = AppCommon.m_Meters[Index].m_PVUnit[m_CurPage * 8 + 1];
					Uint3.Text = AppCommon.m_Meters[Index].m_PVUnit[m_CurPage * 8 + 2];
					Uint4.Text = AppCommon.m_Meters[Index].m_PVUnit[m_CurPage * 8 + 3];
					Uint5.Text = AppCommon.m_Meters[Index].m_PVUnit[m_CurPage * 8 + 4];
					Uint6.Text = AppCommon.m_Meters[Index].m_PVUnit[m_CurPage * 8 + 5];
					Uint7.Text = AppCommon.m_Meters[Index].m_PVUnit[m_CurPage * 8 + 6];
					Uint8.Text = AppCommon.m_Meters[Index].m_PVUnit[m_CurPage * 8 + 7];
					// PValuePoint fills the Point boxes, which SetEn captions as Point and SetCn
					// as the decimal-place count.
					Point1.Text = AppCommon.m_Meters[Index].PValuePoint[m_CurPage * 8 + 0].ToString();
					Point2.Text = AppCommon.m_Meters[Index].PValuePoint[m_CurPage * 8 + 1].ToString();
					Point3.Text = AppCommon.m_Meters[Index].PValuePoint[m_CurPage * 8 + 2].ToString();
					Point4.Text = AppCommon.m_Meters[Index].PValuePoint[m_CurPage * 8 + 3].ToString();
					Point5.Text = AppCommon.m_Meters[Index].PValuePoint[m_CurPage * 8 + 4].ToString();
					Point6.Text = AppCommon.m_Meters[Index].PValuePoint[m_CurPage * 8 + 5].ToString();
					Point7.Text = AppCommon.m_Meters[Index].PValuePoint[m_CurPage * 8 + 6].ToString();
					Point8.Text = AppCommon.m_Meters[Index].PValuePoint[m_CurPage * 8 + 7].ToString();
					// Color.FromArgb with a single argument treats the value as a packed 32-bit
					// ARGB number, with alpha in the top byte. A stored value whose top byte is
					// zero therefore yields a fully transparent colour rather than an opaque one.
					Color1.BackColor = Color.FromArgb(AppCommon.m_Meters[Index].m_LineColor[m_CurPage * 8 + 0]);
					Color2.BackColor = Color.FromArgb(AppCommon.m_Meters[Index].m_LineColor[m_CurPage * 8 + 1]);
					Color3.BackColor = Color.FromArgb(AppCommon.m_Meters[Index].m_LineColor[m_CurPage * 8 + 2]);
					Color4.BackColor = Color.FromArgb(AppCommon.m_Meters[Index].m_LineColor[m_CurPage * 8 + 3]);
					Color5.BackColor = Color.FromArgb(AppCommon.m_Meters[Index].m_LineColor[m_CurPage * 8 + 4]);
					Color6.BackColor = Color.FromArgb(AppCommon.m_Meters[Index].m_LineColor[m_CurPage * 8 + 5]);
					Color7.BackColor = Color.FromArgb(AppCommon.m_Meters[Index].m_LineColor[m_CurPage * 8 + 6]);
					Color8.BackColor = Color.FromArgb(AppCommon.m_Meters[Index].m_LineColor[m_CurPage * 8 + 7]);
					// Each m_LineShow entry goes through CheckBool, so any nonzero flag ticks the
					// box and only 0 leaves it clear.
					LineShow1.Checked = CheckBool(AppCommon.m_Meters[Index].m_LineShow[m_CurPage * 8 + 0]);
					LineShow2.Checked = CheckBool(AppCommon.m_Meters[Index].m_LineShow[m_CurPage * 8 + 1]);
					LineShow3.Checked = CheckBool(AppCommon.m_Meters[Index].m_LineShow[m_CurPage * 8 + 2]);
					LineShow4.Checked = CheckBool(AppCommon.m_Meters[Index].m_LineShow[m_CurPage * 8 + 3]);
					LineShow5.Checked = CheckBool(AppCommon.m_Meters[Index].m_LineShow[m_CurPage * 8 + 4]);
					LineShow6.Checked = CheckBool(AppCommon.m_Meters[Index].m_LineShow[m_CurPage * 8 + 5]);
					LineShow7.Checked = CheckBool(AppCommon.m_Meters[Index].m_LineShow[m_CurPage * 8 + 6]);
					LineShow8.Checked = CheckBool(AppCommon.m_Meters[Index].m_LineShow[m_CurPage * 8 + 7]);
					// The IndexValue boxes show PZoomValue, matching the Zoom captions on
					// labelIndex1 to labelIndex8 rather than the control names.
					IndexValue1.Text = AppCommon.m_Meters[Index].PZoomValue[m_CurPage * 8 + 0].ToString();
					IndexValue2.Text = AppCommon.m_Meters[Index].PZoomValue[m_CurPage * 8 + 1].ToString();
					IndexValue3.Text = AppCommon.m_Meters[Index].PZoomValue[m_CurPage * 8 + 2].ToString();
					IndexValue4.Text = AppCommon.m_Meters[Index].PZoomValue[m_CurPage * 8 + 3].ToString();
					IndexValue5.Text = AppCommon.m_Meters[Index].PZoomValue[m_CurPage * 8 + 4].ToString();
					IndexValue6.Text = AppCommon.m_Meters[Index].PZoomValue[m_CurPage * 8 + 5].ToString();
					IndexValue7.Text = AppCommon.m_Meters[Index].PZoomValue[m_CurPage * 8 + 6].ToString();
					IndexValue8.Text = AppCommon.m_Meters[Index].PZoomValue[m_CurPage * 8 + 7].ToString();
				}
			}
            catch
            {
            }
		}
        /// <summary>
        /// Writes English captions onto every labelled control. Channel labels are computed from
        /// m_CurPage at call time, so this must run again after a page change or the labels keep
        /// the old numbers.
        /// </summary>
        public void SetEn()
        {
			this.Text = "Meters Set";
			GroupBoxMain.Text = "Parameters";
			GroupBoxComm.Text = "Communication Settings";
			GroupBoxBackColor.Text = "Color Scheme";
			GroupBox.Text = "Instrument Settings";
			// Several captions do not follow their control names. labelComPort selects the meter,
			// and further down LabelChartTime and LabelNetport carry the high and low alarm
			// percentages. The caption text, not the name, says what each field means.
			labelComPort.Text = "SelectMeter";
			labelHardName.Text = "Meter Name";
			DriverMaxChannel.Text = "Max Channel";
			LabelAddr.Text = "Address";
			GroupBoxCharValue.Text = "Chart Settings";
			LabelCommTime.Text = "Sampling period(ms)";
			LabelRecorderTime.Text = "Record Interval (s)";
			LabelChartTime.Text = "H Alarm (%)";
			LabelNetport.Text = "L Alarm (%)";
			LabelBackColor.Text = "BackColor";
			label1TextColor.Text = "Value Color";
			labelChannelColor.Text = "Title Color";
			labelFillColor.Text = "Fill Color";
			labelBorderColor.Text = "Border Color";
			EnableMouseWheel.Text = "Enable MouseWheel";
			// The +1 to +8 offsets make the channel numbers 1-based, while the data slots in
			// LoadDefault start at 0.
			labelName1.Text = "CH Name" + (m_CurPage * 8 + 1).ToString();
			labelName2.Text = "CH Name" + (m_CurPage * 8 + 2).ToString();
			labelName3.Text = "CH Name" + (m_CurPage * 8 + 3).ToString();
			labelName4.Text = "CH Name" + (m_CurPage * 8 + 4).ToString();
			labelName5.Text = "CH Name" + (m_CurPage * 8 + 5).ToString();
			labelName6.Text = "CH Name" + (m_CurPage * 8 + 6).ToString();
			labelName7.Text = "CH Name" + (m_CurPage * 8 + 7).ToString();
			labelName8.Text = "CH Name" + (m_CurPage * 8 + 8).ToString();
			// Each range label carries the same 1-based channel number as the name label in its
			// row. On page 1 the eight PSH labels read PSH9 to PSH16, lining up with slots 8 to 15
			// that LoadDefault reads on that page.
			labelMaxValue1.Text = "PSH" + (m_CurPage * 8 + 1).ToString();
			labelMaxValue2.Text = "PSH" + (m_CurPage * 8 + 2).ToString();
			labelMaxValue3.Text = "PSH" + (m_CurPage * 8 + 3).ToString();
			labelMaxValue4.Text = "PSH" + (m_CurPage * 8 + 4).ToString();
			labelMaxValue5.Text = "PSH" + (m_CurPage * 8 + 5).ToString();
			labelMaxValue6.Text = "PSH" + (m_CurPage * 8 + 6).ToString();
			labelMaxValue7.Text = "PSH" + (m_CurPage * 8 + 7).ToString();
			labelMaxValue8.Text = "PSH" + (m_CurPage * 8 + 8).ToString();
			labelMinValue1.Text = "PSL" + (m_CurPage * 8 + 1).ToString();
			labelMinValue2.Text = "PSL" + (m_CurPage * 8 + 2).ToString();
			labelMinValue3.Text = "PSL" + (m_CurPage * 8 + 3).ToString();
			labelMinValue4.Text = "PSL" + (m_CurPage * 8 + 4).ToString();
			labelMinValue5.Text = "PSL" + (m_CurPage * 8 + 5).ToString();
			labelMinValue6.Text = "PSL" + (m_CurPage * 8 + 6).ToString();
			labelMinValue7.Text = "PSL" + (m_CurPage * 8 + 7).ToString();
			labelMinValue8.Text = "PSL" + (m_CurPage * 8 + 8).ToString();
			// The HALM and LALM labels head the Alm and LAlm boxes, which LoadDefault fills from
			// PHValue and PLValue.
			labAlm1.Text = "HALM" + (m_CurPage * 8 + 1).ToString();
			labAlm2.Text = "HALM" + (m_CurPage * 8 + 2).ToString();
			labAlm3.Text = "HALM" + (m_CurPage * 8 + 3).ToString();
			labAlm4.Text = "HALM" + (m_CurPage * 8 + 4).ToString();
			labAlm5.Text = "HALM" + (m_CurPage * 8 + 5).ToString();
			labAlm6.Text = "HALM" + (m_CurPage * 8 + 6).ToString();
			labAlm7.Text = "HALM" + (m_CurPage * 8 + 7).ToString();
			labAlm8.Text = "HALM" + (m_CurPage * 8 + 8).ToString();
			labLAlm1.Text = "LALM" + (m_CurPage * 8 + 1).ToString();
			labLAlm2.Text = "LALM" + (m_CurPage * 8 + 2).ToString();
			labLAlm3.Text = "LALM" + (m_CurPage * 8 + 3).ToString();
			labLAlm4.Text = "LALM" + (m_CurPage * 8 + 4).ToString();
			labLAlm5.Text = "LALM" + (m_CurPage * 8 + 5).ToString();
			labLAlm6.Text = "LALM" + (m_CurPage * 8 + 6).ToString();
			labLAlm7.Text = "LALM" + (m_CurPage * 8 + 7).ToString();
			labLAlm8.Text = "LALM" + (m_CurPage * 8 + 8).ToString();
			labelUnit1.Text = "Unit" + (m_CurPage * 8 + 1).ToString();
			labelUnit2.Text = "Unit" + (m_CurPage * 8 + 2).ToString();
			labelUnit3.Text = "Unit" + (m_CurPage * 8 + 3).ToString();
			labelUnit4.Text = "Unit" + (m_CurPage * 8 + 4).ToString();
			labelUnit5.Text = "Unit" + (m_CurPage * 8 + 5).ToString();
			labelUnit6.Text = "Unit" + (m_CurPage * 8 + 6).ToString();
			labelUnit7.Text = "Unit" + (m_CurPage * 8 + 7).ToString();
			labelUnit8.Text = "Unit" + (m_CurPage * 8 + 8).ToString();
			labelPoint1.Text = "Point" + (m_CurPage * 8 + 1).ToString();
			labelPoint2.Text = "Point" + (m_CurPage * 8 + 2).ToString();
			labelPoint3.Text = "Point" + (m_CurPage * 8 + 3).ToString();
			labelPoint4.Text = "Point" + (m_CurPage * 8 + 4).ToString();
			labelPoint5.Text = "Point" + (m_CurPage * 8 + 5).ToString();
			labelPoint6.Text = "Point" + (m_CurPage * 8 + 6).ToString();
			labelPoint7.Text = "Point" + (m_CurPage * 8 + 7).ToString();
			labelPoint8.Text = "Point" + (m_CurPage * 8 + 8).ToString();
			// The Zoom labels head the IndexValue boxes, which hold PZoomValue.
			labelIndex1.Text = "Zoom" + (m_CurPage * 8 + 1).ToString();
			labelIndex2.Text = "Zoom" + (m_CurPage * 8 + 2).ToString();
			labelIndex3.Text = "Zoom" + (m_CurPage * 8 + 3).ToString();
			labelIndex4.Text = "Zoom" + (m_CurPage * 8 + 4).ToString();
			labelIndex5.Text = "Zoom" + (m_CurPage * 8 + 5).ToString();
			labelIndex6.Text = "Zoom" + (m_CurPage * 8 + 6).ToString();
			labelIndex7.Text = "Zoom" + (m_CurPage * 8 + 7).ToString();
			labelIndex8.Text = "Zoom" + (m_CurPage * 8 + 8).ToString();
			labelChartMax.Text = "Max";
			labelChartMin.Text = "Min";
			labelChartPoint.Text = "Point";
			labelChartXGrid.Text = "X Grids";
			labelChartYGrid.Text = "Y Grids";
			// These are the captions for the save and page-navigation buttons. Only their text is
			// set here; the actions behind them are not part of this method.
			SaveConfig.Text = "Save";
			SavePrePage.Text = "Pre";
			SaveNextPage.Text = "Next";
			SaveFirstPage.Text = "Frist";
			SaveEndPage.Text = "End";
			CloseBox.Text = "Close";
			// The check-box caption says copying is limited to the current page, and each Copy
			// caption names one per-channel field (PSH, PSL, unit, check, point, zoom, HALM,
			// LALM).
			CheckBoxPages.Text = "Only Copy Current Page";
			CopyMaxValue.Text = "Copy PSH";
			CopyMinValue.Text = "Copy PSL";
			CopyUnit.Text = "Copy Uint";
			CopyIsShow.Text = "Copy Check";
			CopyPoint.Text = "Copy Point";
			CopyIndex.Text = "Copy Zoom";
			CopyPHValue.Text = "Copy HALM";
			CopyPLValue.Text = "Copy LALM";
			groupBox1.Text = "Alamr Set";
			LabChangeAlarm.Text = "Change Alarm";
			groupBox2.Text = "Other Settings";
			EnableControl.Text = "Enable Control";
			EnableStartRun.Text = "AutoRun";
			label1.Text = "Scale of Trend (S)";
			labelMeterBack.Text = "MeterBack";
			labelMeterText.Text = "MeterText";
			labelMeterLabel.Text = "MeterLabel";
			labelMeterUnit.Text = "MeterUnit";
			labelMeterAlarm.Text = "MeterHAlarm";
			labelMeterLAlarm.Text = "MeterLAlarm";
		}
		/// <summary>
		/// Sets Chinese captions on the same controls as SetEn, with the same per-page channel
		/// numbering, so either method can be called to switch languages. Like SetEn, it reads
		/// m_CurPage only when called.
		/// </summary>
		public void SetCn()
		{
			this.Text = "仪表设置";
			GroupBoxMain.Text = "仪表参数";
			GroupBoxComm.Text = "通讯设置";
			GroupBoxBackColor.Text = "配色方案";
			GroupBox.Text = "仪表界面设置";
			GroupBoxCharValue.Text = "曲线设置";
			labelComPort.Text = "选择仪表";
			labelHardName.Text = "仪表名称";
			DriverMaxChannel.Text = "最大通道";
			LabelAddr.Text = "设备地址";
			LabelCommTime.Text = "采样周期(毫秒)";
			LabelRecorderTime.Text = "记录间隔(秒)";
			LabelChartTime.Text = "上报警触发(%)";
			LabelNetport.Text = "下报警触发(%)";
			LabelBackColor.Text = "背景色";
			label1TextColor.Text = "数值色";
			labelChannelColor.Text = "标题色";
			labelFillColor.Text = "填充色";
			labelBorderColor.Text = "边框色";
			// Numbering matches SetEn: row k on page p gets channel p*8 + k + 1, so page 0 shows 1
			// to 8 and page 1 shows 9 to 16.
			labelName1.Text = "通道名称"+ (m_CurPage * 8 + 1).ToString();
			labelName2.Text = "通道名称" + (m_CurPage * 8 + 2).ToString();
			labelName3.Text = "通道名称" + (m_CurPage * 8 + 3).ToString();
			labelName4.Text = "通道名称" + (m_CurPage * 8 + 4).ToString();
			labelName5.Text = "通道名称" + (m_CurPage * 8 + 5).ToString();
			labelName6.Text = "通道名称" + (m_CurPage * 8 + 6).ToString();
			labelName7.Text = "通道名称" + (m_CurPage * 8 + 7).ToString();
			labelName8.Text = "通道名称" + (m_CurPage * 8 + 8).ToString();
			labelMaxValue1.Text = "量程上限" + (m_CurPage * 8 + 1).ToString();
			labelMaxValue2.Text = "量程上限" + (m_CurPage * 8 + 2).ToString();
			labelMaxValue3.Text = "量程上限" + (m_CurPage * 8 + 3).ToString();
			labelMaxValue4.Text = "量程上限" + (m_CurPage * 8 + 4).ToString();
			labelMaxValue5.Text = "量程上限" + (m_CurPage * 8 + 5).ToString();
			labelMaxValue6.Text = "量程上限" + (m_CurPage * 8 + 6).ToString();
			labelMaxValue7.Text = "量程上限" + (m_CurPage * 8 + 7).ToString();
			labelMaxValue8.Text = "量程上限" + (m_CurPage * 8 + 8).ToString();
			labelMinValue1.Text = "量程下限" + (m_CurPage * 8 + 1).ToString();
			labelMinValue2.Text = "量程下限" + (m_CurPage * 8 + 2).ToString();
			labelMinValue3.Text = "量程下限" + (m_CurPage * 8 + 3).ToString();
			labelMinValue4.Text = "量程下限" + (m_CurPage * 8 + 4).ToString();
			labelMinValue5.Text = "量程下限" + (m_CurPage * 8 + 5).ToString();
			labelMinValue6.Text = "量程下限" + (m_CurPage * 8 + 6).ToString();
			labelMinValue7.Text = "量程下限" + (m_CurPage * 8 + 7).ToString();
			labelMinValue8.Text = "量程下限" + (m_CurPage * 8 + 8).ToString();
			labelUnit1.Text = "单位" + (m_CurPage * 8 + 1).ToString();
			labelUnit2.Text = "单位" + (m_CurPage * 8 + 2).ToString();
			labelUnit3.Text = "单位" + (m_CurPage * 8 + 3).ToString();
			labelUnit4.Text = "单位" + (m_CurPage * 8 + 4).ToString();
			labelUnit5.Text = "单位" + (m_CurPage * 8 + 5).ToString();
			labelUnit6.Text = "单位" + (m_CurPage * 8 + 6).ToString();
			labelUnit7.Text = "单位" + (m_CurPage * 8 + 7).ToString();
			labelUnit8.Text = "单位" + (m_CurPage * 8 + 8).ToString();
			labelPoint1.Text = "小数位" + (m_CurPage * 8 + 1).ToString();
			labelPoint2.Text = "小数位" + (m_CurPage * 8 + 2).ToString();
			labelPoint3.Text = "小数位" + (m_CurPage * 8 + 3).ToString();
			labelPoint4.Text = "小数位" + (m_CurPage * 8 + 4).ToString();
			labelPoint5.Text = "小数位" + (m_CurPage * 8 + 5).ToString();
			labelPoint6.Text = "小数位" + (m_CurPage * 8 + 6).ToString();
			labelPoint7.Text = "小数位" + (m_CurPage * 8 + 7).ToString();
			labelPoint8.Text = "小数位" + (m_CurPage * 8 + 8).ToString();
			labelIndex1.Text = "修正" + (m_CurPage * 8 + 1).ToString();
			labelIndex2.Text = "修正" + (m_CurPage * 8 + 2).ToString();
			labelIndex3.Text = "修正" + (m_CurPage * 8 + 3).ToString();
			labelIndex4.Text = "修正" + (m_CurPage * 8 + 4).ToString();
			labelIndex5.Text = "修正" + (m_CurPage * 8 + 5).ToString();
			labelIndex6.Text = "修正" + (m_CurPage * 8 + 6).ToString();
			labelIndex7.Text = "修正" + (m_CurPage * 8 + 7).ToString();
			labelIndex8.Text = "修正" + (m_CurPage * 8 + 8).ToString();
			// As in SetEn, the labAlm and labLAlm labels head the high and low alarm boxes for
			// PHValue and PLValue.
			labAlm1.Text = "上限" + (m_CurPage * 8 + 1).ToString();
			labAlm2.Text = "上限" + (m_CurPage * 8 + 2).ToString();
			labAlm3.Text = "上限" + (m_CurPage * 8 + 3).ToString();
			labAlm4.Text = "上限" + (m_CurPage * 8 + 4).ToString();
			labAlm5.Text = "上限" + (m_CurPage * 8 + 5).ToString();
			labAlm6.Text = "上限" + (m_CurPage * 8 + 6).ToString();
			labAlm7.Text = "上限" + (m_CurPage * 8 + 7).ToString();
			labAlm8.Text = "上限" + (m_CurPage * 8 + 8).ToString();
			labLAlm1.Text = "下限" + (m_CurPage * 8 + 1).ToString();
			labLAlm2.Text = "下限" + (m_CurPage * 8 + 2).ToString();
			labLAlm3.Text = "下限" + (m_CurPage * 8 + 3).ToString();
			labLAlm4.Text = "下限" + (m_CurPage * 8 + 4).ToString();
			labLAlm5.Text = "下限" + (m_CurPage * 8 + 5).ToString();
			labLAlm6.Text = "下限" + (m_CurPage * 8 + 6).ToString();
			labLAlm7.Text = "下限" + (m_CurPage * 8 + 7).ToString();
			labLAlm8.Text = "下限" + (m_CurPage * 8 + 8).ToString();
			// These chart captions sit beside the controls for chart maximum, minimum, decimal
			// places and X and Y grid counts.
			labelChartMax.Text = "最大值";
			labelChartMin.Text = "最小值";
			labelChartPoint.Text = "小数位";
			labelChartXGrid.Text = "X网络数";
			labelChartYGrid.Text = "Y网络数";
			// Button and copy-option captions mirror the SetEn block one for one, so adding a
			// control means setting its text in both methods.
			SaveConfig.Text = "保存设置";
			SavePrePage.Text = "上一页";
			SaveNextPage.Text = "下一页";
			SaveFirstPage.Text = "最前页";
			SaveEndPage.Text = "最后页";
			CloseBox.Text = "关闭窗口";
			CheckBoxPages.Text = "仅复制当前页";
			CopyMaxValue.Text = "复制量程上限";
			CopyMinValue.Text = "复制量程下限";
			CopyUnit.Text = "复制单位";
			CopyIsShow.Text = "复制显示";
			CopyPoint.Text = "复制小数点";
			CopyIndex.Text = "复制系数";
			CopyPHValue.Text = "复制上限报警";
			CopyPLValue.Text = "复制下限报警";
			groupBox1.Text = "报警设置";
			LabChangeAlarm.Text = "波动报警";
			groupBox2.Text = "其它设置";
			EnableControl.Text = "启用控制";
			// EnableMouseWheel is set later here than in SetEn. Each line sets an independent Text
			// property, so the order of assignments in either method does not change the result.
			EnableMouseWheel.Text = "启用滚轮";
			EnableStartRun.Text = "开机采集";
			label1.Text = "实时曲线总长(秒)";
			labelMeterBack.Text = "仪表背景";
			labelMeterText.Text = "仪表文本";
			labelMeterLabel.Text = "仪表标签";
			labelMeterUnit.Text = "仪表单位";
			labelMeterAlarm.Text = "上限报警";
			labelMeterLAlarm.Text = "下限报警";
		}
    }
}
