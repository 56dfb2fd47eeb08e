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
        private System.Windows.Forms.Label LableAddr;
        private System.Windows.Forms.ComboBox Meter ;
        private System.Windows.Forms.TextBox MaxChannel;
        private System.Windows.Forms.Label DriverMaxChannel;
        private System.Windows.Forms.TextBox HardName;
        private System.Windows.Forms.Label labelHardName;
        private System.Windows.Forms.Label labelComPort;
        private System.Windows.Forms.GroupBox GroupBoxMain;
        private System.Windows.Forms.GroupBox GroupBoxComm;
		private System.Windows.Forms.TextBox Netport;
        private System.Windows.Forms.Label LableNetport;
        private System.Windows.Forms.TextBox ChartTime;
        private System.Windows.Forms.Label LableChartTime;
        private System.Windows.Forms.TextBox RecorderTime;
        private System.Windows.Forms.Label LableRecorderTime;
        private System.Windows.Forms.Label LableCommTime;
		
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
        private System.Windows.Forms.Button SaveFristPage;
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
        private System.Windows.Forms.Label LableBackColor;
        private System.Windows.Forms.Panel Color8;
        private System.Windows.Forms.Panel Color7;
        private System.Windows.Forms.Panel Color6;
        private System.Windows.Forms.Panel Color5;
        private System.Windows.Forms.Panel Color4;
        private System.Windows.Forms.Panel Color3;
        private System.Windows.Forms.Panel Color2;
        private System.Windows.Forms.Panel Color1;
        private System.Windows.Forms.Label labelBoderColor;
        private System.Windows.Forms.Panel BoderColor;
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
        private System.Windows.Forms.Label lablalm8;
        private System.Windows.Forms.TextBox LAlm7;
        private System.Windows.Forms.Label lablalm7;
        private System.Windows.Forms.TextBox LAlm6;
        private System.Windows.Forms.Label lablalm6 ;
        private System.Windows.Forms.TextBox LAlm5;
        private System.Windows.Forms.Label lablalm5;
        private System.Windows.Forms.TextBox LAlm4;
        private System.Windows.Forms.Label lablalm4;
        private System.Windows.Forms.TextBox LAlm3;
        private System.Windows.Forms.Label lablalm3 ;
        private System.Windows.Forms.TextBox LAlm2;
        private System.Windows.Forms.Label lablalm2;
        private System.Windows.Forms.TextBox LAlm1;
        private System.Windows.Forms.Label lablalm1;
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
        private System.Windows.Forms.Label labelMeterLable;
        private System.Windows.Forms.Panel MeterText;
        private System.Windows.Forms.Panel MeterBack;
        private System.Windows.Forms.Label labelMeterText;
        private System.Windows.Forms.Label labelMeterBack;
        private System.Windows.Forms.Panel MeterUnit;
        private System.Windows.Forms.Panel MeterLable;
        private System.Windows.Forms.Panel MeterLAlarm;
        private System.Windows.Forms.Label labelMeterLAlarm;
    
        // PLACEHOLDER (MetersConfig dialog issue)
        private void InitializeComponent()
        {
        }
    }
}
