/*
 * Event handlers and helpers for the options, help and chart tabs of the main form. Options
 * handlers write each choice into Properties.Settings.Default and save it at once. The three model
 * radio buttons reshape the interface: they show or hide the firmware group and chart filters,
 * move the Upload tab in or out at index 3, then reload the grid and chart. Update checks read
 * plain-text version numbers from web pages and return 0 or the installed version on failure,
 * which callers treat as "no news". On the chart tab, the date pickers, paddock-number boxes and
 * grass checkboxes hold the shared filter state. Their change handlers keep the ranges ordered and
 * call RedrawChart, which draws the chart and refreshes totals and status text from those same
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GrassTrack.Forms;
using System.Diagnostics;
using System.IO;
using System.Net;

using GrassTrack.Serial_Classes;

using Properties = GrassTrack.Properties;

namespace GrassTrack
{
    partial class GrassTrackForm : Form
    {
        #region options_tab_control_code

        /// <summary>
        /// Connect to the GrassMaster Pro and retrieve the current firmware version number.
        /// Then check the website for the latest version number.
        /// </summary>
        private void b_refreshGMP_firmwareVersionLabel_Click(object sender, EventArgs e)
        {
            // Everything below talks to the device over serial, so a disconnected status ends the
            // handler before any port or web access.
            if (Properties.Settings.Default.SerialConnectionStatus == SerialConnectionStatus.Disconnected)
            {
                MessageBox.Show("GrassMaster Pro is not connected. Please connect via the USB cable and try again.", "Connection error");
                return;
            }

            // Keys is a flags enum, so ModifierKeys renders as "Shift, Control, Alt" only when
            // exactly those three modifiers are held. That combination just enables the update
            // button and skips both version queries.
            if (ModifierKeys.ToString() == "Shift, Control, Alt")
            {
                b_updateGMP_firmware.Enabled = true;
                return;
            }

            // The version read from the device is saved and shown before the web lookup, so the
            // label and stored setting reflect the device even when the later web check fails.
            float current_version = SerialManager.GetGMPFirmwareVersion();
            Properties.Settings.Default.GrassMasterProCurrentFirmwareVersion = current_version;
            Properties.Settings.Default.Save();
            l_gmp_firmwareVersion.Text = Properties.Settings.Default.GrassMasterProCurrentFirmwareVersion.ToString();

            // GetLatestGMPFirmwareVersionNumber returns 0 for no connection, a failed request or
            // unparsable text, so 0 is treated as unknown rather than as a real version.
            float latest_version = GetLatestGMPFirmwareVersionNumber();
            if (latest_version == 0)
            {
                // The device version has already been shown and saved at this point; only the
                // comparison is abandoned.
                MessageBox.Show("Unable to retrieve latest firmware version from the Fernhill Instruments website. Please ensure you have a connection to the internet and try again. This can also be caused by an issue with older versions of Windows.","Error");
                return;
            }
            else
            {
                Properties.Settings.Default.GrassMasterProLatestFirmwareVersion = latest_version;
                Console.WriteLine("GT: Current Firmware Ver: "+ Properties.Settings.Default.GrassMasterProCurrentFirmwareVersion.ToString() +", Latest Firmware Ver: "+ Properties.Settings.Default.GrassMasterProLatestFirmwareVersion.ToString());
                // Three cases depend on the device reading. Current 1.2 against latest 1.3 offers
                // the update. Current 1.3 or higher reports up to date. A current of 0, meaning
                // the device gave no version, reaches the last branch: the first test excludes 0,
                // and 0 is below any positive latest version.
                if (Properties.Settings.Default.GrassMasterProCurrentFirmwareVersion < Properties.Settings.Default.GrassMasterProLatestFirmwareVersion && Properties.Settings.Default.GrassMasterProCurrentFirmwareVersion != 0)
                {
                    l_firmwareVersionStatus.Text = "A firmware update (" + Properties.Settings.Default.GrassMasterProLatestFirmwareVersion.ToString() + ") is available for your GrassMaster Pro. Click the Update Firmware button to install the latest software on your GrassMaster Pro.";
                    b_updateGMP_firmware.Enabled = true;
                }
                else if (Properties.Settings.Default.GrassMasterProCurrentFirmwareVersion >= Properties.Settings.Default.GrassMasterProLatestFirmwareVersion)
                {
                    l_firmwareVersionStatus.Text = "Firmware is up to date!";
                    b_updateGMP_firmware.Enabled = false;
                }
                else if (Properties.Settings.Default.GrassMasterProCurrentFirmwareVersion == 0)
                {
                    MessageBox.Show("Unable to communicate with the GrassMaster Pro. Please check that the USB cable is connected correctly, and the GrassMaster Pro is powered on.", "Error");

                }
            }
        }

        /// <summary>
        /// There are two paths. With Shift+Control+Alt held, the bootloader command to start the
        /// application firmware is sent with no prompts. Otherwise the user must accept two Yes/No
        /// prompts and pass an internet check before FirmwareWindow is opened.
        /// </summary>
        private void b_updateGMP_firmware_Click(object sender, EventArgs e)
        {
            if (ModifierKeys.ToString() == "Shift, Control, Alt")
            {
                // The port is opened only for the single bootloader command and closed straight
                // after it.
                SerialManager.OpenSerialPort();
                Bootloader.StartApplicationFirmware();
                SerialManager.CloseSerialPort();
                Console.WriteLine("GT: Sent bootloader command to start application firmware.");
            }
            else
            {
                string message = "GrassTrack will now install new firmware on your GrassMaster Pro. This may take several minutes to complete. Do you want to continue?";
                string title = "Update firmware";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(message, title, buttons);
                if (result == DialogResult.No)
                {
                    return;
                }
                message = "WARNING: Do not disconnect the USB cable from your GrassMaster Pro or computer during firmware installation. \nDo not close GrassTrack before firmware installation is complete. Failing to follow these guidelines may cause damage to your GrassMaster Pro. \nDo you acknowledge these guidelines and wish to continue?";
                title = "Update firmware";
                buttons = MessageBoxButtons.YesNo;
                result = MessageBox.Show(message, title, buttons);
                if (result == DialogResult.No)
                {
                    return;
                }
                // The internet check runs after both prompts, so declining either prompt never
                // touches the network.
                if (InternetConnectionAvailable())
                {
                    FirmwareWindow firmwareForm = new FirmwareWindow();
                    // FirmwareWindow receives this form through PFORM, and this form is disabled
                    // so it takes no input while the non-modal window is shown.
                    firmwareForm.PFORM = this;
                    Enabled = false;
                    firmwareForm.Show();
                }
                else
                {
                    // Returning here leaves the update button enabled, so the user can retry once
                    // online.
                    MessageBox.Show("Unable to connect to Fernhill Instruments website. Please ensure you have a connection to the internet and try again.", "Error");
                    return;
                }
                // Only reached after the window is opened; the disabled button cannot start a
                // second install from this form.
                b_updateGMP_firmware.Enabled = false;
            }
        }

        private void b_options_rescan_comports_Click(object sender, EventArgs e)
        {
            RefreshComPortList();
        }

        /// <summary>
        /// Despite the handler name, it reacts to the autodetect checkbox. Auto mode greys out
        /// manual port selection and records SerialConnectionType.Auto. Manual mode re-enables it
        /// and records Manual. Either way the setting is saved immediately.
        /// </summary>
        private void checkBox_options_gmp_autoconnect_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_options_gmp_autodetect.Checked)
            {
                c_options_comPortSelect.Enabled = false;
                l_options_comport.Enabled = false;
                b_options_rescan_comports.Enabled = false;
                // The box is already checked in this branch, so this assignment changes nothing
                // and raises no further CheckedChanged event.
                checkBox_options_gmp_autodetect.Checked = true;
                Properties.Settings.Default.SerialConnectionType = SerialConnectionType.Auto;
            }
            else
            {
                c_options_comPortSelect.Enabled = true;
                l_options_comport.Enabled = true;
                b_options_rescan_comports.Enabled = true;
                Properties.Settings.Default.SerialConnectionType = SerialConnectionType.Manual;
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Writes the chart status label for the given model. Only the PRO model gets counts and
        /// filter ranges; the other two get a fixed line.
        /// </summary>
        private void UpdateChartStatusText(GrassMasterVersion gmversion)
        {
            // Any exception is swallowed and the label keeps its previous text. Examples are a
            // null CurrentFarmWalk, or a paddock that is not a Paddock_GM_PRO failing the Cast.
            try
            {
                if (gmversion == GrassMasterVersion.PRO)
                {
                    // Counts paddocks inside the date and paddock-number range whose grassType is
                    // among the ticked grass types. For example, 12 matches out of 40 stored
                    // entries shows "12/40 paddock entries".
                    int numDisplayed = ((from p in CurrentFarmWalk.GetDateOrderedPaddocksWithinRange(DataStartDate, DataEndDate, PaddockNumberFrom, PaddockNumberTo).Cast<Paddock_GM_PRO>()
                                         where GetSelectedGrassTypes().Contains((GrassType)p.grassType)
                                         select p).Count());
                    // The denominator is the whole farm walk, with no date, number or grass filter
                    // applied.
                    int totalPaddocks = CurrentFarmWalk.GetDateOrderedPaddocks().Count;
                    dataViewInfo_chart.Text = "Showing data from GrassMaster Pro, " + numDisplayed + "/" + totalPaddocks + " paddock entries \nbetween dates " + (DataStartDate.ToShortDateString()) + " to " + (DataEndDate.ToShortDateString()) + ",\nbetween paddock numbers " + (PaddockNumberFrom) + " to " + (PaddockNumberTo);
                }

                if (gmversion == GrassMasterVersion.TWO)
                {
                    dataViewInfo_chart.Text = "Showing data from GrassMaster II";
                }

                if (gmversion == GrassMasterVersion.ONE)
                {
                    dataViewInfo_chart.Text = "Showing data from GrassMaster I";
                }
            }
            catch (Exception)
            {
            }
        }

        private void r_options_gmPro_CheckedChanged(object sender, EventArgs e)
        {
            g_GMP_firmwareOptions.Enabled = true;
            g_GMP_firmwareOptions.Visible = true;
            // A radio button's CheckedChanged fires both when it is checked and when it is
            // unchecked, so the PRO setup runs only inside this Checked test.
            if (r_options_gmPro.Checked)
            {
                checkBox_options_gmp_autodetect.Enabled = true;
                // Changing autodetect to checked raises its CheckedChanged handler, which records
                // SerialConnectionType.Auto and saves it.
                checkBox_options_gmp_autodetect.Checked = true;
                if (checkBox_options_gmp_autodetect.Checked)
                {
                    c_options_comPortSelect.Enabled = false;
                    l_options_comport.Enabled = false;
                    b_options_rescan_comports.Enabled = false;
                }
                else
                {
                    c_options_comPortSelect.Enabled = true;
                    l_options_comport.Enabled = true;
                    b_options_rescan_comports.Enabled = true;
                }

                // The chart stats, date range and paddock range groups are shown only for the PRO
                // model; the other two model handlers hide them.
                groupbox_ChartStats.Visible = true;
                groupBox_dataDateRange.Visible = true;
                groupBox_paddockNumberRange.Visible = true;

                // Saved at once, so the chosen model persists across restarts of the application.
                Properties.Settings.Default.GrassMasterType = GrassMasterVersion.PRO;
                Properties.Settings.Default.Save();

                // Puts back the Upload page that the TWO and ONE handlers removed and kept in
                // uploadTab_stored, at the same index 3.
                tabControl.TabPages.Insert(3, this.uploadTab_stored);
                DataGridManager.ReloadColumnHeaders();

                // Chart points are cleared before reloading, so no points from the previous model
                // are left on the chart.
                GT_Manager.Chart.Series[0].Points.Clear();
                ReloadFarmWalks();

                ChartManager.ResetChartZoom();

                dataViewInfo_datagrid.Text = "Showing data from GrassMaster Pro";
                UpdateChartStatusText(GrassMasterVersion.PRO);

                if (Properties.Settings.Default.Units == UnitsType.kg_ha)
                {
                    // The cover-per-area chart labels covers per area. Other chart types show plain
                    // mass in the matching unit.
                    r_ct_massPerArea.Text = "Average dry matter (kg/ha)";
                    if (Properties.Settings.Default.ChartType == ChartType.MassPerArea)
                    {
                        l_pregrazeCover.Text = "Pre-grazing cover (kg/ha):";
                        l_postgrazeCover.Text = "Post-grazing cover (kg/ha):";
                    }
                    else
                    {
                        l_pregrazeCover.Text = "Pre-grazing cover (kg):";
                        l_postgrazeCover.Text = "Post-grazing cover (kg):";
                    }
                }
                else
                {
                    r_ct_massPerArea.Text = "Average dry matter (lb/ac)";
                    if (Properties.Settings.Default.ChartType == ChartType.MassPerArea)
                    {
                        l_pregrazeCover.Text = "Pre-grazing cover (lb/ac):";
                        l_postgrazeCover.Text = "Post-grazing cover (lb/ac):";
                    }
                    else
                    {
                        l_pregrazeCover.Text = "Pre-grazing cover (lb):";
                        l_postgrazeCover.Text = "Post-grazing cover (lb):";
                    }
                }

                RefreshChartTitles();
                RefreshChartTabLabels();

                // The plain-mass chart option is offered only for the PRO model; the other two
                // handlers disable and hide it.
                r_ct_mass.Enabled = true;
                r_ct_mass.Visible = true;
                r_ct_massPerArea.Select();
                // The serial timeout is set from the saved model as the last step of the switch.
                SerialManager.SetTimeout(Properties.Settings.Default.GrassMasterType);
            }
        }

        /// <summary>
        /// Switches the interface to the TWO model. Autodetect is forced off and disabled, so the
        /// port must be picked by hand. The PRO-only groups are hidden and the Upload tab is taken
        /// out.
        /// </summary>
        private void r_options_gm2_CheckedChanged(object sender, EventArgs e)
        {
            if (r_options_gm2.Checked)
            {
                // Changing autodetect to unchecked raises its handler, which records
                // SerialConnectionType.Manual and saves it.
                checkBox_options_gmp_autodetect.Checked = false;
                checkBox_options_gmp_autodetect.Enabled = false;
                c_options_comPortSelect.Enabled = true;
                b_options_rescan_comports.Enabled = true;
                l_options_comport.Enabled = true;

                g_GMP_firmwareOptions.Visible = false;
                g_GMP_firmwareOptions.Enabled = false;

                groupbox_ChartStats.Visible = false;
                groupBox_dataDateRange.Visible = false;
                groupBox_paddockNumberRange.Visible = false;

                Properties.Settings.Default.GrassMasterType = GrassMasterVersion.TWO;
                Properties.Settings.Default.Save();

                // The page at index 3 is removed only when its Text is "Upload", and it is kept in
                // uploadTab_stored so the PRO handler can insert it again. A second switch to a
                // non-PRO model finds a different page at index 3 and removes nothing.
                if (tabControl.TabPages[3].Text == "Upload")
                {
                    uploadTab_stored = tabControl.TabPages[3];
                    tabControl.TabPages.Remove(tabControl.TabPages[3]);
                }

                DataGridManager.ReloadColumnHeaders();

                GT_Manager.Chart.Series[0].Points.Clear();
                ReloadFarmWalks();

                ChartManager.ResetChartZoom();

                dataViewInfo_datagrid.Text = "Showing data from GrassMaster II";
                UpdateChartStatusText(GrassMasterVersion.TWO);

                RefreshChartTitles();
                RefreshChartTabLabels();

                r_ct_mass.Enabled = false;
                r_ct_mass.Visible = false;
                // The mass-per-area option is activated because the plain-mass option was just
                // hidden for this model.
                r_ct_massPerArea.Select();
                SerialManager.SetTimeout(Properties.Settings.Default.GrassMasterType);

            }
        }

        /// <summary>
        /// Same steps as the TWO handler, with GrassMasterVersion.ONE stored and shown in the
        /// status texts.
        /// </summary>
        private void r_options_gm1_CheckedChanged(object sender, EventArgs e)
        {
            if (r_options_gm1.Checked)
            {
                checkBox_options_gmp_autodetect.Checked = false;
                checkBox_options_gmp_autodetect.Enabled = false;
                c_options_comPortSelect.Enabled = true;
                b_options_rescan_comports.Enabled = true;
                l_options_comport.Enabled = true;

                g_GMP_firmwareOptions.Visible = false;
                g_GMP_firmwareOptions.Enabled = false;

                groupbox_ChartStats.Visible = false;
                groupBox_dataDateRange.Visible = false;
                groupBox_paddockNumberRange.Visible = false;

                Properties.Settings.Default.GrassMasterType = GrassMasterVersion.ONE;
                Properties.Settings.Default.Save();

                if (tabControl.TabPages[3].Text == "Upload")
                {
                    uploadTab_stored = tabControl.TabPages[3];
                    tabControl.TabPages.Remove(tabControl.TabPages[3]);
                }

                DataGridManager.ReloadColumnHeaders();

                GT_Manager.Chart.Series[0].Points.Clear();
                ReloadFarmWalks();

                ChartManager.ResetChartZoom();

                dataViewInfo_datagrid.Text = "Showing data from GrassMaster I";
                UpdateChartStatusText(GrassMasterVersion.ONE);

                RefreshChartTitles();
                RefreshChartTabLabels();

                r_ct_mass.Enabled = false;
                r_ct_mass.Visible = false;
                r_ct_massPerArea.Select();
                SerialManager.SetTimeout(Properties.Settings.Default.GrassMasterType);
            }
        }

        /// <summary>
        /// Stores kg/ha and redraws the grid and chart. The extra RedrawChart runs only when a farm
        /// walk is loaded, since it reads CurrentFarmWalk.
        /// </summary>
        private void r_options_kgha_CheckedChanged(object sender, EventArgs e)
        {
            if (r_options_kgha.Checked)
            {
                Properties.Settings.Default.Units = UnitsType.kg_ha;
                Properties.Settings.Default.Save();
                RedrawDataGrid_and_Chart();
                if (CurrentFarmWalk != null)
                {
                    RedrawChart();
                }
            }
        }

        /// <summary>
        /// Mirror of the kg/ha handler for lb/ac. The unchecked radio button's event fails its
        /// Checked test, so one switch of units does one set of redraws.
        /// </summary>
        private void r_lbac_CheckedChanged(object sender, EventArgs e)
        {
            if (r_options_lbac.Checked)
            {
                Properties.Settings.Default.Units = UnitsType.lb_ac;
                Properties.Settings.Default.Save();
                RedrawDataGrid_and_Chart();
                if (CurrentFarmWalk != null)
                {
                    RedrawChart();
                }
            }
        }

        /// <summary>
        /// Saves the chosen port name as the manual connection port. The no-port placeholder entry
        /// is stored as "COM#" rather than as its display text.
        /// </summary>
        private void c_options_comPortSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            string comPortItemString = c_options_comPortSelect.Items[c_options_comPortSelect.SelectedIndex].ToString();
            if (comPortItemString == noCOMDetected_str)
            {
                comPortItemString = "COM#";
            }
            Properties.Settings.Default.ManualConnectionPort = comPortItemString;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// GrassTrackUpdateAvailable fetches the published version, so this click makes network
        /// requests. Answering Yes hands the installer download to OpenDownloadURL_for_GrassTrack.
        /// </summary>
        private void b_updatebutton_Click(object sender, EventArgs e)
        {
            if (GrassTrackUpdateAvailable())
            {
                string msg = "An update for GrassTrack is available. Would you like to download and install the update?";
                string title = "Update available";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(msg, title, buttons);
                if (result == DialogResult.Yes)
                {
                    OpenDownloadURL_for_GrassTrack();
                }
            }
            else
            {
                // The dialog title shows the installed version taken from settings.
                MessageBox.Show("No new updates found. Latest version of GrassTrack is installed.", "GrassTrack Version " + Properties.Settings.Default.GrassTrackVersion);
            }
        }

        /// <summary>
        /// Mirrors the checkbox state into UpdateAutocheck and saves it.
        /// </summary>
        private void c_update_startupcheck_CheckedChanged(object sender, EventArgs e)
        {
            if (c_update_startupcheck.Checked)
            {
                Properties.Settings.Default.UpdateAutocheck = true;
            }
            else
            {
                Properties.Settings.Default.UpdateAutocheck = false;
            }
            Properties.Settings.Default.Save();
        }

        /* ============================================
         * SOFTWARE UPDATE CHECKING
         * ============================================
        */
        private bool InternetConnectionAvailable()
        {
            // Connectivity is judged by opening a stream to a public web page. Success returns
            // true once the stream and client are disposed. Any exception, such as a DNS or TLS
            // failure, is logged to the console and returns false.
            try
            {
                using (var client = new WebClient())
                    using (client.OpenRead("https://www.google.co.nz"))
                    return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: {0}", ex);
                return false;
            }
        }

        /// <summary>
        /// Builds the installer address from the fixed prefix, the published version text and
        /// ".exe", then passes it to Process.Start. A version of "1.4.0" gives prefix +
        /// "1.4.0.exe". If the fetch fails, the installed version fills that slot instead.
        /// </summary>
        private void OpenDownloadURL_for_GrassTrack()
        {
            string urlString = GrassTrackDownloadURL() + GetLatestGrassTrackVersion() + ".exe";
            Process.Start(new ProcessStartInfo(urlString));
        }

        /// <summary>
        /// Returns only the prefix, so the full download address is this prefix joined with the
        /// version text and extension.
        /// </summary>
        private string GrassTrackDownloadURL()
        {
            return "https://www.fernhill.example/GrassTrack/GrassTrack_setup_";
        }

        /// <summary>
        /// Returns the raw body text of the version page. With no connection, or on any exception,
        /// it falls back to the installed version, which makes GrassTrackUpdateAvailable compare
        /// equal versions and report no update.
        /// </summary>
        private string GetLatestGrassTrackVersion()
        {
            try
            {
                // Each fetch first runs the connectivity probe, so one call makes two web
                // requests.
                if (InternetConnectionAvailable())
                {
                    // Both are disposed: an open response holds one of the few connections allowed
                    // to the host, and later requests wait for it.
                    using (WebClient client = new WebClient())
                    using (StreamReader reader = new StreamReader(client.OpenRead("https://www.fernhill.example/GrassTrack/gtver.html")))
                    return reader.ReadToEnd();
                }
                else
                {
                    Console.WriteLine("GT: No internet connection found. Skipped update check.");
                    return Properties.Settings.Default.GrassTrackVersion;
                }
            }
            catch (Exception)
            {
                return Properties.Settings.Default.GrassTrackVersion;
            }
        }

        /// <summary>
        /// Fetches the published firmware version and parses it as a float. Both failure paths
        /// return 0, which is why the refresh handler treats 0 as unknown.
        /// </summary>
        private float GetLatestGMPFirmwareVersionNumber()
        {
            try
            {
                if (InternetConnectionAvailable())
                {
                    using (WebClient client = new WebClient())
                    using (StreamReader reader = new StreamReader(client.OpenRead("https://www.fernhill.example/GrassTrack/firmver.html")))
                    return float.Parse(reader.ReadToEnd());
                }
                else
                {
                    Console.WriteLine("GT: No internet connection found. Skipped firmware update check.");
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GT: Exception thrown while trying to retrieve latest GMP firmware version number from website: {0}", ex);
                return 0;
            }
        }

        /// <summary>
        /// Parses both strings as System.Version and returns true only when the installed version
        /// is lower. Installed "1.2.3" against published "1.3.0" gives CompareTo &lt; 0 and true;
        /// equal versions give false.
        /// </summary>
        private bool GrassTrackUpdateAvailable()
        {
            Version latest = new Version(GetLatestGrassTrackVersion());
            Version installed = new Version(Properties.Settings.Default.GrassTrackVersion);

            if (installed.CompareTo(latest) < 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool GMPFirmwareUpdateAvailable()
        {
            if (Properties.Settings.Default.GrassMasterProLatestFirmwareVersion != GetLatestGMPFirmwareVersionNumber())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region help_tab_code
        /// <summary>
        /// Swaps the help panel from the topic list to the rich text view. The box is placed at
        /// (12, 50), 800 wide, with a height of 96.5% of the g_help group minus the 50-pixel top
        /// offset. A 600-high group gives (int)579 - 50 = 529.
        /// </summary>
        private void ShowHelpTopicText()
        {
            TextBox_RTF_HelpTopic_Display.Location = new System.Drawing.Point(12, 50);
            TextBox_RTF_HelpTopic_Display.Size = new System.Drawing.Size(800, (int)(0.965f * g_help.Size.Height) - 50);
            TextBox_RTF_HelpTopic_Display.Visible = true;
            TextBox_RTF_HelpTopic_Display.BringToFront();
            // Focus moves to the topic text once it is visible.
            TextBox_RTF_HelpTopic_Display.Select();

            // Hiding the topic list and raising the return link leaves that link as the way back
            // through HideHelpTopicText.
            p_helptopics.Visible = false;
            l_return_helptopics_home.Visible = true;
            l_return_helptopics_home.BringToFront();
        }

        /// <summary>
        /// Reverses ShowHelpTopicText. The RTF content stays in the box until the next topic click
        /// replaces it.
        /// </summary>
        private void HideHelpTopicText()
        {
            TextBox_RTF_HelpTopic_Display.Visible = false;
            TextBox_RTF_HelpTopic_Display.SendToBack();
            l_return_helptopics_home.SendToBack();
            l_return_helptopics_home.Visible = false;
            p_helptopics.Visible = true;
        }

        private void l_return_helptopics_home_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HideHelpTopicText();
        }

        private void l_help_topic_connections_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each topic handler loads its RTF resource before calling ShowHelpTopicText, so the
            // box is filled before it is made visible.
            TextBox_RTF_HelpTopic_Display.Rtf = Properties.Resources.helptopic_connections;
            ShowHelpTopicText();
        }

        private void l_help_topic_downloads_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TextBox_RTF_HelpTopic_Display.Rtf = Properties.Resources.helptopic_downloading;
            ShowHelpTopicText();
        }

        private void l_help_topic_uploads_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TextBox_RTF_HelpTopic_Display.Rtf = Properties.Resources.helptopic_uploading;
            ShowHelpTopicText();
        }

        private void l_help_topic_datatab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TextBox_RTF_HelpTopic_Display.Rtf = Properties.Resources.helptopic_datatab;
            ShowHelpTopicText();
        }

        private void l_help_topic_chart_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TextBox_RTF_HelpTopic_Display.Rtf = Properties.Resources.helptopic_charttab;
            ShowHelpTopicText();
        }

        private void l_help_topic_about_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens AboutWindow non-modally with a back-reference in PFORM and disables this form,
            // the same pattern the firmware update uses.
            AboutWindow about = new AboutWindow();
            about.PFORM = this;
            this.Enabled = false;
            about.Show();
        }
        #endregion

        #region chart_tab_code
        /// <summary>
        /// Fills the per-grass-type mass labels for the given date and paddock range, then the
        /// average cover and total mass labels.
        /// </summary>
        private void UpdateAPCTexts(DateTime startDate, DateTime endDate, int paddockNumberMin, int paddockNumberMax)
        {
            // Each CalculateMass call filters by one grass type and the given range, in the
            // current units. The int casts below truncate toward zero, so 1234.9 shows as 1234.
            float clover_count = CurrentFarmWalk.CalculateMass(GrassType.Rye_Clover, startDate, endDate, paddockNumberMin, paddockNumberMax, Properties.Settings.Default.Units);
            float ryegrass_count = CurrentFarmWalk.CalculateMass(GrassType.Ryegrass, startDate, endDate, paddockNumberMin, paddockNumberMax, Properties.Settings.Default.Units);
            float chicory_count = CurrentFarmWalk.CalculateMass(GrassType.Chicory, startDate, endDate, paddockNumberMin, paddockNumberMax, Properties.Settings.Default.Units);
            float plantain_count = CurrentFarmWalk.CalculateMass(GrassType.Plantain, startDate, endDate, paddockNumberMin, paddockNumberMax, Properties.Settings.Default.Units);
            float lucerne_count = CurrentFarmWalk.CalculateMass(GrassType.Lucerne, startDate, endDate, paddockNumberMin, paddockNumberMax, Properties.Settings.Default.Units);
            float kikuyu_count = CurrentFarmWalk.CalculateMass(GrassType.Kikuyu, startDate, endDate, paddockNumberMin, paddockNumberMax, Properties.Settings.Default.Units);
            float cocksfoot_count = CurrentFarmWalk.CalculateMass(GrassType.Cocksfoot, startDate, endDate, paddockNumberMin, paddockNumberMax, Properties.Settings.Default.Units);
            float tallfescue_count = CurrentFarmWalk.CalculateMass(GrassType.Tall_Fescue, startDate, endDate, paddockNumberMin, paddockNumberMax, Properties.Settings.Default.Units);
            float bluegrass_count = CurrentFarmWalk.CalculateMass(GrassType.Bluegrass, startDate, endDate, paddockNumberMin, paddockNumberMax, Properties.Settings.Default.Units);
            float timothy_count = CurrentFarmWalk.CalculateMass(GrassType.Timothy, startDate, endDate, paddockNumberMin, paddockNumberMax, Properties.Settings.Default.Units);

            // Total mass and area take only the units, not the range, so the average and total
            // labels cover the whole farm walk.
            float totalmass = CurrentFarmWalk.TotalFarmwalkMass(Properties.Settings.Default.Units);
            float totalarea = CurrentFarmWalk.TotalFarmwalkArea(Properties.Settings.Default.Units);

            // This is float division, so a zero area gives NaN or infinity rather than throwing;
            // both fail the range test below.
            float averagemassperarea = totalmass / totalarea;
            string unitsmass = GT_Manager.UnitsAsString_mass();

            apc_RyeClover.Text = ((int)clover_count).ToString() + " " + unitsmass;
            apc_Ryegrass.Text = ((int)ryegrass_count).ToString() + " " + unitsmass;
            apc_chicory.Text = ((int)chicory_count).ToString() + " " + unitsmass;
            apc_plantain.Text = ((int)plantain_count).ToString() + " " + unitsmass;
            apc_lucerne.Text = ((int)lucerne_count).ToString() + " " + unitsmass;
            apc_kikuyu.Text = ((int)kikuyu_count).ToString() + " " + unitsmass;
            apc_cocksfoot.Text = ((int)cocksfoot_count).ToString() + " " + unitsmass;
            apc_tallfescue.Text = ((int)tallfescue_count).ToString() + " " + unitsmass;
            apc_bluegrass.Text = ((int)bluegrass_count).ToString() + " " + unitsmass;
            apc_timothy.Text = ((int)timothy_count).ToString() + " " + unitsmass;
            // Only averages from 500 to 9000 inclusive are shown. For example, 150000 over 60 area
            // units gives 2500 and is shown, while 300, or a NaN from a zero area, shows "Invalid
            // data".
            if (averagemassperarea >= 500 && averagemassperarea <= 9000)
            {
                apc.Text = ((int)averagemassperarea).ToString() + " " + GT_Manager.UnitsAsString_mass_per_area();
            }
            else
            {
                apc.Text = "Invalid data";
            }

            // A negative total is shown as invalid; a zero total is shown as 0.
            if (totalmass >= 0)
            {
                apc_total_mass.Text = ((int)totalmass).ToString() + " " + unitsmass;
            }
            else
            {
                apc_total_mass.Text = "Invalid data";
            }

            // The surplus total is shown only while surplus highlighting is ticked; otherwise the
            // box is cleared.
            if (checkBox_highlightSurplus.Checked)
            {
                t_surplus.Text = ChartManager.GetSurplusTotal().ToString();
            }
            else
            {
                t_surplus.Text = "";
            }
        }

        /// <summary>
        /// Reads and writes the From picker. The setter accepts only values strictly between the
        /// picker's MinDate and MaxDate and stores the date part. Any other value resets the whole
        /// filter through SetDataDateRangeAsDefault.
        /// </summary>
        private DateTime DataStartDate
        {
            get
            {
                return dateTimePicker_dataRange_From.Value;
            }
            set
            {
                if (value > dateTimePicker_dataRange_From.MinDate && value < dateTimePicker_dataRange_From.MaxDate)
                {
                    // When the value actually changes, this assignment raises the picker's
                    // ValueChanged handler, which redraws the chart.
                    dateTimePicker_dataRange_From.Value = value.Date;
                }
                else
                {
                    SetDataDateRangeAsDefault();
                }
            }
        }

        /// <summary>
        /// Same rules as DataStartDate, applied to the To picker; a rejected value also resets the
        /// whole filter.
        /// </summary>
        private DateTime DataEndDate
        {
            get
            {
                return dateTimePicker_dataRange_To.Value;
            }
            set
            {
                if (value > dateTimePicker_dataRange_To.MinDate && value < dateTimePicker_dataRange_To.MaxDate)
                {
                    dateTimePicker_dataRange_To.Value = value.Date;
                }
                else
                {
                    SetDataDateRangeAsDefault();
                }
            }
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException for values outside the control's
        /// Minimum..Maximum. The getter truncates the decimal value to an int.
        /// </summary>
        private int PaddockNumberFrom
        {
            get
            {
                return (int)numericUpDown_paddockNum_From.Value;
            }
            set
            {
                numericUpDown_paddockNum_From.Value = value;
            }
        }

        /// <summary>
        /// Same as PaddockNumberFrom, for the upper paddock number.
        /// </summary>
        private int PaddockNumberTo
        {
            get
            {
                return (int)numericUpDown_paddockNum_To.Value;
            }
            set
            {
                numericUpDown_paddockNum_To.Value = value;
            }
        }

        /// <summary>
        /// The single redraw path for the chart tab. The chart, the totals and the status text all
        /// read the same filter values from the pickers, number boxes and grass checkboxes.
        /// </summary>
        private void RedrawChart()
        {
            ChartManager.DrawFarmwalk(CurrentFarmWalk, DataStartDate, DataEndDate, PaddockNumberFrom, PaddockNumberTo, GetSelectedGrassTypes());
            UpdateAPCTexts(DataStartDate, DataEndDate, PaddockNumberFrom, PaddockNumberTo);
            UpdateChartStatusText(GrassMasterVersion.PRO);
        }

        /// <summary>
        /// Keeps From strictly before To. A From on or after To becomes the day before To at
        /// midnight: To at day 10, 14:00 moves From to day 9, 00:00. That assignment re-enters this
        /// handler, which now passes the check and redraws, so the chart is drawn twice.
        /// </summary>
        private void dateTimePicker_dataRange_Start_ValueChanged(object sender, EventArgs e)
        {
            if (dateTimePicker_dataRange_From.Value >= dateTimePicker_dataRange_To.Value)
            {
                dateTimePicker_dataRange_From.Value = dateTimePicker_dataRange_To.Value.AddDays(-1).Date;
            }
            RedrawChart();
        }

        /// <summary>
        /// To may equal From, but an earlier To is pulled up to From. That re-enters this handler
        /// and redraws before the outer call redraws again.
        /// </summary>
        private void dateTimePicker_dataRange_End_ValueChanged(object sender, EventArgs e)
        {
            if (dateTimePicker_dataRange_To.Value < dateTimePicker_dataRange_From.Value)
            {
                dateTimePicker_dataRange_To.Value = dateTimePicker_dataRange_From.Value;
            }
            RedrawChart();
        }

        /// <summary>
        /// The defaults are the last 31 days ending today and paddocks 1 to 800. End is set first,
        /// so with it at today the start of today minus 31 days passes the start handler's
        /// From-before-To check. Each changed value also triggers a redraw through its
        /// value-changed handler.
        /// </summary>
        private void SetDataDateRangeAsDefault()
        {
            DataEndDate = DateTime.Today.Date;
            DataStartDate = DateTime.Today.AddDays(-31).Date;
            PaddockNumberFrom = 1;
            // 800 must lie within the To box's Maximum, or the assignment throws.
            PaddockNumberTo = 800;
        }

        /// <summary>
        /// From may not exceed To. The clamp re-enters this handler, which redraws before the outer
        /// call redraws.
        /// </summary>
        private void numericUpDown_paddockNum_From_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown_paddockNum_From.Value > numericUpDown_paddockNum_To.Value)
            {
                numericUpDown_paddockNum_From.Value = numericUpDown_paddockNum_To.Value;
            }
            RedrawChart();
        }
        /// <summary>
        /// To may not drop below From; equal values select a single paddock number.
        /// </summary>
        private void numericUpDown_paddockNum_To_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown_paddockNum_To.Value < numericUpDown_paddockNum_From.Value)
            {
                numericUpDown_paddockNum_To.Value = numericUpDown_paddockNum_From.Value;
            }
            RedrawChart();
        }

        /// <summary>
        /// Builds a new list in fixed checkbox order on each call. With nothing ticked the list is
        /// empty, and the status count filtered by it is then 0.
        /// </summary>
        private List<GrassType> GetSelectedGrassTypes()
        {
            List<GrassType> selectedGrassTypes = new List<GrassType>();

            if (checkBox_APC_ryeClover.Checked)
            {
                selectedGrassTypes.Add(GrassType.Rye_Clover);
            }
            if (checkBox_APC_ryegrass.Checked)
            {
                selectedGrassTypes.Add(GrassType.Ryegrass);
            }
            if (checkBox_APC_chicory.Checked)
            {
                selectedGrassTypes.Add(GrassType.Chicory);
            }
            if (checkBox_APC_plantain.Checked)
            {
                selectedGrassTypes.Add(GrassType.Plantain);
            }
            if (checkBox_APC_lucerne.Checked)
            {
                selectedGrassTypes.Add(GrassType.Lucerne);
            }
            if (checkBox_APC_kikuyu.Checked)
            {
                selectedGrassTypes.Add(GrassType.Kikuyu);
            }
            if (checkBox_APC_cocksfoot.Checked)
            {
                selectedGrassTypes.Add(GrassType.Cocksfoot);
            }
            if (checkBox_APC_TallFescue.Checked)
            {
                selectedGrassTypes.Add(GrassType.Tall_Fescue);
            }
            if (checkBox_APC_Bluegrass.Checked)
            {
                selectedGrassTypes.Add(GrassType.Bluegrass);
            }
            if (checkBox_APC_timothy.Checked)
            {
                selectedGrassTypes.Add(GrassType.Timothy);
            }

            return selectedGrassTypes;
        }

        /// <summary>
        /// Shared by every grass-type checkbox handler, so toggling any type redraws through
        /// RedrawChart, which reads the ticked types again.
        /// </summary>
        private void UpdateChart()
        {
            GetSelectedGrassTypes();
            RedrawChart();
        }

        private void checkBox_APC_ryegrass_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void checkBox_APC_clover_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void checkBox_APC_chicory_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void checkBox_APC_plantain_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void checkBox_APC_lucerne_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void checkBox_APC_kikuyu_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void checkBox_APC_cocksfoot_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void checkBox_APC_TallFescue_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void checkBox_APC_Bluegrass_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void checkBox_APC_timothy_CheckedChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        /// <summary>
        /// Clears ChartManager's hidden-paddock state, then redraws with that state cleared.
        /// </summary>
        private void b_resetHiddenPaddocks_Click(object sender, EventArgs e)
        {
            ChartManager.ResetHiddenPaddocks();
            RedrawChart();
        }
        #endregion

        /// <summary>
        /// Standard form disposal. When called with disposing true, the designer's components
        /// container is disposed, and then the base Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
