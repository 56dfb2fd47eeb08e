namespace MeterManager
{
    partial class MainFrameWnd
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrameWnd));
            this.Serial = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Toolbar = new System.Windows.Forms.ToolStrip();
            this.StartRun = new System.Windows.Forms.ToolStripButton();
            this.StopRun = new System.Windows.Forms.ToolStripButton();
            this.Connection = new System.Windows.Forms.ToolStripButton();
            this.Meters = new System.Windows.Forms.ToolStripButton();
            this.MetersRun = new System.Windows.Forms.ToolStripButton();
            this.Import = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportChart = new System.Windows.Forms.ToolStripButton();
            this.ExportGrid = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintGrid = new System.Windows.Forms.ToolStripButton();
            this.PrintChart = new System.Windows.Forms.ToolStripButton();
            this.ChartSet = new System.Windows.Forms.ToolStripButton();
            this.ChartsSet = new System.Windows.Forms.ToolStripButton();
            this.ToolMb = new System.Windows.Forms.ToolStripButton();
            this.AlarmSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.SetSystemInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.timeruptoServer = new System.Windows.Forms.Timer(this.components);
            this.TimerClient = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.timer6 = new System.Windows.Forms.Timer(this.components);
            this.TabBarView = new System.Windows.Forms.TabPage();
            this.MeterBarView = new RecorderMeterManager.MeterChart();
            this.TabHistoryInfo = new System.Windows.Forms.TabPage();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.ReIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReRecordNums = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReMaxChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReQuery = new System.Windows.Forms.DataGridViewButtonColumn();
            this.RePlayChart = new System.Windows.Forms.DataGridViewButtonColumn();
            this.RehisChart = new System.Windows.Forms.DataGridViewButtonColumn();
            this.TabHistoryFile = new System.Windows.Forms.TabPage();
            this.HistorydataGridView = new System.Windows.Forms.DataGridView();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileQuery = new System.Windows.Forms.DataGridViewButtonColumn();
            this.FileCheck = new System.Windows.Forms.DataGridViewButtonColumn();
            this.FileName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabHistoryChart = new System.Windows.Forms.TabPage();
            this.MeterHistoryChart = new RecorderMeterManager.MeterChart();
            this.TabReport = new System.Windows.Forms.TabPage();
            this.MeterReport = new RecorderMeterManager.MeterChart();
            this.ToolBox = new System.Windows.Forms.Panel();
            this.LabelJumpPage = new System.Windows.Forms.Label();
            this.JumpPage = new System.Windows.Forms.TextBox();
            this.labelPages = new System.Windows.Forms.Label();
            this.LabelEndPages = new System.Windows.Forms.Label();
            this.PrintRange2 = new System.Windows.Forms.TextBox();
            this.LabelRangeEnd = new System.Windows.Forms.Label();
            this.PrintRange1 = new System.Windows.Forms.TextBox();
            this.LabPrintRange = new System.Windows.Forms.Label();
            this.EndPage = new System.Windows.Forms.Button();
            this.StartPage = new System.Windows.Forms.Button();
            this.NextPage = new System.Windows.Forms.Button();
            this.PrePage = new System.Windows.Forms.Button();
            this.RecorderChannels = new System.Windows.Forms.HScrollBar();
            this.TabTrend = new System.Windows.Forms.TabPage();
            this.MeterTrend = new RecorderMeterManager.MeterChart();
            this.TabMeters = new System.Windows.Forms.TabPage();
            this.MeterCenter = new RecorderMeterManager.MeterChart();
            this.Signal = new System.Windows.Forms.ProgressBar();
            this.AppPage = new System.Windows.Forms.TabControl();
            this.timer7 = new System.Windows.Forms.Timer(this.components);
            this.Toolbar.SuspendLayout();
            this.TabBarView.SuspendLayout();
            this.TabHistoryInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.TabHistoryFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HistorydataGridView)).BeginInit();
            this.TabHistoryChart.SuspendLayout();
            this.TabReport.SuspendLayout();
            this.MeterReport.SuspendLayout();
            this.ToolBox.SuspendLayout();
            this.TabTrend.SuspendLayout();
            this.TabMeters.SuspendLayout();
            this.MeterCenter.SuspendLayout();
            this.AppPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Toolbar
            // 
            this.Toolbar.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StartRun,
            this.StopRun,
            this.Connection,
            this.Meters,
            this.MetersRun,
            this.Import,
            this.toolStripSeparator3,
            this.ExportGrid,
            this.ExportChart,
            this.toolStripSeparator4,
            this.PrintGrid,
            this.PrintChart,
            this.ChartSet,
            this.ChartsSet,
            this.ToolMb,
            this.AlarmSet,
            this.toolStripSeparator5,
            this.SetSystemInfo,
            this.toolStripSeparator6});
            this.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.Size = new System.Drawing.Size(1286, 72);
            this.Toolbar.TabIndex = 8;
            this.Toolbar.Text = "toolStrip1";
            this.Toolbar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.Toolbar_ItemClicked);
            // 
            // StartRun
            // 
            this.StartRun.Image = ((System.Drawing.Image)(resources.GetObject("StartRun.Image")));
            this.StartRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StartRun.Name = "StartRun";
            this.StartRun.Size = new System.Drawing.Size(60, 69);
            this.StartRun.Text = "启动采集";
            this.StartRun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.StartRun.Click += new System.EventHandler(this.StartRun_Click);
            // 
            // StopRun
            // 
            this.StopRun.Enabled = false;
            this.StopRun.Image = ((System.Drawing.Image)(resources.GetObject("StopRun.Image")));
            this.StopRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StopRun.Name = "StopRun";
            this.StopRun.Size = new System.Drawing.Size(60, 69);
            this.StopRun.Text = "暂停采集";
            this.StopRun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.StopRun.Click += new System.EventHandler(this.StopRun_Click);
            // 
            // Connection
            // 
            this.Connection.Image = ((System.Drawing.Image)(resources.GetObject("Connection.Image")));
            this.Connection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Connection.Name = "Connection";
            this.Connection.Size = new System.Drawing.Size(60, 69);
            this.Connection.Text = "串口设置";
            this.Connection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Connection.Visible = false;
            this.Connection.Click += new System.EventHandler(this.Connection_Click);
            // 
            // Meters
            // 
            this.Meters.Image = ((System.Drawing.Image)(resources.GetObject("Meters.Image")));
            this.Meters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Meters.Name = "Meters";
            this.Meters.Size = new System.Drawing.Size(60, 69);
            this.Meters.Text = "添加仪表";
            this.Meters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Meters.Click += new System.EventHandler(this.Meters_Click);
            // 
            // MetersRun
            // 
            this.MetersRun.Image = ((System.Drawing.Image)(resources.GetObject("MetersRun.Image")));
            this.MetersRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MetersRun.Name = "MetersRun";
            this.MetersRun.Size = new System.Drawing.Size(60, 69);
            this.MetersRun.Text = "硬件仿真";
            this.MetersRun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.MetersRun.Click += new System.EventHandler(this.MetersRun_Click);
            // 
            // Import
            // 
            this.Import.Image = ((System.Drawing.Image)(resources.GetObject("Import.Image")));
            this.Import.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Import.Name = "Import";
            this.Import.Size = new System.Drawing.Size(60, 69);
            this.Import.Text = "导入文件";
            this.Import.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Import.Click += new System.EventHandler(this.Import_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 72);
            // 
            // ExportChart
            // 
            this.ExportChart.Image = ((System.Drawing.Image)(resources.GetObject("ExportChart.Image")));
            this.ExportChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExportChart.Name = "ExportChart";
            this.ExportChart.Size = new System.Drawing.Size(60, 69);
            this.ExportChart.Text = "导出曲线";
            this.ExportChart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ExportChart.Click += new System.EventHandler(this.ExportChart_Click);
            // 
            // ExportGrid
            // 
            this.ExportGrid.Image = ((System.Drawing.Image)(resources.GetObject("ExportGrid.Image")));
            this.ExportGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExportGrid.Name = "ExportGrid";
            this.ExportGrid.Size = new System.Drawing.Size(60, 69);
            this.ExportGrid.Text = "导出报表";
            this.ExportGrid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ExportGrid.ToolTipText = "导出报表";
            this.ExportGrid.Click += new System.EventHandler(this.ExportGrid_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 72);
            // 
            // PrintGrid
            // 
            this.PrintGrid.Image = ((System.Drawing.Image)(resources.GetObject("PrintGrid.Image")));
            this.PrintGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintGrid.Name = "PrintGrid";
            this.PrintGrid.Size = new System.Drawing.Size(58, 69);
            this.PrintGrid.Text = "导出PDF";
            this.PrintGrid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.PrintGrid.Visible = false;
            this.PrintGrid.Click += new System.EventHandler(this.PrintGrid_Click);
            // 
            // PrintChart
            // 
            this.PrintChart.Image = ((System.Drawing.Image)(resources.GetObject("PrintChart.Image")));
            this.PrintChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintChart.Name = "PrintChart";
            this.PrintChart.Size = new System.Drawing.Size(60, 69);
            this.PrintChart.Text = "打印曲线";
            this.PrintChart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.PrintChart.Click += new System.EventHandler(this.PrintChart_Click);
            // 
            // ChartSet
            // 
            this.ChartSet.Image = ((System.Drawing.Image)(resources.GetObject("ChartSet.Image")));
            this.ChartSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ChartSet.Name = "ChartSet";
            this.ChartSet.Size = new System.Drawing.Size(60, 69);
            this.ChartSet.Text = "报表设置";
            this.ChartSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ChartSet.ToolTipText = "界面设置";
            this.ChartSet.Click += new System.EventHandler(this.ChartSet_Click);
            // 
            // ChartsSet
            // 
            this.ChartsSet.Image = ((System.Drawing.Image)(resources.GetObject("ChartsSet.Image")));
            this.ChartsSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ChartsSet.Name = "ChartsSet";
            this.ChartsSet.Size = new System.Drawing.Size(60, 69);
            this.ChartsSet.Text = "界面设置";
            this.ChartsSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ChartsSet.ToolTipText = "界面设置";
            this.ChartsSet.Click += new System.EventHandler(this.ChartsSet_Click);
            // 
            // ToolMb
            // 
            this.ToolMb.Image = ((System.Drawing.Image)(resources.GetObject("ToolMb.Image")));
            this.ToolMb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolMb.Name = "ToolMb";
            this.ToolMb.Size = new System.Drawing.Size(60, 69);
            this.ToolMb.Text = "手机远程";
            this.ToolMb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolMb.Click += new System.EventHandler(this.ToolMb_Click);
            // 
            // AlarmSet
            // 
            this.AlarmSet.Image = ((System.Drawing.Image)(resources.GetObject("AlarmSet.Image")));
            this.AlarmSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AlarmSet.Name = "AlarmSet";
            this.AlarmSet.Size = new System.Drawing.Size(60, 69);
            this.AlarmSet.Text = "报警设置";
            this.AlarmSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AlarmSet.Click += new System.EventHandler(this.AlarmSet_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 72);
            // 
            // SetSystemInfo
            // 
            this.SetSystemInfo.Image = ((System.Drawing.Image)(resources.GetObject("SetSystemInfo.Image")));
            this.SetSystemInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetSystemInfo.Name = "SetSystemInfo";
            this.SetSystemInfo.Size = new System.Drawing.Size(78, 69);
            this.SetSystemInfo.Text = "LANGUAGE";
            this.SetSystemInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SetSystemInfo.Click += new System.EventHandler(this.SetSystemInfo_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 72);
            this.toolStripSeparator6.Visible = false;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 50;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 500;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Enabled = true;
            this.timer4.Interval = 1000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // printDocument1
            // 
            this.printDocument1.OriginAtMargins = true;
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.AllowCurrentPage = true;
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // timeruptoServer
            // 
            this.timeruptoServer.Enabled = true;
            this.timeruptoServer.Interval = 30000;
            this.timeruptoServer.Tick += new System.EventHandler(this.timeruptoServer_Tick);
            // 
            // TimerClient
            // 
            this.TimerClient.Enabled = true;
            this.TimerClient.Interval = 1000;
            this.TimerClient.Tick += new System.EventHandler(this.TimerClient_Tick);
            // 
            // timer5
            // 
            this.timer5.Enabled = true;
            this.timer5.Interval = 1000;
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            // 
            // timer6
            // 
            this.timer6.Enabled = true;
            this.timer6.Interval = 300;
            this.timer6.Tick += new System.EventHandler(this.timer6_Tick);
            // 
            // TabBarView
            // 
            this.TabBarView.Controls.Add(this.MeterBarView);
            this.TabBarView.Location = new System.Drawing.Point(4, 24);
            this.TabBarView.Name = "TabBarView";
            this.TabBarView.Padding = new System.Windows.Forms.Padding(3);
            this.TabBarView.Size = new System.Drawing.Size(1278, 555);
            this.TabBarView.TabIndex = 7;
            this.TabBarView.Text = "棒图画面";
            this.TabBarView.UseVisualStyleBackColor = true;
            // 
            // MeterBarView
            // 
            this.MeterBarView.AutoSize = true;
            this.MeterBarView.BackColor = System.Drawing.Color.Black;
            this.MeterBarView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MeterBarView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MeterBarView.Location = new System.Drawing.Point(3, 3);
            this.MeterBarView.Margin = new System.Windows.Forms.Padding(30);
            this.MeterBarView.Name = "MeterBarView";
            this.MeterBarView.Size = new System.Drawing.Size(1272, 549);
            this.MeterBarView.TabIndex = 47;
            this.MeterBarView.Paint += new System.Windows.Forms.PaintEventHandler(this.MeterBarView_Paint);
            // 
            // TabHistoryInfo
            // 
            this.TabHistoryInfo.Controls.Add(this.dataGridView);
            this.TabHistoryInfo.Location = new System.Drawing.Point(4, 24);
            this.TabHistoryInfo.Name = "TabHistoryInfo";
            this.TabHistoryInfo.Size = new System.Drawing.Size(1278, 555);
            this.TabHistoryInfo.TabIndex = 6;
            this.TabHistoryInfo.Text = "记录信息";
            this.TabHistoryInfo.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView.ColumnHeadersHeight = 25;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ReIndex,
            this.ReStartTime,
            this.ReEndTime,
            this.ReRecordNums,
            this.ReMaxChannel,
            this.ReQuery,
            this.RePlayChart,
            this.RehisChart});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.Size = new System.Drawing.Size(1278, 555);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            // 
            // ReIndex
            // 
            this.ReIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ReIndex.FillWeight = 10F;
            this.ReIndex.HeaderText = "磁盘区块";
            this.ReIndex.Name = "ReIndex";
            this.ReIndex.ReadOnly = true;
            // 
            // ReStartTime
            // 
            this.ReStartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ReStartTime.FillWeight = 10F;
            this.ReStartTime.HeaderText = "开始时间";
            this.ReStartTime.Name = "ReStartTime";
            this.ReStartTime.ReadOnly = true;
            this.ReStartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReStartTime.Width = 200;
            // 
            // ReEndTime
            // 
            this.ReEndTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ReEndTime.FillWeight = 10F;
            this.ReEndTime.HeaderText = "周期(秒)";
            this.ReEndTime.Name = "ReEndTime";
            this.ReEndTime.ReadOnly = true;
            // 
            // ReRecordNums
            // 
            this.ReRecordNums.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ReRecordNums.FillWeight = 10F;
            this.ReRecordNums.HeaderText = "记录条数";
            this.ReRecordNums.Name = "ReRecordNums";
            this.ReRecordNums.ReadOnly = true;
            // 
            // ReMaxChannel
            // 
            this.ReMaxChannel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ReMaxChannel.FillWeight = 10F;
            this.ReMaxChannel.HeaderText = "通道数量";
            this.ReMaxChannel.Name = "ReMaxChannel";
            this.ReMaxChannel.ReadOnly = true;
            // 
            // ReQuery
            // 
            this.ReQuery.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ReQuery.FillWeight = 10F;
            this.ReQuery.HeaderText = "查看报表";
            this.ReQuery.Name = "ReQuery";
            this.ReQuery.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ReQuery.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // RePlayChart
            // 
            this.RePlayChart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RePlayChart.FillWeight = 10F;
            this.RePlayChart.HeaderText = "删除记录";
            this.RePlayChart.Name = "RePlayChart";
            this.RePlayChart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RePlayChart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RePlayChart.Visible = false;
            // 
            // RehisChart
            // 
            this.RehisChart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RehisChart.FillWeight = 10F;
            this.RehisChart.HeaderText = "简单曲线";
            this.RehisChart.Name = "RehisChart";
            this.RehisChart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RehisChart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // TabHistoryFile
            // 
            this.TabHistoryFile.Controls.Add(this.HistorydataGridView);
            this.TabHistoryFile.Location = new System.Drawing.Point(4, 24);
            this.TabHistoryFile.Name = "TabHistoryFile";
            this.TabHistoryFile.Size = new System.Drawing.Size(1278, 555);
            this.TabHistoryFile.TabIndex = 5;
            this.TabHistoryFile.Text = "历史文件";
            this.TabHistoryFile.UseVisualStyleBackColor = true;
            // 
            // HistorydataGridView
            // 
            this.HistorydataGridView.AllowUserToAddRows = false;
            this.HistorydataGridView.AllowUserToDeleteRows = false;
            this.HistorydataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.HistorydataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.HistorydataGridView.ColumnHeadersHeight = 25;
            this.HistorydataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.HistorydataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FileName,
            this.FileQuery,
            this.FileCheck,
            this.FileName2});
            this.HistorydataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HistorydataGridView.Location = new System.Drawing.Point(0, 0);
            this.HistorydataGridView.Name = "HistorydataGridView";
            this.HistorydataGridView.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.HistorydataGridView.RowTemplate.Height = 23;
            this.HistorydataGridView.Size = new System.Drawing.Size(1278, 555);
            this.HistorydataGridView.TabIndex = 2;
            this.HistorydataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.HistorydataGridView_CellContentClick);
            this.HistorydataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.HistorydataGridView_CellEndEdit);
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.FileName.FillWeight = 10F;
            this.FileName.HeaderText = "文件名称";
            this.FileName.MinimumWidth = 150;
            this.FileName.Name = "FileName";
            this.FileName.Width = 150;
            // 
            // FileQuery
            // 
            this.FileQuery.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.FileQuery.FillWeight = 10F;
            this.FileQuery.HeaderText = "分析数据";
            this.FileQuery.MinimumWidth = 150;
            this.FileQuery.Name = "FileQuery";
            this.FileQuery.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FileQuery.Width = 150;
            // 
            // FileCheck
            // 
            this.FileCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.FileCheck.FillWeight = 10F;
            this.FileCheck.HeaderText = "删除文件";
            this.FileCheck.MinimumWidth = 150;
            this.FileCheck.Name = "FileCheck";
            this.FileCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FileCheck.Width = 150;
            // 
            // FileName2
            // 
            this.FileName2.HeaderText = "原文件名";
            this.FileName2.Name = "FileName2";
            this.FileName2.Visible = false;
            // 
            // TabHistoryChart
            // 
            this.TabHistoryChart.Controls.Add(this.MeterHistoryChart);
            this.TabHistoryChart.Location = new System.Drawing.Point(4, 24);
            this.TabHistoryChart.Name = "TabHistoryChart";
            this.TabHistoryChart.Size = new System.Drawing.Size(1278, 555);
            this.TabHistoryChart.TabIndex = 4;
            this.TabHistoryChart.Text = "历史曲线";
            this.TabHistoryChart.UseVisualStyleBackColor = true;
            this.TabHistoryChart.Click += new System.EventHandler(this.TabHistoryChart_Click);
            this.TabHistoryChart.Paint += new System.Windows.Forms.PaintEventHandler(this.TabHistoryChart_Paint);
            // 
            // MeterHistoryChart
            // 
            this.MeterHistoryChart.AutoSize = true;
            this.MeterHistoryChart.BackColor = System.Drawing.Color.Black;
            this.MeterHistoryChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MeterHistoryChart.Location = new System.Drawing.Point(0, 0);
            this.MeterHistoryChart.Margin = new System.Windows.Forms.Padding(30);
            this.MeterHistoryChart.Name = "MeterHistoryChart";
            this.MeterHistoryChart.Size = new System.Drawing.Size(1278, 555);
            this.MeterHistoryChart.TabIndex = 46;
            this.MeterHistoryChart.Paint += new System.Windows.Forms.PaintEventHandler(this.MeterHistoryChart_Paint);
            this.MeterHistoryChart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MeterHistoryChart_MouseClick);
            this.MeterHistoryChart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MeterHistoryChart_MouseDoubleClick);
            this.MeterHistoryChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MeterHistoryChart_MouseDown);
            this.MeterHistoryChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MeterHistoryChart_MouseMove);
            this.MeterHistoryChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MeterHistoryChart_MouseUp);
            // 
            // TabReport
            // 
            this.TabReport.Controls.Add(this.MeterReport);
            this.TabReport.Location = new System.Drawing.Point(4, 24);
            this.TabReport.Name = "TabReport";
            this.TabReport.Size = new System.Drawing.Size(1278, 555);
            this.TabReport.TabIndex = 3;
            this.TabReport.Text = "历史报表";
            this.TabReport.UseVisualStyleBackColor = true;
            // 
            // MeterReport
            // 
            this.MeterReport.AutoSize = true;
            this.MeterReport.BackColor = System.Drawing.Color.Black;
            this.MeterReport.Controls.Add(this.ToolBox);
            this.MeterReport.Controls.Add(this.RecorderChannels);
            this.MeterReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MeterReport.Location = new System.Drawing.Point(0, 0);
            this.MeterReport.Margin = new System.Windows.Forms.Padding(30);
            this.MeterReport.Name = "MeterReport";
            this.MeterReport.Size = new System.Drawing.Size(1278, 555);
            this.MeterReport.TabIndex = 45;
            this.MeterReport.Paint += new System.Windows.Forms.PaintEventHandler(this.MeterReport_Paint);
            this.MeterReport.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MeterReport_MouseClick);
            this.MeterReport.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MeterReport_MouseDoubleClick);
            // 
            // ToolBox
            // 
            this.ToolBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ToolBox.Controls.Add(this.LabelJumpPage);
            this.ToolBox.Controls.Add(this.JumpPage);
            this.ToolBox.Controls.Add(this.labelPages);
            this.ToolBox.Controls.Add(this.LabelEndPages);
            this.ToolBox.Controls.Add(this.PrintRange2);
            this.ToolBox.Controls.Add(this.LabelRangeEnd);
            this.ToolBox.Controls.Add(this.PrintRange1);
            this.ToolBox.Controls.Add(this.LabPrintRange);
            this.ToolBox.Controls.Add(this.EndPage);
            this.ToolBox.Controls.Add(this.StartPage);
            this.ToolBox.Controls.Add(this.NextPage);
            this.ToolBox.Controls.Add(this.PrePage);
            this.ToolBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ToolBox.Location = new System.Drawing.Point(0, 485);
            this.ToolBox.Name = "ToolBox";
            this.ToolBox.Size = new System.Drawing.Size(1278, 53);
            this.ToolBox.TabIndex = 2;
            // 
            // LabelJumpPage
            // 
            this.LabelJumpPage.AutoSize = true;
            this.LabelJumpPage.Location = new System.Drawing.Point(379, 22);
            this.LabelJumpPage.Name = "LabelJumpPage";
            this.LabelJumpPage.Size = new System.Drawing.Size(29, 12);
            this.LabelJumpPage.TabIndex = 13;
            this.LabelJumpPage.Text = "跳转";
            // 
            // JumpPage
            // 
            this.JumpPage.Location = new System.Drawing.Point(412, 18);
            this.JumpPage.Name = "JumpPage";
            this.JumpPage.Size = new System.Drawing.Size(49, 21);
            this.JumpPage.TabIndex = 12;
            this.JumpPage.TextChanged += new System.EventHandler(this.JumpPage_TextChanged);
            // 
            // labelPages
            // 
            this.labelPages.AutoSize = true;
            this.labelPages.Location = new System.Drawing.Point(492, 22);
            this.labelPages.Name = "labelPages";
            this.labelPages.Size = new System.Drawing.Size(53, 12);
            this.labelPages.TabIndex = 11;
            this.labelPages.Text = "报表页数";
            // 
            // LabelEndPages
            // 
            this.LabelEndPages.AutoSize = true;
            this.LabelEndPages.Location = new System.Drawing.Point(1085, 23);
            this.LabelEndPages.Name = "LabelEndPages";
            this.LabelEndPages.Size = new System.Drawing.Size(17, 12);
            this.LabelEndPages.TabIndex = 8;
            this.LabelEndPages.Text = "页";
            this.LabelEndPages.Visible = false;
            // 
            // PrintRange2
            // 
            this.PrintRange2.Location = new System.Drawing.Point(987, 18);
            this.PrintRange2.Name = "PrintRange2";
            this.PrintRange2.Size = new System.Drawing.Size(78, 21);
            this.PrintRange2.TabIndex = 7;
            this.PrintRange2.Visible = false;
            this.PrintRange2.TextChanged += new System.EventHandler(this.PrintRange2_TextChanged);
            // 
            // LabelRangeEnd
            // 
            this.LabelRangeEnd.AutoSize = true;
            this.LabelRangeEnd.Location = new System.Drawing.Point(936, 23);
            this.LabelRangeEnd.Name = "LabelRangeEnd";
            this.LabelRangeEnd.Size = new System.Drawing.Size(17, 12);
            this.LabelRangeEnd.TabIndex = 6;
            this.LabelRangeEnd.Text = "到";
            this.LabelRangeEnd.Visible = false;
            // 
            // PrintRange1
            // 
            this.PrintRange1.Location = new System.Drawing.Point(847, 18);
            this.PrintRange1.Name = "PrintRange1";
            this.PrintRange1.Size = new System.Drawing.Size(78, 21);
            this.PrintRange1.TabIndex = 5;
            this.PrintRange1.Visible = false;
            this.PrintRange1.TextChanged += new System.EventHandler(this.PrintRange1_TextChanged);
            // 
            // LabPrintRange
            // 
            this.LabPrintRange.AutoSize = true;
            this.LabPrintRange.Location = new System.Drawing.Point(777, 23);
            this.LabPrintRange.Name = "LabPrintRange";
            this.LabPrintRange.Size = new System.Drawing.Size(53, 12);
            this.LabPrintRange.TabIndex = 4;
            this.LabPrintRange.Text = "打印范围";
            this.LabPrintRange.Visible = false;
            // 
            // EndPage
            // 
            this.EndPage.Location = new System.Drawing.Point(298, 10);
            this.EndPage.Name = "EndPage";
            this.EndPage.Size = new System.Drawing.Size(75, 35);
            this.EndPage.TabIndex = 3;
            this.EndPage.Text = "最后页";
            this.EndPage.UseVisualStyleBackColor = true;
            this.EndPage.Click += new System.EventHandler(this.EndPage_Click);
            // 
            // StartPage
            // 
            this.StartPage.Location = new System.Drawing.Point(206, 10);
            this.StartPage.Name = "StartPage";
            this.StartPage.Size = new System.Drawing.Size(75, 35);
            this.StartPage.TabIndex = 2;
            this.StartPage.Text = "开始页";
            this.StartPage.UseVisualStyleBackColor = true;
            this.StartPage.Click += new System.EventHandler(this.StartPage_Click);
            // 
            // NextPage
            // 
            this.NextPage.Location = new System.Drawing.Point(114, 10);
            this.NextPage.Name = "NextPage";
            this.NextPage.Size = new System.Drawing.Size(75, 35);
            this.NextPage.TabIndex = 1;
            this.NextPage.Text = "下一页";
            this.NextPage.UseVisualStyleBackColor = true;
            this.NextPage.Click += new System.EventHandler(this.NextPage_Click);
            // 
            // PrePage
            // 
            this.PrePage.Location = new System.Drawing.Point(22, 10);
            this.PrePage.Name = "PrePage";
            this.PrePage.Size = new System.Drawing.Size(75, 35);
            this.PrePage.TabIndex = 0;
            this.PrePage.Text = "上一页";
            this.PrePage.UseVisualStyleBackColor = true;
            this.PrePage.Click += new System.EventHandler(this.PrePage_Click);
            // 
            // RecorderChannels
            // 
            this.RecorderChannels.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RecorderChannels.LargeChange = 1;
            this.RecorderChannels.Location = new System.Drawing.Point(0, 538);
            this.RecorderChannels.Name = "RecorderChannels";
            this.RecorderChannels.Size = new System.Drawing.Size(1278, 17);
            this.RecorderChannels.TabIndex = 1;
            this.RecorderChannels.Scroll += new System.Windows.Forms.ScrollEventHandler(this.RecorderChannels_Scroll);
            this.RecorderChannels.ValueChanged += new System.EventHandler(this.RecorderChannels_ValueChanged);
            // 
            // TabTrend
            // 
            this.TabTrend.Controls.Add(this.MeterTrend);
            this.TabTrend.Location = new System.Drawing.Point(4, 24);
            this.TabTrend.Name = "TabTrend";
            this.TabTrend.Size = new System.Drawing.Size(1278, 555);
            this.TabTrend.TabIndex = 2;
            this.TabTrend.Text = "实时曲线";
            this.TabTrend.UseVisualStyleBackColor = true;
            // 
            // MeterTrend
            // 
            this.MeterTrend.AutoSize = true;
            this.MeterTrend.BackColor = System.Drawing.Color.Black;
            this.MeterTrend.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MeterTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MeterTrend.Location = new System.Drawing.Point(0, 0);
            this.MeterTrend.Margin = new System.Windows.Forms.Padding(30);
            this.MeterTrend.Name = "MeterTrend";
            this.MeterTrend.Size = new System.Drawing.Size(1278, 555);
            this.MeterTrend.TabIndex = 46;
            this.MeterTrend.Paint += new System.Windows.Forms.PaintEventHandler(this.MeterTrend_Paint);
            this.MeterTrend.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MeterTrend_MouseClick);
            this.MeterTrend.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MeterTrend_MouseDoubleClick);
            this.MeterTrend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MeterTrend_MouseDown);
            // 
            // TabMeters
            // 
            this.TabMeters.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.TabMeters.Controls.Add(this.MeterCenter);
            this.TabMeters.Location = new System.Drawing.Point(4, 24);
            this.TabMeters.Name = "TabMeters";
            this.TabMeters.Padding = new System.Windows.Forms.Padding(3);
            this.TabMeters.Size = new System.Drawing.Size(1278, 555);
            this.TabMeters.TabIndex = 0;
            this.TabMeters.Text = "实时画面";
            this.TabMeters.UseVisualStyleBackColor = true;
            // 
            // MeterCenter
            // 
            this.MeterCenter.AutoSize = true;
            this.MeterCenter.BackColor = System.Drawing.Color.Black;
            this.MeterCenter.Controls.Add(this.Signal);
            this.MeterCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MeterCenter.Location = new System.Drawing.Point(3, 3);
            this.MeterCenter.Margin = new System.Windows.Forms.Padding(30);
            this.MeterCenter.Name = "MeterCenter";
            this.MeterCenter.Size = new System.Drawing.Size(1272, 549);
            this.MeterCenter.TabIndex = 44;
            this.MeterCenter.Paint += new System.Windows.Forms.PaintEventHandler(this.MeterCenter_Paint);
            this.MeterCenter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MeterCenter_MouseDoubleClick);
            // 
            // Signal
            // 
            this.Signal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Signal.ForeColor = System.Drawing.Color.Blue;
            this.Signal.Location = new System.Drawing.Point(0, 539);
            this.Signal.Maximum = 10;
            this.Signal.Name = "Signal";
            this.Signal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Signal.Size = new System.Drawing.Size(1272, 10);
            this.Signal.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.Signal.TabIndex = 1;
            // 
            // AppPage
            // 
            this.AppPage.Controls.Add(this.TabMeters);
            this.AppPage.Controls.Add(this.TabTrend);
            this.AppPage.Controls.Add(this.TabReport);
            this.AppPage.Controls.Add(this.TabHistoryChart);
            this.AppPage.Controls.Add(this.TabHistoryFile);
            this.AppPage.Controls.Add(this.TabHistoryInfo);
            this.AppPage.Controls.Add(this.TabBarView);
            this.AppPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AppPage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AppPage.ItemSize = new System.Drawing.Size(80, 20);
            this.AppPage.Location = new System.Drawing.Point(0, 72);
            this.AppPage.Name = "AppPage";
            this.AppPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.AppPage.SelectedIndex = 0;
            this.AppPage.Size = new System.Drawing.Size(1286, 583);
            this.AppPage.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.AppPage.TabIndex = 13;
            this.AppPage.SelectedIndexChanged += new System.EventHandler(this.AppPage_SelectedIndexChanged);
            this.AppPage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AppPage_MouseClick);
            this.AppPage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AppPage_MouseDoubleClick);
            this.AppPage.MouseCaptureChanged += new System.EventHandler(this.AppPage_MouseCaptureChanged);
            // 
            // timer7
            // 
            this.timer7.Enabled = true;
            this.timer7.Interval = 1;
            this.timer7.Tick += new System.EventHandler(this.timer7_Tick);
            // 
            // MainFrameWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1286, 655);
            this.Controls.Add(this.AppPage);
            this.Controls.Add(this.Toolbar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "MainFrameWnd";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainFrameWnd_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFrameWnd_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainFrameWnd_KeyUp);
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.TabBarView.ResumeLayout(false);
            this.TabBarView.PerformLayout();
            this.TabHistoryInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.TabHistoryFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HistorydataGridView)).EndInit();
            this.TabHistoryChart.ResumeLayout(false);
            this.TabHistoryChart.PerformLayout();
            this.TabReport.ResumeLayout(false);
            this.TabReport.PerformLayout();
            this.MeterReport.ResumeLayout(false);
            this.ToolBox.ResumeLayout(false);
            this.ToolBox.PerformLayout();
            this.TabTrend.ResumeLayout(false);
            this.TabTrend.PerformLayout();
            this.TabMeters.ResumeLayout(false);
            this.TabMeters.PerformLayout();
            this.MeterCenter.ResumeLayout(false);
            this.AppPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
