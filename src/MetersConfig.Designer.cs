using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Management;

namespace MeterManager
{
    public partial class MetersConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts at 0, which is the first page of channels; the channel controls below show one
        /// group of eight channels at a time.
        /// </summary>
        public int m_CurPage=0;
        /// <summary>
        /// Frees the designer-created components before the form itself is torn down.
        /// </summary>
        protected override void Dispose(System.Boolean disposing)
        {
            // The disposing flag is false when called from the finalizer, and other managed
            // objects must not be touched on that path. The components container stays null when
            // no designer component needed it.
            if (disposing && components != null)
            {
				components.Dispose();
            }
            // This must run on both paths so the window handle and child controls are still
            // released after the components above.
            base.Dispose(disposing);
        }
		
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox Addr;
        private System.Windows.Forms.Label LabelAddr;
        private System.Windows.Forms.ComboBox Meter ;
        private System.Windows.Forms.TextBox MaxChannel;
        private System.Windows.Forms.Label DriverMaxChannel;
        private System.Windows.Forms.TextBox HardName;
        private System.Windows.Forms.Label labelHardName;
        private System.Windows.Forms.Label labelComPort;
        private System.Windows.Forms.GroupBox GroupBoxMain;
        private System.Windows.Forms.GroupBox GroupBoxComm;
		private System.Windows.Forms.TextBox Netport;
        private System.Windows.Forms.Label LabelNetport;
        private System.Windows.Forms.TextBox ChartTime;
        private System.Windows.Forms.Label LabelChartTime;
        private System.Windows.Forms.TextBox RecorderTime;
        private System.Windows.Forms.Label LabelRecorderTime;
        private System.Windows.Forms.Label LabelCommTime;
		
        /// <summary>
        /// The controls numbered 1 to 8 make up one row per channel on the page being shown, so the
        /// same eight rows serve every page of channels. Each numbered set must stay complete from
        /// 1 to 8, or a row on the page has no control for that setting.
        /// </summary>
        private System.Windows.Forms.Label labelName1;
        private System.Windows.Forms.TextBox Name1;
        private System.Windows.Forms.Label labelName2;
        private System.Windows.Forms.TextBox Name2;
        private System.Windows.Forms.Label labelName3;
        private System.Windows.Forms.TextBox Name3;
        private System.Windows.Forms.Label labelName4;
        private System.Windows.Forms.TextBox Name4;
        private System.Windows.Forms.Label labelName5;
        private System.Windows.Forms.TextBox Name5;
        private System.Windows.Forms.Label labelName6;
        private System.Windows.Forms.TextBox Name6;
        private System.Windows.Forms.Label labelName7;
        private System.Windows.Forms.TextBox Name7;
        private System.Windows.Forms.Label labelName8;
        private System.Windows.Forms.TextBox Name8;
        private System.Windows.Forms.TextBox MaxValue1;
        private System.Windows.Forms.TextBox MaxValue2 ;
        private System.Windows.Forms.TextBox MaxValue3;
        private System.Windows.Forms.Label labelMaxValue4;
        private System.Windows.Forms.TextBox MaxValue4;
        private System.Windows.Forms.Label labelMaxValue5;
        private System.Windows.Forms.TextBox MaxValue5;
        private System.Windows.Forms.Label labelMaxValue6;
        private System.Windows.Forms.TextBox MaxValue6;
        private System.Windows.Forms.Label labelMaxValue7;
        private System.Windows.Forms.TextBox MaxValue7;
        private System.Windows.Forms.Label labelMaxValue8;
        private System.Windows.Forms.TextBox MaxValue8;
        private System.Windows.Forms.Label labelMinValue1;
        private System.Windows.Forms.TextBox MinValue1;
        private System.Windows.Forms.Label labelMinValue2;
        private System.Windows.Forms.TextBox MinValue2;
        private System.Windows.Forms.Label labelMinValue3;
        private System.Windows.Forms.TextBox MinValue3;
        private System.Windows.Forms.Label labelMinValue4;
        private System.Windows.Forms.TextBox MinValue4;
        private System.Windows.Forms.Label labelMinValue5;
        private System.Windows.Forms.TextBox MinValue5;
        private System.Windows.Forms.Label labelMinValue6;
        private System.Windows.Forms.TextBox MinValue6;
        private System.Windows.Forms.Label labelMinValue7;
        private System.Windows.Forms.TextBox MinValue7;
        private System.Windows.Forms.Label labelMinValue8;
        private System.Windows.Forms.TextBox MinValue8;
		
        /// <summary>
        /// GroupBox and groupBox1 differ only in letter case, and C# treats them as two separate
        /// fields.
        /// </summary>
        private System.Windows.Forms.GroupBox GroupBox;
        private System.Windows.Forms.Label labelMaxValue3;
        private System.Windows.Forms.Label labelMaxValue2;
        private System.Windows.Forms.Label labelMaxValue1;
        /// <summary>
        /// These two buttons save the whole configuration or close the window.
        /// </summary>
        private System.Windows.Forms.Button CloseBox ;
        private System.Windows.Forms.Button SaveConfig;
		private System.Windows.Forms.TextBox CommTime;
        /// <summary>
        /// These four buttons step through the channel pages; their names say each one saves first,
        /// so edits on the current page go with the page change.
        /// </summary>
        private System.Windows.Forms.Button SaveNextPage;
        private System.Windows.Forms.Button SaveFirstPage;
        private System.Windows.Forms.Button SaveEndPage;
        private System.Windows.Forms.Button SavePrePage;
        private System.Windows.Forms.Label labelUnit8;
        private System.Windows.Forms.Label labelUnit7;
        private System.Windows.Forms.Label labelUnit6;
        private System.Windows.Forms.Label labelUnit5;
        private System.Windows.Forms.Label labelUnit4;
        private System.Windows.Forms.Label labelUnit3;
        private System.Windows.Forms.Label labelUnit2;
        private System.Windows.Forms.Label labelUnit1;
        /// <summary>
        /// The Uint fields are the unit selectors that sit beside the labelUnit labels; the names
        /// are kept as they stand.
        /// </summary>
        private System.Windows.Forms.ComboBox Uint1;
        private System.Windows.Forms.ComboBox Uint8;
        private System.Windows.Forms.ComboBox Uint7;
        private System.Windows.Forms.ComboBox Uint6;
        private System.Windows.Forms.ComboBox Uint5;
        private System.Windows.Forms.ComboBox Uint4;
        private System.Windows.Forms.ComboBox Uint3;
        private System.Windows.Forms.ComboBox Uint2;
        private System.Windows.Forms.CheckBox LineShow1;
        private System.Windows.Forms.CheckBox LineShow8 ;
        private System.Windows.Forms.CheckBox LineShow7;
        private System.Windows.Forms.CheckBox LineShow6;
        private System.Windows.Forms.CheckBox LineShow5;
        private System.Windows.Forms.CheckBox LineShow4;
        private System.Windows.Forms.CheckBox LineShow3;
        private System.Windows.Forms.CheckBox LineShow2 ;
        /// <summary>
        /// The colour settings are held as Panels used as swatches, one per chart element,
        /// alongside the per-channel Color1 to Color8 swatches.
        /// </summary>
        private System.Windows.Forms.GroupBox GroupBoxBackColor;
        private System.Windows.Forms.Label labelFillColor;
        private System.Windows.Forms.Label labelChannelColor;
        private System.Windows.Forms.Label label1TextColor;
        private System.Windows.Forms.Label LabelBackColor;
        private System.Windows.Forms.Panel Color8;
        private System.Windows.Forms.Panel Color7;
        private System.Windows.Forms.Panel Color6;
        private System.Windows.Forms.Panel Color5;
        private System.Windows.Forms.Panel Color4;
        private System.Windows.Forms.Panel Color3;
        private System.Windows.Forms.Panel Color2;
        private System.Windows.Forms.Panel Color1;
        private System.Windows.Forms.Label labelBorderColor;
        private System.Windows.Forms.Panel BorderColor;
        private System.Windows.Forms.Panel FillColor;
        private System.Windows.Forms.Panel ChannelColor;
        private System.Windows.Forms.Panel TextColor;
        /// <summary>
        /// This field hides the inherited Form.BackColor property, so inside this class the name
        /// BackColor means this Panel and not the form's own background; use base.BackColor to
        /// reach the form's colour.
        /// </summary>
        private System.Windows.Forms.Panel BackColor;
		
        /// <summary>
        /// These are the decimal-place selectors for each channel row.
        /// </summary>
        private System.Windows.Forms.ComboBox Point8;
        private System.Windows.Forms.ComboBox Point7;
        private System.Windows.Forms.ComboBox Point6;
        private System.Windows.Forms.ComboBox Point5;
        private System.Windows.Forms.ComboBox Point4;
        private System.Windows.Forms.ComboBox Point3;
        private System.Windows.Forms.ComboBox Point2;
        private System.Windows.Forms.ComboBox Point1;
        private System.Windows.Forms.Label labelPoint8;
        private System.Windows.Forms.Label labelPoint7;
        private System.Windows.Forms.Label labelPoint6;
        private System.Windows.Forms.Label labelPoint5;
        private System.Windows.Forms.Label labelPoint4;
        private System.Windows.Forms.Label labelPoint3;
        private System.Windows.Forms.Label labelPoint2;
        private System.Windows.Forms.Label labelPoint1;
        /// <summary>
        /// Chart scaling and grid settings that apply to the chart as a whole rather than to one
        /// channel.
        /// </summary>
        private System.Windows.Forms.GroupBox GroupBoxCharValue;
        private System.Windows.Forms.Label labelChartYGrid;
        private System.Windows.Forms.Label labelChartXGrid;
        private System.Windows.Forms.Label labelChartPoint;
        private System.Windows.Forms.Label labelChartMin;
        private System.Windows.Forms.Label labelChartMax;
        private System.Windows.Forms.TextBox ChartYGrid;
        private System.Windows.Forms.TextBox ChartXGrid;
        private System.Windows.Forms.TextBox ChartPoint;
        private System.Windows.Forms.TextBox ChartMax;
        private System.Windows.Forms.TextBox ChartMin;
        /// <summary>
        /// A single colour dialog serves every colour swatch on the form.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        /// <summary>
        /// Each Copy button belongs to one per-channel column: min, show, unit, max, decimal
        /// places, index, and the two alarm limits.
        /// </summary>
        private System.Windows.Forms.Button CopyMinValue;
        private System.Windows.Forms.Button CopyIsShow;
        private System.Windows.Forms.Button CopyUnit;
        private System.Windows.Forms.Button CopyMaxValue;
        private System.Windows.Forms.CheckBox CheckBoxPages;
        private System.Windows.Forms.Button CopyPoint;
        private System.Windows.Forms.TextBox IndexValue8;
        private System.Windows.Forms.Label labelIndex8 ;
        private System.Windows.Forms.TextBox IndexValue7;
        private System.Windows.Forms.Label labelIndex7;
        private System.Windows.Forms.TextBox IndexValue6;
        private System.Windows.Forms.Label labelIndex6 ;
        private System.Windows.Forms.TextBox IndexValue5;
        private System.Windows.Forms.Label labelIndex5;
        private System.Windows.Forms.TextBox IndexValue4;
        private System.Windows.Forms.Label labelIndex4;
        private System.Windows.Forms.TextBox IndexValue3;
        private System.Windows.Forms.Label labelIndex3;
        private System.Windows.Forms.TextBox IndexValue2;
        private System.Windows.Forms.Label labelIndex2;
        private System.Windows.Forms.TextBox IndexValue1;
        private System.Windows.Forms.Label labelIndex1;
        private System.Windows.Forms.Button CopyIndex;
        private System.Windows.Forms.GroupBox groupBox1 ;
        private System.Windows.Forms.Button CopyPHValue;
        private System.Windows.Forms.Button CopyPLValue;
        /// <summary>
        /// The LAlm boxes hold the low alarm limit for each channel row, and the Alm boxes hold the
        /// matching high limit.
        /// </summary>
        private System.Windows.Forms.TextBox LAlm8;
        private System.Windows.Forms.Label labLAlm8;
        private System.Windows.Forms.TextBox LAlm7;
        private System.Windows.Forms.Label labLAlm7;
        private System.Windows.Forms.TextBox LAlm6;
        private System.Windows.Forms.Label labLAlm6 ;
        private System.Windows.Forms.TextBox LAlm5;
        private System.Windows.Forms.Label labLAlm5;
        private System.Windows.Forms.TextBox LAlm4;
        private System.Windows.Forms.Label labLAlm4;
        private System.Windows.Forms.TextBox LAlm3;
        private System.Windows.Forms.Label labLAlm3 ;
        private System.Windows.Forms.TextBox LAlm2;
        private System.Windows.Forms.Label labLAlm2;
        private System.Windows.Forms.TextBox LAlm1;
        private System.Windows.Forms.Label labLAlm1;
        private System.Windows.Forms.TextBox Alm8;
        private System.Windows.Forms.Label labAlm8 ;
        private System.Windows.Forms.TextBox Alm7;
        private System.Windows.Forms.Label labAlm7;
        private System.Windows.Forms.TextBox Alm6;
        private System.Windows.Forms.Label labAlm6 ;
        private System.Windows.Forms.TextBox Alm5;
        private System.Windows.Forms.Label labAlm5;
        private System.Windows.Forms.TextBox Alm4;
        private System.Windows.Forms.Label labAlm4;
        private System.Windows.Forms.TextBox Alm3;
        private System.Windows.Forms.Label labAlm3 ;
        private System.Windows.Forms.TextBox Alm2;
        private System.Windows.Forms.Label labAlm2;
        private System.Windows.Forms.TextBox Alm1;
        private System.Windows.Forms.Label labAlm1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox ChangeAlarm ;
        private System.Windows.Forms.Label LabChangeAlarm;
        private System.Windows.Forms.CheckBox EnableControl;
        private System.Windows.Forms.CheckBox EnableMouseWheel;
        private System.Windows.Forms.CheckBox EnableStartRun ;
        private System.Windows.Forms.TextBox RealLen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ExcelOut ;
        private System.Windows.Forms.CheckBox Enable32Bit;
        /// <summary>
        /// Colours used for the meter display: background, text, label, unit, and the high and low
        /// alarm colours.
        /// </summary>
        private System.Windows.Forms.GroupBox GroupMeter;
        private System.Windows.Forms.Panel MeterAlarm;
        private System.Windows.Forms.Label labelMeterAlarm;
        private System.Windows.Forms.Label labelMeterUnit;
        private System.Windows.Forms.Label labelMeterLabel;
        private System.Windows.Forms.Panel MeterText;
        private System.Windows.Forms.Panel MeterBack;
        private System.Windows.Forms.Label labelMeterText;
        private System.Windows.Forms.Label labelMeterBack;
        private System.Windows.Forms.Panel MeterUnit;
        private System.Windows.Forms.Panel MeterLabel;
        private System.Windows.Forms.Panel MeterLAlarm;
        private System.Windows.Forms.Label labelMeterLAlarm;

        /// <summary>
        /// Places one control of the dialog in its group at a fixed spot and returns it.
        /// </summary>
        static T Put<T>(Control parent, T control, int x, int y, int width, int height) where T : Control
        {
            control.SetBounds(x, y, width, height);
            parent.Controls.Add(control);
            return control;
        }

        static Label Lbl(Control parent, int x, int y)
        {
            return Put(parent, new Label { AutoSize = true }, x, y + 4, 40, 12);
        }

        static TextBox Box(Control parent, int x, int y, int width, System.EventHandler changed)
        {
            TextBox box = Put(parent, new TextBox(), x, y, width, 21);
            box.TextChanged += changed;
            return box;
        }

        static ComboBox Combo(Control parent, int x, int y, int width, ComboBoxStyle style, System.EventHandler selected)
        {
            ComboBox combo = Put(parent, new ComboBox { DropDownStyle = style }, x, y, width, 21);
            combo.SelectedIndexChanged += selected;
            return combo;
        }

        static Panel Swatch(Control parent, int x, int y, System.EventHandler click)
        {
            Panel swatch = Put(parent, new Panel { BorderStyle = BorderStyle.FixedSingle }, x, y + 1, 40, 19);
            swatch.Click += click;
            return swatch;
        }

        static CheckBox Check(Control parent, int x, int y, int width, System.EventHandler changed)
        {
            CheckBox check = Put(parent, new CheckBox(), x, y, width, 20);
            check.CheckedChanged += changed;
            return check;
        }

        static Button Btn(Control parent, int x, int y, int width, System.EventHandler click)
        {
            Button button = Put(parent, new Button(), x, y, width, 25);
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Builds the dialog: the meter, timing, chart, colour, live-panel and other groups on top,
        /// the instrument group with the 8 channel rows below, and the alarm group beside it
        /// (Meters_Load shows it and narrows the instrument group for 报警设置). The texts come
        /// from SetCn/SetEn in Meters_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            this.GroupBoxMain = Put(this, new GroupBox(), 8, 8, 200, 176);
            this.GroupBoxComm = Put(this, new GroupBox(), 216, 8, 210, 176);
            this.GroupBoxCharValue = Put(this, new GroupBox(), 434, 8, 160, 176);
            this.GroupBoxBackColor = Put(this, new GroupBox(), 602, 8, 160, 176);
            this.GroupMeter = Put(this, new GroupBox(), 770, 8, 160, 176);
            this.groupBox2 = Put(this, new GroupBox(), 938, 8, 172, 176);
            this.GroupBox = Put(this, new GroupBox(), 8, 192, 1102, 296);
            this.groupBox1 = Put(this, new GroupBox(), 679, 192, 431, 296);

            this.labelComPort = Lbl(this.GroupBoxMain, 8, 20);
            this.Meter = Combo(this.GroupBoxMain, 90, 20, 100, ComboBoxStyle.DropDownList, this.Meter_SelectedIndexChanged);
            this.labelHardName = Lbl(this.GroupBoxMain, 8, 46);
            this.HardName = Box(this.GroupBoxMain, 90, 46, 100, this.HardName_TextChanged);
            this.DriverMaxChannel = Lbl(this.GroupBoxMain, 8, 72);
            this.MaxChannel = Box(this.GroupBoxMain, 90, 72, 100, null);
            this.LabelAddr = Lbl(this.GroupBoxMain, 8, 98);
            this.Addr = Box(this.GroupBoxMain, 90, 98, 100, null);

            this.LabelCommTime = Lbl(this.GroupBoxComm, 8, 20);
            this.CommTime = Box(this.GroupBoxComm, 135, 20, 65, null);
            this.LabelRecorderTime = Lbl(this.GroupBoxComm, 8, 46);
            this.RecorderTime = Box(this.GroupBoxComm, 135, 46, 65, null);
            this.LabelChartTime = Lbl(this.GroupBoxComm, 8, 72);
            this.ChartTime = Box(this.GroupBoxComm, 135, 72, 65, this.ChartTime_TextChanged);
            this.LabelNetport = Lbl(this.GroupBoxComm, 8, 98);
            this.Netport = Box(this.GroupBoxComm, 135, 98, 65, null);

            this.labelChartMax = Lbl(this.GroupBoxCharValue, 8, 20);
            this.ChartMax = Box(this.GroupBoxCharValue, 70, 20, 80, this.ChartMax_TextChanged);
            this.labelChartMin = Lbl(this.GroupBoxCharValue, 8, 46);
            this.ChartMin = Box(this.GroupBoxCharValue, 70, 46, 80, null);
            this.labelChartPoint = Lbl(this.GroupBoxCharValue, 8, 72);
            this.ChartPoint = Box(this.GroupBoxCharValue, 70, 72, 80, this.ChartPoint_TextChanged);
            this.labelChartXGrid = Lbl(this.GroupBoxCharValue, 8, 98);
            this.ChartXGrid = Box(this.GroupBoxCharValue, 70, 98, 80, this.ChartXGrid_TextChanged);
            this.labelChartYGrid = Lbl(this.GroupBoxCharValue, 8, 124);
            this.ChartYGrid = Box(this.GroupBoxCharValue, 70, 124, 80, null);

            this.LabelBackColor = Lbl(this.GroupBoxBackColor, 8, 20);
            this.BackColor = Swatch(this.GroupBoxBackColor, 95, 20, this.BackColor_Click);
            this.BackColor.Paint += this.BackColor_Paint;
            this.label1TextColor = Lbl(this.GroupBoxBackColor, 8, 46);
            this.TextColor = Swatch(this.GroupBoxBackColor, 95, 46, this.TextColor_Click);
            this.labelChannelColor = Lbl(this.GroupBoxBackColor, 8, 72);
            this.ChannelColor = Swatch(this.GroupBoxBackColor, 95, 72, this.ChannelColor_Click);
            this.labelFillColor = Lbl(this.GroupBoxBackColor, 8, 98);
            this.FillColor = Swatch(this.GroupBoxBackColor, 95, 98, this.FillColor_Click);
            this.FillColor.Paint += this.FillColor_Paint;
            this.labelBorderColor = Lbl(this.GroupBoxBackColor, 8, 124);
            this.labelBorderColor.Click += this.labelBorderColor_Click;
            this.BorderColor = Swatch(this.GroupBoxBackColor, 95, 124, this.BorderColor_Click);
            this.BorderColor.Paint += this.BorderColor_Paint;

            this.labelMeterBack = Lbl(this.GroupMeter, 8, 20);
            this.MeterBack = Swatch(this.GroupMeter, 95, 20, this.MeterBack_Click_1);
            this.labelMeterText = Lbl(this.GroupMeter, 8, 44);
            this.MeterText = Swatch(this.GroupMeter, 95, 44, this.MeterText_Click_1);
            this.MeterText.ChangeUICues += this.MeterText_ChangeUICues;
            this.labelMeterLabel = Lbl(this.GroupMeter, 8, 68);
            this.MeterLabel = Swatch(this.GroupMeter, 95, 68, this.MeterLabel_Click);
            this.labelMeterUnit = Lbl(this.GroupMeter, 8, 92);
            this.labelMeterUnit.Click += this.labelMeterUnit_Click;
            this.MeterUnit = Swatch(this.GroupMeter, 95, 92, this.MeterUnit_Click);
            this.labelMeterAlarm = Lbl(this.GroupMeter, 8, 116);
            this.labelMeterAlarm.Click += this.labelMeterAlarm_Click;
            this.MeterAlarm = Swatch(this.GroupMeter, 95, 116, this.MeterAlarm_Click);
            this.labelMeterLAlarm = Lbl(this.GroupMeter, 8, 140);
            this.MeterLAlarm = Swatch(this.GroupMeter, 95, 140, this.MeterLAlarm_Click);

            this.groupBox2.Enter += this.groupBox2_Enter;
            this.LabChangeAlarm = Lbl(this.groupBox2, 8, 18);
            this.ChangeAlarm = Box(this.groupBox2, 112, 18, 50, this.ChangeAlarm_TextChanged);
            this.label1 = Lbl(this.groupBox2, 8, 42);
            this.RealLen = Box(this.groupBox2, 112, 42, 50, this.RealLen_TextChanged);
            this.EnableControl = Check(this.groupBox2, 8, 66, 155, this.EnableControl_CheckedChanged);
            this.EnableMouseWheel = Check(this.groupBox2, 8, 86, 155, this.EnableMouseWheel_CheckedChanged);
            this.EnableStartRun = Check(this.groupBox2, 8, 106, 155, this.EnableStartRun_CheckedChanged);
            this.ExcelOut = Check(this.groupBox2, 8, 126, 155, this.ExcelOut_CheckedChanged);
            this.ExcelOut.Text = "ExcelOut";
            this.Enable32Bit = Check(this.groupBox2, 8, 146, 155, this.Enable32Bit_CheckedChanged);
            this.Enable32Bit.Text = "32Bit";

            this.labelName1 = Lbl(this.GroupBox, 8, 20);
            this.Name1 = Box(this.GroupBox, 82, 20, 68, this.Name1_TextChanged);
            this.labelMaxValue1 = Lbl(this.GroupBox, 158, 20);
            this.MaxValue1 = Box(this.GroupBox, 228, 20, 50, this.MaxValue1_TextChanged);
            this.labelMinValue1 = Lbl(this.GroupBox, 288, 20);
            this.MinValue1 = Box(this.GroupBox, 358, 20, 50, this.MinValue1_TextChanged);
            this.labelUnit1 = Lbl(this.GroupBox, 418, 20);
            this.Uint1 = Combo(this.GroupBox, 470, 20, 58, ComboBoxStyle.DropDown, this.Uint1_SelectedIndexChanged);
            this.Uint1.TextChanged += this.Uint1_TextChanged;
            this.labelPoint1 = Lbl(this.GroupBox, 538, 20);
            this.Point1 = Combo(this.GroupBox, 598, 20, 48, ComboBoxStyle.DropDownList, this.Point1_SelectedIndexChanged);
            this.Color1 = Swatch(this.GroupBox, 680, 20, this.Color1_Click);
            this.LineShow1 = Check(this.GroupBox, 730, 20, 20, this.LineShow1_CheckedChanged);
            this.labelIndex1 = Lbl(this.GroupBox, 770, 20);
            this.IndexValue1 = Box(this.GroupBox, 836, 20, 60, this.IndexValue1_TextChanged);
            this.labAlm1 = Lbl(this.groupBox1, 8, 20);
            this.Alm1 = Box(this.groupBox1, 70, 20, 70, this.Alm1_TextChanged);
            this.labLAlm1 = Lbl(this.groupBox1, 160, 20);
            this.LAlm1 = Box(this.groupBox1, 222, 20, 70, this.LAlm1_TextChanged);
            this.labelName2 = Lbl(this.GroupBox, 8, 46);
            this.Name2 = Box(this.GroupBox, 82, 46, 68, this.Name2_TextChanged);
            this.labelMaxValue2 = Lbl(this.GroupBox, 158, 46);
            this.MaxValue2 = Box(this.GroupBox, 228, 46, 50, this.MaxValue2_TextChanged);
            this.labelMinValue2 = Lbl(this.GroupBox, 288, 46);
            this.MinValue2 = Box(this.GroupBox, 358, 46, 50, this.MinValue2_TextChanged);
            this.labelUnit2 = Lbl(this.GroupBox, 418, 46);
            this.Uint2 = Combo(this.GroupBox, 470, 46, 58, ComboBoxStyle.DropDown, this.Uint2_SelectedIndexChanged);
            this.Uint2.TextChanged += this.Uint2_TextChanged;
            this.labelPoint2 = Lbl(this.GroupBox, 538, 46);
            this.Point2 = Combo(this.GroupBox, 598, 46, 48, ComboBoxStyle.DropDownList, this.Point2_SelectedIndexChanged);
            this.Color2 = Swatch(this.GroupBox, 680, 46, this.Color2_Click);
            this.LineShow2 = Check(this.GroupBox, 730, 46, 20, this.LineShow2_CheckedChanged);
            this.labelIndex2 = Lbl(this.GroupBox, 770, 46);
            this.IndexValue2 = Box(this.GroupBox, 836, 46, 60, this.IndexValue2_TextChanged);
            this.labAlm2 = Lbl(this.groupBox1, 8, 46);
            this.Alm2 = Box(this.groupBox1, 70, 46, 70, this.Alm2_TextChanged);
            this.labLAlm2 = Lbl(this.groupBox1, 160, 46);
            this.LAlm2 = Box(this.groupBox1, 222, 46, 70, this.LAlm2_TextChanged);
            this.labelName3 = Lbl(this.GroupBox, 8, 72);
            this.Name3 = Box(this.GroupBox, 82, 72, 68, this.Name3_TextChanged);
            this.labelMaxValue3 = Lbl(this.GroupBox, 158, 72);
            this.MaxValue3 = Box(this.GroupBox, 228, 72, 50, this.MaxValue3_TextChanged);
            this.labelMinValue3 = Lbl(this.GroupBox, 288, 72);
            this.MinValue3 = Box(this.GroupBox, 358, 72, 50, this.MinValue3_TextChanged);
            this.labelUnit3 = Lbl(this.GroupBox, 418, 72);
            this.Uint3 = Combo(this.GroupBox, 470, 72, 58, ComboBoxStyle.DropDown, this.Uint3_SelectedIndexChanged);
            this.Uint3.TextChanged += this.Uint3_TextChanged;
            this.labelPoint3 = Lbl(this.GroupBox, 538, 72);
            this.Point3 = Combo(this.GroupBox, 598, 72, 48, ComboBoxStyle.DropDownList, this.Point3_SelectedIndexChanged);
            this.Color3 = Swatch(this.GroupBox, 680, 72, this.Color3_Click);
            this.LineShow3 = Check(this.GroupBox, 730, 72, 20, this.LineShow3_CheckedChanged);
            this.labelIndex3 = Lbl(this.GroupBox, 770, 72);
            this.IndexValue3 = Box(this.GroupBox, 836, 72, 60, this.IndexValue3_TextChanged);
            this.labAlm3 = Lbl(this.groupBox1, 8, 72);
            this.Alm3 = Box(this.groupBox1, 70, 72, 70, this.Alm3_TextChanged);
            this.labLAlm3 = Lbl(this.groupBox1, 160, 72);
            this.LAlm3 = Box(this.groupBox1, 222, 72, 70, this.LAlm3_TextChanged);
            this.labelName4 = Lbl(this.GroupBox, 8, 98);
            this.Name4 = Box(this.GroupBox, 82, 98, 68, this.Name4_TextChanged);
            this.labelMaxValue4 = Lbl(this.GroupBox, 158, 98);
            this.MaxValue4 = Box(this.GroupBox, 228, 98, 50, this.MaxValue4_TextChanged);
            this.labelMinValue4 = Lbl(this.GroupBox, 288, 98);
            this.MinValue4 = Box(this.GroupBox, 358, 98, 50, this.MinValue4_TextChanged);
            this.labelUnit4 = Lbl(this.GroupBox, 418, 98);
            this.Uint4 = Combo(this.GroupBox, 470, 98, 58, ComboBoxStyle.DropDown, this.Uint4_SelectedIndexChanged);
            this.Uint4.TextChanged += this.Uint4_TextChanged;
            this.labelPoint4 = Lbl(this.GroupBox, 538, 98);
            this.Point4 = Combo(this.GroupBox, 598, 98, 48, ComboBoxStyle.DropDownList, this.Point4_SelectedIndexChanged);
            this.Color4 = Swatch(this.GroupBox, 680, 98, this.Color4_Click);
            this.LineShow4 = Check(this.GroupBox, 730, 98, 20, this.LineShow4_CheckedChanged);
            this.labelIndex4 = Lbl(this.GroupBox, 770, 98);
            this.IndexValue4 = Box(this.GroupBox, 836, 98, 60, this.IndexValue4_TextChanged);
            this.labAlm4 = Lbl(this.groupBox1, 8, 98);
            this.Alm4 = Box(this.groupBox1, 70, 98, 70, this.Alm4_TextChanged);
            this.labLAlm4 = Lbl(this.groupBox1, 160, 98);
            this.LAlm4 = Box(this.groupBox1, 222, 98, 70, this.LAlm4_TextChanged);
            this.labelName5 = Lbl(this.GroupBox, 8, 124);
            this.Name5 = Box(this.GroupBox, 82, 124, 68, this.Name5_TextChanged);
            this.labelMaxValue5 = Lbl(this.GroupBox, 158, 124);
            this.MaxValue5 = Box(this.GroupBox, 228, 124, 50, this.MaxValue5_TextChanged);
            this.labelMinValue5 = Lbl(this.GroupBox, 288, 124);
            this.MinValue5 = Box(this.GroupBox, 358, 124, 50, this.MinValue5_TextChanged);
            this.labelUnit5 = Lbl(this.GroupBox, 418, 124);
            this.Uint5 = Combo(this.GroupBox, 470, 124, 58, ComboBoxStyle.DropDown, this.Uint5_SelectedIndexChanged);
            this.Uint5.TextChanged += this.Uint5_TextChanged;
            this.labelPoint5 = Lbl(this.GroupBox, 538, 124);
            this.Point5 = Combo(this.GroupBox, 598, 124, 48, ComboBoxStyle.DropDownList, this.Point5_SelectedIndexChanged);
            this.Color5 = Swatch(this.GroupBox, 680, 124, this.Color5_Click);
            this.LineShow5 = Check(this.GroupBox, 730, 124, 20, this.LineShow5_CheckedChanged);
            this.labelIndex5 = Lbl(this.GroupBox, 770, 124);
            this.IndexValue5 = Box(this.GroupBox, 836, 124, 60, this.IndexValue5_TextChanged);
            this.labAlm5 = Lbl(this.groupBox1, 8, 124);
            this.Alm5 = Box(this.groupBox1, 70, 124, 70, this.Alm5_TextChanged);
            this.labLAlm5 = Lbl(this.groupBox1, 160, 124);
            this.LAlm5 = Box(this.groupBox1, 222, 124, 70, this.LAlm5_TextChanged);
            this.labelName6 = Lbl(this.GroupBox, 8, 150);
            this.Name6 = Box(this.GroupBox, 82, 150, 68, this.Name6_TextChanged);
            this.labelMaxValue6 = Lbl(this.GroupBox, 158, 150);
            this.MaxValue6 = Box(this.GroupBox, 228, 150, 50, this.MaxValue6_TextChanged);
            this.labelMinValue6 = Lbl(this.GroupBox, 288, 150);
            this.MinValue6 = Box(this.GroupBox, 358, 150, 50, this.MinValue6_TextChanged);
            this.labelUnit6 = Lbl(this.GroupBox, 418, 150);
            this.Uint6 = Combo(this.GroupBox, 470, 150, 58, ComboBoxStyle.DropDown, this.Uint6_SelectedIndexChanged);
            this.Uint6.TextChanged += this.Uint6_TextChanged;
            this.labelPoint6 = Lbl(this.GroupBox, 538, 150);
            this.Point6 = Combo(this.GroupBox, 598, 150, 48, ComboBoxStyle.DropDownList, this.Point6_SelectedIndexChanged);
            this.Color6 = Swatch(this.GroupBox, 680, 150, this.Color6_Click);
            this.LineShow6 = Check(this.GroupBox, 730, 150, 20, this.LineShow6_CheckedChanged);
            this.labelIndex6 = Lbl(this.GroupBox, 770, 150);
            this.IndexValue6 = Box(this.GroupBox, 836, 150, 60, this.IndexValue6_TextChanged);
            this.labAlm6 = Lbl(this.groupBox1, 8, 150);
            this.Alm6 = Box(this.groupBox1, 70, 150, 70, this.Alm6_TextChanged);
            this.labLAlm6 = Lbl(this.groupBox1, 160, 150);
            this.LAlm6 = Box(this.groupBox1, 222, 150, 70, this.LAlm6_TextChanged);
            this.labelName7 = Lbl(this.GroupBox, 8, 176);
            this.Name7 = Box(this.GroupBox, 82, 176, 68, this.Name7_TextChanged);
            this.labelMaxValue7 = Lbl(this.GroupBox, 158, 176);
            this.MaxValue7 = Box(this.GroupBox, 228, 176, 50, this.MaxValue7_TextChanged);
            this.labelMinValue7 = Lbl(this.GroupBox, 288, 176);
            this.MinValue7 = Box(this.GroupBox, 358, 176, 50, this.MinValue7_TextChanged);
            this.labelUnit7 = Lbl(this.GroupBox, 418, 176);
            this.Uint7 = Combo(this.GroupBox, 470, 176, 58, ComboBoxStyle.DropDown, this.Uint7_SelectedIndexChanged);
            this.Uint7.TextChanged += this.Uint7_TextChanged;
            this.labelPoint7 = Lbl(this.GroupBox, 538, 176);
            this.Point7 = Combo(this.GroupBox, 598, 176, 48, ComboBoxStyle.DropDownList, this.Point7_SelectedIndexChanged);
            this.Color7 = Swatch(this.GroupBox, 680, 176, this.Color7_Click);
            this.LineShow7 = Check(this.GroupBox, 730, 176, 20, this.LineShow7_CheckedChanged);
            this.labelIndex7 = Lbl(this.GroupBox, 770, 176);
            this.IndexValue7 = Box(this.GroupBox, 836, 176, 60, this.IndexValue7_TextChanged);
            this.labAlm7 = Lbl(this.groupBox1, 8, 176);
            this.Alm7 = Box(this.groupBox1, 70, 176, 70, this.Alm7_TextChanged);
            this.labLAlm7 = Lbl(this.groupBox1, 160, 176);
            this.LAlm7 = Box(this.groupBox1, 222, 176, 70, this.LAlm7_TextChanged);
            this.labelName8 = Lbl(this.GroupBox, 8, 202);
            this.Name8 = Box(this.GroupBox, 82, 202, 68, this.Name8_TextChanged);
            this.labelMaxValue8 = Lbl(this.GroupBox, 158, 202);
            this.MaxValue8 = Box(this.GroupBox, 228, 202, 50, this.MaxValue8_TextChanged);
            this.labelMinValue8 = Lbl(this.GroupBox, 288, 202);
            this.MinValue8 = Box(this.GroupBox, 358, 202, 50, this.MinValue8_TextChanged);
            this.labelUnit8 = Lbl(this.GroupBox, 418, 202);
            this.Uint8 = Combo(this.GroupBox, 470, 202, 58, ComboBoxStyle.DropDown, this.Uint8_SelectedIndexChanged);
            this.Uint8.TextChanged += this.Uint8_TextChanged;
            this.labelPoint8 = Lbl(this.GroupBox, 538, 202);
            this.Point8 = Combo(this.GroupBox, 598, 202, 48, ComboBoxStyle.DropDownList, this.Point8_SelectedIndexChanged);
            this.Color8 = Swatch(this.GroupBox, 680, 202, this.Color8_Click);
            this.LineShow8 = Check(this.GroupBox, 730, 202, 20, this.LineShow8_CheckedChanged);
            this.labelIndex8 = Lbl(this.GroupBox, 770, 202);
            this.IndexValue8 = Box(this.GroupBox, 836, 202, 60, this.IndexValue8_TextChanged);
            this.labAlm8 = Lbl(this.groupBox1, 8, 202);
            this.Alm8 = Box(this.groupBox1, 70, 202, 70, this.Alm8_TextChanged);
            this.labLAlm8 = Lbl(this.groupBox1, 160, 202);
            this.LAlm8 = Box(this.groupBox1, 222, 202, 70, this.LAlm8_TextChanged);
            this.labelUnit1.Click += this.labelUnit1_Click;
            this.Color1.MouseDoubleClick += this.Color1_MouseDoubleClick;
            this.CheckBoxPages = Check(this.GroupBox, 8, 264, 270, null);
            this.CopyMaxValue = Btn(this.GroupBox, 158, 232, 120, this.CopyMaxValue_Click);
            this.CopyMinValue = Btn(this.GroupBox, 288, 232, 120, this.CopyMinValue_Click);
            this.CopyUnit = Btn(this.GroupBox, 418, 232, 110, this.CopyUnit_Click);
            this.CopyPoint = Btn(this.GroupBox, 538, 232, 110, this.CopyPoint_Click);
            this.CopyIsShow = Btn(this.GroupBox, 680, 232, 80, this.CopyIsShow_Click);
            this.CopyIndex = Btn(this.GroupBox, 770, 232, 120, this.CopyIndex_Click);
            this.SaveFirstPage = Btn(this.GroupBox, 288, 264, 80, this.SaveFirstPage_Click);
            this.SavePrePage = Btn(this.GroupBox, 372, 264, 80, this.SavePrePage_Click);
            this.SaveNextPage = Btn(this.GroupBox, 456, 264, 80, this.SaveNextPage_Click);
            this.SaveEndPage = Btn(this.GroupBox, 540, 264, 80, this.SaveEndPage_Click);
            this.CopyPHValue = Btn(this.groupBox1, 70, 232, 120, this.CopyPHValue_Click);
            this.CopyPLValue = Btn(this.groupBox1, 222, 232, 120, this.CopyPLValue_Click);

            this.SaveConfig = Btn(this, 900, 496, 100, this.SaveConfig_Click);
            this.CloseBox = Btn(this, 1010, 496, 100, this.CloseBox_Click);
            this.CloseBox.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.CloseBox;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1118, 530);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += this.Meters_Load;
            this.ResumeLayout(false);
        }
    }
}
