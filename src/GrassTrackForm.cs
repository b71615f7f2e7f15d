using System;
using System.IO.Ports;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using GrassTrack.Properties;
using GrassTrack.Chart_Classes;
using GrassTrack.Serial_Classes;
using GrassTrack.Forms;

namespace GrassTrack
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    // Main GrassTrack single form that provides entire user interface

    partial class GrassTrackForm : Form
    {
        #region Events
        /*
         * GrassTrack.ChartFeedWedgeEvents.cs
         * ----------------------------------------------------------
         * Functions that handle all events associated with
         * the feedwedge chart
         * ----------------------------------------------------------
         */

        void chData_MouseWheel(object sender, MouseEventArgs e)
        {
            // allow mouse scroll wheel to zoom in and out around the current zoom level but bounded by the limits of the data set

            try
            {
                // Zoom out by one point on each side, but only while the visible width is still
                // narrower than the number of points in the first series.
                if (e.Delta < 0 && ChartManager.ScaleViewWidth() < GT_Manager.Chart.Series[0].Points.Count)
                {
                    // Start minus 1 can go below the first point on the leftmost view. Any
                    // exception thrown by the zoom is swallowed by the catch below.
                    GT_Manager.Chart.ChartAreas[0].AxisX.ScaleView.Zoom(ChartManager.ScaleViewStart() - 1, ChartManager.ScaleViewEnd() + 1);
                }
                // Zoom in by one point on each side, and stop once the view is two points wide.
                // Going narrower would make the start pass the end.
                if (e.Delta > 0 && ChartManager.ScaleViewWidth() > 2)
                {
                    GT_Manager.Chart.ChartAreas[0].AxisX.ScaleView.Zoom(ChartManager.ScaleViewStart() + 1, ChartManager.ScaleViewEnd() - 1);
                }
            }
            catch
            {
                //trap unhandled exceptions
            }
        }

        void chartFeedWedge_MouseEnter(object sender, EventArgs e)
        {
            // The chart takes focus on enter, so it receives MouseWheel events for zooming.
            if (!GT_Manager.Chart.Focused)
            {
                GT_Manager.Chart.Focus();
            }
        }

        void chartFeedWedge_MouseLeave(object sender, EventArgs e)
        {
            if (GT_Manager.Chart.Focused)
            {
                // Focus goes back to the parent on leave, so wheel scrolling elsewhere does not
                // zoom the chart.
                GT_Manager.Chart.Parent.Focus();
            }
        }

        void button_plotFeedWedge_Click(object sender, EventArgs e)
        {
            // Event handler for when user clicks the 'plot feed wedge' button in the feed wedge tab to draw the feed
            // wedge line on the chart using entered values for preGraze and postGraze.

            //validation
            if (GT_Manager.Chart.Series["ChartData"].Points.Count == 0)
            {
                // cases where there are no paddock points on the chart
                MessageBox.Show("There are no data points on the current chart.", "Feed wedge error");
                return;
            }
            if (input_pregrazeCover.Text == "" && input_postgrazeCover.Text == "")
            {
                // case only when both feed wedge values are empty
                MessageBox.Show("No grazing cover values have been entered.", "Input error");
                return;
            }
            if (input_pregrazeCover.Text == "")
            {
                // only pre-grazing cover empty
                MessageBox.Show("No pre-grazing cover value has been entered.", "Input error");
                return;
            }
            if (input_postgrazeCover.Text == "")
            {
                // only post-grazing cover empty
                MessageBox.Show("No post-grazing cover value has been entered.", "Input error");
                return;
            }
            // parse input for validity
            int preGrazeLevel = 0;
            int postGrazeLevel = 0;
            try
            {
                // convert string from input field into integer
                preGrazeLevel = Int32.Parse(input_pregrazeCover.Text);
            }
            catch
            {
                MessageBox.Show("The value entered for pre-grazing cover contains invalid characters. \nPlease enter numerical values only.", "Error");
                return;
            }
            try
            {
                // convert string from input field into integer
                postGrazeLevel = Int32.Parse(input_postgrazeCover.Text);
            }
            catch
            {
                MessageBox.Show("The value entered for post-grazing cover contains invalid characters. \nPlease enter numerical values only.", "Error");
                return;
            }
            // now that we have integer values, ensure they are within the bounds of a theoretical pasture situation
            if (postGrazeLevel < 0 || preGrazeLevel < 0)
            {
                MessageBox.Show("Values entered for post-grazing and pre-grazing cover can not be negative. Please refer to the manual if you require instructions on how to calculate pre-grazing and post-grazing cover.", "Error");
                return;
            }
            // A post-graze value above pre-graze would give a wedge that slopes the wrong way, so
            // it is rejected before SetFeedWedge.
            if (postGrazeLevel > preGrazeLevel)
            {
                MessageBox.Show("The value entered for post-grazing cover is larger than the value entered for pre-grazing cover. Please refer to the manual if you require instructions on how to calculate pre-grazing and post-grazing cover.", "Error");
                return;
            }
            // This compares the parsed values, so "50" and "050" count as equal here.
            if (preGrazeLevel == postGrazeLevel)
            {
                MessageBox.Show("The values entered for post-grazing cover and pre-grazing cover are equal. The feed wedge cannot be determined. Please refer to the manual if you require instructions on how to calculate pre-grazing and post-grazing cover.", "Error");
                return;
            }

            // set feed wedge line and feed wedge points based off input values in feed wedge options ui
            ChartManager.SetFeedWedge(preGrazeLevel, postGrazeLevel, true);   
            // enable feed wedge options that were made unavailable before we had any data
            panel_surplus.Enabled = true;

            // make sure chart is displaying at correct height
            ChartManager.ResetChartHeight();

            // refresh feed wedge options in case it is coming from 'show latest paddock cover'
            if (checkBox_highlightSurplus.Checked == true)
            {
                // The surplus depends on the new wedge line, so highlighting has to run after
                // SetFeedWedge and before the total is read.
                ChartManager.HighlightPaddocksBelowFeedWedgeLine(true);
                t_surplus.Text = ChartManager.GetSurplusTotal().ToString();
            }

            // recolour paddocks and redraw
            RedrawChart();
        }

        void r_ct_massPerArea_CheckedChanged(object sender, EventArgs e)
        {
            // event handler for the 'Mass/Area' chart type radio button
            if (r_ct_massPerArea.Checked == true)
            {
                Settings.Default.ChartType = ChartType.MassPerArea;
                Settings.Default.Save();

                // reset zoom level when chart type changes
                ChartManager.ResetChartZoom();
                // Feed wedge values are entered in the units of the chart type, so they are
                // cleared when the type changes. Otherwise old numbers would be read in the wrong
                // units.
                ClearFeedWedgeOptions();
                if (FarmWalkManager.FarmWalks.Count > 0)
                {
                    // only redraw the chart if we have data to draw
                    RedrawChart();
                }

                // Titles and labels are refreshed even when there is no data, so the units shown
                // always match the saved chart type.
                RefreshChartTitles();

                // update feed wedge options ui to display correct labels according to pref
                RefreshFeedWedgeOptionLabels();
            }
        }
        void r_ct_mass_CheckedChanged(object sender, EventArgs e)
        {
            // event handler for the 'Mass' chart type radio button
            if (r_ct_mass.Checked == true)
            {
                Settings.Default.ChartType = ChartType.Mass;
                Settings.Default.Save();

                // reset zoom level when chart type changes
                ChartManager.ResetChartZoom();
                ClearFeedWedgeOptions();
                if (FarmWalkManager.FarmWalks.Count > 0)
                {
                    // only redraw the chart if we have data to draw
                    RedrawChart();
                }

                RefreshChartTitles();

                // update feed wedge options ui to display correct labels according to pref
                RefreshFeedWedgeOptionLabels();
            }
        }

        void r_order_grassvalue_CheckedChanged(object sender, EventArgs e)
        {
            // event handler for the 'Grass Value' chart ordering radio button
            if (r_order_grassvalue.Checked == true)
            {
                // This ordering setting is not saved here, unlike the chart type handlers, so it
                // only persists if it is saved somewhere else.
                Settings.Default.ChartOrderingType = ChartOrderingType.GrassValue;

                // user must be able to access feeding options in order to obtain grass value
                groupBox_chart_feedwedge.Enabled = true;
                // cannot obtain feed surplus without grass value
                panel_surplus.Enabled = false;

                if (FarmWalkManager.FarmWalks.Count > 0)
                {
                    RedrawChart();
                }
            }
        }
        void r_order_padnum_CheckedChanged(object sender, EventArgs e)
        {
            // event handler for the 'Paddock Number' chart ordering radio button
            if (r_order_padnum.Checked == true)
            {
                Settings.Default.ChartOrderingType = ChartOrderingType.PaddockNumber;

                // feeding options are not available when ordering by paddock number
                groupBox_chart_feedwedge.Enabled = false;
                // Unchecking this box fires its CheckedChanged handler, which clears the highlight
                // and redraws before the redraw below.
                checkBox_highlightSurplus.Checked = false;

                if (FarmWalkManager.FarmWalks.Count > 0)
                {
                    RedrawChart();
                }
            }
        }

        void ClearFeedWedgeOptions()
        {
            // clears feed wedge options ui
            input_pregrazeCover.Text = "";
            input_postgrazeCover.Text = "";
            t_surplus.Text = "";

            // cannot have 'highlight surplus' when the feedwedge is off
            checkBox_highlightSurplus.Checked = false;

            // input feedwedge and surplus options can't be used until needed data is populated
            l_surplusTotal.Enabled = false;
            t_surplus.Enabled = false;
        }

        void RefreshFeedWedgeOptionLabels()
        {
            if (Settings.Default.ChartType == ChartType.MassPerArea)
            {
                l_pregrazeCover.Text = "Pre-grazing cover (" + GT_Manager.UnitsAsString_mass_per_area() + "):";
                l_postgrazeCover.Text = "Post-grazing cover (" + GT_Manager.UnitsAsString_mass_per_area() + "):";
                l_surplusTotal.Text = "Surplus total (" + GT_Manager.UnitsAsString_mass_per_area() + "):";
            }
            else
            {
                l_pregrazeCover.Text = "Pre-grazing cover (" + GT_Manager.UnitsAsString_mass() + "):";
                l_postgrazeCover.Text = "Post-grazing cover (" + GT_Manager.UnitsAsString_mass() + "):";
                l_surplusTotal.Text = "Surplus total (" + GT_Manager.UnitsAsString_mass() + "):";
            }
        }

        void RefreshSurplusTotal()
        {
            // refreshes displayed surplus total info based off feed wedge line data
            float surplusTotal = ChartManager.GetSurplusTotal();

            // The total is computed first but only shown when the wedge line is enabled and data
            // exists. Otherwise the box is cleared.
            if (GT_Manager.Chart.Series["FeedWedgeLine"].Enabled == true && GT_Manager.Chart.Series["ChartData"].Points.Count > 0)
            {
                t_surplus.Text = surplusTotal.ToString();
            }
            else
            {
                t_surplus.Text = "";
            }
        }

        void r_showChartLatest_CheckedChanged(object sender, EventArgs e)
        {
            //refresh chart if we have data
            if (FarmWalkManager.FarmWalks.Count > 0)
            {
                RedrawChart();
            }

            //refresh the surplus total when show latest has been toggled
            RefreshSurplusTotal();
            // A paddock selection can leave the checkbox checked while it is disabled, so
            // highlighting is re-applied only when the box is both checked and enabled.
            if (checkBox_highlightSurplus.Checked == true && checkBox_highlightSurplus.Enabled == true)
            {
                //must use 'enabled' here because a paddock selection sets checked to false and isn't ready to use rehighlight until the surplus option text enabled state is updated
                //need to highlight again because we are also updating the surplus total
                ChartManager.HighlightPaddocksBelowFeedWedgeLine(true);
            }
            //reset zoom level when showing latest
            ChartManager.ResetChartZoom();
        }

        void input_pregrazeCover_KeyDown(object sender, KeyEventArgs e)
        {
            // pressing ENTER on the input for pre-grazing cover will trigger redraw of chart
            if (e.KeyCode == Keys.Return)
            {
                button_plotFeedWedge_Click(sender, e);
            }
        }

        void input_postgrazeCover_KeyDown(object sender, KeyEventArgs e)
        {
            // pressing ENTER on the input for post-grazing cover will trigger redraw of chart
            if (e.KeyCode == Keys.Return)
            {
                button_plotFeedWedge_Click(sender, e);
            }
        }

        void b_resetfeedwedge_Click(object sender, EventArgs e)
        {
            // event handler for when user clicks reset feed wedge button
            ChartManager.SetFeedWedge(0, 0, false);
            // The wedge is turned off before the options are reset, so any handlers fired by the
            // reset see a disabled wedge line.
            ResetChartOptions();
            RedrawChart();
        }

        void checkBox_highlightSurplus_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_highlightSurplus.Checked == true)
            {
                // highlights all paddock(s) below feed wedge line
                ChartManager.HighlightPaddocksBelowFeedWedgeLine(true);

                t_surplus.Text = ChartManager.GetSurplusTotal().ToString();
                t_surplus.Enabled = true;
                l_surplusTotal.Enabled = true;
            }
            else
            {
                ChartManager.HighlightPaddocksBelowFeedWedgeLine(false);
                t_surplus.Text = "";
                t_surplus.Enabled = false;
                l_surplusTotal.Enabled = false;
            }

            RedrawChart();
        }

        // for primary left MouseClick
        void chartFeedWedge_MouseDown(object sender, MouseEventArgs e)
        {
            if (!Settings.Default.ChartInteractionEnabled)
            {
                //do not activate chart events if setting is turned off
                return;
            }

            // ----------------------- left click event -----------------------
            if (e.Button == MouseButtons.Left)
            {
                // set flag
                rightClickActivated = false;
            }
            // ----------------------- right click event -----------------------
            if (e.Button == MouseButtons.Right)
            {
                // Set Flag, disable tooltip until we click next datapoint
                rightClickActivated = true;

                // Take the current position on the chart where we clicked (devise a hit-test)
                HitTestResult result = chartGT.HitTest(e.X, e.Y, ChartElementType.DataPoint);

                // cast to custom datapoint
                currentPoint = (DataPointGT)result.Object;

                // if the hit-test is on a point within the user data bounds, and its not null
                if (result.ChartElementType == ChartElementType.DataPoint && currentPoint != null && currentPoint.XValue >= 0
                    && currentPoint.XValue <= chartGT.Series["ChartData"].Points[chartGT.Series["ChartData"].Points.Count() - 1].XValue)
                {
                    // update local copy to current datapoint
                    currentPoint = (DataPointGT)chartGT.Series["ChartData"].Points[(int)currentPoint.XValue];

                    // show tooltip
                    if (checkBox_highlightSurplus.Checked == true)
                    {
                        tooltip.Show(currentPoint.GetToolTipString(true), this.chartGT, e.Location.X, e.Location.Y);
                    }
                    else
                    {
                        tooltip.Show(currentPoint.GetToolTipString(false), this.chartGT, e.Location.X, e.Location.Y);
                    }

                    // set the globally selected paddock for goToData and hidePaddock methods
                    selectedPaddock = currentPoint.PaddockData;

                    // init the point only color states
                    currentPoint.BackSecondaryColor = Color.White;
                    currentPoint.BackHatchStyle = ChartHatchStyle.Percent60;

                    try
                    {
                        // leaves next hit-test point highlighted, resets the first point; before the
                        // first hover or click there is no previous point to reset
                        if (previousPoint != currentPoint)
                        {
                            if (previousPoint != null)
                            {
                                previousPoint.BackSecondaryColor = Color.Black;
                                previousPoint.BackHatchStyle = ChartHatchStyle.None;
                                previousPoint.BorderWidth = 1;
                            }
                            previousPoint = currentPoint;
                        }

                        // show contextmenu, with different coordinate offsets based on if we have these extra settings enabled or not
                        if (checkBox_highlightSurplus.Checked == true)
                        {
                            // only offset an extra amount if we are running GM1/GM2
                            if (Settings.Default.GrassMasterType == GrassMasterVersion.PRO) { RCM_chart.Show(chartGT, e.Location.X, e.Location.Y + 80); }
                            if (Settings.Default.GrassMasterType == GrassMasterVersion.TWO || Settings.Default.GrassMasterType == GrassMasterVersion.ONE) { RCM_chart.Show(chartGT, e.Location.X, e.Location.Y + 65); }

                        }
                        else
                        {
                            // only offset an extra amount if we are running GM1/GM2
                            if (Settings.Default.GrassMasterType == GrassMasterVersion.PRO) { RCM_chart.Show(chartGT, e.Location.X, e.Location.Y + 65); }
                            if (Settings.Default.GrassMasterType == GrassMasterVersion.TWO || Settings.Default.GrassMasterType == GrassMasterVersion.ONE) { RCM_chart.Show(chartGT, e.Location.X, e.Location.Y + 50); }
                        }
                    }
                    catch
                    {
                        // file for issue #20
                    }
                }
            }
        }

        // for MouseMove events
        void chartFeedWedge_MouseMove(object sender, MouseEventArgs e)
        {
            if (!Settings.Default.ChartInteractionEnabled)
            {
                //do not activate chart events if setting is turned off
                return;
            }
            if (GT_Manager.Chart.Series["ChartData"].Points.Count == 0)
            {
                //do nothing
                return;
            }

            // Contains all implementational logic relating to tooltips for paddock, feed wedge, and EGV points on chart.
            // Issue 41 : When clicking allows contextmenu right, if the user then selects a different point while
            // holding down the mouse button past a delay, the mousemove triggers tooltip when it shouldn't as we have
            // an active right click

            if (rightClickActivated)
            {
                // do nothing
                return;
            }

            HitTestResult result = chartGT.HitTest(e.X, e.Y, ChartElementType.DataPoint);
            // Points on the feed wedge line series never get a tooltip or a highlight, so they
            // cannot disturb the current or previous point.
            if (result.Series == GT_Manager.Chart.Series["FeedWedgeLine"])
            {
                // hack: we don't want to track this series with our events at all (its hacked to be at value=0 at all times anyway)
                //       it messes with our surplus total
                return;
            }

            // cast to custom datapoint
            currentPoint = (DataPointGT)result.Object;

            // ignore when the datapoint's are the same
            if (currentPoint == previousPoint || currentPoint == null)
            {
                return;
            }

            // only allow datapoints within valid series
            if (currentPoint.XValue < 0 || currentPoint.XValue > chartGT.Series["ChartData"].Points[chartGT.Series["ChartData"].Points.Count() - 1].XValue)
            {
                return;
            }

            //
            // Dont show tooltips if we are outside the chart region, this is a problem when
            // save dto file is enabled since we zoom to fit. 
            //
            
            // get all needed chart area x and y coords
            int chartMarginLeft = (int)GT_Manager.Chart.ChartAreas["ChartArea1"].AxisX.ValueToPixelPosition(0.0);
            // The top limit is the Y value of the point under the mouse, so each bar is on the
            // chart up to its own top.
            int chartMarginTop = (int)GT_Manager.Chart.ChartAreas["ChartArea1"].AxisY.ValueToPixelPosition(currentPoint.YValues[0]);
            // Using Count as the X value puts the right limit one slot past the last point.
            int chartMarginRight = (int)GT_Manager.Chart.ChartAreas["ChartArea1"].AxisX.ValueToPixelPosition(GT_Manager.Chart.Series["ChartData"].Points.Count);
            int chartMarginBottom = (int)GT_Manager.Chart.ChartAreas["ChartArea1"].AxisY.ValueToPixelPosition(0.0);

            // hide tooltip if we are on a 'spacer' datapoint
            if (e.X < chartMarginLeft || e.X > chartMarginRight || e.Y > chartMarginBottom || e.Y < chartMarginTop)
            {
                HideToolTip(sender, e);
                return;
            }

            // update local copy to current datapoint
            currentPoint = (DataPointGT)chartGT.Series["ChartData"].Points[(int)currentPoint.XValue];
            
            // display tooltip
            if (checkBox_highlightSurplus.Checked == true)
            {
                tooltip.Show(currentPoint.GetToolTipString(true), this.chartGT, e.Location.X, e.Location.Y);
            }
            else
            {
                tooltip.Show(currentPoint.GetToolTipString(false), this.chartGT, e.Location.X, e.Location.Y);
            }

            // init the point only colour states
            currentPoint.BackSecondaryColor = Color.White;
            currentPoint.BackHatchStyle = ChartHatchStyle.Percent60;

            // return previous point to its correct value
            if (previousPoint != null)
            {
                // The previous point is reset through DetermineDatapointColor rather than to fixed
                // colours, so surplus highlighting survives the mouse moving on.
                ChartManager.DetermineDatapointColor(previousPoint);
                previousPoint.BorderWidth = 1;
            }
            // update each tick
            previousPoint = currentPoint;
        }

        void HideToolTip(object sender, EventArgs e)
        {
            // make sure we remove tooltips when user moves off all points
            if (previousPoint != null)
            {
                // return previous point to it's regular colour state
                previousPoint.BackSecondaryColor = Color.Black;
                previousPoint.BackHatchStyle = ChartHatchStyle.None;
                previousPoint.BorderWidth = 1;
            }
            if (currentPoint != null)
            {
                // return current point to it's regular colour state
                currentPoint.BackSecondaryColor = Color.Black;
                currentPoint.BackHatchStyle = ChartHatchStyle.None;
                currentPoint.BorderWidth = 1;
            }
            tooltip.Hide(this);
        }

        // paddock highlight data row menu click event
        void goToDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // return right click to false
            rightClickActivated = false;

            try
            {
                DataGridManager.HighlightRow(selectedPaddock);

                // switch to data tab
                tabControl.SelectTab(0); //issue 16: can't put focus on tab container, but this still works
            }
            catch (Exception e1)
            {
                Console.WriteLine("DataGridManager.HighlightRow() was unable to find the data row. --- \n" + e1.ToString() + "\n");
            }
        }

        // paddock highlight hide menu click event
        void hidePaddockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // return right click to false
            rightClickActivated = false;

            // Hide the paddock we clicked on the chart, redraw the chart
            try
            {
                ChartManager.AddPaddockToHiddenList(selectedPaddock);
                RedrawChart();
            }
            catch (Exception e1)
            {
                Console.WriteLine("ChartManager was unable to exclude the selected paddock from chart. --- \n" + e1.ToString() + "\n");
            }
        }
        #endregion
        #region GrassMaster
        /*
         * GrassTrack.GrassMasterEvents.cs
         * ----------------------------------------------------------
         * Events for the grassmaster status updates (connect / disconnect)
         * ----------------------------------------------------------
         */

        // Fires on grassmaster status change from SerialManager
        void OnGMStatusChange(object sender, EventArgs e)
        {
            l_gmStatusText1.Text = SerialManager.GrassMasterStatusText;
            l_gmStatusText2.Text = SerialManager.GrassMasterStatusText;
            l_gmStatusText1.BackColor = SerialManager.GrassMasterStatusColor;
            l_gmStatusText2.BackColor = SerialManager.GrassMasterStatusColor;
        }
        #endregion       
        #region Downloads
        /*
         * GrassTrack.DownloadEvents.cs
         * ----------------------------------------------------------
         * Functions that handle all events associated with
         * downloading from GM (GUI)
         * ----------------------------------------------------------
         */

        // get access to the delegates
        void RegisterEventHandlers()
        {
            // The delegate instances are kept in fields, so the same instances can later be
            // removed from SerialManager's events.
            EventHandler_OnDownloadComplete = new EventHandler(OnDownloadComplete);
            EventHandler_OnDownloadInvalid = new EventHandler(OnDownloadInvalid);
            EventHandler_OnGMDisconnect = new EventHandler(OnGMDisconnect);
            EventHandler_OnDownloadLineReceived = new EventHandler(OnDownloadLineReceived);
            EventHandler_OnDownloadStarted = new EventHandler(OnDownloadStarted);
            EventHandler_OnDownloadStopped = new EventHandler(OnDownloadStopped);

            // add event listeners
            SerialManager.Event_DownloadComplete += EventHandler_OnDownloadComplete;
            SerialManager.Event_DownloadInvalid += EventHandler_OnDownloadInvalid;
            SerialManager.Event_GM_DownloadDisconnect += EventHandler_OnGMDisconnect;
            SerialManager.Event_DataLineReceived += EventHandler_OnDownloadLineReceived;
            SerialManager.Event_DownloadStarted += EventHandler_OnDownloadStarted;
            SerialManager.Event_DownloadStopped += EventHandler_OnDownloadStopped;
        }

        // resets download interface state to idle
        void ResetDownload()
        {
            // The serial transfer is stopped before the UI is reset, so late line events cannot
            // push progress back up after it reads 0.
            SerialManager.StopDownload();

            // reset timer and button states
            timer_download.Stop();
            b_downloadStart.Enabled = true;
            b_downloadStop.Enabled = false;
            groupBox_options_gmconnectionsettings.Enabled = true;

            // reset members
            resetCalled = false;
            downloadComplete = false;
            downloadStarted = false;
            downloadProgress = 0;

            // reset display
            statusBar_download_large.Value = 0;
            statusBar_download_small.Value = 0;
            download_percText.Text = "0%";
            t_downloadInstructions.Text = "Connect GrassMaster and click 'Start Download' to begin.";
        }

        void b_downloadStart_Click(object sender, EventArgs e)
        {
            // only do anything if the button is enabled and we have a connected state
            if (b_downloadStart.Enabled == true && Settings.Default.SerialConnectionStatus == SerialConnectionStatus.Connected)
            {
                // validate gm power
                if (SerialManager.GrassMasterProIsPoweredOn() == false)
                {
                    MessageBox.Show("Grassmaster is not turned on. Please try again.", "Error");
                    return;
                }

                // monitor download progress
                b_downloadStart.Enabled = false;
                b_downloadStop.Enabled = true;
                groupBox_options_gmconnectionsettings.Enabled = false;

                // begin continously checking download progress
                timer_download.Start();
                // The timer is started before the download, so events raised at once by
                // StartDownload are still shown on the next tick.
                SerialManager.StartDownload();
            }
            else
            {
                MessageBox.Show("Grassmaster is disconnected. Please connect and try again.", "Error");                
            }
        }

        void b_downloadStop_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to cancel this download?", "Cancel Download", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ResetDownload();
            }
        }

        void timer_download_Tick(object sender, EventArgs e)
        {
            // The serial events only set resetCalled. The reset itself runs on the next UI tick,
            // because ResetDownload touches controls.
            if (resetCalled == true)
            {
                ResetDownload();
                return;
            }

            // ui increments based off timer intervals
            t_downloadInstructions.Text = downloadStatus;

            // cap the progress at 100 percent for ui
            if (downloadProgress > 100)
            {
                downloadProgress = 100;
            }

            // update downloadProgress UI
            download_percText.Text = downloadProgress.ToString() + "%";
            statusBar_download_large.Value = downloadProgress;
            statusBar_download_small.Value = downloadProgress;

            // download complete, our main exit condition
            if (downloadComplete == true)
            {
                // The timer is stopped before the modal dialog, so ticks do not run again while
                // the message box is open.
                timer_download.Stop();
               
                // recreate the farmwalk list with fresh data
                ReloadFarmWalks();

                if (MessageBox.Show("Download complete. Data has been stored in GrassTrack. Would you like to view the data now?", "Download complete", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Answering yes switches to the mass per area and grass value views. Their
                    // CheckedChanged handlers save the setting and redraw with the reloaded data.
                    r_ct_massPerArea.Checked = true;
                    r_order_grassvalue.Checked = true;
                    tabControl.SelectedTab = tabControl.TabPages[0];
                }
                ResetDownload();
            }
        }

        // view updates
        static void OnDownloadLineReceived(object sender, EventArgs e)
        {
            downloadStatus = "Downloading...Please wait";

            // Condition to update precentage complete bar: total lines differs between pasto lite and GM1/GM2
            if (Settings.Default.GrassMasterType == GrassMasterVersion.PRO)
            {
                // Check if downloading past data by looking at lines received
                if ((SerialManager.LinesReceived() <= 203))
                {
                    // Update percentage count - total lines for gmpasto lite = 203
                    downloadProgress = (int)(((float)SerialManager.LinesReceived() / 203) * 100);
                }
                else
                {
                    // Update percentage count -  total lines for gmpasto lite = 803
                    downloadProgress = (int)(((float)SerialManager.LinesReceived() / 803) * 100);
                }
            }
            // gm2, max is 203
            if (Settings.Default.GrassMasterType == GrassMasterVersion.TWO)
            {
                // Line counts above the expected total give more than 100%. The timer tick caps
                // the value at 100 before it reaches the progress bars.
                downloadProgress = (int)(((float)SerialManager.LinesReceived() / 203) * 100);
            }

            // gm1, max is 123
            if (Settings.Default.GrassMasterType == GrassMasterVersion.ONE)
            {
                downloadProgress = (int)(((float)SerialManager.LinesReceived() / 123) * 100);
            }            
        }

        static void OnDownloadStarted(object sender, EventArgs e)
        {
            downloadStarted = true;

            // App begins writing to com port for transfer - GM goes to 'writing to PC'
            if (Settings.Default.GrassMasterType == GrassMasterVersion.PRO)
            {
                downloadStatus = "Select 'Download Data to PC' on GrassMaster";
            }
            if (Settings.Default.GrassMasterType == GrassMasterVersion.TWO)
            {
                downloadStatus = "Press 'Download' button on GrassMaster II";
            }
            if (Settings.Default.GrassMasterType == GrassMasterVersion.ONE)
            {
                downloadStatus = "Press 'Download' button on GrassMaster I";
            }
        }
        static void OnDownloadComplete(object sender, EventArgs e)
        {
            System.Console.WriteLine("DownloadWindow: OnDownloadComplete event received");

            // cleanup communication
            SerialManager.StopDownload();
            downloadComplete = true;
        }

        static void OnDownloadInvalid(object sender, EventArgs e)
        {
            System.Console.WriteLine("DownloadWindow: OnDownloadInvalid event received");
            resetCalled = true;
        }

        static void OnGMDisconnect(object sender, EventArgs e)
        {
            System.Console.WriteLine("DownloadWindow: On_GMDisconnect event received");
            // downloadStarted is checked so that a disconnect before any transfer resets quietly,
            // without an error box.
            if (downloadStarted == true)
            {
                MessageBox.Show("GrassMaster was disconnected before download was complete. Please reconnect and try again.", "Error");
            }
            resetCalled = true;
        }
        static void OnDownloadStopped(object sender, EventArgs e)
        {
            System.Console.WriteLine("DownloadWindow: On_DownloadStop event received");
            resetCalled = true;
        }
        #endregion
        #region Uploads
        /*
         * GrassTrack.UploadEvents.cs
         * ----------------------------------------------------------
         * Functions that handle all events associated with
         * uploading to GM (GUI)
         * ----------------------------------------------------------
         */

        // adds a new upload data row to the data grid
        void b_uploadAddPaddockData_Click(object sender, EventArgs e)
        {
            // deliberate error for testing when Shift, Control and Alt are held
            if (Control.ModifierKeys.ToString() == "Shift, Control, Alt")
            {
                throw new DivideByZeroException("Error testing");
            }

            DataGridManager.CreateNewUploadDataRow();
        }

        // handles events when a data cell is clicked within the data grid
        void uploadDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // if its the delete button
            if (e.ColumnIndex == 4)
            {
                DataGridManager.DeleteUploadDataRow(e.RowIndex);
            }
        }

        // validate data and send it to the instrument
        void b_upload_Click(object sender, EventArgs e)
        {
            // don't do anything if currently downloading
            if (downloadStarted == true)
            {
                System.Windows.Forms.MessageBox.Show("Download is currently in progress. Please wait until download is complete and try again.", "Error");
                return;
            }

            // validation
            if (DataGridManager.UploadDataIsValid() == false)
            {
                return;
            }

            if (Settings.Default.SerialConnectionStatus == SerialConnectionStatus.Disconnected)
            {
                System.Windows.Forms.MessageBox.Show("GrassMaster is disconnected. Please connect it and try again.", "Error");
                return;
            }

            // disable all tabs while the confirmation dialog is shown
            foreach (TabPage tp in tabControl.TabPages)
            {
                tp.Enabled = false;
            }

            if (MessageBox.Show("The paddocks entered will be uploaded to the Grass Master. This will overwrite any stored paddocks with the same paddock numbers. Are you sure you wish to upload these paddocks?", "Upload Paddocks", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // generate the gm string and upload it to the instrument        
                UploadWindow uploadWindow = new UploadWindow();
                uploadWindow.PFORM = this;

                // disable the form
                this.Enabled = false;

                uploadWindow.Show();
            }

            // reenable
            foreach (TabPage tp in tabControl.TabPages)
            {
                tp.Enabled = true;
            }
        }

        // sweeps upload grid and deletes all rows
        void b_deleteAllUploadRows_Click(object sender, EventArgs e)
        {
            try
            {
                if (DataGridManager.UploadDataGridEntriesCount() == 0)
                {
                    // there is no data to delete!
                    MessageBox.Show("There is no paddock data to delete!", "Error");
                    return;
                }

                DialogResult dr = MessageBox.Show("Are you sure?", "Delete All", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // delete all rows
                    while (DataGridManager.UploadDataGridEntriesCount() > 0)
                    {
                        DataGridManager.DeleteUploadDataRow(DataGridManager.UploadDataGridEntriesCount() - 1);
                    }
                }
            }
            catch (Exception e2)
            {
                Console.WriteLine(e2.ToString());
            }         
        }
        void b_upload_importFromCSV_Click(object sender, EventArgs e)
        {
            UploadCSVImportWindow csvWindow = new UploadCSVImportWindow();
            csvWindow.PFORM = this;

            // block
            this.Enabled = false;

            csvWindow.Show();
        }
        #endregion
        #region Options
        /*
         * GrassTrack.OptionsEvents.cs
         * ----------------------------------------------------------
         * Functions that handle all events associated with
         * options tab (GUI)
         * ----------------------------------------------------------
         */

        // loads settings into the UI (called from constructor )
        void LoadOptionsTab()
        {
            // load grass measures
            if (Settings.Default.Units == UnitsType.kg_ha)
            {
                r_options_kgha.Checked = true;
                r_options_lbac.Checked = false;
            }
            else
            {
                r_options_kgha.Checked = false;
                r_options_lbac.Checked = true;
            }

            // detection type
            if (Settings.Default.SerialConnectionType == SerialConnectionType.Auto)
            {
                checkBox_options_gmp_autodetect.Checked = true;
                b_options_rescan_comports.Enabled = false;
            }
            else
            {
                checkBox_options_gmp_autodetect.Checked = false;
                b_options_rescan_comports.Enabled = true;            
            }

            // load comports
            RefreshComPortList();
            
            // gm version
            if (Settings.Default.GrassMasterType == GrassMasterVersion.PRO)
            {
                r_options_gmPro.Checked = true;
                r_options_gm2.Checked = false;
                r_options_gm1.Checked = false;
                checkBox_options_gmp_autodetect.Enabled = true;
                
                // Auto-detect is only offered for the PRO meter. For ONE and TWO the port must
                // be picked by hand.
                if (Settings.Default.SerialConnectionType == SerialConnectionType.Auto)
                {
                    c_options_comPortSelect.Enabled = false;
                    l_options_comport.Enabled = false;
                    checkBox_options_gmp_autodetect.Checked = true;
                }
                else
                {
                    c_options_comPortSelect.Enabled = true;
                    l_options_comport.Enabled = true;
                    checkBox_options_gmp_autodetect.Checked = false;
                }
            }
            if (Settings.Default.GrassMasterType == GrassMasterVersion.TWO)
            {
                r_options_gmPro.Checked = false;
                r_options_gm2.Checked = true;
                r_options_gm1.Checked = false;

                l_options_comport.Enabled = true;
                c_options_comPortSelect.Enabled = true;

                // they can't autodetect for this version
                checkBox_options_gmp_autodetect.Enabled = false;
            }
            if (Settings.Default.GrassMasterType == GrassMasterVersion.ONE)
            {
                r_options_gmPro.Checked = false;
                r_options_gm2.Checked = false;
                r_options_gm1.Checked = true;

                l_options_comport.Enabled = true;
                c_options_comPortSelect.Enabled = true;

                // they can't autodetect for this version
                checkBox_options_gmp_autodetect.Enabled = false;
            }

            // select stored manual connection port
            c_options_comPortSelect.SelectedItem = Settings.Default.ManualConnectionPort;


            // measurements
            if (Settings.Default.Units == UnitsType.kg_ha)
            {
                r_options_kgha.Checked = true;
                r_options_lbac.Checked = false;
            }
            else
            {
                r_options_kgha.Checked = false;
                r_options_lbac.Checked = true;
            }
        }

        // refreshes list of com ports available on this machine
        void RefreshComPortList()
        {
            // clear everything
            c_options_comPortSelect.Items.Clear();

            // refill
            foreach (string sp in System.IO.Ports.SerialPort.GetPortNames())
            {
                c_options_comPortSelect.Items.Add(sp);
            }
            // With no ports found, a placeholder entry is added, so index 0 below always exists.
            if (System.IO.Ports.SerialPort.GetPortNames().Length < 1)
            {
                c_options_comPortSelect.Items.Add(noCOMDetected_str);
            }

            // if there's stored preference, re-select it, else select first available item
            if (c_options_comPortSelect.Items.Contains(Settings.Default.ManualConnectionPort))
            {
                c_options_comPortSelect.SelectedIndex = c_options_comPortSelect.Items.IndexOf(Settings.Default.ManualConnectionPort);
            }
            else
            {
                c_options_comPortSelect.SelectedIndex = 0;
            }

            // enable selection boxes
            c_options_comPortSelect.Enabled = true;
            l_options_comport.Enabled = true;
        }
        #endregion
    }
}
