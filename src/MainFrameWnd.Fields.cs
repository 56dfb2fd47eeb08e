/*
 * Declares the main window's serial port, timers, toolbar, tab pages, grids, charts, report paging
 * controls and printing objects, plus a few ints and doubles for the chart range bar.
 * InitializeComponent creates and wires these; the constructor does nothing else.
 */
using System;
using System.Windows.Forms;

namespace MeterManager
{
    public partial class MainFrameWnd
    {
        /// <summary>
        /// Container that InitializeComponent can register components with.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The serial port that StartRun_Click configures and opens and timer1_Tick reads and
        /// writes.
        /// </summary>
        private System.IO.Ports.SerialPort Serial;
        /// <summary>
        /// Poll timer: its interval is set from CommTime, and its tick both decodes and sends.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip Toolbar;
        private System.Windows.Forms.ToolStripButton StartRun;
        private System.Windows.Forms.ToolStripButton StopRun;
        private System.Windows.Forms.ToolStripButton Connection;
        private System.Windows.Forms.ToolStripButton Meters;
        private System.Windows.Forms.ToolStripButton MetersRun;
        private System.Windows.Forms.ToolStripButton Import;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton ExportChart;
        private System.Windows.Forms.ToolStripButton ExportGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton PrintGrid;
        private System.Windows.Forms.ToolStripButton PrintChart;
        private System.Windows.Forms.ToolStripButton ChartSet;
        private System.Windows.Forms.ToolStripButton ChartsSet;
        private System.Windows.Forms.ToolStripButton ToolMb;
        private System.Windows.Forms.ToolStripButton AlarmSet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton SetSystemInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        /// <summary>
        /// Recording timer whose tick counts toward RecorderTime.
        /// </summary>
        private System.Windows.Forms.Timer timer4;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Timer timeruptoServer;
        private System.Windows.Forms.Timer TimerClient;
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.TabPage TabBarView;
        private RecorderMeterManager.MeterChart MeterBarView;
        private System.Windows.Forms.TabPage TabHistoryInfo;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReRecordNums;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReMaxChannel;
        private System.Windows.Forms.DataGridViewButtonColumn ReQuery;
        private System.Windows.Forms.DataGridViewButtonColumn RePlayChart;
        private System.Windows.Forms.DataGridViewButtonColumn RehisChart;
        private System.Windows.Forms.TabPage TabHistoryFile;
        /// <summary>
        /// File list grid; FileName is the editable shown name and FileName2 keeps the name on
        /// disk.
        /// </summary>
        private System.Windows.Forms.DataGridView HistorydataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewButtonColumn FileQuery;
        private System.Windows.Forms.DataGridViewButtonColumn FileCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName2;
        private System.Windows.Forms.TabPage TabHistoryChart;
        private RecorderMeterManager.MeterChart MeterHistoryChart;
        private System.Windows.Forms.TabPage TabReport;
        private RecorderMeterManager.MeterChart MeterReport;
        private System.Windows.Forms.Panel ToolBox;
        private System.Windows.Forms.Label LabelJumpPage;
        private System.Windows.Forms.TextBox JumpPage;
        private System.Windows.Forms.Label labelPages;
        private System.Windows.Forms.Label LabelEndPages;
        private System.Windows.Forms.TextBox PrintRange2;
        private System.Windows.Forms.Label LabelRangeEnd;
        private System.Windows.Forms.TextBox PrintRange1;
        private System.Windows.Forms.Label LabPrintRange;
        private System.Windows.Forms.Button EndPage;
        private System.Windows.Forms.Button StartPage;
        private System.Windows.Forms.Button NextPage;
        private System.Windows.Forms.Button PrePage;
        /// <summary>
        /// Report column pager; DrawPaint32 sets its Maximum to the number of column pages minus
        /// one.
        /// </summary>
        private System.Windows.Forms.HScrollBar RecorderChannels;
        private System.Windows.Forms.TabPage TabTrend;
        private RecorderMeterManager.MeterChart MeterTrend;
        private System.Windows.Forms.TabPage TabMeters;
        private RecorderMeterManager.MeterChart MeterCenter;
        /// <summary>
        /// Link indicator that the poll advances on good replies and drops to 0 on bad ones.
        /// </summary>
        private System.Windows.Forms.ProgressBar Signal;
        private System.Windows.Forms.TabControl AppPage;
        /// <summary>
        /// Enabled by timer4_Tick after a record when Excel logging is on.
        /// </summary>
        private System.Windows.Forms.Timer timer7;

        /// <summary>
        /// Range bar and mouse state for the charts. ResetRangeBar zeroes m_BarStartX and
        /// m_BarEndX; MeterCenter_Paint's loop variable nMeter hides the field of the same name.
        /// </summary>
        private int m_BarStartX, m_BarEndX, m_ButtonDown, m_DownX, m_SX, m_EX, m_EndY, m_PrintType, nMeter;
        /// <summary>
        /// 0..1000 is the full range-bar span, which ResetRangeBar restores.
        /// </summary>
        private double m_StartValue, m_EndValue = 1000;

        public MainFrameWnd()
        {
            // Must run before any handler touches a control, since every field above is null until
            // then.
            InitializeComponent();
        }
    }
}
