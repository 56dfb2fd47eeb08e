/*
 * Fills the meter settings dialog from the static fields of AppCommon and writes some choices
 * straight back into them. On load it does the following: lists the configured meters, paints
 * colour swatches from stored ARGB integers, copies timing and chart values into text boxes, turns
 * integer flags into check boxes, applies the interface language, and fills the point and unit
 * drop-downs. Picking a meter shows its name, channel count and address and then calls
 * LoadDefault, so the rest of the form follows the selected list position. Each colour swatch
 * click stores the picked colour in AppCommon at once. Two helpers parse text and clamp it into a
 * given range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace MeterManager
{
    public partial class MetersConfig : Form
    {
        /// <summary>
        /// Runs when the form loads and does all setup in one pass. The order matters near the end:
        /// the point and unit drop-downs are filled before the first meter is selected. So whatever
        /// LoadDefault does with those lists after that selection finds them filled, which is not
        /// true of the earlier LoadDefault call in this method.
        /// </summary>
        private void Meters_Load(object sender, EventArgs e)
        {
            // Shared counter for the meter loop and later the point-value loop; each for statement
            // resets it before use.
            int i = 0;

            // The used slots are listed up to the first free one, as GetMeterNums counts them, so
            // a list position is the meter's index in m_Meters.
            for(i=0;i< AppCommon.GetMeterNums(); i++)
            {
                // A slot whose MaxChannel is zero or less gets no entry in the list.
                if (AppCommon.m_Meters[i].MaxChannel >0)
                {
                    // Only the name goes into the list; Meter_SelectedIndexChanged later reads the
                    // other meter fields from m_Meters by list position.
                    this.Meter.Items.Add(AppCommon.m_Meters[i].MeterName);
                }
            }

            // Exactly 1 shows the alarm group and narrows GroupBox to make room for it. Any other
            // value, including other non-zero ones, hides the group and gives GroupBox the wider
            // width.
            if (AppCommon.m_BsetAlarm ==1)
            {
                groupBox1.Visible = true;
                this.GroupBox.Width = 663;
            }
            else
            {
                this.GroupBox.Width = 1102;
                groupBox1.Visible = false;
            }
            // Inside this form the name BackColor refers to the swatch control, which hides the
            // Form property of the same name, so this line colours the swatch and not the form.
            // Every swatch is painted from a stored packed ARGB integer, and Color.FromArgb(int)
            // takes the alpha from its top byte as well as the colour.
            BackColor.BackColor = Color.FromArgb(AppCommon.m_MeterBackColor);
            this.TextColor.BackColor = Color.FromArgb(AppCommon.m_MeterTextColor);
            this.ChannelColor.BackColor = Color.FromArgb(AppCommon.m_MeterChannelColor);
            this.FillColor.BackColor = Color.FromArgb(AppCommon.m_MeterFillColor);
            this.BorderColor.BackColor = Color.FromArgb(AppCommon.m_MeterBoderColor);
            this.MeterText.BackColor = Color.FromArgb(AppCommon.m_MeterPanelTextColor);
            this.MeterBack.BackColor = Color.FromArgb(AppCommon.m_MeterPanelBackColor);
            this.MeterLabel.BackColor = Color.FromArgb(AppCommon.m_MeterPanellalbeColor);
            this.MeterUnit.BackColor = Color.FromArgb(AppCommon.m_MeterPanelUnitBackColor);
            this.MeterAlarm.BackColor = Color.FromArgb(AppCommon.m_MeterPanelAlarmTextColor);
            this.MeterLAlarm.BackColor = Color.FromArgb(AppCommon.m_MeterPanelLlarmBackColor);
            // Numbers are shown with ToString in the current culture, so separators follow the
            // user's regional settings.
            this.CommTime.Text = AppCommon.CommTime.ToString();
            this.RecorderTime.Text = AppCommon.RecorderTime.ToString();
            this.ChartTime.Text = AppCommon.ChartTime.ToString();
            this.Netport.Text = AppCommon.Netport.ToString();

            // The chart range is overwritten from the Temp values every time this dialog loads.
            // Whatever ChartMax and ChartMin held before opening is replaced, and the text boxes
            // below show the Temp values.
            AppCommon.ChartMax = AppCommon.TempChartMax;
            AppCommon.ChartMin = AppCommon.TempChartMin;

            // Three fixed decimals: 12.5 shows as 12.500 and -0.25 as -0.250, with the culture's
            // decimal separator.
            this.ChartMax.Text =  AppCommon.ChartMax.ToString("0.000");
            this.ChartMin.Text = AppCommon.ChartMin.ToString("0.000");
            this.ChartPoint.Text = AppCommon.ChartPoint.ToString();
            this.ChartXGrid.Text = AppCommon.ChartXGrid.ToString();
            this.ChartYGrid.Text = AppCommon.ChartYGrid.ToString();
            // The ChangeAlarm box shows AppCommon.ChangeValue; the control and field names differ.
            this.ChangeAlarm.Text = AppCommon.ChangeValue.ToString();
            this.RealLen.Text = AppCommon.RealLen.ToString();
            // This and the next four blocks treat any non-zero flag as on, so 1, 2 or -1 all check
            // the box and only 0 leaves it clear.
            if (AppCommon.m_EnableContorl !=0)
            {
                this.EnableControl.Checked = true;
            }
            else
            {
                this.EnableControl.Checked = false;
            }
            if (AppCommon.m_EnableExcel != 0)
            {
                this.ExcelOut.Checked = true;
            }
            else
            {
                this.ExcelOut.Checked = false;
            }

            if (AppCommon.m_Enable32Bit != 0)
            {
                this.Enable32Bit.Checked = true;
            }
            else
            {
                this.Enable32Bit.Checked = false;
            }

            if (AppCommon.m_EnableMouseWheel != 0)
            {
                this.EnableMouseWheel.Checked = true;
            }
            else
            {
                this.EnableMouseWheel.Checked = false;
            }
            if (AppCommon.m_EnableStartRun != 0)
            {
                this.EnableStartRun.Checked = true;
            }
            else
            {
                this.EnableStartRun.Checked = false;
            }
            // Only 0 and 1 are handled. Any other m_Language value runs neither setter, and the
            // controls keep the text they already had.
            switch (AppCommon.m_Language)
            {
                case 0:
                    SetCn();
                    break;
                case 1:
                    SetEn();
                    break;
            }

            // Runs before the point and unit drop-downs have any items; LoadDefault runs again
            // after the first meter is selected at the end of this method.
            LoadDefault();
            // Adds the seven strings -1 to 5 to each of the eight point lists. An item's position
            // is therefore its value plus one: position 0 is -1, and position 3 is 2.
            for (i = -1; i < 6 ; i++)
            {
                Point1.Items.Add(i.ToString());
                Point2.Items.Add(i.ToString());
                Point3.Items.Add(i.ToString());
                Point4.Items.Add(i.ToString());
                Point5.Items.Add(i.ToString());
                Point6.Items.Add(i.ToString());
                Point7.Items.Add(i.ToString());
                Point8.Items.Add(i.ToString());


            }

            // Position 0 is the empty string for no unit. Each unit list gets the same 63 entries
            // in the same order, so a given position names the same unit in all eight lists.
            Uint1.Items.Add("");
            Uint1.Items.Add("℃");
            Uint1.Items.Add("%");
            Uint1.Items.Add("Kpa");
            Uint1.Items.Add("Mpa");
            Uint1.Items.Add("Pa");
            Uint1.Items.Add("mV");
            Uint1.Items.Add("V");
            Uint1.Items.Add("KV");
            Uint1.Items.Add("mA");
            Uint1.Items.Add("A");
            Uint1.Items.Add("KA");
            Uint1.Items.Add("Hz");
            Uint1.Items.Add("KHz");
            Uint1.Items.Add("MHz");
            Uint1.Items.Add("℉");
            Uint1.Items.Add("rH");
            Uint1.Items.Add("%rH");
            Uint1.Items.Add("pH");
            Uint1.Items.Add("mm");
            Uint1.Items.Add("cm");
            Uint1.Items.Add("dm");
            Uint1.Items.Add("m");
            Uint1.Items.Add("km");
            Uint1.Items.Add("㎡");
            Uint1.Items.Add("K㎡");
            Uint1.Items.Add("m㎡");
            Uint1.Items.Add("c㎡");
            Uint1.Items.Add("d㎡");
            Uint1.Items.Add("lux");
            Uint1.Items.Add("Kg");
            Uint1.Items.Add("mg");
            Uint1.Items.Add("T");
            Uint1.Items.Add("g");
            Uint1.Items.Add("ug");
            Uint1.Items.Add("mm/s");
            Uint1.Items.Add("r/min");
            Uint1.Items.Add("s");
            Uint1.Items.Add("m/s");
            Uint1.Items.Add("km/s");
            Uint1.Items.Add("m3/h");
            Uint1.Items.Add("m3/min");
            Uint1.Items.Add("m3/s");
            Uint1.Items.Add("L/h");
            Uint1.Items.Add("L/s");
            Uint1.Items.Add("t/h");
            Uint1.Items.Add("t/min");
            Uint1.Items.Add("t/s");
            Uint1.Items.Add("kg/h");
            Uint1.Items.Add("kg/min");
            Uint1.Items.Add("kg/s");
            Uint1.Items.Add("N");
            Uint1.Items.Add("'");
            Uint1.Items.Add("Nm");
            Uint1.Items.Add("dB");
            Uint1.Items.Add("g/l");
            Uint1.Items.Add("mg/l");
            Uint1.Items.Add("R");
            Uint1.Items.Add("ohm");
            Uint1.Items.Add("T");
            Uint1.Items.Add("W");
            Uint1.Items.Add("kW");
            Uint1.Items.Add("mW");


            // Any change to the entries has to be made in all eight lists at the same place, or a
            // position stops meaning the same unit across channels.
            Uint2.Items.Add("");
            Uint2.Items.Add("℃");
            Uint2.Items.Add("%");
            Uint2.Items.Add("Kpa");
            Uint2.Items.Add("Mpa");
            Uint2.Items.Add("Pa");
            Uint2.Items.Add("mV");
            Uint2.Items.Add("V");
            Uint2.Items.Add("KV");
            Uint2.Items.Add("mA");
            Uint2.Items.Add("A");
            Uint2.Items.Add("KA");
            Uint2.Items.Add("Hz");
            Uint2.Items.Add("KHz");
            Uint2.Items.Add("MHz");
            Uint2.Items.Add("℉");
            Uint2.Items.Add("rH");
            Uint2.Items.Add("%rH");
            Uint2.Items.Add("pH");
            Uint2.Items.Add("mm");
            Uint2.Items.Add("cm");
            Uint2.Items.Add("dm");
            Uint2.Items.Add("m");
            Uint2.Items.Add("km");
            Uint2.Items.Add("㎡");
            Uint2.Items.Add("K㎡");
            Uint2.Items.Add("m㎡");
            Uint2.Items.Add("c㎡");
            Uint2.Items.Add("d㎡");
            Uint2.Items.Add("lux");
            Uint2.Items.Add("Kg");
            Uint2.Items.Add("mg");
            Uint2.Items.Add("T");
            Uint2.Items.Add("g");
            Uint2.Items.Add("ug");
            Uint2.Items.Add("mm/s");
            Uint2.Items.Add("r/min");
            Uint2.Items.Add("s");
            Uint2.Items.Add("m/s");
            Uint2.Items.Add("km/s");
            Uint2.Items.Add("m3/h");
            Uint2.Items.Add("m3/min");
            Uint2.Items.Add("m3/s");
            Uint2.Items.Add("L/h");
            Uint2.Items.Add("L/s");
            Uint2.Items.Add("t/h");
            Uint2.Items.Add("t/min");
            Uint2.Items.Add("t/s");
            Uint2.Items.Add("kg/h");
            Uint2.Items.Add("kg/min");
            Uint2.Items.Add("kg/s");
            Uint2.Items.Add("N");
            Uint2.Items.Add("'");
            Uint2.Items.Add("Nm");
            Uint2.Items.Add("dB");
            Uint2.Items.Add("g/l");
            Uint2.Items.Add("mg/l");
            Uint2.Items.Add("R");
            Uint2.Items.Add("ohm");
            Uint2.Items.Add("T");
            Uint2.Items.Add("W");
            Uint2.Items.Add("kW");
            Uint2.Items.Add("mW");

            Uint3.Items.Add("");
            Uint3.Items.Add("℃");
            Uint3.Items.Add("%");
            Uint3.Items.Add("Kpa");
            Uint3.Items.Add("Mpa");
            Uint3.Items.Add("Pa");
            Uint3.Items.Add("mV");
            Uint3.Items.Add("V");
            Uint3.Items.Add("KV");
            Uint3.Items.Add("mA");
            Uint3.Items.Add("A");
            Uint3.Items.Add("KA");
            Uint3.Items.Add("Hz");
            Uint3.Items.Add("KHz");
            Uint3.Items.Add("MHz");
            Uint3.Items.Add("℉");
            Uint3.Items.Add("rH");
            Uint3.Items.Add("%rH");
            Uint3.Items.Add("pH");
            Uint3.Items.Add("mm");
            Uint3.Items.Add("cm");
            Uint3.Items.Add("dm");
            Uint3.Items.Add("m");
            Uint3.Items.Add("km");
            Uint3.Items.Add("㎡");
            Uint3.Items.Add("K㎡");
            Uint3.Items.Add("m㎡");
            Uint3.Items.Add("c㎡");
            Uint3.Items.Add("d㎡");
            Uint3.Items.Add("lux");
            Uint3.Items.Add("Kg");
            Uint3.Items.Add("mg");
            Uint3.Items.Add("T");
            Uint3.Items.Add("g");
            Uint3.Items.Add("ug");
            Uint3.Items.Add("mm/s");
            Uint3.Items.Add("r/min");
            Uint3.Items.Add("s");
            Uint3.Items.Add("m/s");
            Uint3.Items.Add("km/s");
            Uint3.Items.Add("m3/h");
            Uint3.Items.Add("m3/min");
            Uint3.Items.Add("m3/s");
            Uint3.Items.Add("L/h");
            Uint3.Items.Add("L/s");
            Uint3.Items.Add("t/h");
            Uint3.Items.Add("t/min");
            Uint3.Items.Add("t/s");
            Uint3.Items.Add("kg/h");
            Uint3.Items.Add("kg/min");
            Uint3.Items.Add("kg/s");
            Uint3.Items.Add("N");
            Uint3.Items.Add("'");
            Uint3.Items.Add("Nm");
            Uint3.Items.Add("dB");
            Uint3.Items.Add("g/l");
            Uint3.Items.Add("mg/l");
            Uint3.Items.Add("R");
            Uint3.Items.Add("ohm");
            Uint3.Items.Add("T");
            Uint3.Items.Add("W");
            Uint3.Items.Add("kW");
            Uint3.Items.Add("mW");

            Uint4.Items.Add("");
            Uint4.Items.Add("℃");
            Uint4.Items.Add("%");
            Uint4.Items.Add("Kpa");
            Uint4.Items.Add("Mpa");
            Uint4.Items.Add("Pa");
            Uint4.Items.Add("mV");
            Uint4.Items.Add("V");
            Uint4.Items.Add("KV");
            Uint4.Items.Add("mA");
            Uint4.Items.Add("A");
            Uint4.Items.Add("KA");
            Uint4.Items.Add("Hz");
            Uint4.Items.Add("KHz");
            Uint4.Items.Add("MHz");
            Uint4.Items.Add("℉");
            Uint4.Items.Add("rH");
            Uint4.Items.Add("%rH");
            Uint4.Items.Add("pH");
            Uint4.Items.Add("mm");
            Uint4.Items.Add("cm");
            Uint4.Items.Add("dm");
            Uint4.Items.Add("m");
            Uint4.Items.Add("km");
            Uint4.Items.Add("㎡");
            Uint4.Items.Add("K㎡");
            Uint4.Items.Add("m㎡");
            Uint4.Items.Add("c㎡");
            Uint4.Items.Add("d㎡");
            Uint4.Items.Add("lux");
            Uint4.Items.Add("Kg");
            Uint4.Items.Add("mg");
            Uint4.Items.Add("T");
            Uint4.Items.Add("g");
            Uint4.Items.Add("ug");
            Uint4.Items.Add("mm/s");
            Uint4.Items.Add("r/min");
            Uint4.Items.Add("s");
            Uint4.Items.Add("m/s");
            Uint4.Items.Add("km/s");
            Uint4.Items.Add("m3/h");
            Uint4.Items.Add("m3/min");
            Uint4.Items.Add("m3/s");
            Uint4.Items.Add("L/h");
            Uint4.Items.Add("L/s");
            Uint4.Items.Add("t/h");
            Uint4.Items.Add("t/min");
            Uint4.Items.Add("t/s");
            Uint4.Items.Add("kg/h");
            Uint4.Items.Add("kg/min");
            Uint4.Items.Add("kg/s");
            Uint4.Items.Add("N");
            Uint4.Items.Add("'");
            Uint4.Items.Add("Nm");
            Uint4.Items.Add("dB");
            Uint4.Items.Add("g/l");
            Uint4.Items.Add("mg/l");
            Uint4.Items.Add("R");
            Uint4.Items.Add("ohm");
            Uint4.Items.Add("T");
            Uint4.Items.Add("W");
            Uint4.Items.Add("kW");
            Uint4.Items.Add("mW");

            Uint5.Items.Add("");
            Uint5.Items.Add("℃");
            Uint5.Items.Add("%");
            Uint5.Items.Add("Kpa");
            Uint5.Items.Add("Mpa");
            Uint5.Items.Add("Pa");
            Uint5.Items.Add("mV");
            Uint5.Items.Add("V");
            Uint5.Items.Add("KV");
            Uint5.Items.Add("mA");
            Uint5.Items.Add("A");
            Uint5.Items.Add("KA");
            Uint5.Items.Add("Hz");
            Uint5.Items.Add("KHz");
            Uint5.Items.Add("MHz");
            Uint5.Items.Add("℉");
            Uint5.Items.Add("rH");
            Uint5.Items.Add("%rH");
            Uint5.Items.Add("pH");
            Uint5.Items.Add("mm");
            Uint5.Items.Add("cm");
            Uint5.Items.Add("dm");
            Uint5.Items.Add("m");
            Uint5.Items.Add("km");
            Uint5.Items.Add("㎡");
            Uint5.Items.Add("K㎡");
            Uint5.Items.Add("m㎡");
            Uint5.Items.Add("c㎡");
            Uint5.Items.Add("d㎡");
            Uint5.Items.Add("lux");
            Uint5.Items.Add("Kg");
            Uint5.Items.Add("mg");
            Uint5.Items.Add("T");
            Uint5.Items.Add("g");
            Uint5.Items.Add("ug");
            Uint5.Items.Add("mm/s");
            Uint5.Items.Add("r/min");
            Uint5.Items.Add("s");
            Uint5.Items.Add("m/s");
            Uint5.Items.Add("km/s");
            Uint5.Items.Add("m3/h");
            Uint5.Items.Add("m3/min");
            Uint5.Items.Add("m3/s");
            Uint5.Items.Add("L/h");
            Uint5.Items.Add("L/s");
            Uint5.Items.Add("t/h");
            Uint5.Items.Add("t/min");
            Uint5.Items.Add("t/s");
            Uint5.Items.Add("kg/h");
            Uint5.Items.Add("kg/min");
            Uint5.Items.Add("kg/s");
            Uint5.Items.Add("N");
            Uint5.Items.Add("'");
            Uint5.Items.Add("Nm");
            Uint5.Items.Add("dB");
            Uint5.Items.Add("g/l");
            Uint5.Items.Add("mg/l");
            Uint5.Items.Add("R");
            Uint5.Items.Add("ohm");
            Uint5.Items.Add("T");
            Uint5.Items.Add("W");
            Uint5.Items.Add("kW");
            Uint5.Items.Add("mW");


            Uint6.Items.Add("");
            Uint6.Items.Add("℃");
            Uint6.Items.Add("%");
            Uint6.Items.Add("Kpa");
            Uint6.Items.Add("Mpa");
            Uint6.Items.Add("Pa");
            Uint6.Items.Add("mV");
            Uint6.Items.Add("V");
            Uint6.Items.Add("KV");
            Uint6.Items.Add("mA");
            Uint6.Items.Add("A");
            Uint6.Items.Add("KA");
            Uint6.Items.Add("Hz");
            Uint6.Items.Add("KHz");
            Uint6.Items.Add("MHz");
            Uint6.Items.Add("℉");
            Uint6.Items.Add("rH");
            Uint6.Items.Add("%rH");
            Uint6.Items.Add("pH");
            Uint6.Items.Add("mm");
            Uint6.Items.Add("cm");
            Uint6.Items.Add("dm");
            Uint6.Items.Add("m");
            Uint6.Items.Add("km");
            Uint6.Items.Add("㎡");
            Uint6.Items.Add("K㎡");
            Uint6.Items.Add("m㎡");
            Uint6.Items.Add("c㎡");
            Uint6.Items.Add("d㎡");
            Uint6.Items.Add("lux");
            Uint6.Items.Add("Kg");
            Uint6.Items.Add("mg");
            Uint6.Items.Add("T");
            Uint6.Items.Add("g");
            Uint6.Items.Add("ug");
            Uint6.Items.Add("mm/s");
            Uint6.Items.Add("r/min");
            Uint6.Items.Add("s");
            Uint6.Items.Add("m/s");
            Uint6.Items.Add("km/s");
            Uint6.Items.Add("m3/h");
            Uint6.Items.Add("m3/min");
            Uint6.Items.Add("m3/s");
            Uint6.Items.Add("L/h");
            Uint6.Items.Add("L/s");
            Uint6.Items.Add("t/h");
            Uint6.Items.Add("t/min");
            Uint6.Items.Add("t/s");
            Uint6.Items.Add("kg/h");
            Uint6.Items.Add("kg/min");
            Uint6.Items.Add("kg/s");
            Uint6.Items.Add("N");
            Uint6.Items.Add("'");
            Uint6.Items.Add("Nm");
            Uint6.Items.Add("dB");
            Uint6.Items.Add("g/l");
            Uint6.Items.Add("mg/l");
            Uint6.Items.Add("R");
            Uint6.Items.Add("ohm");
            Uint6.Items.Add("T");
            Uint6.Items.Add("W");
            Uint6.Items.Add("kW");
            Uint6.Items.Add("mW");

            Uint7.Items.Add("");
            Uint7.Items.Add("℃");
            Uint7.Items.Add("%");
            Uint7.Items.Add("Kpa");
            Uint7.Items.Add("Mpa");
            Uint7.Items.Add("Pa");
            Uint7.Items.Add("mV");
            Uint7.Items.Add("V");
            Uint7.Items.Add("KV");
            Uint7.Items.Add("mA");
            Uint7.Items.Add("A");
            Uint7.Items.Add("KA");
            Uint7.Items.Add("Hz");
            Uint7.Items.Add("KHz");
            Uint7.Items.Add("MHz");
            Uint7.Items.Add("℉");
            Uint7.Items.Add("rH");
            Uint7.Items.Add("%rH");
            Uint7.Items.Add("pH");
            Uint7.Items.Add("mm");
            Uint7.Items.Add("cm");
            Uint7.Items.Add("dm");
            Uint7.Items.Add("m");
            Uint7.Items.Add("km");
            Uint7.Items.Add("㎡");
            Uint7.Items.Add("K㎡");
            Uint7.Items.Add("m㎡");
            Uint7.Items.Add("c㎡");
            Uint7.Items.Add("d㎡");
            Uint7.Items.Add("lux");
            Uint7.Items.Add("Kg");
            Uint7.Items.Add("mg");
            Uint7.Items.Add("T");
            Uint7.Items.Add("g");
            Uint7.Items.Add("ug");
            Uint7.Items.Add("mm/s");
            Uint7.Items.Add("r/min");
            Uint7.Items.Add("s");
            Uint7.Items.Add("m/s");
            Uint7.Items.Add("km/s");
            Uint7.Items.Add("m3/h");
            Uint7.Items.Add("m3/min");
            Uint7.Items.Add("m3/s");
            Uint7.Items.Add("L/h");
            Uint7.Items.Add("L/s");
            Uint7.Items.Add("t/h");
            Uint7.Items.Add("t/min");
            Uint7.Items.Add("t/s");
            Uint7.Items.Add("kg/h");
            Uint7.Items.Add("kg/min");
            Uint7.Items.Add("kg/s");
            Uint7.Items.Add("N");
            Uint7.Items.Add("'");
            Uint7.Items.Add("Nm");
            Uint7.Items.Add("dB");
            Uint7.Items.Add("g/l");
            Uint7.Items.Add("mg/l");
            Uint7.Items.Add("R");
            Uint7.Items.Add("ohm");
            Uint7.Items.Add("T");
            Uint7.Items.Add("W");
            Uint7.Items.Add("kW");
            Uint7.Items.Add("mW");

            // After this last list, all eight point and unit lists are filled, and the first meter
            // can be selected.
            Uint8.Items.Add("");
            Uint8.Items.Add("℃");
            Uint8.Items.Add("%");
            Uint8.Items.Add("Kpa");
            Uint8.Items.Add("Mpa");
            Uint8.Items.Add("Pa");
            Uint8.Items.Add("mV");
            Uint8.Items.Add("V");
            Uint8.Items.Add("KV");
            Uint8.Items.Add("mA");
            Uint8.Items.Add("A");
            Uint8.Items.Add("KA");
            Uint8.Items.Add("Hz");
            Uint8.Items.Add("KHz");
            Uint8.Items.Add("MHz");
            Uint8.Items.Add("℉");
            Uint8.Items.Add("rH");
            Uint8.Items.Add("%rH");
            Uint8.Items.Add("pH");
            Uint8.Items.Add("mm");
            Uint8.Items.Add("cm");
            Uint8.Items.Add("dm");
            Uint8.Items.Add("m");
            Uint8.Items.Add("km");
            Uint8.Items.Add("㎡");
            Uint8.Items.Add("K㎡");
            Uint8.Items.Add("m㎡");
            Uint8.Items.Add("c㎡");
            Uint8.Items.Add("d㎡");
            Uint8.Items.Add("lux");
            Uint8.Items.Add("Kg");
            Uint8.Items.Add("mg");
            Uint8.Items.Add("T");
            Uint8.Items.Add("g");
            Uint8.Items.Add("ug");
            Uint8.Items.Add("mm/s");
            Uint8.Items.Add("r/min");
            Uint8.Items.Add("s");
            Uint8.Items.Add("m/s");
            Uint8.Items.Add("km/s");
            Uint8.Items.Add("m3/h");
            Uint8.Items.Add("m3/min");
            Uint8.Items.Add("m3/s");
            Uint8.Items.Add("L/h");
            Uint8.Items.Add("L/s");
            Uint8.Items.Add("t/h");
            Uint8.Items.Add("t/min");
            Uint8.Items.Add("t/s");
            Uint8.Items.Add("kg/h");
            Uint8.Items.Add("kg/min");
            Uint8.Items.Add("kg/s");
            Uint8.Items.Add("N");
            Uint8.Items.Add("'");
            Uint8.Items.Add("Nm");
            Uint8.Items.Add("dB");
            Uint8.Items.Add("g/l");
            Uint8.Items.Add("mg/l");
            Uint8.Items.Add("R");
            Uint8.Items.Add("ohm");
            Uint8.Items.Add("T");
            Uint8.Items.Add("W");
            Uint8.Items.Add("kW");
            Uint8.Items.Add("mW");
            // Setting SelectedIndex raises SelectedIndexChanged. With an empty meter list, index 0
            // is out of range and throws ArgumentOutOfRangeException. The empty catch swallows it,
            // which also skips the LoadDefault call on the next line, and the dialog opens with
            // nothing selected.
            try
            {
                this.Meter.SelectedIndex = 0;
                // Unlike the earlier call in this method, this one runs after the point and unit
                // lists are filled.
                LoadDefault();
            }
            catch
            {
            }
        }

        private void Color1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private void HardName_TextChanged(object sender, EventArgs e)
        {

        }

        private void labelUnit1_Click(object sender, EventArgs e)
        {

        }

        private void CloseBox_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses the list position directly as the index into m_Meters, which works only while list
        /// positions match slot indexes. When nothing is selected, SelectedIndex is -1 and the
        /// lookup throws. The empty catch then leaves HardName, MaxChannel and Addr showing the
        /// previous meter, and LoadDefault is not called.
        /// </summary>
        private void Meter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If a later lookup throws, the text boxes set before it keep their new values
                // while the rest keep the old ones.
                HardName.Text = AppCommon.m_Meters[Meter.SelectedIndex].MeterName;
                MaxChannel.Text = AppCommon.m_Meters[Meter.SelectedIndex].MaxChannel.ToString();
                Addr.Text =  AppCommon.m_Meters[Meter.SelectedIndex].Addr.ToString();

               
                // Called only after the three text boxes show the newly selected meter.
                LoadDefault();
            }
            catch

            {
            }


        
    }

        /// <summary>
        /// Each colour handler shows the shared dialog and acts only on OK. It then stores the
        /// colour as a packed ARGB integer in AppCommon and repaints the swatch from that stored
        /// integer. Cancel or closing the dialog changes nothing. The value goes into shared state
        /// at once, however this form is later closed.
        /// </summary>
        private void BackColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog()== DialogResult.OK)
            {
                // ToArgb packs alpha, red, green and blue into one int, and Color.FromArgb on the
                // next line turns it back into the same colour. So the swatch shows exactly what
                // was stored.
                AppCommon.m_MeterBackColor = this.colorDialog1.Color.ToArgb();
                this.BackColor.BackColor = Color.FromArgb(AppCommon.m_MeterBackColor);
            }
        }

        /// <summary>
        /// colorDialog1 is shared by every swatch, and none of these handlers sets its Color before
        /// showing it. The dialog therefore opens at whatever colour was picked last, not at this
        /// swatch's colour.
        /// </summary>
        private void TextColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                AppCommon.m_MeterTextColor = this.colorDialog1.Color.ToArgb();
                this.TextColor.BackColor = Color.FromArgb(AppCommon.m_MeterTextColor);
            }

        }

        /// <summary>
        /// Stores into m_MeterChannelColor, which Meters_Load reads to paint this swatch the next
        /// time the form loads.
        /// </summary>
        private void ChannelColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                AppCommon.m_MeterChannelColor = this.colorDialog1.Color.ToArgb();
                this.ChannelColor.BackColor = Color.FromArgb(AppCommon.m_MeterChannelColor);
            }
        }

        /// <summary>
        /// Writes m_MeterFillColor, the field Meters_Load uses for the FillColor swatch.
        /// </summary>
        private void FillColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                AppCommon.m_MeterFillColor = this.colorDialog1.Color.ToArgb();
                this.FillColor.BackColor = Color.FromArgb(AppCommon.m_MeterFillColor);
            }
        }

        /// <summary>
        /// The stored field is m_MeterBoderColor, spelled as AppCommon declares it; Meters_Load
        /// reads the same field for the BorderColor swatch.
        /// </summary>
        private void BorderColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                AppCommon.m_MeterBoderColor = this.colorDialog1.Color.ToArgb();
                this.BorderColor.BackColor = Color.FromArgb(AppCommon.m_MeterBoderColor);
            }
        }

        /// <summary>
        /// Parses text as a float and clamps it into MinValue..MaxValue. A failed parse leaves
        /// value at 0, which is then clamped: with range 1..10, the text abc gives 1, 25 gives 10
        /// and 3.5 gives 3.5. Both language branches apply the same clamp, so the result does not
        /// depend on m_Language. Parsing uses the current culture, so a comma or a dot as separator
        /// may parse differently by region.
        /// </summary>
        float CheckFloatValue(string strValue,float MinValue,float MaxValue)
        {
            float value = 0;
            // TryParse sets value to 0 on failure and its return value is not checked, so
            // unparsable text is handled exactly like a typed 0.
            float.TryParse(strValue, out value);


            if (AppCommon.m_Language == 0)
            {
                // Min is checked before max, so if MinValue exceeds MaxValue the result is
                // MaxValue. With range 10..5, input 7 becomes 10 at this step and then 5 at the
                // next.
                if (value < MinValue)
                {
                    value = MinValue;
                }
                if (value > MaxValue)
                {
                    value = MaxValue;
                }
            }
            else
            {
                if (value < MinValue)
                {
                    value = MinValue;
                }
                if (value > MaxValue)
                {
                    value = MaxValue;
                }

            }
                // The text NaN parses to NaN, which fails both comparisons, so it reaches here
                // unclamped.
                return value;
        }

        /// <summary>
        /// Does the same parse-then-clamp as CheckFloatValue, for integers. Text outside the int
        /// range, such as 99999999999, fails int.TryParse and becomes 0 before clamping, so with
        /// range 1..100 it yields 1, not 100. Decimal text such as 2.5 also fails under the default
        /// integer style and is handled the same way.
        /// </summary>
        int CheckIntValue(string strValue, int MinValue, int MaxValue)
        {
            int value = 0;
            // Whitespace around the digits is accepted by the default style, so " 42 " parses as
            // 42.
            int.TryParse(strValue, out value);
            if (AppCommon.m_Language == 0)
            {
                if (value < MinValue)
                {
                    value = MinValue;
                }
                if (value > MaxValue)
                {
                    value = MaxValue;
                }
            }
            else
            {
                if (value < MinValue)
                {
                    value = MinValue;
                }
                if (value > MaxValue)
                {
                    value = MaxValue;
                }

            }
            // When MinValue is no greater than MaxValue, the result is always within that range,
            // since integers have no NaN case.
            return value;
        }
    }
}
