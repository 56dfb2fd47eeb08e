/*
 * Tests the history feature end to end: each test writes `.his` files with the program's own
 * writer, then drives the main window's private handlers, the query dialog and `AppCommon`'s
 * readers. The query results, the chart span and the paging all live in `AppCommon` statics shared
 * by the window, the dialog and the tests, so each test checks those statics rather than return
 * values. A query must run, through `Query` or `OpenRecord`, before records are read or a report
 * or chart is drawn. Reads are bracketed by `StartRead` and `EndRead`.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MeterManager;
using Xunit;

namespace MeterManager.Tests
{
    public class HistoryTests
    {
        /// <summary>
        /// Base time in seconds from `Origin`. Every record time in these tests is an offset from
        /// it, so expected spans read as `T0` plus a number.
        /// </summary>
        const UInt64 T0 = 1700000000;
        /// <summary>
        /// Seconds are turned into a `DateTime` by adding them to this value with no time-zone
        /// shift. The pickers and the expected chart times both go through it, so they agree.
        /// </summary>
        static readonly DateTime Origin = new DateTime(1970, 1, 1);
        static string Folder { get { return Path.Combine(AppCommon.m_exePath, "history"); } }

        /// <summary>
        /// Builds the text that the block grid and the export show for a record time; for example
        /// `At(T0 + 10)` is the time cell of the second exported row.
        /// </summary>
        static string At(UInt64 t)
        {
            return Origin.AddSeconds(t).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// xUnit builds a new instance per test, so this runs before each one and resets the
        /// statics every test shares. It leaves meter 0 with two channels, where slot 0 has point
        /// -1 (scaled up by ten) and slot 1 has two decimals.
        /// </summary>
        public HistoryTests()
        {
            TestUtil.FreshSettings();
            Directory.CreateDirectory(Folder);
            // Emptying the folder makes `Names` list only the files the current test wrote.
            foreach (string f in Directory.GetFiles(Folder))
            {
                File.Delete(f);
            }
            AppCommon.CurFilePath = "";
            AppCommon.m_CurQueryPage = 0;
            AppCommon.m_Meters[0].MaxChannel = 2;
            AppCommon.m_Meters[0].PValuePoint[0] = -1;
            AppCommon.m_Meters[0].PValuePoint[1] = 2;
            AppCommon.SetDefaultChannels();
            AppCommon.WriteInfo();
        }

        /// <summary>
        /// Appends a block with the program's writer: record k at start + 10k, slot 0 = 100 + k,
        /// slot 1 = big - k.
        /// </summary>
        static string Write(string name, int dbType, UInt64 start, int records, int big = -250)
        {
            string path = Path.Combine(Folder, name);
            // Calling `Write` twice with one name adds a second block to the same file. The 10 and
            // 2 given here reappear as the third and fifth cells of a block row.
            HistoryBlock block = HistoryFile.StartBlock(path, dbType, start, 10, 2);
            for (int k = 0; k < records; k++)
            {
                // Only slots 0 and 1 are set; all other slots stay zero.
                int[] v = new int[1025];
                v[0] = 100 + k;
                v[1] = big - k;
                // Record `k` is stamped `start + 10k`; for example, with 25 records the last one
                // is at `start + 240`.
                HistoryFile.AppendRecord(path, block, start + (UInt64)(10 * k), v);
            }
            return path;
        }

        static void Cell(MainFrameWnd wnd, string grid, string handler, int col, int row)
        {
            // Invokes the private grid handler directly, with the grid as sender and the given
            // column and row, so no mouse or layout is needed.
            TestUtil.Call(wnd, handler, TestUtil.Get<DataGridView>(wnd, grid), new DataGridViewCellEventArgs(col, row));
        }

        static string[] Names(MainFrameWnd wnd)
        {
            // Raises the reset flag, then runs one `timer2` tick, the path by which the window
            // rebuilds its file list. Column 0 of the list is then read back as the file names.
            AppCommon.m_bResetList = 1;
            TestUtil.Call(wnd, "timer2_Tick", wnd, EventArgs.Empty);
            DataGridView grid = TestUtil.Get<DataGridView>(wnd, "HistorydataGridView");
            string[] names = new string[grid.Rows.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = (string)grid.Rows[i].Cells[0].Value;
            }
            return names;
        }

        static void Query(UInt64 start, UInt64 end, HistoryQuery query = null)
        {
            // A dialog the window has already opened can be passed in, as the last test does;
            // otherwise a fresh one is used. Either way the results land in the `AppCommon` query
            // statics.
            query = query ?? new HistoryQuery();
            TestUtil.Get<DateTimePicker>(query, "dt1").Value = Origin.AddSeconds(start);
            TestUtil.Get<DateTimePicker>(query, "dt2").Value = Origin.AddSeconds(end);
            TestUtil.Click(query, "ButtonQuery_Click");
        }

        static bool Shows(MainFrameWnd wnd, string tab)
        {
            return TestUtil.Get<TabControl>(wnd, "AppPage").SelectedTab == TestUtil.Get<TabPage>(wnd, tab);
        }

        [Fact]
        public void FilesListChooseRenameDelete()
        {
            Write("a.his", 16, T0, 3);
            Write("b.his", 16, T0 + 500, 2);
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                // The list comes back in name order.
                Assert.Equal(new[] { "a.his", "b.his" }, Names(wnd));
                // Column 1 chooses the file: it becomes current, the block tab opens and the first
                // block's record count, 3, shows in cell 3.
                Cell(wnd, "HistorydataGridView", "HistorydataGridView_CellContentClick", 1, 0);
                Assert.Equal(Path.Combine(Folder, "a.his"), AppCommon.CurFilePath);
                Assert.True(Shows(wnd, "TabHistoryInfo"));
                Assert.Equal(3, TestUtil.Get<DataGridView>(wnd, "dataGridView").Rows[0].Cells[3].Value);

                TestUtil.Get<DataGridView>(wnd, "HistorydataGridView").Rows[0].Cells[0].Value = "c.his";
                // Ending the edit renames the file on disk, and the current path follows the new
                // name.
                Cell(wnd, "HistorydataGridView", "HistorydataGridView_CellEndEdit", 0, 0);
                Assert.Equal(Path.Combine(Folder, "c.his"), AppCommon.CurFilePath);
                // After the rename, `b.his` sorts before `c.his`, so row 0 is now `b.his` and the
                // delete clicks below target it.
                Assert.Equal(new[] { "b.his", "c.his" }, Names(wnd));

                // Column 2 deletes after a confirmation that names the file; answering No leaves
                // the list unchanged.
                TestUtil.Dismissing(() => Cell(wnd, "HistorydataGridView", "HistorydataGridView_CellContentClick", 2, 0), DialogResult.No);
                Assert.Contains("b.his", TestUtil.Message);
                Assert.Equal(new[] { "b.his", "c.his" }, Names(wnd));
                TestUtil.Dismissing(() => Cell(wnd, "HistorydataGridView", "HistorydataGridView_CellContentClick", 2, 0), DialogResult.Yes);
                Assert.Equal(new[] { "c.his" }, Names(wnd));
            }
        }

        [Fact]
        public void BlockRowShowsItsReportAndCurve()
        {
            Write("d.his", 16, T0, 3);
            // Two blocks go into one file: 3 records at `T0`, then 5 at `T0 + 1000`.
            AppCommon.CurFilePath = Write("d.his", 16, T0 + 1000, 5);
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                TestUtil.Call(wnd, "LoadRecordBlocks");
                DataGridViewRow row = TestUtil.Get<DataGridView>(wnd, "dataGridView").Rows[1];
                // Row 1 is the second block: number 2, its start time, the 10 and 2 from `Write`,
                // and 5 records.
                Assert.Equal(new object[] { 2, At(T0 + 1000), 10, 5, 2 },
                    new[] { row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value, row.Cells[4].Value });
                // Column 5 opens the block as a report. Its last record `k = 4` sits at `T0 + 1000
                // + 40`, which becomes the query end.
                Cell(wnd, "dataGridView", "dataGridView_CellContentClick", 5, 1);
                Assert.Equal(5, AppCommon.hisRecordNums);
                Assert.Equal(T0 + 1040, AppCommon.hisQueryEndTime);
                Assert.True(Shows(wnd, "TabReport"));
                // Column 7 on row 0 charts the first block, so the chart shows its 3 records.
                Cell(wnd, "dataGridView", "dataGridView_CellContentClick", 7, 0);
                Assert.Equal(3, AppCommon.m_HisShowEnd);
                Assert.True(Shows(wnd, "TabHistoryChart"));
            }
        }

        [Fact]
        public void QuerySelectsRecordsPagesValuesAndChart()
        {
            AppCommon.CurFilePath = Write("e.his", 16, T0, 25);
            // Both ends are inclusive: records `k = 3..10`, which is 8 records.
            Query(T0 + 30, T0 + 100);
            Assert.Equal(8, AppCommon.hisRecordNums);
            Assert.Equal(16, AppCommon.m_DBType);
            Assert.Equal(new[] { T0 + 30, T0 + 100 }, new[] { AppCommon.hisQueryStartTime, AppCommon.hisQueryEndTime });
            AppCommon.SetRecordPageSize(3);
            // 8 records at 3 per page need 3 pages.
            Assert.Equal(3, AppCommon.m_Pages);
            short[] data = new short[1025];
            AppCommon.StartRead();
            // Index 7 is the eighth selected record, `k = 10`. Its time is `T0 + 100`, and its raw
            // slots are 100 + 10 and -250 - 10.
            Assert.Equal(T0 + 100, AppCommon.ReadRecordByPage(7, data));
            AppCommon.EndRead();
            Assert.Equal(new short[] { 110, -260 }, new[] { data[0], data[1] });
            Assert.Equal(8, AppCommon.m_HisShowEnd);
            Assert.Equal(new[] { Origin.AddSeconds(T0 + 30), Origin.AddSeconds(T0 + 100) }, new[] { AppCommon.m_HisChartShowTime[0], AppCommon.m_HisChartEndTime });
            // The first selected record `k = 3` holds 103 and -253. Point -1 turns 103 into 1030,
            // and two decimals turn -253 into -2.53.
            Assert.Equal(new[] { 1030f, -2.53f }, new[] { AppCommon.m_PHistoryShowValue[0][0], AppCommon.m_PHistoryShowValue[1][0] });
        }

        [Fact]
        public void ExportReportTextAndChartPng()
        {
            // Passing 4618 as the slot 1 base gives 4618 and 4617, which two decimals show as
            // 46.18 and 46.17.
            AppCommon.CurFilePath = Write("f.his", 16, T0, 2, 4618);
            Query(T0, T0 + 10);
            string xls = Path.Combine(Path.GetTempPath(), "5-export.xls"), png = Path.Combine(Path.GetTempPath(), "5-chart.png");
            File.Delete(xls);
            File.Delete(png);
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                TestUtil.Dismissing(() => TestUtil.Click(wnd, "ExportGrid_Click"), DialogResult.OK, xls);
                TestUtil.Dismissing(() => TestUtil.Click(wnd, "ExportChart_Click"), DialogResult.OK, png);
                // Given a folder that takes no files, the hidden grid export says that it failed.
                Assert.Equal(2, TestUtil.Dismissing(() => TestUtil.Click(wnd, "PrintGrid_Click"), DialogResult.OK, "/proc/17-export"));
            }
            // The report export is tab-separated GB2312 text. Only the header ends in a tab, and
            // slot 0 shows ×10 because of point -1.
            Assert.Equal(new[] { "时间\tCH01\tCH02\t", At(T0) + "\t1000\t46.18", At(T0 + 10) + "\t1010\t46.17" },
                File.ReadAllLines(xls, Encoding.GetEncoding("gb2312")));
            using (Bitmap bmp = new Bitmap(png))
            {
                Assert.Equal(new Size(1920, 1080), bmp.Size);
            }
        }

        [Fact]
        public void ReportImageOfALaterChannelGroup()
        {
            // 17 channels split into groups of eight give group indexes 0 to 2. Slot 8, the first
            // channel of group 1, is given two decimals.
            AppCommon.m_Meters[0].MaxChannel = 17;
            AppCommon.m_Meters[0].PValuePoint[8] = 2;
            AppCommon.SetDefaultChannels();
            AppCommon.WriteInfo();
            string his = Path.Combine(Folder, "q.his"), page = Path.Combine(AppCommon.m_exePath, "user", "0.png"), xls = Path.Combine(Path.GetTempPath(), "5-report.xls");
            File.Delete(Path.Combine(AppCommon.m_exePath, "user", "chart.png"));
            int[] v = new int[1025];
            v[8] = 4618;
            // A single record with 4618 in slot 8, written into a 17-channel block.
            HistoryFile.AppendRecord(his, HistoryFile.StartBlock(his, 16, T0, 10, 17), T0, v);
            AppCommon.CurFilePath = his;
            Query(T0, T0 + 10);
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                HScrollBar channels = TestUtil.Get<HScrollBar>(wnd, "RecorderChannels");
                // Value 1 selects the second channel group, shown in the table band cropped below.
                channels.Value = 1;
                // 导出PDF builds user\0.png; its table band shows channels 9..16, so CH01's decimals leave it alone.
                Func<byte[]> table = () =>
                {
                    File.Delete(page);
                    File.Delete(xls);
                    TestUtil.Dismissing(() => TestUtil.Click(wnd, "PrintGrid_Click"), DialogResult.OK, xls);
                    using (Bitmap bmp = new Bitmap(page))
                    using (Bitmap band = bmp.Clone(new Rectangle(50, 170, 2000, 1400), bmp.PixelFormat))
                    using (MemoryStream png = new MemoryStream())
                    {
                        band.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                        return png.ToArray();
                    }
                };
                // The band is compared as PNG bytes, before and after CH01 gets two decimals;
                // equal bytes mean that decimal setting did not reach channels 9..16.
                byte[] before = table();
                AppCommon.m_Meters[0].PValuePoint[0] = 2;
                Assert.Equal(before, table());
                Assert.Equal(2, channels.Maximum);
            }
        }

        [Fact]
        public void SpanEdgesEmptySpanAndNoFile()
        {
            // With no current file, the query only shows a prompt. The `??` turns a missing
            // message into a failed `StartsWith` instead of a null exception.
            TestUtil.Dismissing(() => Query(T0, T0 + 100));
            Assert.StartsWith("请在历史文件里点击分析文件按钮", TestUtil.Message ?? "no message");

            AppCommon.CurFilePath = Write("g.his", 16, T0, 5);
            // `T0 + 10` through `T0 + 30` inclusive holds records `k = 1..3`.
            AppCommon.OpenRecord(T0 + 10, T0 + 30);
            Assert.Equal(3, AppCommon.hisRecordNums);
            // The span `T0 + 11` to `T0 + 19` lies between two records, so it selects none and the
            // chart shows none.
            Query(T0 + 11, T0 + 19);
            Assert.Equal(0, AppCommon.hisRecordNums);
            Assert.Equal(0, AppCommon.m_HisShowEnd);
        }

        [Fact]
        public void ReportPagesClampAndRead32BitRecords()
        {
            // The first block is type 33 with slot 1 starting at 100000. The second block, 2
            // records of type 16 at `T0 + 300`, is appended after it, giving 32 records in the
            // span.
            Write("h.his", 33, T0, 30, 100000);
            AppCommon.CurFilePath = Write("h.his", 16, T0 + 300, 2);
            Query(T0, T0 + 400);
            // The mixed file reports type 33, so records are read through the 32-bit reader.
            Assert.Equal(33, AppCommon.m_DBType);
            int[] data = new int[1025];
            AppCommon.StartRead();
            AppCommon.ReadRecordByPage32(29, data);
            // Index 29 is the last record of the first block, `k = 29`.
            Assert.Equal(new[] { 129, 100000 - 29 }, new[] { data[0], data[1] });
            AppCommon.ReadRecordByPage32(31, data);
            // Index 31 is the second record of the type-16 block. The 32-bit reader returns its
            // values too: 101 and -251.
            Assert.Equal(new[] { 101, -251 }, new[] { data[0], data[1] });
            AppCommon.EndRead();
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                // An out-of-range page is set before the report paints; painting clamps it to the
                // last page.
                AppCommon.m_CurQueryPage = 99;
                Control report = TestUtil.Get<Control>(wnd, "MeterReport");
                report.DrawToBitmap(new Bitmap(report.Width, report.Height), report.ClientRectangle);
                Assert.True(AppCommon.m_Pages > 1);
                Assert.Equal(AppCommon.m_Pages - 1, AppCommon.m_CurQueryPage);
            }
        }

        [Fact]
        public void RangeBarAndTimeZoomNarrowAndRestore()
        {
            AppCommon.CurFilePath = Write("k.his", 16, T0, 25);
            Query(T0, T0 + 240);
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // Sets the range bar's private start and end values directly. A mouse move then
                // turns them into a selection of 7 records, while the query end stays at `T0 +
                // 240`.
                typeof(MainFrameWnd).GetField("m_StartValue", flags).SetValue(wnd, 250.0);
                typeof(MainFrameWnd).GetField("m_EndValue", flags).SetValue(wnd, 500.0);
                TestUtil.Call(wnd, "MeterHistoryChart_MouseMove", wnd, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                Assert.Equal(7, AppCommon.m_HisShowEnd);
                Assert.Equal(T0 + 240, AppCommon.hisQueryEndTime);

                // With Ctrl held and the cursor at `T0 + 120`, a left double click narrows the 240
                // s span to half its width around the cursor: `T0 + 60` to `T0 + 180`, records `k
                // = 6..18`, which is 13.
                AppCommon.m_bCtrl = 1;
                AppCommon.m_CurTimeIndex = T0 + 120;
                TestUtil.Call(wnd, "MeterHistoryChart_MouseDoubleClick", wnd, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal(new[] { T0 + 60, T0 + 180 }, new[] { AppCommon.hisQueryStartTime, AppCommon.hisQueryEndTime });
                Assert.Equal(13, AppCommon.m_HisShowEnd);
                // A right double click restores the full query, 25 records.
                TestUtil.Call(wnd, "MeterHistoryChart_MouseDoubleClick", wnd, new MouseEventArgs(MouseButtons.Right, 2, 0, 0, 0));
                Assert.Equal(new[] { T0, T0 + 240 }, new[] { AppCommon.hisQueryStartTime, AppCommon.hisQueryEndTime });
                Assert.Equal(25, AppCommon.m_HisShowEnd);
            }
        }

        [Fact]
        public void ChartPinsUnderTheCursorBarsFollowTheDragAndPageSizeBoxApplies()
        {
            AppCommon.CurFilePath = Write("n.his", 16, T0, 25);
            Query(T0, T0 + 240);
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                // The handler reads the text of the box it is sent. A page size of 4 splits 25
                // records into 7 pages.
                TestUtil.Call(wnd, "MaxPages_TextChanged", new TextBox { Text = "4" }, EventArgs.Empty);
                Assert.Equal(new[] { 4, 7 }, new[] { AppCommon.m_Pagesize, AppCommon.m_Pages });
                Control chart = TestUtil.Get<Control>(wnd, "MeterHistoryChart");
                TestUtil.Get<TabControl>(wnd, "AppPage").SelectedTab = TestUtil.Get<TabPage>(wnd, "TabHistoryChart");
                // The chart handlers read the real cursor rather than the event coordinates. So
                // this moves the cursor, lets pending messages run, then paints; this is why the
                // mouse events here carry 0, 0.
                Action<int, int> pointAndPaint = (x, y) =>
                {
                    Cursor.Position = chart.PointToScreen(new Point(x, y));
                    Application.DoEvents();
                    chart.DrawToBitmap(new Bitmap(chart.Width, chart.Height), chart.ClientRectangle);
                };
                MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // Hovered, then left for the title, the chart pins nothing on a click.
                pointAndPaint(chart.Width / 3, chart.Height / 2);
                pointAndPaint(chart.Width / 3, 20);
                TestUtil.Call(wnd, "MeterHistoryChart_MouseClick", wnd, left);
                // Slot 0 of the pin list still holds -1, so nothing was pinned.
                Assert.Equal(-1, AppCommon.m_IndexList[0]);

                // With the start thumb 200 px in, the range between the thumbs dragged 50 px left
                // moves both ends by 50 px.
                FieldInfo barStart = typeof(MainFrameWnd).GetField("m_BarStartX", BindingFlags.Instance | BindingFlags.NonPublic);
                // The start thumb is moved 200 px right so that the drag below starts between the
                // thumbs, not on one of them.
                barStart.SetValue(wnd, (int)barStart.GetValue(wnd) + 200);
                int start = TestUtil.Get<int>(wnd, "m_BarStartX"), end = TestUtil.Get<int>(wnd, "m_BarEndX");
                // Presses just below `m_EndY`, on the range bar, at mid-width.
                pointAndPaint(chart.Width / 2, TestUtil.Get<int>(wnd, "m_EndY") + 5);
                TestUtil.Call(wnd, "MeterHistoryChart_MouseDown", wnd, left);
                Cursor.Position = chart.PointToScreen(new Point(chart.Width / 2 - 50, TestUtil.Get<int>(wnd, "m_EndY") + 5));
                Application.DoEvents();
                TestUtil.Call(wnd, "MeterHistoryChart_MouseMove", wnd, left);
                // Moving the whole range keeps its width: each end moves by the cursor's -50 px.
                Assert.Equal(new[] { start - 50, end - 50 }, new[] { TestUtil.Get<int>(wnd, "m_BarStartX"), TestUtil.Get<int>(wnd, "m_BarEndX") });
            }
        }

        [Fact]
        public void NewSelectionStartsTheRangeBarFull()
        {
            Write("m.his", 16, T0, 20);
            // Block 0 holds 20 records at `T0`; block 1 holds 55 records at `T0 + 1000`.
            AppCommon.CurFilePath = Write("m.his", 16, T0 + 1000, 55);
            using (MainFrameWnd wnd = TestUtil.Shown(new MainFrameWnd()))
            {
                FieldInfo barStart = typeof(MainFrameWnd).GetField("m_BarStartX", BindingFlags.Instance | BindingFlags.NonPublic);
                Control chart = TestUtil.Get<Control>(wnd, "MeterHistoryChart");
                // A paint places the bar and publishes its span, a move over the chart reopens it.
                Func<int> paintAndMove = () =>
                {
                    chart.DrawToBitmap(new Bitmap(chart.Width, chart.Height), chart.ClientRectangle);
                    TestUtil.Call(wnd, "MeterHistoryChart_MouseMove", wnd, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                    return AppCommon.hisRecordNums;
                };
                // The start thumb dragged to the middle of the full bar.
                Action drag = () =>
                {
                    paintAndMove();
                    // Sets the start thumb halfway between its current place and the end thumb.
                    barStart.SetValue(wnd, ((int)barStart.GetValue(wnd) + TestUtil.Get<int>(wnd, "m_BarEndX")) / 2);
                };
                TestUtil.Call(wnd, "LoadRecordBlocks");
                Cell(wnd, "dataGridView", "dataGridView_CellContentClick", 7, 0);
                drag();
                // Halving the bar over the 20-record block leaves a strict subset.
                Assert.InRange(paintAndMove(), 1, 19);
                Cell(wnd, "dataGridView", "dataGridView_CellContentClick", 5, 1);
                // Opening the other block restarts the bar at its full 55 records.
                Assert.Equal(55, paintAndMove());

                drag();
                Assert.InRange(paintAndMove(), 1, 54);
                AppCommon.CurFilePath = Path.Combine(Folder, "m.his");
                AppCommon.m_pHistoryQuery = null;
                // The report click opens the query dialog and does not return until it closes.
                // This timer, polling every 50 ms, fills and submits the dialog from inside that
                // wait, and disposing it inside its own tick stops further ticks.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    if (AppCommon.m_pHistoryQuery != null && AppCommon.m_pHistoryQuery.Visible)
                    {
                        timer.Dispose();
                        Query(T0, T0 + 190, AppCommon.m_pHistoryQuery);
                    }
                };
                timer.Start();
                TestUtil.Call(wnd, "MeterReport_MouseClick", wnd, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // `T0` to `T0 + 190` selects `k = 0..19` of block 0, and the new selection shows
                // all 20 records, not the halved bar.
                Assert.Equal(20, paintAndMove());
            }
        }
    }
}
