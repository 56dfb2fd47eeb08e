using System;
using System.Windows.Forms;

namespace MeterManager
{
    public partial class HistoryQuery : Form
    {
        public HistoryQuery()
        {
            InitializeComponent();
        }

        private void HistoryQuery_Load(object sender, EventArgs e)
        {
            if (AppCommon.m_Language == 0)    //中文显示
            {
                this.Text = "历史记录查询";
                this.label1.Text = "开始时间";
                this.label2.Text = "结束时间";
                this.ButtonQuery.Text = "查询记录";
            }
            else                              //英文显示
            {
                this.Text = "History Query";
                this.label1.Text = "Start Time";
                this.label2.Text = "End Time";
                this.ButtonQuery.Text = "Query Record";
            }
        }

        private void ButtonQuery_Click(object sender, EventArgs e)
        {
            // A path shorter than three characters is taken as no history file chosen.
            if (AppCommon.CurFilePath.Length < 3)          //判断是否有启动文件列表浏览
            {
                if (AppCommon.m_Language == 0)     //中文显示
                {
                    MessageBox.Show("请在历史文件里点击分析文件按钮以选择要分析的历史文件或先导入记录后再分析!");
                }
                else	                          //英文显示
                {
                    MessageBox.Show("Please click the analyze file button in the history file to select the history file to analyze or import the record before analyzing!");
                }
                return;
            }
            DateTime beginSystemTime = new DateTime(1970, 1, 1, 0, 0, 0);
            DateTime dt_begin = dt1.Value;
            DateTime dt_end = dt2.Value;
            if (AppCommon.GetMaxChannel() == 0)          //如果通道数未获取到
            {
                AppCommon.m_Meters[0].MaxChannel = 1024; //则按1024通道进行分析处理
            }
            System.UInt64 startRow, endRow;
            // Row keys are whole seconds since the 1970 base, counted on the picker's local
            // wall-clock time with no time-zone conversion and the fraction of a second dropped, as
            // the pickers show whole seconds. One day after the base gives 86400. A
            // time before the base gives a negative count, which Convert.ToUInt64 rejects with an
            // OverflowException.
            TimeSpan ts = dt_begin - beginSystemTime;
            startRow = Convert.ToUInt64(Math.Floor(ts.TotalSeconds));
            endRow = Convert.ToUInt64(Math.Floor((dt_end - beginSystemTime).TotalSeconds));
            // The order matters: open the span, start reading, fill the chart, count its data,
            // then end the read.
            AppCommon.OpenRecord(startRow, endRow) ;       //打开记录
            AppCommon.StartRead();                 //启动读记录
            AppCommon.LoadToChartBuffer();         //从记录发送到图表
            AppCommon.GetChartTimes();             //获取图表中的总数据量
            AppCommon.EndRead();                   //结束读记录
            this.DialogResult = DialogResult.OK;
            this.Close(); //关闭搜索窗口
        }
    }
}
