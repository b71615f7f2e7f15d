/*
 * Drives the main window the way its controls do, by setting control values or calling its event
 * handlers by name, then checks the resulting grid, chart, labels, settings and child windows.
 * Every test runs its steps inside Ui.Run on the form that Ui.Form returns. Tests put back the
 * units, ordering, rows and walk list they change before they end. ShowTestWalk stores the PRO
 * test walk and selects it; the chart then shows paddocks 4, 1 and 3, ordered by cover. Tests of
 * the serial options start a MeterStandIn first so there is a port to find, and dispose of it at
 * the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GrassTrack.Chart_Classes;
using GrassTrack.Forms;
using GrassTrack.Properties;
using GrassTrack.Serial_Classes;
using Xunit;

namespace GrassTrack.Tests
{
    /// <summary>The main window's jobs through its own handlers, as its controls call them.</summary>
    public class FormTests
    {
        /// <summary>
        /// The walk time given by the test file's name. It is used to find and pick the walk among
        /// those loaded.
        /// </summary>
        static readonly DateTime TestWalkDate = new DateTime(2014, 5, 9, 14, 30, 0);

        static GrassTrackForm Form { get { return Ui.Form; } }

        /// <summary>
        /// Reads one of the form's controls by its field name.
        /// </summary>
        static T Control<T>(string name)
        {
            return Ui.Field<T>(Form, name);
        }

        /// <summary>
        /// Calls the named handler as a click would, with the form as sender and empty arguments.
        /// </summary>
        static void Click(string handler)
        {
            Ui.Call(Form, handler, Form, EventArgs.Empty);
        }

        static Series Bars { get { return ChartTests.Bars; } }

        static int[] BarPaddocks()
        {
            return ChartTests.BarPaddocks();
        }

        /// <summary>Stores the test walk in the CSV folder and picks it by its date, as the user does.</summary>
        static void ShowTestWalk()
        {
            // The settings are set before the walk is picked, because picking draws it. The bars
            // the tests expect are PRO data in kg/ha, cover per area, ordered by cover.
            Settings.Default.GrassMasterType = GrassMasterVersion.PRO;
            Settings.Default.Units = UnitsType.kg_ha;
            Settings.Default.ChartType = ChartType.MassPerArea;
            Settings.Default.ChartOrderingType = ChartOrderingType.GrassValue;
            string path = Path.Combine(TestFiles.CsvFolder, "GMPDATA#14_30#09_05_2014.csv");
            // The file is written only when it is absent, so repeated calls keep the same copy.
            if (!File.Exists(path))
                File.WriteAllLines(path, TestFiles.ProVersion3);
            // ReloadFarmWalks runs first so the stored file is among FarmWalkManager.FarmWalks
            // when its index is looked up.
            Ui.Call(Form, "ReloadFarmWalks");
            // FindIndex returns -1 when no walk has that date, and an index of -1 leaves nothing
            // selected.
            Control<ComboBox>("dateSelector1").SelectedIndex = FarmWalkManager.FarmWalks.FindIndex(w => w.DateTime == TestWalkDate);
        }

        [Fact]
        public void StartClosesTheSplashOnceTheMainWindowIsBuilt()
        {
            // Program.Main's single-instance mutex cannot be tried here: Mono does not share named
            // mutexes between processes. Ui.Form starts as Program.Main does after that check.
            Ui.Run(() =>
            {
                // The tabs are listed in order. OptionsChooseTheModelThePortAndTheStartUpCheck
                // shows that the Upload tab appears only with the PRO model.
                Assert.Equal(new[] { "Data", "Chart", "Download", "Upload", "Options", "Help" },
                    Control<TabControl>("tabControl").TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.True(GT_Manager.StartupComplete);
            });
            Form splash = Ui.Field<Form>(typeof(SplashForm), "loadingScreen");
            // The splash is polled for up to 5 seconds, 50 waits of 100 ms, and must be disposed
            // by then.
            for (int i = 0; i < 50 && !splash.IsDisposed; i++)
                Thread.Sleep(100);
            Assert.True(splash.IsDisposed);
        }

        [Fact]
        public void DataTabShowsThePickedWalkInTheChosenUnitsAndCopiesCells()
        {
            Ui.Run(() =>
            {
                ShowTestWalk();
                // Cells 0, 1, 2 and 11 hold paddock number, name, area and cover. The date column
                // shows the walk's time from the file name, not paddock 1's 8 May entry.
                DataGridView grid = GT_Manager.RawData_GridView;
                // Paddock 2 has no entry date, so it gets no row.
                Assert.Equal(new object[] { 1, 3, 4 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("Front", grid.Rows[0].Cells[1].Value);
                Assert.Equal(4.5f, grid.Rows[0].Cells[2].Value);
                Assert.Equal(2400f, grid.Rows[0].Cells[11].Value);
                Assert.Equal("09/05/2014 14:30", grid.Rows[0].Cells[12].FormattedValue);

                // Choosing lb/ac refills the grid and retitles the area column, the chart axis and
                // the chart-type button. The values become those the file holds in Imperial units:
                // 11.1 ac and 2141 lb/ac.
                Control<RadioButton>("r_options_lbac").Checked = true;
                Assert.Equal("Area (ac)", grid.Columns[2].HeaderText);
                Assert.Equal(11.1f, grid.Rows[0].Cells[2].Value);
                Assert.Equal(2141f, grid.Rows[0].Cells[11].Value);
                Assert.Equal("Cover (lbDM/ac)", Control<RadioButton>("r_ct_massPerArea").Text);
                Assert.Equal("Cover (lbDM/ac)", GT_Manager.Chart.ChartAreas["ChartArea1"].Axes[1].Title);
                // kg/ha is chosen again so later tests see the default units.
                Control<RadioButton>("r_options_kgha").Checked = true;
                Assert.Equal("Area (ha)", grid.Columns[2].HeaderText);
                Assert.Equal(UnitsType.kg_ha, Settings.Default.Units);

                // Only the name cell of the second row is selected. Rows follow paddock number, so
                // this is paddock 3, Creek, and the copied text is trimmed before it is compared.
                grid.ClearSelection();
                grid.Rows[1].Cells[1].Selected = true;
                Click("rightClick_Copy_Click");
                Assert.Equal("Creek", Clipboard.GetText().Trim());
            });
        }

        [Fact]
        public void ChartTabDrawsTheWalkWithItsTotalsAndFollowsTheControls()
        {
            Ui.Run(() =>
            {
                ShowTestWalk();
                // By cover the bars run 4, 1, 3 (3100, 2400, 1800 kg/ha). The labels show 10800 kg
                // of ryegrass from paddock 1, 15500 kg of plantain from paddock 4 and 31700 kg in
                // all. The average 2536 is 31700 kg over 12.5 ha.
                Assert.Equal(new[] { 4, 1, 3 }, BarPaddocks());
                Assert.Equal("10800 kgDM", Control<Label>("apc_Ryegrass").Text);
                Assert.Equal("15500 kgDM", Control<Label>("apc_plantain").Text);
                Assert.Equal("31700 kgDM", Control<Label>("apc_total_mass").Text);
                Assert.Equal("2536 kgDM/ha", Control<Label>("apc").Text);

                // Each filter control redraws at once: clearing ryegrass drops paddock 1, a top
                // paddock number of 3 drops 4, and a start date of 8 May drops paddock 4's 1 May
                // entry. Each control is put back before the next.
                Control<CheckBox>("checkBox_APC_ryegrass").Checked = false;
                Assert.Equal(new[] { 4, 3 }, BarPaddocks());
                Control<CheckBox>("checkBox_APC_ryegrass").Checked = true;
                Control<NumericUpDown>("numericUpDown_paddockNum_To").Value = 3;
                Assert.Equal(new[] { 1, 3 }, BarPaddocks());
                Control<NumericUpDown>("numericUpDown_paddockNum_To").Value = 4;
                Control<DateTimePicker>("dateTimePicker_dataRange_From").Value = new DateTime(2014, 5, 8);
                Assert.Equal(new[] { 1, 3 }, BarPaddocks());
                Control<DateTimePicker>("dateTimePicker_dataRange_From").Value = new DateTime(2014, 5, 1);

                // Paddock-number order and back, then total mass, shows 15500, 10800 and 5400 kg
                // in cover order. The last line restores cover per area.
                Control<RadioButton>("r_order_padnum").Checked = true;
                Assert.Equal(new[] { 1, 3, 4 }, BarPaddocks());
                Control<RadioButton>("r_order_grassvalue").Checked = true;
                Control<RadioButton>("r_ct_mass").Checked = true;
                Assert.Equal(new[] { 15500d, 10800d, 5400d }, Bars.Points.Select(p => p.YValues[0]));
                Control<RadioButton>("r_ct_massPerArea").Checked = true;
            });
        }

        /// <summary>
        /// Builds mouse arguments at the centre of the bar at index, whose x is index + 0.5, at the
        /// height of cover. The default of 100 puts the point inside any bar, and delta is the
        /// wheel step.
        /// </summary>
        static MouseEventArgs AtBar(int index, MouseButtons button = MouseButtons.None, int delta = 0, double cover = 100)
        {
            ChartArea area = GT_Manager.Chart.ChartAreas["ChartArea1"];
            return new MouseEventArgs(button, 1, (int)area.AxisX.ValueToPixelPosition(index + 0.5), (int)area.AxisY.ValueToPixelPosition(cover), delta);
        }

        [Fact]
        public void ChartBarsGiveTooltipsGoToDataHideAndZoom()
        {
            Ui.Run(() =>
            {
                ShowTestWalk();
                // Index 1 is the Chart tab.
                Control<TabControl>("tabControl").SelectedIndex = 1;
                // Pointing at a bar marks it; its tooltip names the paddock.
                Ui.Call(Form, "chartFeedWedge_MouseMove", GT_Manager.Chart, AtBar(0));
                Assert.Equal(ChartHatchStyle.Percent60, Bars.Points[0].BackHatchStyle);
                Assert.Equal("Paddock #: 4\nName: Hill\nAverage dry matter (kg/ha): 3100\nDate: " + new DateTime(2014, 5, 1, 9, 5, 0).ToShortTimeString() + "   " + new DateTime(2014, 5, 1).ToShortDateString(),
                    ((DataPointGT)Bars.Points[0]).GetToolTipString(false));

                // Right-click on the second bar, then "Go to data": the Data tab with paddock 1's row.
                Ui.Call(Form, "chartFeedWedge_MouseDown", GT_Manager.Chart, AtBar(1, MouseButtons.Right));
                // Go to data acts on the bar last right-clicked, the second by cover, which is
                // paddock 1.
                Click("goToDataToolStripMenuItem_Click");
                Assert.Equal(0, Control<TabControl>("tabControl").SelectedIndex);
                Assert.Equal(1, GT_Manager.RawData_GridView.SelectedRows.Cast<DataGridViewRow>().Single().Cells[0].Value);

                // Hide also acts on the right-clicked paddock 1, and the reset button brings it
                // back.
                Click("hidePaddockToolStripMenuItem_Click");
                Assert.Equal(new[] { 4, 3 }, BarPaddocks());
                Click("b_resetHiddenPaddocks_Click");
                Assert.Equal(new[] { 4, 1, 3 }, BarPaddocks());

                // The wheel zooms in one bar on each side, and out again.
                Ui.Call(Form, "chData_MouseWheel", GT_Manager.Chart, AtBar(1, MouseButtons.None, 120));
                Assert.Equal(1, ChartManager.ScaleViewWidth());
                Ui.Call(Form, "chData_MouseWheel", GT_Manager.Chart, AtBar(1, MouseButtons.None, -120));
                // Zooming out restores the width of all three bars.
                Assert.Equal(3, ChartManager.ScaleViewWidth());

                // By paddock number the last bar (3100) is taller than the first (2400): its top still has a tooltip.
                Control<RadioButton>("r_order_padnum").Checked = true;
                Ui.Call(Form, "chartFeedWedge_MouseMove", GT_Manager.Chart, AtBar(2, cover: 3000));
                Assert.Equal(ChartHatchStyle.Percent60, Bars.Points[2].BackHatchStyle);
                // Cover order is restored for later tests.
                Control<RadioButton>("r_order_grassvalue").Checked = true;
            });
        }

        /// <summary>
        /// Enters both covers, clicks the plot button and returns the messages the click showed.
        /// The result is empty when the values pass.
        /// </summary>
        static string[] PlotFeedWedge(string preGrazing, string postGrazing)
        {
            Control<TextBox>("input_pregrazeCover").Text = preGrazing;
            Control<TextBox>("input_postgrazeCover").Text = postGrazing;
            return Ui.Answering(() => Click("button_plotFeedWedge_Click")).ToArray();
        }

        [Fact]
        public void FeedWedgeChecksItsInputsThenDrawsAndTotalsTheSurplus()
        {
            Ui.Run(() =>
            {
                ShowTestWalk();
                // Each refused pair gives exactly one message. A decimal point counts as an
                // invalid character, and none of these pairs turns the wedge line on.
                Assert.Equal(new[] { "No grazing cover values have been entered." }, PlotFeedWedge("", ""));
                Assert.Equal(new[] { "No pre-grazing cover value has been entered." }, PlotFeedWedge("", "1500"));
                Assert.Equal(new[] { "No post-grazing cover value has been entered." }, PlotFeedWedge("3000", ""));
                Assert.Equal(new[] { "The value entered for pre-grazing cover contains invalid characters. \nPlease enter numerical values only." }, PlotFeedWedge("3k", "1500"));
                Assert.Equal(new[] { "The value entered for post-grazing cover contains invalid characters. \nPlease enter numerical values only." }, PlotFeedWedge("3000", "1.5"));
                Assert.StartsWith("Values entered for post-grazing and pre-grazing cover can not be negative.", PlotFeedWedge("3000", "-1").Single());
                Assert.StartsWith("The value entered for post-grazing cover is larger than", PlotFeedWedge("1500", "3000").Single());
                Assert.StartsWith("The values entered for post-grazing cover and pre-grazing cover are equal.", PlotFeedWedge("2000", "2000").Single());
                Assert.False(GT_Manager.Chart.Series["FeedWedgeLine"].Enabled);

                // 3200 and 2000 give the wedge of ChartTests: 3000, 2600 and 2200 at the bars'
                // centres, against covers of 3100, 2400 and 1800. The surplus is 100 − 200 − 400 =
                // −500, and the two bars below the line are hatched.
                Assert.Empty(PlotFeedWedge("3200", "2000"));
                Assert.True(GT_Manager.Chart.Series["FeedWedgeLine"].Enabled);
                Control<CheckBox>("checkBox_highlightSurplus").Checked = true;
                Assert.Equal("-500", Control<TextBox>("t_surplus").Text);
                Assert.Equal("None Percent40 Percent40", string.Join(" ", Bars.Points.Select(p => p.BackHatchStyle)));

                // Reset turns the line off, empties the surplus box and clears the hatching.
                Click("b_resetfeedwedge_Click");
                Assert.False(GT_Manager.Chart.Series["FeedWedgeLine"].Enabled);
                Assert.Equal("", Control<TextBox>("t_surplus").Text);
                Assert.All(Bars.Points, p => Assert.Equal(ChartHatchStyle.None, p.BackHatchStyle));
            });
        }

        [Fact]
        public void PrintChartLendsTheChartToThePrintWindowAndTakesItBack()
        {
            // The preview's page is drawn from a screen capture through user32.dll
            // (GT_Manager.ControlToBitmap), which Mono has not: the window's hand-over is tested.
            Ui.Run(() =>
            {
                ShowTestWalk();
                // The print button moves the chart itself into ChartPrintWindow, resizes it and
                // titles it with the walk's date. The main window is disabled while the print
                // window is open.
                Click("b_printChart_Click");
                Form window = Application.OpenForms.OfType<ChartPrintWindow>().Single();
                Assert.Same(window, GT_Manager.Chart.Parent);
                Assert.Equal(new System.Drawing.Size(842, 595), GT_Manager.Chart.Size);
                Assert.Equal("GrassTrack farm walk chart for date : " + TestWalkDate, GT_Manager.Chart.Titles[0].Text);
                Assert.True(GT_Manager.Chart.Titles[0].Visible);
                Assert.False(Form.Enabled);

                // Closing the print window puts the chart back in its group box, hides the title
                // and enables chart interaction and the main window again.
                window.Close();
                Assert.Same(GT_Manager.ChartContainer_GroupBox, GT_Manager.Chart.Parent);
                Assert.False(GT_Manager.Chart.Titles[0].Visible);
                Assert.True(Settings.Default.ChartInteractionEnabled);
                Assert.True(Form.Enabled);
            });
        }

        [Fact]
        public void ExportListsTheStoredFilesPreviewsAndSavesTheChosenOne()
        {
            Ui.Run(() =>
            {
                ShowTestWalk();
                ExportSpreadsheetWindow window = new ExportSpreadsheetWindow { PFORM = Form };
                window.Show();
                // Exporting with no file chosen only shows a message.
                Assert.Equal(new[] { "No data selected. Please select a data file from the list and try again." },
                    Ui.Answering(() => Ui.Call(window, "b_exportSelected_Click", window, EventArgs.Empty)));

                ListView files = Ui.Field<ListView>(window, "listView_CSVFiles");
                // Files are listed by name, with the # separators shown as spaces. Selecting one
                // fills the preview with the file's text, its commas shown as tabs.
                files.Items.Cast<ListViewItem>().Single(i => i.Text == "GMPDATA       14_30       09_05_2014").Selected = true;
                Assert.StartsWith("H# GrassMaster PRO 3.1\n#\tNum\tName", Ui.Field<RichTextBox>(window, "exportExcelPreviewBox").Text);

                SaveFileDialog dialog = Ui.Field<SaveFileDialog>(window, "saveFileDialog");
                // The save dialog is offered the name without its extension. The test points it at
                // a temporary file and calls FileOk directly, as pressing Save would; the copy
                // must match the stored lines.
                Assert.Equal("GMPDATA#14_30#09_05_2014", dialog.FileName);
                string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
                dialog.FileName = target;
                Assert.Equal(new[] { "Data was saved successfully at: " + target },
                    Ui.Answering(() => Ui.Call(window, "saveFileDialog_FileOk", dialog, new System.ComponentModel.CancelEventArgs())));
                Assert.Equal(TestFiles.ProVersion3, File.ReadAllLines(target));
                window.Close();
            });
        }

        [Fact]
        public void ImportFromCsvAddsAnUploadRowPerNamedPaddock()
        {
            Ui.Run(() =>
            {
                ShowTestWalk();
                GT_Manager.UploadData_GridView.Rows.Clear();
                UploadCSVImportWindow window = new UploadCSVImportWindow { PFORM = Form };
                window.Show();
                // With no walk selected, Import only shows a message and adds no rows.
                Assert.Equal(new[] { "No farm walk selected. Please select a farm walk from the list and try again." },
                    Ui.Answering(() => Ui.Call(window, "b_import_Click", window, EventArgs.Empty)));
                Assert.Equal(0, GT_Manager.UploadData_GridView.Rows.Count);

                ListBox walks = Ui.Field<ListBox>(window, "listBox_farmWalks");
                // The list holds the walks' dates, so the test walk is picked by its DateTime.
                walks.SelectedItem = TestWalkDate;
                Ui.Call(window, "b_import_Click", window, EventArgs.Empty);
                // Import closes the window and adds one row per paddock in the walk, including
                // paddock 2, which has no entry date. The first four cells hold number, name, area
                // and grass type.
                Assert.True(window.IsDisposed);
                Assert.Equal(new[] { "1 Front 4.5 Ryegrass", "2 Back 2 Rye/Clover", "3 Creek 3 Rye/Clover", "4 Hill 5 Plantain" },
                    GT_Manager.UploadData_GridView.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value))));
                // The rows are cleared for later tests.
                GT_Manager.UploadData_GridView.Rows.Clear();
            });
        }

        [Fact]
        public void OptionsChooseTheModelThePortAndTheStartUpCheck()
        {
            using (MeterStandIn meter = MeterTests.StartMeter())
            {
                Ui.Run(() =>
                {
                    TabControl tabs = Control<TabControl>("tabControl");
                    // Choosing GrassMaster 2 hides the Upload tab, switches the grid to DMT
                    // columns and sets a 60000 ms read timeout. Choosing the PRO undoes each of
                    // these and sets 500 ms.
                    Control<RadioButton>("r_options_gm2").Checked = true;
                    Assert.Equal(GrassMasterVersion.TWO, Settings.Default.GrassMasterType);
                    Assert.DoesNotContain("Upload", tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                    Assert.StartsWith("DMT", GT_Manager.RawData_GridView.Columns[1].HeaderText);
                    Assert.Equal(60000, GT_Manager.GrassMaster_SerialPort.ReadTimeout);

                    // The PRO brings the Upload tab back and starts on automatic detection.
                    Control<RadioButton>("r_options_gmPro").Checked = true;
                    Assert.Equal("Upload", tabs.TabPages[3].Text);
                    Assert.Equal("Area (ha)", GT_Manager.RawData_GridView.Columns[2].HeaderText);
                    Assert.Equal(SerialConnectionType.Auto, Settings.Default.SerialConnectionType);
                    Assert.Equal(500, GT_Manager.GrassMaster_SerialPort.ReadTimeout);

                    // Clearing auto-detection makes the connection manual. The port list is
                    // emptied and rescanned, so the meter's port must come from the rescan, and
                    // picking it saves it as the manual port.
                    Control<CheckBox>("checkBox_options_gmp_autodetect").Checked = false;
                    Assert.Equal(SerialConnectionType.Manual, Settings.Default.SerialConnectionType);
                    ComboBox ports = Control<ComboBox>("c_options_comPortSelect");
                    ports.Items.Clear();
                    Click("b_options_rescan_comports_Click");
                    ports.SelectedItem = meter.Port;
                    Assert.Equal(meter.Port, Settings.Default.ManualConnectionPort);

                    // The start-up check box writes UpdateAutocheck in both directions.
                    Control<CheckBox>("c_update_startupcheck").Checked = true;
                    Assert.True(Settings.Default.UpdateAutocheck);
                    Control<CheckBox>("c_update_startupcheck").Checked = false;
                    Assert.False(Settings.Default.UpdateAutocheck);
                });
            }
        }

        [Fact]
        public void StartAppliesTheSavedOptionsWithNoWalkChosen()
        {
            using (MeterStandIn meter = MeterTests.StartMeter())
            {
                Ui.Run(() =>
                {
                    // As at start-up on a fresh install: no walk stored, the window's defaults shown,
                    // lb/ac, a manual port and no update check saved.
                    Control<ComboBox>("dateSelector1").Items.Clear();
                    FarmWalkManager.FarmWalks.Clear();
                    Control<RadioButton>("r_options_kgha").Checked = true;
                    Control<CheckBox>("checkBox_options_gmp_autodetect").Checked = true;
                    Control<CheckBox>("c_update_startupcheck").Checked = true;
                    Settings.Default.Units = UnitsType.lb_ac;
                    Settings.Default.SerialConnectionType = SerialConnectionType.Manual;
                    Settings.Default.UpdateAutocheck = false;
                    GT_Manager.GrassMaster_SerialPort.ReadTimeout = System.IO.Ports.SerialPort.InfiniteTimeout;

                    // ApplyUserSettings pushes the saved settings back onto the controls and the
                    // port: lb/ac, manual connection, the meter's port and no update check. It
                    // also sets a 500 ms read timeout in place of the infinite one set above.
                    Ui.Call(Form, "ApplyUserSettings");
                    Assert.True(Control<RadioButton>("r_options_lbac").Checked);
                    Assert.False(Control<CheckBox>("checkBox_options_gmp_autodetect").Checked);
                    Assert.Equal(meter.Port, Control<ComboBox>("c_options_comPortSelect").SelectedItem);
                    Assert.False(Control<CheckBox>("c_update_startupcheck").Checked);
                    Assert.Equal(500, GT_Manager.GrassMaster_SerialPort.ReadTimeout);

                    // kg/ha and the walk list are restored for the tests that follow.
                    Control<RadioButton>("r_options_kgha").Checked = true;
                    Assert.Equal(UnitsType.kg_ha, Settings.Default.Units);
                    Ui.Call(Form, "ReloadFarmWalks");
                });
            }
        }

        [Fact]
        public void StatusBarFollowsTheChosenPort()
        {
            using (MeterStandIn meter = MeterTests.StartMeter())
            {
                Ui.Run(() =>
                {
                    // Under a manual connection the status label names the meter's port. After
                    // Unplug, one SerialManager.Update call is enough for the label and the saved
                    // status to show the meter as disconnected.
                    Assert.Equal("GM PRO Manually connected on " + meter.Port, Control<Label>("l_gmStatusText2").Text);
                    meter.Unplug();
                    SerialManager.Update(100);
                    Assert.Equal("GrassMaster disconnected", Control<Label>("l_gmStatusText2").Text);
                    Assert.Equal(SerialConnectionStatus.Disconnected, Settings.Default.SerialConnectionStatus);
                });
            }
        }

        [Fact]
        public void HelpTabShowsItsTopicsAndTheAboutWindow()
        {
            Ui.Run(() =>
            {
                // Each entry is the handler's topic part, a colon, then the title. Clicking a link
                // shows the topic, whose text starts with its title line, and the home link hides
                // it again.
                RichTextBox topic = Control<RichTextBox>("TextBox_RTF_HelpTopic_Display");
                TabControl tabs = Control<TabControl>("tabControl");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Text == "Help");
                foreach (var link in new[] { "downloads:Downloading", "uploads:Uploading", "datatab:Data", "chart:Chart", "connections:Connections" })
                {
                    Ui.Call(Form, "l_help_topic_" + link.Split(':')[0] + "_LinkClicked", Form, null);
                    Assert.StartsWith(link.Split(':')[1] + "\n", topic.Text);
                    Assert.True(topic.Visible);
                }
                Ui.Call(Form, "l_return_helptopics_home_LinkClicked", Form, null);
                Assert.False(topic.Visible);

                // The About window disables the main window until its close button is pressed.
                Ui.Call(Form, "l_help_topic_about_LinkClicked", Form, null);
                Form about = Application.OpenForms.OfType<AboutWindow>().Single();
                Assert.Equal("Version 1.0.17", Ui.Field<Label>(about, "l_version").Text);
                Assert.False(Form.Enabled);
                Ui.Call(about, "b_close_Click", about, EventArgs.Empty);
                Assert.True(Form.Enabled);
            });
        }

        [Fact]
        public void UploadValidationNamesTheFirstProblem()
        {
            Ui.Run(() =>
            {
                DataGridView grid = GT_Manager.UploadData_GridView;
                // Clears the grid, adds the given row if there is one, runs the check and returns
                // its single message, or null. The assertion ties a shown message to a false
                // result.
                Func<object[], string> check = row =>
                {
                    grid.Rows.Clear();
                    if (row != null)
                        grid.Rows.Add(row);
                    bool valid = true;
                    string message = Ui.Answering(() => valid = DataGridManager.UploadDataIsValid()).SingleOrDefault();
                    Assert.Equal(message == null, valid);
                    return message;
                };
                // Each row lacks or spoils one value. Paddock numbers 0, 801 and 12.5 fail, so
                // they must be whole numbers from 1 to 800; areas of -0.1, 1000 and x fail.
                Assert.Equal("No paddocks have been entered.", check(null));
                Assert.StartsWith("One or more of the paddocks added to the upload list do not have values entered for their paddock numbers.", check(new object[] { null, "A", "1", "Kikuyu" }));
                Assert.StartsWith("One or more of the paddocks added to the upload list do not have values entered for their areas.", check(new object[] { "5", "A", null, "Kikuyu" }));
                Assert.StartsWith("One or more of the paddocks added to the upload list do not have values entered for their grass types.", check(new object[] { "5", "A", "1", null }));
                foreach (string number in new[] { "0", "801", "12.5" })
                    Assert.StartsWith("One or more of the paddocks added to the upload list have invalid values entered for their paddock numbers.", check(new object[] { number, "A", "1", "Kikuyu" }));
                foreach (string area in new[] { "-0.1", "1000", "x" })
                    Assert.StartsWith("One or more of the paddocks added to the upload list have invalid values entered for their areas.", check(new object[] { "5", "A", area, "Kikuyu" }));
                // A name may be left out, and the ranges' ends are allowed.
                Assert.Null(check(new object[] { "800", null, "999.9", "Kikuyu" }));
                Assert.Null(check(new object[] { "1", "A", "0", "Kikuyu" }));
                // The grid is left empty for later tests.
                grid.Rows.Clear();
            });
        }
    }
}
