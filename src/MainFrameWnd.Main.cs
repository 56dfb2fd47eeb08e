/*
 * Runs the main window's startup, its Chinese/English switching and its periodic repaint. Load
 * creates the working folders, reads the settings, applies the language texts and may start
 * acquisition at once. SetLanguageText pairs each text array with a control array by position, so
 * each pair must keep the same order and the text array must be at least as long. The static
 * AppCommon.m_bResetList acts as a request flag: Load and the tab change set it, and timer2_Tick
 * clears it and reloads the history file list. timer2_Tick also invalidates the MeterChart views
 * on the shown tab and rewrites the page counter.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MeterManager
{
    public partial class MainFrameWnd
    {
        /// <summary>
        /// Makes the program's folders, reads the settings and shows the texts of the language.
        /// </summary>
        private void MainFrameWnd_Load(object sender, EventArgs e)
        {
            // CreateDirectory does nothing for a folder that already exists, so this is harmless
            // on every start.
            foreach (string folder in new string[] { "user", "excel", "history" })
            {
                Directory.CreateDirectory(Path.Combine(AppCommon.m_exePath, folder));
            }
            // Settings must be read before SetLanguageText, because that method picks its texts
            // from m_Language.
            AppCommon.ReadInfo();
            SetLanguageText();
            // Any nonzero value makes the next timer2_Tick reload the history file list.
            AppCommon.m_bResetList = 2;
            // Only the exact value 1 starts acquisition here, through the same handler as the
            // Start button.
            if (AppCommon.m_EnableStartRun == 1)
            {
                StartRun_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Retexts the toolbar, tabs, grid headers and page buttons in the current language.
        /// </summary>
        private void SetLanguageText()
        {
            // Language 0 selects Chinese; any other value falls through to English.
            bool cn = AppCommon.m_Language == 0;
            string[] toolbar = cn
                ? new string[] { "启动采集", "暂停采集", "串口设置", "添加仪表", "硬件仿真", "导入文件", "导出曲线", "导出报表", "导出PDF", "打印曲线", "报表设置", "界面设置", "手机远程", "报警设置" }
                : new string[] { "Start", "Pause", "Serial Port", "Add Meter", "Simulation", "Import File", "Export Chart", "Export Report", "Export PDF", "Print Chart", "Report Set", "Interface Set", "Mobile Remote", "Alarm Set" };
            // The loop runs over items, so toolbar needs an entry for each of these 14 items at
            // the same index.
            ToolStripItem[] items = { StartRun, StopRun, Connection, Meters, MetersRun, Import, ExportChart, ExportGrid, PrintGrid, PrintChart, ChartSet, ChartsSet, ToolMb, AlarmSet };
            for (int i = 0; i < items.Length; i++)
            {
                items[i].Text = toolbar[i];
                items[i].ToolTipText = toolbar[i];
            }
            string[] tabs = cn
                ? new string[] { "实时画面", "实时曲线", "棒图画面", "历史曲线", "历史报表", "历史文件", "记录信息" }
                : new string[] { "Live Panels", "Live Trend", "Bar View", "History Chart", "Report", "History Files", "Record Info" };
            TabPage[] pages = { TabMeters, TabTrend, TabBarView, TabHistoryChart, TabReport, TabHistoryFile, TabHistoryInfo };
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i].Text = tabs[i];
            }
            string[] headers = cn
                ? new string[] { "磁盘区块", "开始时间", "周期(秒)", "记录条数", "通道数量", "查看报表", "删除记录", "简单曲线", "文件名称", "分析数据", "删除文件", "原文件名" }
                : new string[] { "Block", "Start Time", "Period(s)", "Records", "Channels", "View Report", "Delete Record", "Simple Chart", "File Name", "Analyse", "Delete File", "Original Name" };
            // Headers are assigned purely by index, so the column at position i takes headers[i]
            // whatever its name.
            DataGridViewColumn[] columns = { ReIndex, ReStartTime, ReEndTime, ReRecordNums, ReMaxChannel, ReQuery, RePlayChart, RehisChart, FileName, FileQuery, FileCheck, FileName2 };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].HeaderText = headers[i];
            }
            string[] labels = cn
                ? new string[] { "跳转", "报表页数", "页", "到", "打印范围", "最后页", "开始页", "下一页", "上一页" }
                : new string[] { "Jump", "Pages", "Page", "To", "Print Range", "Last", "First", "Next", "Previous" };
            Control[] controls = { LabelJumpPage, labelPages, LabelEndPages, LabelRangeEnd, LabPrintRange, EndPage, StartPage, NextPage, PrePage };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Text = labels[i];
            }
        }

        /// <summary>
        /// LANGUAGE: switches between Chinese and English and saves the choice.
        /// </summary>
        private void SetSystemInfo_Click(object sender, EventArgs e)
        {
            // Any nonzero language becomes 0 and 0 becomes 1; the choice is saved straight away so
            // the next start keeps it.
            AppCommon.m_Language = AppCommon.m_Language == 0 ? 1 : 0;
            SetLanguageText();
            AppCommon.WriteInfo();
        }

        private void Meters_Click(object sender, EventArgs e)
        {
            new MeterAdd().ShowDialog();
        }

        private void Connection_Click(object sender, EventArgs e)
        {
            Meters_Click(sender, e);
        }

        private void Toolbar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void AppPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opening the history-file tab requests a fresh list on the next timer2 tick.
            if (AppPage.SelectedTab == TabHistoryFile)
            {
                AppCommon.m_bResetList = 2;
            }
        }

        /// <summary>
        /// Repaints the view of the shown tab and the page label, and refreshes the file list
        /// when asked.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (AppCommon.m_bResetList != 0)
            {
                // The flag is cleared before the list is loaded, so a request made during loading
                // is kept for the next tick.
                AppCommon.m_bResetList = 0;
                LoadHistoryFiles();
            }
            if (AppPage.SelectedTab == null)
            {
                return;
            }
            // Only MeterChart controls placed directly on the tab are invalidated; charts nested
            // inside other containers are not reached.
            foreach (Control view in AppPage.SelectedTab.Controls)
            {
                if (view is RecorderMeterManager.MeterChart)
                {
                    view.Invalidate();
                }
            }
            // The page number is shown 1-based: with m_CurQueryPage 0 and m_Pages 5 the label
            // reads "1/5".
            string pages = (AppCommon.m_CurQueryPage + 1) + "/" + AppCommon.m_Pages;
            labelPages.Text = (AppCommon.m_Language == 0 ? "报表页数 " : "Pages ") + pages;
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
        }

        private Color InvertColor(Color color)
        {
            // Alpha is kept and each colour channel is mirrored: (255, 10, 200, 0) becomes (255,
            // 245, 55, 255).
            return Color.FromArgb(color.A, 255 - color.R, 255 - color.G, 255 - color.B);
        }
    }
}
