/*
 * Builds the main window's startup state and handles its general UI, chart and device events. The
 * constructor sets the thread cultures, creates the controls, starts the managers in a fixed
 * order, applies saved settings, fills the farm walk lists and wires events. If the startup check
 * is on, it also compares online program and firmware versions. Choosing a date in either of two
 * mirrored combo boxes loads that one farm walk into the data grid and chart. Window messages
 * reach USBClass, whose attach and remove events update the shared connection status and automatic
 * port in Settings.Default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GrassTrack.Properties;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Threading;
using GrassTrack.Chart_Classes;
using GrassTrack.Paddock_Classes;

namespace GrassTrack
{
    internal partial class GrassTrackForm : Form
    {
        #region variables
        /* USB */
        private USBClass USBPort;
        /// <summary>
        /// Filled through a ref argument by each USBClass.GetUSBDevice call. The same list is
        /// reused by the startup and the attach and remove handlers.
        /// </summary>
        private List<USBClass.DeviceProperties> ListOfUSBDeviceProperties;
        /// <summary>
        /// The vendor and product IDs are the same pair as in GMP_DEVID, kept as separate parts.
        /// ComPortNames needs them that way to build its registry pattern.
        /// </summary>
        private const string GMP_VID = "0403";
        private const string GMP_PID = "6001";
        private const string GMP_DEVID = @"vid_0403&pid_6001";

        /////
        private bool rightClickActivated;
        /// <summary>
        /// Switched on only while tab page 1 is selected, and off on every other tab, by
        /// tabControl_SelectedIndexChanged.
        /// </summary>
        private ToolTip tooltip = new ToolTip();
        private string noCOMDetected_str = "None detected";
        private DataPointGT currentPoint;
        private DataPointGT previousPoint;
        private Paddock_Base selectedPaddock;
        /////  event handlers  //////
        private System.EventHandler EventHandler_OnDownloadComplete;
        private System.EventHandler EventHandler_OnDownloadInvalid; 
        private System.EventHandler EventHandler_OnGMDisconnect;
        private System.EventHandler EventHandler_OnDownloadLineReceived;
        private System.EventHandler EventHandler_OnDownloadStarted;
        private System.EventHandler EventHandler_OnDownloadStopped;
        #endregion


        #region Controls
        private System.Windows.Forms.TabPage uploadTab_stored;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer_update;
        private System.Windows.Forms.TabPage chartsTab;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartGT;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage dataViewTab;
        private System.Windows.Forms.ContextMenuStrip RCM_datagrid;
        private System.Windows.Forms.ToolStripMenuItem rightClick_Copy;
        private System.Windows.Forms.GroupBox dataGridDisplayOptionsGroup;
        private System.Windows.Forms.TabPage uploadTab;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button b_uploadAddPaddockData;
        private System.Windows.Forms.DataGridView uploadData_GridView;
        private System.Windows.Forms.Button b_upload;
        private System.Windows.Forms.DataGridView rawData_GridView;
        private System.Windows.Forms.Button b_deleteAllUploadRows;
        private System.Windows.Forms.ToolStripMenuItem goToDataToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip RCM_chart;
        private System.Windows.Forms.PictureBox novelLogoPBOX;
        private System.Windows.Forms.Button b_exportSpreadsheet;
        private System.Windows.Forms.GroupBox groupBox_chart_feedwedge;
        private System.Windows.Forms.Button button_plotFeedWedge;
        private System.Windows.Forms.TextBox input_postgrazeCover;
        private System.Windows.Forms.Label l_postgrazeCover;
        private System.Windows.Forms.TextBox input_pregrazeCover;
        private System.Windows.Forms.Label l_pregrazeCover;
        private System.Windows.Forms.GroupBox groupBox_chart;
        private System.Windows.Forms.Button b_resetfeedwedge;
        private System.Windows.Forms.CheckBox checkBox_highlightSurplus;
        private System.Windows.Forms.TextBox t_surplus;
        private System.Windows.Forms.Label l_surplusTotal;
        /// <summary>
        /// Passed by ref to GT_Manager.Initialize in the constructor, together with the two grids,
        /// the chart and the chart group box.
        /// </summary>
        private System.IO.Ports.SerialPort serialPortGT;
        private System.Windows.Forms.GroupBox groupBox_charttype;
        private System.Windows.Forms.RadioButton r_ct_massPerArea;
        private System.Windows.Forms.RadioButton r_ct_mass;
        private System.Windows.Forms.ToolTip toolTipHelper;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage downloadTab;
        private System.Windows.Forms.TabPage optionsTab;
        private System.Windows.Forms.TabPage helpTab;
        private RichTextBoxViewOnly t_downloadInstructions;
        private System.Windows.Forms.Timer timer_download;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.StatusStrip statusStrip_GM_Status;
        private System.Windows.Forms.ToolStripStatusLabel l_gmStatusText1;
        private System.Windows.Forms.ToolStripProgressBar statusBar_download_small;
        private System.Windows.Forms.GroupBox groupBox_options_gmconnectionsettings;
        private System.Windows.Forms.Button b_options_rescan_comports;
        private System.Windows.Forms.CheckBox checkBox_options_gmp_autodetect;
        private System.Windows.Forms.RadioButton r_options_gm1;
        private System.Windows.Forms.Label l_options_comport;
        private System.Windows.Forms.ComboBox c_options_comPortSelect;
        private System.Windows.Forms.RadioButton r_options_gm2;
        private System.Windows.Forms.RadioButton r_options_gmPro;
        private System.Windows.Forms.GroupBox unitsGroupBox;
        private System.Windows.Forms.RadioButton r_options_lbac;
        private System.Windows.Forms.RadioButton r_options_kgha;
        private System.Windows.Forms.Panel logoPanel;
        private System.Windows.Forms.Label dataViewInfo_datagrid;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label dataViewInfo_chart;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button b_printchart;
        private System.Windows.Forms.ComboBox dateSelector1;
        private System.Windows.Forms.ComboBox dateSelector2;
        private RichTextBoxViewOnly download_percText;
        private System.Windows.Forms.Button b_downloadStop;
        private System.Windows.Forms.Label l_gmStatusText2;
        private System.Windows.Forms.Button b_downloadStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar statusBar_download_large;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox_chart_ordertype;
        private System.Windows.Forms.RadioButton r_order_padnum;
        private System.Windows.Forms.RadioButton r_order_grassvalue;
        private System.Windows.Forms.Panel panel_surplus;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Button b_updatebutton;
        private System.Windows.Forms.Label l_currentversion;
        private System.Windows.Forms.Label l_updatestatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox g_help;
        private System.Windows.Forms.LinkLabel l_help_topic_about;
        private System.Windows.Forms.LinkLabel l_help_topic_connections;
        private System.Windows.Forms.LinkLabel l_help_topic_datatab;
        private System.Windows.Forms.LinkLabel l_help_topic_chart;
        private System.Windows.Forms.LinkLabel l_help_topic_uploads;
        private System.Windows.Forms.LinkLabel l_help_topic_downloads;
        private System.Windows.Forms.Label l_helpTopicsTitle;
        private System.Windows.Forms.LinkLabel l_return_helptopics_home;
        private System.Windows.Forms.Panel p_helptopics;
        private System.Windows.Forms.CheckBox c_update_startupcheck;
        private System.Windows.Forms.GroupBox g_GMP_firmwareOptions;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label l_gmp_firmwareVersion;
        private System.Windows.Forms.Button b_updateGMP_firmware;
        private System.Windows.Forms.Button b_refreshGMP_firmwareVersionLabel;
        private System.Windows.Forms.Label l_firmwareVersionStatus;
        private RichTextBoxViewOnly TextBox_RTF_HelpTopic_Display;
        private System.Windows.Forms.GroupBox groupbox_ChartStats;
        private System.Windows.Forms.Label apc_lucerne;
        private System.Windows.Forms.Label apc_plantain;
        private System.Windows.Forms.Label apc_chicory;
        private System.Windows.Forms.Label apc_Ryegrass;
        private System.Windows.Forms.Label apc_RyeClover;
        private System.Windows.Forms.GroupBox groupBox_dataDateRange;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dateTimePicker_dataRange_To;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dateTimePicker_dataRange_From;
        private System.Windows.Forms.GroupBox groupBox_paddockNumberRange;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDown_paddockNum_To;
        private System.Windows.Forms.NumericUpDown numericUpDown_paddockNum_From;
        private System.Windows.Forms.CheckBox checkBox_APC_ryeClover;
        private System.Windows.Forms.CheckBox checkBox_APC_chicory;
        private System.Windows.Forms.CheckBox checkBox_APC_ryegrass;
        private System.Windows.Forms.CheckBox checkBox_APC_plantain;
        private System.Windows.Forms.CheckBox checkBox_APC_lucerne;
        private System.Windows.Forms.ToolStripMenuItem hidePaddockToolStripMenuItem;
        private System.Windows.Forms.Button b_resetHiddenPaddocks;
        private System.Windows.Forms.Button b_upload_importFromCSV;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label apc;
        private System.Windows.Forms.Label apc_total_mass;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn UploadCol_PaddockNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn UploadCol_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn UploadCol_Area;
        private System.Windows.Forms.DataGridViewComboBoxColumn UploadCol_GrassType;
        private System.Windows.Forms.DataGridViewButtonColumn UploadCol_Delete;
        private System.Windows.Forms.CheckBox checkBox_APC_timothy;
        private System.Windows.Forms.CheckBox checkBox_APC_Bluegrass;
        private System.Windows.Forms.CheckBox checkBox_APC_TallFescue;
        private System.Windows.Forms.CheckBox checkBox_APC_cocksfoot;
        private System.Windows.Forms.CheckBox checkBox_APC_kikuyu;
        private System.Windows.Forms.Label apc_timothy;
        private System.Windows.Forms.Label apc_bluegrass;
        private System.Windows.Forms.Label apc_tallfescue;
        private System.Windows.Forms.Label apc_cocksfoot;
        private System.Windows.Forms.Label apc_kikuyu;
        #endregion


        #region Initialize
        public GrassTrackForm()
        {
            // The version shown here comes from the assembly's ProductVersion. The version shown
            // on the options tab at the end of the constructor comes from
            // Settings.Default.GrassTrackVersion instead.
            Console.WriteLine("\n--------GrassTrack " + this.ProductVersion + " Initializing---------");
            GT_Manager.splashStatus = "Initializing...";
            // Numbers and dates are formatted and parsed as en-US whatever the machine's regional
            // settings are. This happens before anything is loaded, so all later parsing and
            // ToString calls on this thread use it.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

            if (Settings.Default.GrassTrackLanguage == GrassTrackLanguage.French)
            {
                // The UI culture must be set before InitializeComponent, because the localized
                // form resources are picked from CurrentUICulture while the controls are being
                // built.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");
            }

            // Controls must exist before the next steps. GT_Manager.Initialize receives references
            // to the serial port, grids and chart, and the lines below read checkbox colours and
            // set labels.
            InitializeComponent();
            InitializeFolders();
            GT_Manager.splashStatus = "Loading system...";
            // The serial port, both grids, the chart and the chart group box are handed over by
            // reference. Later code reaches the chart through GT_Manager.Chart, so this call has
            // to come before ChartManager.Initialize and before the zoom setup further down.
            GT_Manager.Initialize(ref serialPortGT, ref rawData_GridView, ref uploadData_GridView, ref chartGT, ref groupBox_chart);
            ChartManager.Initialize();
            // Registers for device change notices with this form's Handle, which creates the
            // window handle if it does not exist yet. It may also pick an automatic port before
            // the serial manager starts.
            InitializeUSBPort();

            GrassTrack.Serial_Classes.SerialManager.Initialize();

            DataGridManager.Initialize();

            // Each grass type's chart colour is taken from the back colour of its matching
            // checkbox on the chart tab, so the plotted colours follow whatever the designer gave
            // those checkboxes.
            ChartManager.SetChartGrasstypeColor(GrassType.Rye_Clover,   checkBox_APC_ryeClover.BackColor);
            ChartManager.SetChartGrasstypeColor(GrassType.Ryegrass,     checkBox_APC_ryegrass.BackColor);
            ChartManager.SetChartGrasstypeColor(GrassType.Chicory,      checkBox_APC_chicory.BackColor);
            ChartManager.SetChartGrasstypeColor(GrassType.Plantain,     checkBox_APC_plantain.BackColor);
            ChartManager.SetChartGrasstypeColor(GrassType.Lucerne,      checkBox_APC_lucerne.BackColor);
            ChartManager.SetChartGrasstypeColor(GrassType.Kikuyu,       checkBox_APC_kikuyu.BackColor);
            ChartManager.SetChartGrasstypeColor(GrassType.Cocksfoot,    checkBox_APC_cocksfoot.BackColor);
            ChartManager.SetChartGrasstypeColor(GrassType.Tall_Fescue,  checkBox_APC_TallFescue.BackColor);
            ChartManager.SetChartGrasstypeColor(GrassType.Bluegrass,    checkBox_APC_Bluegrass.BackColor);
            ChartManager.SetChartGrasstypeColor(GrassType.Timothy,      checkBox_APC_timothy.BackColor);

            GT_Manager.splashStatus = "Loading user settings...";
            // Settings are applied before ReloadFarmWalks because selecting the first walk draws
            // the grid and chart. That drawing uses the GrassMaster type, units and chart type
            // these settings establish.
            ApplyUserSettings();
            // Selecting index 0 inside ReloadFarmWalks raises SelectedIndexChanged, so the first
            // walk is loaded and drawn while the form is still being constructed.
            ReloadFarmWalks();
            RegisterEventHandlers();

            // Both entering and leaving chart tab page 1 call HideToolTip, so a tooltip left over
            // from a chart point does not remain showing.
            tabControl.TabPages[1].MouseEnter += HideToolTip;
            tabControl.TabPages[1].MouseLeave += HideToolTip;

            // Enables zoom on the X axis of the first chart area. Together with the MouseWheel
            // handler, this lets paddocks be zoomed with the wheel.
            GT_Manager.Chart.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            GT_Manager.Chart.MouseWheel += chData_MouseWheel;

            GrassTrack.Serial_Classes.SerialManager.Event_DownloadComplete += new EventHandler(OnSerialManager_DL_Complete);
            GrassTrack.Serial_Classes.SerialManager.Event_GM_StatusChange += new EventHandler(OnGMStatusChange);

            Console.WriteLine("------------Initialization Complete------------\n");

            // Flagged only after every manager, setting and event handler above is in place. The
            // update checks below may show blocking message boxes.
            GT_Manager.StartupComplete = true;
            GT_Manager.splashStatus = "Loading...please wait";

            // Both the program check and the firmware check run only when startup checking is
            // enabled. Otherwise ApplyUserSettings has already set the firmware labels to their
            // unknown state.
            if(Settings.Default.UpdateAutocheck)
            {
                /* Check for GrassTrack updates */
                if (GrassTrackUpdateAvailable())
                {
                    // The dialog is shown before the labels change, so the options tab text is
                    // updated whatever the user answers.
                    DialogResult update_confirmation_dialog = MessageBox.Show("A new version of GrassTrack is available for download. Would you like to download and install it now?", "Update available", MessageBoxButtons.YesNo);

                    l_updatestatus.Text = "Update available: GrassTrack " + GetLatestGrassTrackVersion();
                    b_updatebutton.Text = "Update now";

                    if (update_confirmation_dialog == DialogResult.Yes)
                    { OpenDownloadURL_for_GrassTrack(); }
                }
                else
                {
                    l_updatestatus.Text = "No new updates found.";
                    b_updatebutton.Text = "Check for updates";
                }
                /* Check for GMP updates */
                float latest_GMP_firmwareVersion = GetLatestGMPFirmwareVersionNumber();

                // A returned version of 0 is treated as a failed lookup, not as a real version.
                // The firmware status then stays unknown and the saved latest version is left
                // unchanged.
                if (latest_GMP_firmwareVersion == 0)
                {
                    MessageBox.Show("Unable to retrieve latest firmware version from the Fernbrook Instruments website. Please ensure you have a connection to the internet and try again. This can also be caused by an issue with older versions of Windows.", "Error");
                    l_gmp_firmwareVersion.Text = "Unknown";
                    l_firmwareVersionStatus.Text = "A firmware update may be available for your GrassMaster Pro. Click Check Firmware Version for more information.";
                }
                else
                {
                    // The saved latest version is overwritten only on a successful lookup. The
                    // comparisons below read it back from Settings.Default.
                    Settings.Default.GrassMasterProLatestFirmwareVersion = latest_GMP_firmwareVersion;
                    Console.WriteLine("GT: Current Firmware Ver: " + Settings.Default.GrassMasterProCurrentFirmwareVersion.ToString() + ", Latest Firmware Ver: " + Settings.Default.GrassMasterProLatestFirmwareVersion.ToString());

                    l_gmp_firmwareVersion.Text = Settings.Default.GrassMasterProCurrentFirmwareVersion.ToString();
                    // A current version of 0 means it is not known, so it cannot count as up to
                    // date. For example, current 1.3 and latest 1.3 is up to date and the update
                    // button is disabled. Current 1.2 and latest 1.3 falls to the last branch and
                    // enables it. Current 0 shows Unknown.
                    if (Settings.Default.GrassMasterProCurrentFirmwareVersion >= Settings.Default.GrassMasterProLatestFirmwareVersion && Settings.Default.GrassMasterProCurrentFirmwareVersion != 0)
                    {
                        l_firmwareVersionStatus.Text = "Firmware is up to date!";
                        b_updateGMP_firmware.Enabled = false;
                    }
                    else if (Settings.Default.GrassMasterProCurrentFirmwareVersion == 0)
                    {
                        l_gmp_firmwareVersion.Text = "Unknown";
                        l_firmwareVersionStatus.Text = "A firmware update may be available for your GrassMaster Pro. Click Check Firmware Version for more information.";
                    }
                    else
                    {
                        l_firmwareVersionStatus.Text = "A firmware update (" + Settings.Default.GrassMasterProLatestFirmwareVersion.ToString() + ") is available for your GrassMaster Pro. Click the Update Firmware button to install the latest software on your GrassMaster Pro.";
                        b_updateGMP_firmware.Enabled = true;
                    }
                }
            }

            // Set outside the update check, so the installed version label is always filled in.
            l_currentversion.Text = "GrassTrack " + Settings.Default.GrassTrackVersion;
        }
        private void InitializeFolders()
        {
            try
            {
                // ApplicationData is the roaming per-user folder. Path.Combine appends the
                // GrassTrack/CSV subpath, and Windows accepts the forward slash as a separator.
                string sDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GrassTrack/CSV");

                if (!Directory.Exists(sDataFolder))
                {
                    // CreateDirectory also creates the missing GrassTrack parent folder in the
                    // same call.
                    Directory.CreateDirectory(sDataFolder);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the form keeps starting even if the folder cannot
                // be created.
                Console.WriteLine("Error in creating GrassTrack CSV directory :\n" + ex.ToString());
            }
        }
        private void ApplyUserSettings()
        {
            try
            {
                // Everything in this method runs inside one try block. If LoadOptionsTab or any
                // later step throws, the remaining steps are skipped and the error is only logged.
                LoadOptionsTab();

                // The three checks are independent. If GrassMasterType matches none of them, both
                // info labels keep their designer text.
                if (Settings.Default.GrassMasterType == GrassMasterVersion.PRO)
                {
                    dataViewInfo_datagrid.Text = "Showing data from GrassMaster Pro";
                    dataViewInfo_chart.Text = "Showing data from GrassMaster Pro";
                }
                if (Settings.Default.GrassMasterType == GrassMasterVersion.TWO)
                {
                    dataViewInfo_datagrid.Text = "Showing data from GrassMaster II";
                    dataViewInfo_chart.Text = "Showing data from GrassMaster II";
                }
                if (Settings.Default.GrassMasterType == GrassMasterVersion.ONE)
                {
                    dataViewInfo_datagrid.Text = "Showing data from GrassMaster I";
                    dataViewInfo_chart.Text = "Showing data from GrassMaster I";
                }     

                // Column headers and chart labels depend on the GrassMaster type and units, so
                // they are refreshed after the options tab has been loaded from settings.
                DataGridManager.ReloadColumnHeaders();
                RefreshChartTabLabels();
                RefreshFeedWedgeOptionLabels();
                
                // A ChartType of MassPerArea maps to the cover-per-area radio button.
                if (Settings.Default.ChartType == ChartType.MassPerArea)
                {
                    r_ct_massPerArea.Checked = true;
                    r_ct_mass.Checked = false;
                }
                if (Settings.Default.ChartType == ChartType.Mass)
                {
                    r_ct_massPerArea.Checked = false;
                    r_ct_mass.Checked = true;
                }

                // The ordering type is reset to GrassValue on every startup, whatever value was
                // saved before.
                Settings.Default.ChartOrderingType = ChartOrderingType.GrassValue;

                if (Settings.Default.UpdateAutocheck)
                {
                    // With startup checking on, the firmware labels are left as they are here,
                    // because the constructor fills them after its online check.
                    c_update_startupcheck.Checked = true;
                } 
                else
                {
                    c_update_startupcheck.Checked = false;
                    l_gmp_firmwareVersion.Text = "Unknown";
                    l_firmwareVersionStatus.Text = "A firmware update may be available for your GrassMaster Pro. Click Check Firmware Version for more information.";
                    // Without an online check there is no known latest version, so firmware
                    // updating is disabled until the user checks manually.
                    b_updateGMP_firmware.Enabled = false;
                }

                /* Set serial connect timeout to default */
                GrassTrack.Serial_Classes.SerialManager.SetTimeout(GrassTrack.Properties.Settings.Default.GrassMasterType);

                Console.WriteLine("*\tUser Options loaded and applied: \t");  
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error in loaded User Options file :" + ex.ToString());
            }
        }
        #endregion


        /* timer update */
        private void updateTimer_tick(object sender, EventArgs e)
        {
            // The timer's own interval is passed on each tick, so SerialManager can count elapsed
            // time in steps of that interval.
            GrassTrack.Serial_Classes.SerialManager.Update(timer_update.Interval);
        }

        /* Form Events */
        private void GM_SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a worker thread, not the UI thread. All parsing is
            // left to SerialManager.HandleIncomingData.
            GrassTrack.Serial_Classes.SerialManager.HandleIncomingData(sender, e);
        }
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Only actual selection attempts are checked. Deselecting events pass through
            // unchanged.
            if (e.Action == TabControlAction.Selecting)
            {
                if (e.TabPage.Enabled == false)
                {   //  Indicates the mouse pointer is over a disabled tab page so do not allow switching to tha tab
                    e.Cancel = true;
                }
            }
        }
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Tab page 1 is the chart tab, the one whose resizing is handled in
            // GrassTrackForm_Resize. The tooltip is active only there.
            if (tabControl.SelectedTab != tabControl.TabPages[1])
            {   //  Hide tooltip if it was showing
                tooltip.Active = false;
            }
            else
            {
                tooltip.Active = true;
            }
        }
        /*
         * 
         * --------IMPORT/EXPORT TAB UI------------
         * 
         */
        private FarmWalk CurrentFarmWalk
        {
            get
            {
                // Indexes the farm walk list by the date selector's position, which only holds
                // while the selector items are filled from that list in the same order. With no
                // item selected the index is -1 and there is no current walk.
                if (dateSelector1.SelectedIndex < 0)
                {
                    return null;
                }
                return FarmWalkManager.FarmWalks[dateSelector1.SelectedIndex];
            }
        }
        private void dateSelector1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Mirrors the choice into the second date selector. Its handler sets this index back
            // to the same value, and a ComboBox raises SelectedIndexChanged only when the index
            // actually changes, so the two handlers do not loop.
            dateSelector2.SelectedIndex = dateSelector1.SelectedIndex;

            // Every walk is unloaded before the chosen one loads, so only one farm walk's data is
            // held at a time.
            FarmWalkManager.UnloadAllFarmWalks();
            
            CurrentFarmWalk.Load();

            // Clears the surplus highlight and its total, because they were worked out for the
            // previous walk.
            ResetChartOptions();

            if (FarmWalkManager.FarmWalks.Count > 0)
            {
                if (Settings.Default.GrassMasterType == GrassMasterVersion.PRO)
                {
                    // If every entry date is DateTime.MinValue, the walk has no usable dates. The
                    // date range falls back to the defaults, and the paddock number range is not
                    // taken from the walk.
                    if (CurrentFarmWalk.EntryDatesAreAllMinValue())
                    {
                        SetDataDateRangeAsDefault();
                    }
                    else
                    {
                        // Otherwise the range filters are widened to cover exactly this walk. For
                        // example, a walk with paddocks 3 to 40 sets From to 3 and To to 40.
                        DataStartDate       = CurrentFarmWalk.MinDataDate;
                        DataEndDate         = CurrentFarmWalk.MaxDataDate;
                        PaddockNumberFrom   = CurrentFarmWalk.MinPaddockNumber;
                        PaddockNumberTo     = CurrentFarmWalk.MaxPaddockNumber;
                    }

                    // Cover totals by grass type are recalculated for the chosen date and paddock
                    // range. This happens only for GrassMaster Pro.
                    UpdateAPCTexts(DataStartDate, DataEndDate, PaddockNumberFrom, PaddockNumberTo);
                }
                else
                {
                    // Other GrassMaster types get the full span of the From picker, from its
                    // MinDate to its MaxDate, instead of a range taken from the walk.
                    DataStartDate = dateTimePicker_dataRange_From.MinDate;
                    DataEndDate = dateTimePicker_dataRange_From.MaxDate;
                }
                
                DataGridManager.Load(CurrentFarmWalk);

                // Paddocks hidden from the chart are shown again whenever a different walk is
                // chosen.
                ChartManager.ResetHiddenPaddocks();

                RedrawChart();

                UpdateChartStatusText(Settings.Default.GrassMasterType);
            }
        }
        private void dateSelector2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Routes every choice through dateSelector1, whose handler does the actual loading.
            dateSelector1.SelectedIndex = dateSelector2.SelectedIndex;
        }
        private void ReloadFarmWalks()
        {
            // Both selectors are cleared first, so stale dates do not stay listed when the walk
            // list shrinks or becomes empty.
            dateSelector1.Items.Clear();
            dateSelector2.Items.Clear();
            
            FarmWalkManager.RegenerateFarmWalksList();
            
            if (FarmWalkManager.FarmWalks.Count == 0)
            {
                // With no walks, both selectors stay empty with no selection, and CurrentFarmWalk
                // returns null.
                return;
            }

            foreach (FarmWalk farmWalk in FarmWalkManager.FarmWalks)
            {
                // Items are added in the same order as FarmWalkManager.FarmWalks. CurrentFarmWalk
                // and RedrawDataGrid_and_Chart rely on this to look up walks by selector index.
                // The item shown is the walk's DateTime, formatted under the thread culture.
                dateSelector1.Items.Add(farmWalk.DateTime);
                dateSelector2.Items.Add(farmWalk.DateTime);
            }

            // Selects the first walk in list order and triggers its loading through
            // SelectedIndexChanged.
            dateSelector1.SelectedIndex = 0;
        }
        /*
         * 
         * --------GENERAL UI STUFF------------
         * 
         */
        public void RedrawDataGrid_and_Chart()
        {
            // Labels and column headers are refreshed even when there is no data. Feed wedge
            // options are cleared before the chart is redrawn.
            RefreshChartTabLabels();
            ClearFeedWedgeOptions();
            // The chart redraw and the grid load are skipped when there are no walks. Indexing
            // FarmWalks by the selector position needs at least one walk.
            if (FarmWalkManager.FarmWalks.Count > 0)
            {
                RedrawChart();
            }
            DataGridManager.RefreshColumnHeaders();
            if (FarmWalkManager.FarmWalks.Count > 0)
            {
                DataGridManager.Load(FarmWalkManager.FarmWalks[dateSelector1.SelectedIndex]);
            }
        }
        private void GrassTrackForm_Resize(object sender, EventArgs e)
        {
            /* Stop the chart from collapsing when the window is resized */
            if (tabControl.SelectedIndex == 1)
            {
                // Only done while the chart tab is showing. Other tabs resize without touching the
                // chart.
                ChartManager.ResetChartHeight();
            }
        }
        private void b_crashTest_Click(object sender, EventArgs e)
        {
            int[] x = new int[] { 2,3,2 };
            x[5] = 2;
        }

        protected override void WndProc(ref Message m)
        {
            bool handled = false;
            // Every window message is passed to USBClass, which picks out the device change
            // notices it registered for with this form's handle. It then raises USBDeviceAttached
            // or USBDeviceRemoved. The message always continues to base.WndProc afterwards.
            USBPort.ProcessWindowsMessage(m.Msg, m.WParam, m.LParam, ref handled);
            base.WndProc(ref m);
        }
        

        #region Detect GM/Autoconnect
        /*
         * ////////////////////////////////////
         *          UTILITIES
         * ////////////////////////////////////
         */
        #region USB Detecting/Autoconnect

        private void InitializeUSBPort()
        {
            // USBPort must exist before the form receives messages. WndProc calls it for every
            // message.
            USBPort = new USBClass();

            ListOfUSBDeviceProperties = new List<USBClass.DeviceProperties>();
            USBPort.USBDeviceAttached += new USBClass.USBDeviceEventHandler(USBPort_USBDeviceAttached);
            USBPort.USBDeviceRemoved += new USBClass.USBDeviceEventHandler(USBPort_USBDeviceRemoved);
            // Device change notices are sent to this form's handle, which is how they reach
            // WndProc.
            USBPort.RegisterForDeviceChange(true, this.Handle);
            if (Settings.Default.SerialConnectionType == SerialConnectionType.Auto)
            {
                // Auto-connect at startup applies only with automatic detection. A manual
                // connection uses the port chosen on the options tab.
                if (USBClass.GetUSBDevice(GMP_DEVID, ref ListOfUSBDeviceProperties, false))
                {
                    // Once the device is found, the status is marked Connected even if no COM port
                    // name is found below. In that case AutoConnectionPort keeps its earlier
                    // value.
                    Settings.Default.SerialConnectionStatus = SerialConnectionStatus.Connected;

                    // The registry can list ports for device instances that are no longer plugged
                    // in. Only names that also appear in SerialPort.GetPortNames are used, and the
                    // last such present port wins. For example, registry ports COM3 and COM7 with
                    // present ports COM1 and COM7 give COM7.
                    List<string> gmp_com_ids = ComPortNames(GMP_VID, GMP_PID);
                    if (gmp_com_ids.Count > 0)
                    {
                        foreach (string port in SerialPort.GetPortNames())
                        {
                            if (gmp_com_ids.Contains(port)) { Settings.Default.AutoConnectionPort = port; }
                        }
                    }


                    Console.WriteLine("GMP autoconnected on " + Settings.Default.AutoConnectionPort);
                }
            }
        }
        private void USBPort_USBDeviceAttached(object sender, USBClass.USBDeviceEventArgs e)
        {
            // Attach notices arrive for any USB device. While a connection is already recorded,
            // they are ignored so the chosen port is not replaced.
            if (Settings.Default.SerialConnectionStatus == SerialConnectionStatus.Connected)
            {     // If already connected, ignore
                return;
            }
            // Unlike InitializeUSBPort, this check does not look at SerialConnectionType. A
            // GrassMaster Pro plugged in later sets the automatic port even with a manual
            // connection type.
            if (USBClass.GetUSBDevice(GMP_DEVID, ref ListOfUSBDeviceProperties, false))
            {
                Settings.Default.SerialConnectionStatus = SerialConnectionStatus.Connected;

                List<string> gmp_com_ids = ComPortNames(GMP_VID, GMP_PID);
                if (gmp_com_ids.Count > 0)
                {
                    foreach (string port in SerialPort.GetPortNames())
                    {
                        if (gmp_com_ids.Contains(port)) { Settings.Default.AutoConnectionPort = port; }
                    }
                }

                Console.WriteLine("GMP autoconnected on " + Settings.Default.AutoConnectionPort);
            }
        }
        private void USBPort_USBDeviceRemoved(object sender, USBClass.USBDeviceEventArgs e)
        {
            if(Settings.Default.SerialConnectionStatus == SerialConnectionStatus.Disconnected) { 
                return; 
            }
            
            // Remove notices also arrive for other devices. The status becomes Disconnected only
            // if the GrassMaster Pro ID can no longer be found.
            if (!USBClass.GetUSBDevice(GMP_DEVID, ref ListOfUSBDeviceProperties, false))
            {
                Settings.Default.SerialConnectionStatus = SerialConnectionStatus.Disconnected;
                Console.WriteLine("GMP disconnected from usb");
            }
        }
        #endregion
        
        #region Com Port Detecting
        private List<string> ComPortNames( String VID, String PID )
        {
            // The dot in the pattern matches any single separator character between the vendor and
            // product parts. IgnoreCase lets uppercase registry key names match. For example,
            // VID_0403&PID_6001 matches.
            var pattern = new Regex(string.Format("^VID_{0}.PID_{1}", VID, PID), RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();
            RegistryKey enumKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            // Searches every bus under the Enum key, reads PortName from each matching device
            // instance's Device Parameters key, and adds it. The list can hold several names and
            // may include instances that are not currently attached.
            foreach (String bus in enumKey.GetSubKeyNames())
            {
                RegistryKey busKey = enumKey.OpenSubKey(bus);
                foreach (String device in busKey.GetSubKeyNames())
                {
                    if (pattern.Match(device).Success)
                    {
                        RegistryKey deviceKey = busKey.OpenSubKey(device);
                        foreach (String instance in deviceKey.GetSubKeyNames())
                        {
                            RegistryKey parametersKey = deviceKey.OpenSubKey(instance).OpenSubKey("Device Parameters");
                            comports.Add((string)parametersKey.GetValue("PortName"));
                        }
                    }
                }
            }
            
            return comports;
        }
       /////////////////

        #endregion
        #endregion


      

        /* Event Delegate Function Definitions */
        private void OnSerialManager_DL_Complete(object sender, EventArgs e)
        {

        }

        #region RightClickMenus

        private void rightClick_Copy_Click(object sender, EventArgs e)
        {
            // Nothing is copied when no cells are selected, so the clipboard keeps its current
            // contents.
            if (rawData_GridView.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                try
                {
                    // Clipboard access can throw when another process holds the clipboard. This is
                    // caught and logged, so a failed copy does not end the program.
                    Clipboard.SetDataObject(
                        rawData_GridView.GetClipboardContent());
                }
                catch (Exception ex) 
                {
                    Console.WriteLine(ex.ToString());
                    Console.WriteLine("Error: Copying data grid view to clipboard threw an exception!");
                }
            }
        }
        private void b_exportSpreadsheet_Click(object sender, EventArgs e)
        {
            // The export window receives this form through PFORM. Show is modeless, so the main
            // form is disabled to block input while the window is open.
            ExportSpreadsheetWindow exportWindow = new ExportSpreadsheetWindow();
            exportWindow.PFORM = this;
            Enabled = false;
            exportWindow.Show();
        }

        #endregion
        #region ResetLabels

        private void RefreshChartTabLabels()
        {
            if (Settings.Default.GrassMasterType == GrassMasterVersion.PRO)
            {
                // The two radio buttons show the units for cover per area and for total dry
                // matter. Those units come from GT_Manager's units settings.
                r_ct_massPerArea.Text = "Cover (" + GT_Manager.UnitsAsString_mass_per_area() + ")";
                r_ct_mass.Text = "Total dry matter (" + GT_Manager.UnitsAsString_mass() + ")";
            }

            if (Settings.Default.GrassMasterType == GrassMasterVersion.TWO || Settings.Default.GrassMasterType == GrassMasterVersion.ONE)
            {
                r_ct_massPerArea.Text = "Dry matter total (" + GT_Manager.UnitsAsString_mass() + ")";
                l_pregrazeCover.Text  = "Pre-grazing cover ("  + GT_Manager.UnitsAsString_mass() + ")" + ":";
                l_postgrazeCover.Text = "Post-grazing cover (" + GT_Manager.UnitsAsString_mass() + ")" + ":";
            }


            

            RefreshFeedWedgeOptionLabels();
            RefreshChartTitles();
        }

        private void RefreshChartTitles()
        {
            if (Settings.Default.ChartType == ChartType.MassPerArea)
            {
                // Axes[1] of the chart area is its Y axis. Its title follows the chosen chart
                // type.
                GT_Manager.Chart.ChartAreas["ChartArea1"].Axes[1].Title = "Cover (" + GT_Manager.UnitsAsString_mass_per_area() + ")";
            }
            else
            {
                GT_Manager.Chart.ChartAreas["ChartArea1"].Axes[1].Title = "Total dry matter (" + GT_Manager.UnitsAsString_mass() + ")";
            }

            if (Settings.Default.GrassMasterType == GrassMasterVersion.TWO || Settings.Default.GrassMasterType == GrassMasterVersion.ONE)
            {
                GT_Manager.Chart.ChartAreas["ChartArea1"].Axes[1].Title = "Dry matter total (" + GT_Manager.UnitsAsString_mass() + ")";
            }
        }
        #endregion

        private void chartFeedWedge_AxisViewChanged(object sender, ViewEventArgs e)
        {
            // Called whenever the user zooms or scrolls an axis view, so the chart height is
            // recalculated for the new view.
            ChartManager.ResetChartHeight();
        }
        private void chartFeedWedge_PostPaint(object sender, ChartPaintEventArgs e)
        {
            // PostPaint is raised once for each chart element. The zoom labels are drawn only on
            // the pass for the whole chart, so they are drawn once per paint.
            if (e.ChartElement is Chart)
            {
                ChartManager.ResetZoomModeLabels(e.ChartGraphics.Graphics);
            }
        }
        private void ResetChartOptions()
        {
            // The surplus panel stays disabled until it is enabled again elsewhere, which prevents
            // a surplus from being shown before a feed wedge exists.
            panel_surplus.Enabled = false;
            
            checkBox_highlightSurplus.Checked = false;
            t_surplus.Text = "";
        }
        private void b_printChart_Click(object sender, EventArgs e)
        {
            // Printing is refused when the ChartData series has no points, so an empty chart is
            // never sent to the print window.
            if (GT_Manager.Chart.Series["ChartData"].Points.Count == 0) { MessageBox.Show("There are no paddocks on the chart."); return; }

            // The selected item is the walk's DateTime added in ReloadFarmWalks. Its text, in the
            // thread culture set at startup, is passed to the print window. As with export, the
            // main form is disabled while the modeless window is open.
            ChartPrintWindow printWindow = new ChartPrintWindow(dateSelector1.SelectedItem.ToString());
            printWindow.PFORM = this;
            Enabled = false;
            printWindow.Show();
        }
    }
}
