using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace GrassTrack{
	
	internal partial class GrassTrackForm : Form {
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrassTrackForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.timer_update = new System.Windows.Forms.Timer(this.components);
			this.chartsTab = new System.Windows.Forms.TabPage();
			this.groupBox_paddockNumberRange = new System.Windows.Forms.GroupBox();
			this.numericUpDown_paddockNum_To = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_paddockNum_From = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox_dataDateRange = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.dateTimePicker_dataRange_To = new System.Windows.Forms.DateTimePicker();
			this.label11 = new System.Windows.Forms.Label();
			this.dateTimePicker_dataRange_From = new System.Windows.Forms.DateTimePicker();
			this.groupbox_ChartStats = new System.Windows.Forms.GroupBox();
			this.checkBox_APC_timothy = new System.Windows.Forms.CheckBox();
			this.checkBox_APC_Bluegrass = new System.Windows.Forms.CheckBox();
			this.checkBox_APC_TallFescue = new System.Windows.Forms.CheckBox();
			this.checkBox_APC_cocksfoot = new System.Windows.Forms.CheckBox();
			this.checkBox_APC_kikuyu = new System.Windows.Forms.CheckBox();
			this.apc_timothy = new System.Windows.Forms.Label();
			this.apc_bluegrass = new System.Windows.Forms.Label();
			this.apc_tallfescue = new System.Windows.Forms.Label();
			this.apc_cocksfoot = new System.Windows.Forms.Label();
			this.apc_kikuyu = new System.Windows.Forms.Label();
			this.apc_total_mass = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.apc = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.checkBox_APC_lucerne = new System.Windows.Forms.CheckBox();
			this.checkBox_APC_plantain = new System.Windows.Forms.CheckBox();
			this.checkBox_APC_chicory = new System.Windows.Forms.CheckBox();
			this.checkBox_APC_ryegrass = new System.Windows.Forms.CheckBox();
			this.checkBox_APC_ryeClover = new System.Windows.Forms.CheckBox();
			this.apc_lucerne = new System.Windows.Forms.Label();
			this.apc_plantain = new System.Windows.Forms.Label();
			this.apc_chicory = new System.Windows.Forms.Label();
			this.apc_Ryegrass = new System.Windows.Forms.Label();
			this.apc_RyeClover = new System.Windows.Forms.Label();
			this.groupBox_chart_ordertype = new System.Windows.Forms.GroupBox();
			this.r_order_padnum = new System.Windows.Forms.RadioButton();
			this.r_order_grassvalue = new System.Windows.Forms.RadioButton();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.b_resetHiddenPaddocks = new System.Windows.Forms.Button();
			this.dateSelector2 = new System.Windows.Forms.ComboBox();
			this.dataViewInfo_chart = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.b_printchart = new System.Windows.Forms.Button();
			this.groupBox_chart_feedwedge = new System.Windows.Forms.GroupBox();
			this.panel_surplus = new System.Windows.Forms.Panel();
			this.checkBox_highlightSurplus = new System.Windows.Forms.CheckBox();
			this.t_surplus = new System.Windows.Forms.TextBox();
			this.l_surplusTotal = new System.Windows.Forms.Label();
			this.b_resetfeedwedge = new System.Windows.Forms.Button();
			this.button_plotFeedWedge = new System.Windows.Forms.Button();
			this.input_postgrazeCover = new System.Windows.Forms.TextBox();
			this.l_postgrazeCover = new System.Windows.Forms.Label();
			this.input_pregrazeCover = new System.Windows.Forms.TextBox();
			this.l_pregrazeCover = new System.Windows.Forms.Label();
			this.groupBox_charttype = new System.Windows.Forms.GroupBox();
			this.r_ct_mass = new System.Windows.Forms.RadioButton();
			this.r_ct_massPerArea = new System.Windows.Forms.RadioButton();
			this.groupBox_chart = new System.Windows.Forms.GroupBox();
			this.chartGT = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.novelLogoPBOX = new System.Windows.Forms.PictureBox();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.dataViewTab = new System.Windows.Forms.TabPage();
			this.dataGridDisplayOptionsGroup = new System.Windows.Forms.GroupBox();
			this.dateSelector1 = new System.Windows.Forms.ComboBox();
			this.dataViewInfo_datagrid = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.b_exportSpreadsheet = new System.Windows.Forms.Button();
			this.rawData_GridView = new System.Windows.Forms.DataGridView();
			this.RCM_datagrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.rightClick_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.downloadTab = new System.Windows.Forms.TabPage();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.download_percText = new GrassTrack.RichTextBoxViewOnly();
			this.l_gmStatusText2 = new System.Windows.Forms.Label();
			this.b_downloadStop = new System.Windows.Forms.Button();
			this.b_downloadStart = new System.Windows.Forms.Button();
			this.statusBar_download_large = new System.Windows.Forms.ProgressBar();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.t_downloadInstructions = new GrassTrack.RichTextBoxViewOnly();
			this.uploadTab = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.b_upload_importFromCSV = new System.Windows.Forms.Button();
			this.b_deleteAllUploadRows = new System.Windows.Forms.Button();
			this.b_upload = new System.Windows.Forms.Button();
			this.b_uploadAddPaddockData = new System.Windows.Forms.Button();
			this.uploadData_GridView = new System.Windows.Forms.DataGridView();
			this.UploadCol_PaddockNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UploadCol_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UploadCol_Area = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UploadCol_GrassType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.UploadCol_Delete = new System.Windows.Forms.DataGridViewButtonColumn();
			this.optionsTab = new System.Windows.Forms.TabPage();
			this.g_GMP_firmwareOptions = new System.Windows.Forms.GroupBox();
			this.l_firmwareVersionStatus = new System.Windows.Forms.Label();
			this.b_refreshGMP_firmwareVersionLabel = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.l_gmp_firmwareVersion = new System.Windows.Forms.Label();
			this.b_updateGMP_firmware = new System.Windows.Forms.Button();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.c_update_startupcheck = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.l_updatestatus = new System.Windows.Forms.Label();
			this.l_currentversion = new System.Windows.Forms.Label();
			this.b_updatebutton = new System.Windows.Forms.Button();
			this.groupBox_options_gmconnectionsettings = new System.Windows.Forms.GroupBox();
			this.b_options_rescan_comports = new System.Windows.Forms.Button();
			this.checkBox_options_gmp_autodetect = new System.Windows.Forms.CheckBox();
			this.l_options_comport = new System.Windows.Forms.Label();
			this.c_options_comPortSelect = new System.Windows.Forms.ComboBox();
			this.r_options_gm1 = new System.Windows.Forms.RadioButton();
			this.r_options_gm2 = new System.Windows.Forms.RadioButton();
			this.r_options_gmPro = new System.Windows.Forms.RadioButton();
			this.unitsGroupBox = new System.Windows.Forms.GroupBox();
			this.r_options_lbac = new System.Windows.Forms.RadioButton();
			this.r_options_kgha = new System.Windows.Forms.RadioButton();
			this.helpTab = new System.Windows.Forms.TabPage();
			this.g_help = new System.Windows.Forms.GroupBox();
			this.l_return_helptopics_home = new System.Windows.Forms.LinkLabel();
			this.p_helptopics = new System.Windows.Forms.Panel();
			this.l_helpTopicsTitle = new System.Windows.Forms.Label();
			this.l_help_topic_downloads = new System.Windows.Forms.LinkLabel();
			this.l_help_topic_uploads = new System.Windows.Forms.LinkLabel();
			this.l_help_topic_about = new System.Windows.Forms.LinkLabel();
			this.l_help_topic_chart = new System.Windows.Forms.LinkLabel();
			this.l_help_topic_connections = new System.Windows.Forms.LinkLabel();
			this.l_help_topic_datatab = new System.Windows.Forms.LinkLabel();
			this.TextBox_RTF_HelpTopic_Display = new GrassTrack.RichTextBoxViewOnly();
			this.goToDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RCM_chart = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.hidePaddockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.serialPortGT = new System.IO.Ports.SerialPort(this.components);
			this.toolTipHelper = new System.Windows.Forms.ToolTip(this.components);
			this.statusStrip_GM_Status = new System.Windows.Forms.StatusStrip();
			this.l_gmStatusText1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusBar_download_small = new System.Windows.Forms.ToolStripProgressBar();
			this.logoPanel = new System.Windows.Forms.Panel();
			this.timer_download = new System.Windows.Forms.Timer(this.components);
			this.chartsTab.SuspendLayout();
			this.groupBox_paddockNumberRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_paddockNum_To)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_paddockNum_From)).BeginInit();
			this.groupBox_dataDateRange.SuspendLayout();
			this.groupbox_ChartStats.SuspendLayout();
			this.groupBox_chart_ordertype.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox_chart_feedwedge.SuspendLayout();
			this.panel_surplus.SuspendLayout();
			this.groupBox_charttype.SuspendLayout();
			this.groupBox_chart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartGT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.novelLogoPBOX)).BeginInit();
			this.tabControl.SuspendLayout();
			this.dataViewTab.SuspendLayout();
			this.dataGridDisplayOptionsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rawData_GridView)).BeginInit();
			this.RCM_datagrid.SuspendLayout();
			this.downloadTab.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.uploadTab.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uploadData_GridView)).BeginInit();
			this.optionsTab.SuspendLayout();
			this.g_GMP_firmwareOptions.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox_options_gmconnectionsettings.SuspendLayout();
			this.unitsGroupBox.SuspendLayout();
			this.helpTab.SuspendLayout();
			this.g_help.SuspendLayout();
			this.p_helptopics.SuspendLayout();
			this.RCM_chart.SuspendLayout();
			this.statusStrip_GM_Status.SuspendLayout();
			this.logoPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer_update
			// 
			this.timer_update.Enabled = true;
			this.timer_update.Tick += new System.EventHandler(this.updateTimer_tick);
			// 
			// chartsTab
			// 
			this.chartsTab.BackColor = System.Drawing.Color.White;
			this.chartsTab.Controls.Add(this.groupBox_paddockNumberRange);
			this.chartsTab.Controls.Add(this.groupBox_dataDateRange);
			this.chartsTab.Controls.Add(this.groupbox_ChartStats);
			this.chartsTab.Controls.Add(this.groupBox_chart_ordertype);
			this.chartsTab.Controls.Add(this.groupBox7);
			this.chartsTab.Controls.Add(this.groupBox_chart_feedwedge);
			this.chartsTab.Controls.Add(this.groupBox_charttype);
			this.chartsTab.Controls.Add(this.groupBox_chart);
			this.chartsTab.Location = new System.Drawing.Point(4, 64);
			this.chartsTab.Name = "chartsTab";
			this.chartsTab.Padding = new System.Windows.Forms.Padding(3);
			this.chartsTab.Size = new System.Drawing.Size(1078, 853);
			this.chartsTab.TabIndex = 0;
			this.chartsTab.Text = "Chart";
			// 
			// groupBox_paddockNumberRange
			// 
			this.groupBox_paddockNumberRange.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox_paddockNumberRange.Controls.Add(this.numericUpDown_paddockNum_To);
			this.groupBox_paddockNumberRange.Controls.Add(this.numericUpDown_paddockNum_From);
			this.groupBox_paddockNumberRange.Controls.Add(this.label13);
			this.groupBox_paddockNumberRange.Controls.Add(this.label14);
			this.groupBox_paddockNumberRange.Location = new System.Drawing.Point(804, 443);
			this.groupBox_paddockNumberRange.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_paddockNumberRange.Name = "groupBox_paddockNumberRange";
			this.groupBox_paddockNumberRange.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_paddockNumberRange.Size = new System.Drawing.Size(265, 79);
			this.groupBox_paddockNumberRange.TabIndex = 13;
			this.groupBox_paddockNumberRange.TabStop = false;
			this.groupBox_paddockNumberRange.Text = "Paddock number range";
			// 
			// numericUpDown_paddockNum_To
			// 
			this.numericUpDown_paddockNum_To.Location = new System.Drawing.Point(102, 49);
			this.numericUpDown_paddockNum_To.Maximum = new decimal(new int[] {
			800,
			0,
			0,
			0});
			this.numericUpDown_paddockNum_To.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_paddockNum_To.Name = "numericUpDown_paddockNum_To";
			this.numericUpDown_paddockNum_To.Size = new System.Drawing.Size(95, 22);
			this.numericUpDown_paddockNum_To.TabIndex = 21;
			this.numericUpDown_paddockNum_To.Value = new decimal(new int[] {
			800,
			0,
			0,
			0});
			this.numericUpDown_paddockNum_To.ValueChanged += new System.EventHandler(this.numericUpDown_paddockNum_To_ValueChanged);
			// 
			// numericUpDown_paddockNum_From
			// 
			this.numericUpDown_paddockNum_From.Location = new System.Drawing.Point(102, 22);
			this.numericUpDown_paddockNum_From.Maximum = new decimal(new int[] {
			800,
			0,
			0,
			0});
			this.numericUpDown_paddockNum_From.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_paddockNum_From.Name = "numericUpDown_paddockNum_From";
			this.numericUpDown_paddockNum_From.Size = new System.Drawing.Size(95, 22);
			this.numericUpDown_paddockNum_From.TabIndex = 20;
			this.numericUpDown_paddockNum_From.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_paddockNum_From.ValueChanged += new System.EventHandler(this.numericUpDown_paddockNum_From_ValueChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label13.Location = new System.Drawing.Point(35, 51);
			this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(21, 13);
			this.label13.TabIndex = 19;
			this.label13.Text = "To:";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label14.Location = new System.Drawing.Point(20, 24);
			this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(36, 13);
			this.label14.TabIndex = 17;
			this.label14.Text = "From:";
			// 
			// groupBox_dataDateRange
			// 
			this.groupBox_dataDateRange.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox_dataDateRange.Controls.Add(this.label12);
			this.groupBox_dataDateRange.Controls.Add(this.dateTimePicker_dataRange_To);
			this.groupBox_dataDateRange.Controls.Add(this.label11);
			this.groupBox_dataDateRange.Controls.Add(this.dateTimePicker_dataRange_From);
			this.groupBox_dataDateRange.Location = new System.Drawing.Point(804, 523);
			this.groupBox_dataDateRange.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_dataDateRange.Name = "groupBox_dataDateRange";
			this.groupBox_dataDateRange.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_dataDateRange.Size = new System.Drawing.Size(265, 79);
			this.groupBox_dataDateRange.TabIndex = 12;
			this.groupBox_dataDateRange.TabStop = false;
			this.groupBox_dataDateRange.Text = "Date range";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label12.Location = new System.Drawing.Point(35, 54);
			this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(21, 13);
			this.label12.TabIndex = 19;
			this.label12.Text = "To:";
			// 
			// dateTimePicker_dataRange_To
			// 
			this.dateTimePicker_dataRange_To.CustomFormat = "dd/MM/yyyy";
			this.dateTimePicker_dataRange_To.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_dataRange_To.Location = new System.Drawing.Point(83, 47);
			this.dateTimePicker_dataRange_To.Name = "dateTimePicker_dataRange_To";
			this.dateTimePicker_dataRange_To.Size = new System.Drawing.Size(127, 22);
			this.dateTimePicker_dataRange_To.TabIndex = 18;
			this.dateTimePicker_dataRange_To.ValueChanged += new System.EventHandler(this.dateTimePicker_dataRange_End_ValueChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label11.Location = new System.Drawing.Point(20, 27);
			this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(36, 13);
			this.label11.TabIndex = 17;
			this.label11.Text = "From:";
			// 
			// dateTimePicker_dataRange_From
			// 
			this.dateTimePicker_dataRange_From.CustomFormat = "dd/MM/yyyy";
			this.dateTimePicker_dataRange_From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_dataRange_From.Location = new System.Drawing.Point(83, 20);
			this.dateTimePicker_dataRange_From.Name = "dateTimePicker_dataRange_From";
			this.dateTimePicker_dataRange_From.Size = new System.Drawing.Size(127, 22);
			this.dateTimePicker_dataRange_From.TabIndex = 1;
			this.dateTimePicker_dataRange_From.ValueChanged += new System.EventHandler(this.dateTimePicker_dataRange_Start_ValueChanged);
			// 
			// groupbox_ChartStats
			// 
			this.groupbox_ChartStats.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.groupbox_ChartStats.Controls.Add(this.checkBox_APC_timothy);
			this.groupbox_ChartStats.Controls.Add(this.checkBox_APC_Bluegrass);
			this.groupbox_ChartStats.Controls.Add(this.checkBox_APC_TallFescue);
			this.groupbox_ChartStats.Controls.Add(this.checkBox_APC_cocksfoot);
			this.groupbox_ChartStats.Controls.Add(this.checkBox_APC_kikuyu);
			this.groupbox_ChartStats.Controls.Add(this.apc_timothy);
			this.groupbox_ChartStats.Controls.Add(this.apc_bluegrass);
			this.groupbox_ChartStats.Controls.Add(this.apc_tallfescue);
			this.groupbox_ChartStats.Controls.Add(this.apc_cocksfoot);
			this.groupbox_ChartStats.Controls.Add(this.apc_kikuyu);
			this.groupbox_ChartStats.Controls.Add(this.apc_total_mass);
			this.groupbox_ChartStats.Controls.Add(this.label7);
			this.groupbox_ChartStats.Controls.Add(this.apc);
			this.groupbox_ChartStats.Controls.Add(this.label6);
			this.groupbox_ChartStats.Controls.Add(this.checkBox_APC_lucerne);
			this.groupbox_ChartStats.Controls.Add(this.checkBox_APC_plantain);
			this.groupbox_ChartStats.Controls.Add(this.checkBox_APC_chicory);
			this.groupbox_ChartStats.Controls.Add(this.checkBox_APC_ryegrass);
			this.groupbox_ChartStats.Controls.Add(this.checkBox_APC_ryeClover);
			this.groupbox_ChartStats.Controls.Add(this.apc_lucerne);
			this.groupbox_ChartStats.Controls.Add(this.apc_plantain);
			this.groupbox_ChartStats.Controls.Add(this.apc_chicory);
			this.groupbox_ChartStats.Controls.Add(this.apc_Ryegrass);
			this.groupbox_ChartStats.Controls.Add(this.apc_RyeClover);
			this.groupbox_ChartStats.Location = new System.Drawing.Point(804, 603);
			this.groupbox_ChartStats.Margin = new System.Windows.Forms.Padding(2);
			this.groupbox_ChartStats.Name = "groupbox_ChartStats";
			this.groupbox_ChartStats.Padding = new System.Windows.Forms.Padding(2);
			this.groupbox_ChartStats.Size = new System.Drawing.Size(265, 245);
			this.groupbox_ChartStats.TabIndex = 11;
			this.groupbox_ChartStats.TabStop = false;
			this.groupbox_ChartStats.Text = "Summary";
			// 
			// checkBox_APC_timothy
			// 
			this.checkBox_APC_timothy.AutoSize = true;
			this.checkBox_APC_timothy.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.checkBox_APC_timothy.Checked = true;
			this.checkBox_APC_timothy.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_APC_timothy.Location = new System.Drawing.Point(20, 185);
			this.checkBox_APC_timothy.Name = "checkBox_APC_timothy";
			this.checkBox_APC_timothy.Size = new System.Drawing.Size(69, 17);
			this.checkBox_APC_timothy.TabIndex = 44;
			this.checkBox_APC_timothy.Text = "Timothy:";
			this.checkBox_APC_timothy.UseVisualStyleBackColor = false;
			this.checkBox_APC_timothy.CheckedChanged += new System.EventHandler(this.checkBox_APC_timothy_CheckedChanged);
			// 
			// checkBox_APC_Bluegrass
			// 
			this.checkBox_APC_Bluegrass.AutoSize = true;
			this.checkBox_APC_Bluegrass.BackColor = System.Drawing.Color.Aqua;
			this.checkBox_APC_Bluegrass.Checked = true;
			this.checkBox_APC_Bluegrass.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_APC_Bluegrass.Location = new System.Drawing.Point(20, 167);
			this.checkBox_APC_Bluegrass.Name = "checkBox_APC_Bluegrass";
			this.checkBox_APC_Bluegrass.Size = new System.Drawing.Size(79, 17);
			this.checkBox_APC_Bluegrass.TabIndex = 43;
			this.checkBox_APC_Bluegrass.Text = "Bluegrass:";
			this.checkBox_APC_Bluegrass.UseVisualStyleBackColor = false;
			this.checkBox_APC_Bluegrass.CheckedChanged += new System.EventHandler(this.checkBox_APC_Bluegrass_CheckedChanged);
			// 
			// checkBox_APC_TallFescue
			// 
			this.checkBox_APC_TallFescue.AutoSize = true;
			this.checkBox_APC_TallFescue.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
			this.checkBox_APC_TallFescue.Checked = true;
			this.checkBox_APC_TallFescue.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_APC_TallFescue.Location = new System.Drawing.Point(20, 149);
			this.checkBox_APC_TallFescue.Name = "checkBox_APC_TallFescue";
			this.checkBox_APC_TallFescue.Size = new System.Drawing.Size(83, 17);
			this.checkBox_APC_TallFescue.TabIndex = 42;
			this.checkBox_APC_TallFescue.Text = "Tall Fescue:";
			this.checkBox_APC_TallFescue.UseVisualStyleBackColor = false;
			this.checkBox_APC_TallFescue.CheckedChanged += new System.EventHandler(this.checkBox_APC_TallFescue_CheckedChanged);
			// 
			// checkBox_APC_cocksfoot
			// 
			this.checkBox_APC_cocksfoot.AutoSize = true;
			this.checkBox_APC_cocksfoot.BackColor = System.Drawing.Color.OliveDrab;
			this.checkBox_APC_cocksfoot.Checked = true;
			this.checkBox_APC_cocksfoot.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_APC_cocksfoot.Location = new System.Drawing.Point(20, 131);
			this.checkBox_APC_cocksfoot.Name = "checkBox_APC_cocksfoot";
			this.checkBox_APC_cocksfoot.Size = new System.Drawing.Size(81, 17);
			this.checkBox_APC_cocksfoot.TabIndex = 41;
			this.checkBox_APC_cocksfoot.Text = "Cocksfoot:";
			this.checkBox_APC_cocksfoot.UseVisualStyleBackColor = false;
			this.checkBox_APC_cocksfoot.CheckedChanged += new System.EventHandler(this.checkBox_APC_cocksfoot_CheckedChanged);
			// 
			// checkBox_APC_kikuyu
			// 
			this.checkBox_APC_kikuyu.AutoSize = true;
			this.checkBox_APC_kikuyu.BackColor = System.Drawing.Color.SpringGreen;
			this.checkBox_APC_kikuyu.Checked = true;
			this.checkBox_APC_kikuyu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_APC_kikuyu.Location = new System.Drawing.Point(20, 113);
			this.checkBox_APC_kikuyu.Name = "checkBox_APC_kikuyu";
			this.checkBox_APC_kikuyu.Size = new System.Drawing.Size(60, 17);
			this.checkBox_APC_kikuyu.TabIndex = 40;
			this.checkBox_APC_kikuyu.Text = "Kikuyu";
			this.checkBox_APC_kikuyu.UseVisualStyleBackColor = false;
			this.checkBox_APC_kikuyu.CheckedChanged += new System.EventHandler(this.checkBox_APC_kikuyu_CheckedChanged);
			// 
			// apc_timothy
			// 
			this.apc_timothy.AutoSize = true;
			this.apc_timothy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc_timothy.Location = new System.Drawing.Point(111, 186);
			this.apc_timothy.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc_timothy.Name = "apc_timothy";
			this.apc_timothy.Size = new System.Drawing.Size(46, 13);
			this.apc_timothy.TabIndex = 39;
			this.apc_timothy.Text = "0 kg/ha";
			// 
			// apc_bluegrass
			// 
			this.apc_bluegrass.AutoSize = true;
			this.apc_bluegrass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc_bluegrass.Location = new System.Drawing.Point(111, 168);
			this.apc_bluegrass.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc_bluegrass.Name = "apc_bluegrass";
			this.apc_bluegrass.Size = new System.Drawing.Size(46, 13);
			this.apc_bluegrass.TabIndex = 38;
			this.apc_bluegrass.Text = "0 kg/ha";
			// 
			// apc_tallfescue
			// 
			this.apc_tallfescue.AutoSize = true;
			this.apc_tallfescue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc_tallfescue.Location = new System.Drawing.Point(111, 150);
			this.apc_tallfescue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc_tallfescue.Name = "apc_tallfescue";
			this.apc_tallfescue.Size = new System.Drawing.Size(46, 13);
			this.apc_tallfescue.TabIndex = 37;
			this.apc_tallfescue.Text = "0 kg/ha";
			// 
			// apc_cocksfoot
			// 
			this.apc_cocksfoot.AutoSize = true;
			this.apc_cocksfoot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc_cocksfoot.Location = new System.Drawing.Point(111, 132);
			this.apc_cocksfoot.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc_cocksfoot.Name = "apc_cocksfoot";
			this.apc_cocksfoot.Size = new System.Drawing.Size(46, 13);
			this.apc_cocksfoot.TabIndex = 36;
			this.apc_cocksfoot.Text = "0 kg/ha";
			// 
			// apc_kikuyu
			// 
			this.apc_kikuyu.AutoSize = true;
			this.apc_kikuyu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc_kikuyu.Location = new System.Drawing.Point(111, 114);
			this.apc_kikuyu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc_kikuyu.Name = "apc_kikuyu";
			this.apc_kikuyu.Size = new System.Drawing.Size(46, 13);
			this.apc_kikuyu.TabIndex = 35;
			this.apc_kikuyu.Text = "0 kg/ha";
			// 
			// apc_total_mass
			// 
			this.apc_total_mass.AutoSize = true;
			this.apc_total_mass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc_total_mass.Location = new System.Drawing.Point(157, 222);
			this.apc_total_mass.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc_total_mass.Name = "apc_total_mass";
			this.apc_total_mass.Size = new System.Drawing.Size(29, 13);
			this.apc_total_mass.TabIndex = 34;
			this.apc_total_mass.Text = "0 kg";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(15, 222);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 13);
			this.label7.TabIndex = 33;
			this.label7.Text = "Total Farm Walk DM:";
			// 
			// apc
			// 
			this.apc.AutoSize = true;
			this.apc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc.Location = new System.Drawing.Point(157, 209);
			this.apc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc.Name = "apc";
			this.apc.Size = new System.Drawing.Size(46, 13);
			this.apc.TabIndex = 32;
			this.apc.Text = "0 kg/ha";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(13, 209);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(140, 13);
			this.label6.TabIndex = 31;
			this.label6.Text = "Average Farm Walk Cover:";
			// 
			// checkBox_APC_lucerne
			// 
			this.checkBox_APC_lucerne.AutoSize = true;
			this.checkBox_APC_lucerne.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
			this.checkBox_APC_lucerne.Checked = true;
			this.checkBox_APC_lucerne.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_APC_lucerne.Location = new System.Drawing.Point(20, 95);
			this.checkBox_APC_lucerne.Name = "checkBox_APC_lucerne";
			this.checkBox_APC_lucerne.Size = new System.Drawing.Size(69, 17);
			this.checkBox_APC_lucerne.TabIndex = 30;
			this.checkBox_APC_lucerne.Text = "Lucerne:";
			this.checkBox_APC_lucerne.UseVisualStyleBackColor = false;
			this.checkBox_APC_lucerne.CheckedChanged += new System.EventHandler(this.checkBox_APC_lucerne_CheckedChanged);
			// 
			// checkBox_APC_plantain
			// 
			this.checkBox_APC_plantain.AutoSize = true;
			this.checkBox_APC_plantain.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.checkBox_APC_plantain.Checked = true;
			this.checkBox_APC_plantain.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_APC_plantain.Location = new System.Drawing.Point(20, 77);
			this.checkBox_APC_plantain.Name = "checkBox_APC_plantain";
			this.checkBox_APC_plantain.Size = new System.Drawing.Size(71, 17);
			this.checkBox_APC_plantain.TabIndex = 29;
			this.checkBox_APC_plantain.Text = "Plantain:";
			this.checkBox_APC_plantain.UseVisualStyleBackColor = false;
			this.checkBox_APC_plantain.CheckedChanged += new System.EventHandler(this.checkBox_APC_plantain_CheckedChanged);
			// 
			// checkBox_APC_chicory
			// 
			this.checkBox_APC_chicory.AutoSize = true;
			this.checkBox_APC_chicory.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			this.checkBox_APC_chicory.Checked = true;
			this.checkBox_APC_chicory.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_APC_chicory.Location = new System.Drawing.Point(20, 59);
			this.checkBox_APC_chicory.Name = "checkBox_APC_chicory";
			this.checkBox_APC_chicory.Size = new System.Drawing.Size(67, 17);
			this.checkBox_APC_chicory.TabIndex = 28;
			this.checkBox_APC_chicory.Text = "Chicory:";
			this.checkBox_APC_chicory.UseVisualStyleBackColor = false;
			this.checkBox_APC_chicory.CheckedChanged += new System.EventHandler(this.checkBox_APC_chicory_CheckedChanged);
			// 
			// checkBox_APC_ryegrass
			// 
			this.checkBox_APC_ryegrass.AutoSize = true;
			this.checkBox_APC_ryegrass.BackColor = System.Drawing.Color.Yellow;
			this.checkBox_APC_ryegrass.Checked = true;
			this.checkBox_APC_ryegrass.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_APC_ryegrass.Location = new System.Drawing.Point(20, 41);
			this.checkBox_APC_ryegrass.Name = "checkBox_APC_ryegrass";
			this.checkBox_APC_ryegrass.Size = new System.Drawing.Size(74, 17);
			this.checkBox_APC_ryegrass.TabIndex = 27;
			this.checkBox_APC_ryegrass.Text = "Ryegrass:";
			this.checkBox_APC_ryegrass.UseVisualStyleBackColor = false;
			this.checkBox_APC_ryegrass.CheckedChanged += new System.EventHandler(this.checkBox_APC_clover_CheckedChanged);
			// 
			// checkBox_APC_ryeClover
			// 
			this.checkBox_APC_ryeClover.AutoSize = true;
			this.checkBox_APC_ryeClover.BackColor = System.Drawing.Color.Lime;
			this.checkBox_APC_ryeClover.Checked = true;
			this.checkBox_APC_ryeClover.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_APC_ryeClover.Location = new System.Drawing.Point(20, 23);
			this.checkBox_APC_ryeClover.Name = "checkBox_APC_ryeClover";
			this.checkBox_APC_ryeClover.Size = new System.Drawing.Size(83, 17);
			this.checkBox_APC_ryeClover.TabIndex = 26;
			this.checkBox_APC_ryeClover.Text = "Rye/Clover:";
			this.checkBox_APC_ryeClover.UseVisualStyleBackColor = false;
			this.checkBox_APC_ryeClover.CheckedChanged += new System.EventHandler(this.checkBox_APC_ryegrass_CheckedChanged);
			// 
			// apc_lucerne
			// 
			this.apc_lucerne.AutoSize = true;
			this.apc_lucerne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc_lucerne.Location = new System.Drawing.Point(111, 96);
			this.apc_lucerne.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc_lucerne.Name = "apc_lucerne";
			this.apc_lucerne.Size = new System.Drawing.Size(46, 13);
			this.apc_lucerne.TabIndex = 25;
			this.apc_lucerne.Text = "0 kg/ha";
			// 
			// apc_plantain
			// 
			this.apc_plantain.AutoSize = true;
			this.apc_plantain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc_plantain.Location = new System.Drawing.Point(111, 78);
			this.apc_plantain.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc_plantain.Name = "apc_plantain";
			this.apc_plantain.Size = new System.Drawing.Size(46, 13);
			this.apc_plantain.TabIndex = 24;
			this.apc_plantain.Text = "0 kg/ha";
			// 
			// apc_chicory
			// 
			this.apc_chicory.AutoSize = true;
			this.apc_chicory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc_chicory.Location = new System.Drawing.Point(111, 60);
			this.apc_chicory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc_chicory.Name = "apc_chicory";
			this.apc_chicory.Size = new System.Drawing.Size(46, 13);
			this.apc_chicory.TabIndex = 23;
			this.apc_chicory.Text = "0 kg/ha";
			// 
			// apc_Ryegrass
			// 
			this.apc_Ryegrass.AutoSize = true;
			this.apc_Ryegrass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc_Ryegrass.Location = new System.Drawing.Point(111, 42);
			this.apc_Ryegrass.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc_Ryegrass.Name = "apc_Ryegrass";
			this.apc_Ryegrass.Size = new System.Drawing.Size(46, 13);
			this.apc_Ryegrass.TabIndex = 22;
			this.apc_Ryegrass.Text = "0 kg/ha";
			// 
			// apc_RyeClover
			// 
			this.apc_RyeClover.AutoSize = true;
			this.apc_RyeClover.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.apc_RyeClover.Location = new System.Drawing.Point(111, 24);
			this.apc_RyeClover.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.apc_RyeClover.Name = "apc_RyeClover";
			this.apc_RyeClover.Size = new System.Drawing.Size(46, 13);
			this.apc_RyeClover.TabIndex = 21;
			this.apc_RyeClover.Text = "0 kg/ha";
			// 
			// groupBox_chart_ordertype
			// 
			this.groupBox_chart_ordertype.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox_chart_ordertype.Controls.Add(this.r_order_padnum);
			this.groupBox_chart_ordertype.Controls.Add(this.r_order_grassvalue);
			this.groupBox_chart_ordertype.Location = new System.Drawing.Point(804, 141);
			this.groupBox_chart_ordertype.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_chart_ordertype.Name = "groupBox_chart_ordertype";
			this.groupBox_chart_ordertype.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_chart_ordertype.Size = new System.Drawing.Size(266, 69);
			this.groupBox_chart_ordertype.TabIndex = 10;
			this.groupBox_chart_ordertype.TabStop = false;
			this.groupBox_chart_ordertype.Text = "Order data by:";
			// 
			// r_order_padnum
			// 
			this.r_order_padnum.AutoSize = true;
			this.r_order_padnum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.r_order_padnum.Location = new System.Drawing.Point(17, 42);
			this.r_order_padnum.Margin = new System.Windows.Forms.Padding(2);
			this.r_order_padnum.Name = "r_order_padnum";
			this.r_order_padnum.Size = new System.Drawing.Size(112, 17);
			this.r_order_padnum.TabIndex = 1;
			this.r_order_padnum.Text = "Paddock number";
			this.r_order_padnum.UseVisualStyleBackColor = true;
			this.r_order_padnum.CheckedChanged += new System.EventHandler(this.r_order_padnum_CheckedChanged);
			// 
			// r_order_grassvalue
			// 
			this.r_order_grassvalue.AutoSize = true;
			this.r_order_grassvalue.Checked = true;
			this.r_order_grassvalue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.r_order_grassvalue.Location = new System.Drawing.Point(17, 19);
			this.r_order_grassvalue.Margin = new System.Windows.Forms.Padding(2);
			this.r_order_grassvalue.Name = "r_order_grassvalue";
			this.r_order_grassvalue.Size = new System.Drawing.Size(108, 17);
			this.r_order_grassvalue.TabIndex = 0;
			this.r_order_grassvalue.TabStop = true;
			this.r_order_grassvalue.Text = "Dry matter value";
			this.r_order_grassvalue.UseVisualStyleBackColor = true;
			this.r_order_grassvalue.CheckedChanged += new System.EventHandler(this.r_order_grassvalue_CheckedChanged);
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox7.Controls.Add(this.b_resetHiddenPaddocks);
			this.groupBox7.Controls.Add(this.dateSelector2);
			this.groupBox7.Controls.Add(this.dataViewInfo_chart);
			this.groupBox7.Controls.Add(this.label4);
			this.groupBox7.Controls.Add(this.b_printchart);
			this.groupBox7.Location = new System.Drawing.Point(6, 6);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(1063, 55);
			this.groupBox7.TabIndex = 9;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Display options";
			// 
			// b_resetHiddenPaddocks
			// 
			this.b_resetHiddenPaddocks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.b_resetHiddenPaddocks.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_resetHiddenPaddocks.Location = new System.Drawing.Point(768, 16);
			this.b_resetHiddenPaddocks.Margin = new System.Windows.Forms.Padding(2);
			this.b_resetHiddenPaddocks.Name = "b_resetHiddenPaddocks";
			this.b_resetHiddenPaddocks.Size = new System.Drawing.Size(152, 30);
			this.b_resetHiddenPaddocks.TabIndex = 14;
			this.b_resetHiddenPaddocks.Text = "Reset hidden paddocks";
			this.b_resetHiddenPaddocks.UseVisualStyleBackColor = true;
			this.b_resetHiddenPaddocks.Click += new System.EventHandler(this.b_resetHiddenPaddocks_Click);
			// 
			// dateSelector2
			// 
			this.dateSelector2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dateSelector2.FormattingEnabled = true;
			this.dateSelector2.Location = new System.Drawing.Point(100, 21);
			this.dateSelector2.Name = "dateSelector2";
			this.dateSelector2.Size = new System.Drawing.Size(198, 21);
			this.dateSelector2.TabIndex = 13;
			this.dateSelector2.SelectedIndexChanged += new System.EventHandler(this.dateSelector2_SelectedIndexChanged);
			// 
			// dataViewInfo_chart
			// 
			this.dataViewInfo_chart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataViewInfo_chart.AutoSize = true;
			this.dataViewInfo_chart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dataViewInfo_chart.Location = new System.Drawing.Point(328, 11);
			this.dataViewInfo_chart.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.dataViewInfo_chart.Name = "dataViewInfo_chart";
			this.dataViewInfo_chart.Size = new System.Drawing.Size(84, 13);
			this.dataViewInfo_chart.TabIndex = 11;
			this.dataViewInfo_chart.Text = "DATAVIEWINFO";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(6, 25);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "Farm walk date:";
			// 
			// b_printchart
			// 
			this.b_printchart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.b_printchart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_printchart.Location = new System.Drawing.Point(923, 16);
			this.b_printchart.Margin = new System.Windows.Forms.Padding(2);
			this.b_printchart.Name = "b_printchart";
			this.b_printchart.Size = new System.Drawing.Size(135, 30);
			this.b_printchart.TabIndex = 8;
			this.b_printchart.Text = "Print current view";
			this.b_printchart.UseVisualStyleBackColor = true;
			this.b_printchart.Click += new System.EventHandler(this.b_printChart_Click);
			// 
			// groupBox_chart_feedwedge
			// 
			this.groupBox_chart_feedwedge.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox_chart_feedwedge.Controls.Add(this.panel_surplus);
			this.groupBox_chart_feedwedge.Controls.Add(this.b_resetfeedwedge);
			this.groupBox_chart_feedwedge.Controls.Add(this.button_plotFeedWedge);
			this.groupBox_chart_feedwedge.Controls.Add(this.input_postgrazeCover);
			this.groupBox_chart_feedwedge.Controls.Add(this.l_postgrazeCover);
			this.groupBox_chart_feedwedge.Controls.Add(this.input_pregrazeCover);
			this.groupBox_chart_feedwedge.Controls.Add(this.l_pregrazeCover);
			this.groupBox_chart_feedwedge.Location = new System.Drawing.Point(804, 214);
			this.groupBox_chart_feedwedge.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_chart_feedwedge.Name = "groupBox_chart_feedwedge";
			this.groupBox_chart_feedwedge.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_chart_feedwedge.Size = new System.Drawing.Size(265, 225);
			this.groupBox_chart_feedwedge.TabIndex = 4;
			this.groupBox_chart_feedwedge.TabStop = false;
			this.groupBox_chart_feedwedge.Text = "Feed wedge";
			// 
			// panel_surplus
			// 
			this.panel_surplus.Controls.Add(this.checkBox_highlightSurplus);
			this.panel_surplus.Controls.Add(this.t_surplus);
			this.panel_surplus.Controls.Add(this.l_surplusTotal);
			this.panel_surplus.Enabled = false;
			this.panel_surplus.Location = new System.Drawing.Point(33, 151);
			this.panel_surplus.Name = "panel_surplus";
			this.panel_surplus.Size = new System.Drawing.Size(200, 67);
			this.panel_surplus.TabIndex = 16;
			// 
			// checkBox_highlightSurplus
			// 
			this.checkBox_highlightSurplus.AutoSize = true;
			this.checkBox_highlightSurplus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBox_highlightSurplus.Location = new System.Drawing.Point(1, 2);
			this.checkBox_highlightSurplus.Margin = new System.Windows.Forms.Padding(2);
			this.checkBox_highlightSurplus.Name = "checkBox_highlightSurplus";
			this.checkBox_highlightSurplus.Size = new System.Drawing.Size(197, 17);
			this.checkBox_highlightSurplus.TabIndex = 13;
			this.checkBox_highlightSurplus.Text = "Highlight paddocks below target";
			this.checkBox_highlightSurplus.UseVisualStyleBackColor = true;
			this.checkBox_highlightSurplus.CheckedChanged += new System.EventHandler(this.checkBox_highlightSurplus_CheckedChanged);
			// 
			// t_surplus
			// 
			this.t_surplus.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.t_surplus.Location = new System.Drawing.Point(33, 38);
			this.t_surplus.Margin = new System.Windows.Forms.Padding(2);
			this.t_surplus.Name = "t_surplus";
			this.t_surplus.ReadOnly = true;
			this.t_surplus.Size = new System.Drawing.Size(135, 22);
			this.t_surplus.TabIndex = 14;
			// 
			// l_surplusTotal
			// 
			this.l_surplusTotal.AutoSize = true;
			this.l_surplusTotal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_surplusTotal.Location = new System.Drawing.Point(39, 23);
			this.l_surplusTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.l_surplusTotal.Name = "l_surplusTotal";
			this.l_surplusTotal.Size = new System.Drawing.Size(115, 13);
			this.l_surplusTotal.TabIndex = 15;
			this.l_surplusTotal.Text = "Surplus total (kg/ha):";
			// 
			// b_resetfeedwedge
			// 
			this.b_resetfeedwedge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_resetfeedwedge.Location = new System.Drawing.Point(138, 111);
			this.b_resetfeedwedge.Margin = new System.Windows.Forms.Padding(2);
			this.b_resetfeedwedge.Name = "b_resetfeedwedge";
			this.b_resetfeedwedge.Size = new System.Drawing.Size(85, 30);
			this.b_resetfeedwedge.TabIndex = 12;
			this.b_resetfeedwedge.Text = "Reset";
			this.b_resetfeedwedge.UseVisualStyleBackColor = true;
			this.b_resetfeedwedge.Click += new System.EventHandler(this.b_resetfeedwedge_Click);
			// 
			// button_plotFeedWedge
			// 
			this.button_plotFeedWedge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_plotFeedWedge.Location = new System.Drawing.Point(40, 111);
			this.button_plotFeedWedge.Margin = new System.Windows.Forms.Padding(2);
			this.button_plotFeedWedge.Name = "button_plotFeedWedge";
			this.button_plotFeedWedge.Size = new System.Drawing.Size(87, 30);
			this.button_plotFeedWedge.TabIndex = 11;
			this.button_plotFeedWedge.Text = "Plot";
			this.button_plotFeedWedge.UseVisualStyleBackColor = true;
			this.button_plotFeedWedge.Click += new System.EventHandler(this.button_plotFeedWedge_Click);
			// 
			// input_postgrazeCover
			// 
			this.input_postgrazeCover.Location = new System.Drawing.Point(65, 79);
			this.input_postgrazeCover.Margin = new System.Windows.Forms.Padding(2);
			this.input_postgrazeCover.Name = "input_postgrazeCover";
			this.input_postgrazeCover.Size = new System.Drawing.Size(135, 22);
			this.input_postgrazeCover.TabIndex = 10;
			this.input_postgrazeCover.KeyDown += new System.Windows.Forms.KeyEventHandler(this.input_postgrazeCover_KeyDown);
			// 
			// l_postgrazeCover
			// 
			this.l_postgrazeCover.AutoSize = true;
			this.l_postgrazeCover.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_postgrazeCover.Location = new System.Drawing.Point(62, 64);
			this.l_postgrazeCover.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.l_postgrazeCover.Name = "l_postgrazeCover";
			this.l_postgrazeCover.Size = new System.Drawing.Size(144, 13);
			this.l_postgrazeCover.TabIndex = 8;
			this.l_postgrazeCover.Text = "Post-grazing cover (kg/ha):";
			// 
			// input_pregrazeCover
			// 
			this.input_pregrazeCover.Location = new System.Drawing.Point(65, 35);
			this.input_pregrazeCover.Margin = new System.Windows.Forms.Padding(2);
			this.input_pregrazeCover.Name = "input_pregrazeCover";
			this.input_pregrazeCover.Size = new System.Drawing.Size(135, 22);
			this.input_pregrazeCover.TabIndex = 7;
			this.input_pregrazeCover.KeyDown += new System.Windows.Forms.KeyEventHandler(this.input_pregrazeCover_KeyDown);
			// 
			// l_pregrazeCover
			// 
			this.l_pregrazeCover.AutoSize = true;
			this.l_pregrazeCover.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_pregrazeCover.Location = new System.Drawing.Point(62, 20);
			this.l_pregrazeCover.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.l_pregrazeCover.Name = "l_pregrazeCover";
			this.l_pregrazeCover.Size = new System.Drawing.Size(138, 13);
			this.l_pregrazeCover.TabIndex = 6;
			this.l_pregrazeCover.Text = "Pre-grazing cover (kg/ha):";
			// 
			// groupBox_charttype
			// 
			this.groupBox_charttype.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox_charttype.Controls.Add(this.r_ct_mass);
			this.groupBox_charttype.Controls.Add(this.r_ct_massPerArea);
			this.groupBox_charttype.Location = new System.Drawing.Point(804, 66);
			this.groupBox_charttype.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_charttype.Name = "groupBox_charttype";
			this.groupBox_charttype.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_charttype.Size = new System.Drawing.Size(266, 69);
			this.groupBox_charttype.TabIndex = 8;
			this.groupBox_charttype.TabStop = false;
			this.groupBox_charttype.Text = "Chart type";
			// 
			// r_ct_mass
			// 
			this.r_ct_mass.AutoSize = true;
			this.r_ct_mass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.r_ct_mass.Location = new System.Drawing.Point(17, 42);
			this.r_ct_mass.Margin = new System.Windows.Forms.Padding(2);
			this.r_ct_mass.Name = "r_ct_mass";
			this.r_ct_mass.Size = new System.Drawing.Size(138, 17);
			this.r_ct_mass.TabIndex = 1;
			this.r_ct_mass.Text = "Total dry matter (mass)";
			this.r_ct_mass.UseVisualStyleBackColor = true;
			this.r_ct_mass.CheckedChanged += new System.EventHandler(this.r_ct_mass_CheckedChanged);
			// 
			// r_ct_massPerArea
			// 
			this.r_ct_massPerArea.AutoSize = true;
			this.r_ct_massPerArea.Checked = true;
			this.r_ct_massPerArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.r_ct_massPerArea.Location = new System.Drawing.Point(17, 19);
			this.r_ct_massPerArea.Margin = new System.Windows.Forms.Padding(2);
			this.r_ct_massPerArea.Name = "r_ct_massPerArea";
			this.r_ct_massPerArea.Size = new System.Drawing.Size(93, 17);
			this.r_ct_massPerArea.TabIndex = 0;
			this.r_ct_massPerArea.TabStop = true;
			this.r_ct_massPerArea.Text = "Cover (kg/ha)";
			this.r_ct_massPerArea.UseVisualStyleBackColor = true;
			this.r_ct_massPerArea.CheckedChanged += new System.EventHandler(this.r_ct_massPerArea_CheckedChanged);
			// 
			// groupBox_chart
			// 
			this.groupBox_chart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox_chart.Controls.Add(this.chartGT);
			this.groupBox_chart.Location = new System.Drawing.Point(6, 66);
			this.groupBox_chart.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_chart.Name = "groupBox_chart";
			this.groupBox_chart.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_chart.Size = new System.Drawing.Size(794, 782);
			this.groupBox_chart.TabIndex = 6;
			this.groupBox_chart.TabStop = false;
			// 
			// chartGT
			// 
			this.chartGT.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.chartGT.BackColor = System.Drawing.Color.Transparent;
			this.chartGT.BorderlineColor = System.Drawing.Color.Transparent;
			this.chartGT.BorderSkin.BackColor = System.Drawing.Color.Black;
			chartArea1.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.All;
			chartArea1.Area3DStyle.Inclination = 0;
			chartArea1.Area3DStyle.IsRightAngleAxes = false;
			chartArea1.Area3DStyle.Perspective = 100;
			chartArea1.Area3DStyle.PointDepth = 0;
			chartArea1.Area3DStyle.PointGapDepth = 0;
			chartArea1.Area3DStyle.Rotation = 0;
			chartArea1.Area3DStyle.WallWidth = 0;
			chartArea1.AxisX.Crossing = double.MinValue;
			chartArea1.AxisX.IsLabelAutoFit = false;
			chartArea1.AxisX.IsMarginVisible = false;
			chartArea1.AxisX.LabelAutoFitMinFontSize = 10;
			chartArea1.AxisX.LabelStyle.Angle = 90;
			chartArea1.AxisX.LabelStyle.Enabled = false;
			chartArea1.AxisX.MajorGrid.Enabled = false;
			chartArea1.AxisX.MajorGrid.Interval = 10D;
			chartArea1.AxisX.MajorGrid.IntervalOffset = 0.5D;
			chartArea1.AxisX.MajorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea1.AxisX.MajorTickMark.Interval = 1D;
			chartArea1.AxisX.Maximum = 200D;
			chartArea1.AxisX.Minimum = 0D;
			chartArea1.AxisX.ScrollBar.Size = 20D;
			chartArea1.AxisX.Title = "Paddocks";
			chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisY.MajorGrid.Interval = 0D;
			chartArea1.AxisY.MajorGrid.IntervalOffset = 0D;
			chartArea1.AxisY.MajorTickMark.Interval = 0D;
			chartArea1.AxisY.MinorTickMark.Enabled = true;
			chartArea1.AxisY.ScrollBar.Size = 20D;
			chartArea1.AxisY.Title = "kg/ha";
			chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisY2.MajorGrid.Enabled = false;
			chartArea1.CursorX.IsUserSelectionEnabled = true;
			chartArea1.Name = "ChartArea1";
			this.chartGT.ChartAreas.Add(chartArea1);
			this.chartGT.Cursor = System.Windows.Forms.Cursors.Cross;
			this.chartGT.Location = new System.Drawing.Point(4, 11);
			this.chartGT.Margin = new System.Windows.Forms.Padding(2);
			this.chartGT.Name = "chartGT";
			this.chartGT.Padding = new System.Windows.Forms.Padding(1);
			this.chartGT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			series1.BorderColor = System.Drawing.Color.Black;
			series1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
			series1.ChartArea = "ChartArea1";
			series1.Name = "ChartData";
			series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
			this.chartGT.Series.Add(series1);
			this.chartGT.Size = new System.Drawing.Size(747, 767);
			this.chartGT.TabIndex = 0;
			this.chartGT.Text = "Feed Wedge";
			title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title1.Name = "chartTitle";
			title1.Text = "GrassTrack farm walk chart for date 00/00/00 00:00 .p.m";
			title1.Visible = false;
			this.chartGT.Titles.Add(title1);
			this.chartGT.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.chartFeedWedge_AxisViewChanged);
			this.chartGT.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chartFeedWedge_PostPaint);
			this.chartGT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartFeedWedge_MouseDown);
			this.chartGT.MouseEnter += new System.EventHandler(this.chartFeedWedge_MouseEnter);
			this.chartGT.MouseLeave += new System.EventHandler(this.chartFeedWedge_MouseLeave);
			this.chartGT.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartFeedWedge_MouseMove);
			// 
			// novelLogoPBOX
			// 
			this.novelLogoPBOX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.novelLogoPBOX.BackColor = System.Drawing.Color.Transparent;
			this.novelLogoPBOX.Image = ((System.Drawing.Image)(resources.GetObject("novelLogoPBOX.Image")));
			this.novelLogoPBOX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.novelLogoPBOX.InitialImage = null;
			this.novelLogoPBOX.Location = new System.Drawing.Point(-1, 4);
			this.novelLogoPBOX.Margin = new System.Windows.Forms.Padding(2);
			this.novelLogoPBOX.Name = "novelLogoPBOX";
			this.novelLogoPBOX.Size = new System.Drawing.Size(115, 60);
			this.novelLogoPBOX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.novelLogoPBOX.TabIndex = 4;
			this.novelLogoPBOX.TabStop = false;
			// 
			// tabControl
			// 
			this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl.Controls.Add(this.dataViewTab);
			this.tabControl.Controls.Add(this.chartsTab);
			this.tabControl.Controls.Add(this.downloadTab);
			this.tabControl.Controls.Add(this.uploadTab);
			this.tabControl.Controls.Add(this.optionsTab);
			this.tabControl.Controls.Add(this.helpTab);
			this.tabControl.ItemSize = new System.Drawing.Size(100, 60);
			this.tabControl.Location = new System.Drawing.Point(9, 9);
			this.tabControl.Margin = new System.Windows.Forms.Padding(0);
			this.tabControl.MinimumSize = new System.Drawing.Size(827, 566);
			this.tabControl.Name = "tabControl";
			this.tabControl.Padding = new System.Drawing.Point(3, 3);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(1086, 921);
			this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
			// 
			// dataViewTab
			// 
			this.dataViewTab.Controls.Add(this.dataGridDisplayOptionsGroup);
			this.dataViewTab.Controls.Add(this.rawData_GridView);
			this.dataViewTab.Location = new System.Drawing.Point(4, 64);
			this.dataViewTab.Name = "dataViewTab";
			this.dataViewTab.Padding = new System.Windows.Forms.Padding(3);
			this.dataViewTab.Size = new System.Drawing.Size(1078, 853);
			this.dataViewTab.TabIndex = 2;
			this.dataViewTab.Text = "Data";
			this.dataViewTab.UseVisualStyleBackColor = true;
			// 
			// dataGridDisplayOptionsGroup
			// 
			this.dataGridDisplayOptionsGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridDisplayOptionsGroup.Controls.Add(this.dateSelector1);
			this.dataGridDisplayOptionsGroup.Controls.Add(this.dataViewInfo_datagrid);
			this.dataGridDisplayOptionsGroup.Controls.Add(this.label1);
			this.dataGridDisplayOptionsGroup.Controls.Add(this.b_exportSpreadsheet);
			this.dataGridDisplayOptionsGroup.Location = new System.Drawing.Point(6, 6);
			this.dataGridDisplayOptionsGroup.Name = "dataGridDisplayOptionsGroup";
			this.dataGridDisplayOptionsGroup.Size = new System.Drawing.Size(1066, 55);
			this.dataGridDisplayOptionsGroup.TabIndex = 6;
			this.dataGridDisplayOptionsGroup.TabStop = false;
			this.dataGridDisplayOptionsGroup.Text = "Display options";
			// 
			// dateSelector1
			// 
			this.dateSelector1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dateSelector1.FormattingEnabled = true;
			this.dateSelector1.Location = new System.Drawing.Point(100, 21);
			this.dateSelector1.Name = "dateSelector1";
			this.dateSelector1.Size = new System.Drawing.Size(198, 21);
			this.dateSelector1.TabIndex = 12;
			this.dateSelector1.SelectedIndexChanged += new System.EventHandler(this.dateSelector1_SelectedIndexChanged);
			// 
			// dataViewInfo_datagrid
			// 
			this.dataViewInfo_datagrid.AutoSize = true;
			this.dataViewInfo_datagrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dataViewInfo_datagrid.Location = new System.Drawing.Point(335, 25);
			this.dataViewInfo_datagrid.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.dataViewInfo_datagrid.Name = "dataViewInfo_datagrid";
			this.dataViewInfo_datagrid.Size = new System.Drawing.Size(84, 13);
			this.dataViewInfo_datagrid.TabIndex = 11;
			this.dataViewInfo_datagrid.Text = "DATAVIEWINFO";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(6, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Farm walk date:";
			// 
			// b_exportSpreadsheet
			// 
			this.b_exportSpreadsheet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.b_exportSpreadsheet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_exportSpreadsheet.Location = new System.Drawing.Point(923, 16);
			this.b_exportSpreadsheet.Margin = new System.Windows.Forms.Padding(2);
			this.b_exportSpreadsheet.Name = "b_exportSpreadsheet";
			this.b_exportSpreadsheet.Size = new System.Drawing.Size(135, 30);
			this.b_exportSpreadsheet.TabIndex = 8;
			this.b_exportSpreadsheet.Text = "Export spreadsheet";
			this.b_exportSpreadsheet.UseVisualStyleBackColor = true;
			this.b_exportSpreadsheet.Click += new System.EventHandler(this.b_exportSpreadsheet_Click);
			// 
			// rawData_GridView
			// 
			this.rawData_GridView.AllowUserToAddRows = false;
			this.rawData_GridView.AllowUserToDeleteRows = false;
			this.rawData_GridView.AllowUserToResizeRows = false;
			this.rawData_GridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.rawData_GridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.rawData_GridView.BackgroundColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.rawData_GridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.rawData_GridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.rawData_GridView.ContextMenuStrip = this.RCM_datagrid;
			this.rawData_GridView.Location = new System.Drawing.Point(6, 73);
			this.rawData_GridView.Name = "rawData_GridView";
			this.rawData_GridView.ReadOnly = true;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.rawData_GridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.rawData_GridView.RowHeadersVisible = false;
			this.rawData_GridView.RowHeadersWidth = 10;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.rawData_GridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.rawData_GridView.Size = new System.Drawing.Size(1066, 774);
			this.rawData_GridView.TabIndex = 2;
			// 
			// RCM_datagrid
			// 
			this.RCM_datagrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.rightClick_Copy});
			this.RCM_datagrid.Name = "contextMenuStrip1";
			this.RCM_datagrid.Size = new System.Drawing.Size(145, 26);
			// 
			// rightClick_Copy
			// 
			this.rightClick_Copy.Name = "rightClick_Copy";
			this.rightClick_Copy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
			this.rightClick_Copy.Size = new System.Drawing.Size(144, 22);
			this.rightClick_Copy.Text = "Copy";
			this.rightClick_Copy.Click += new System.EventHandler(this.rightClick_Copy_Click);
			// 
			// downloadTab
			// 
			this.downloadTab.Controls.Add(this.groupBox8);
			this.downloadTab.Controls.Add(this.groupBox4);
			this.downloadTab.Location = new System.Drawing.Point(4, 64);
			this.downloadTab.Name = "downloadTab";
			this.downloadTab.Size = new System.Drawing.Size(1078, 853);
			this.downloadTab.TabIndex = 4;
			this.downloadTab.Text = "Download";
			this.downloadTab.UseVisualStyleBackColor = true;
			// 
			// groupBox8
			// 
			this.groupBox8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox8.Controls.Add(this.label2);
			this.groupBox8.Controls.Add(this.download_percText);
			this.groupBox8.Controls.Add(this.l_gmStatusText2);
			this.groupBox8.Controls.Add(this.b_downloadStop);
			this.groupBox8.Controls.Add(this.b_downloadStart);
			this.groupBox8.Controls.Add(this.statusBar_download_large);
			this.groupBox8.Location = new System.Drawing.Point(6, 6);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(1061, 55);
			this.groupBox8.TabIndex = 20;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Download from GrassMaster";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(185, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(108, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "GrassMaster Status:";
			// 
			// download_percText
			// 
			this.download_percText.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.download_percText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.download_percText.Location = new System.Drawing.Point(156, 25);
			this.download_percText.Margin = new System.Windows.Forms.Padding(2);
			this.download_percText.Multiline = false;
			this.download_percText.Name = "download_percText";
			this.download_percText.Size = new System.Drawing.Size(43, 20);
			this.download_percText.TabIndex = 14;
			this.download_percText.Text = "0%";
			// 
			// l_gmStatusText2
			// 
			this.l_gmStatusText2.AutoSize = true;
			this.l_gmStatusText2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.l_gmStatusText2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_gmStatusText2.Location = new System.Drawing.Point(292, 25);
			this.l_gmStatusText2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.l_gmStatusText2.Name = "l_gmStatusText2";
			this.l_gmStatusText2.Size = new System.Drawing.Size(148, 13);
			this.l_gmStatusText2.TabIndex = 17;
			this.l_gmStatusText2.Text = "Scanning for GrassMaster...";
			// 
			// b_downloadStop
			// 
			this.b_downloadStop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.b_downloadStop.Enabled = false;
			this.b_downloadStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_downloadStop.Location = new System.Drawing.Point(994, 16);
			this.b_downloadStop.Name = "b_downloadStop";
			this.b_downloadStop.Size = new System.Drawing.Size(59, 30);
			this.b_downloadStop.TabIndex = 19;
			this.b_downloadStop.Text = "Cancel";
			this.b_downloadStop.UseVisualStyleBackColor = true;
			this.b_downloadStop.Click += new System.EventHandler(this.b_downloadStop_Click);
			// 
			// b_downloadStart
			// 
			this.b_downloadStart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.b_downloadStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_downloadStart.Location = new System.Drawing.Point(882, 16);
			this.b_downloadStart.Name = "b_downloadStart";
			this.b_downloadStart.Size = new System.Drawing.Size(106, 30);
			this.b_downloadStart.TabIndex = 6;
			this.b_downloadStart.Text = "Start Download";
			this.b_downloadStart.UseVisualStyleBackColor = true;
			this.b_downloadStart.Click += new System.EventHandler(this.b_downloadStart_Click);
			// 
			// statusBar_download_large
			// 
			this.statusBar_download_large.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.statusBar_download_large.Location = new System.Drawing.Point(8, 17);
			this.statusBar_download_large.Name = "statusBar_download_large";
			this.statusBar_download_large.Size = new System.Drawing.Size(135, 28);
			this.statusBar_download_large.TabIndex = 2;
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox4.Controls.Add(this.t_downloadInstructions);
			this.groupBox4.Location = new System.Drawing.Point(6, 66);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(1061, 784);
			this.groupBox4.TabIndex = 19;
			this.groupBox4.TabStop = false;
			// 
			// t_downloadInstructions
			// 
			this.t_downloadInstructions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.t_downloadInstructions.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.t_downloadInstructions.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.t_downloadInstructions.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.t_downloadInstructions.Location = new System.Drawing.Point(362, 231);
			this.t_downloadInstructions.Margin = new System.Windows.Forms.Padding(2);
			this.t_downloadInstructions.Multiline = false;
			this.t_downloadInstructions.Name = "t_downloadInstructions";
			this.t_downloadInstructions.Size = new System.Drawing.Size(579, 322);
			this.t_downloadInstructions.TabIndex = 18;
			this.t_downloadInstructions.Text = "Connect GrassMaster and click \'Start Download\' to begin.";
			// 
			// uploadTab
			// 
			this.uploadTab.Controls.Add(this.groupBox1);
			this.uploadTab.Controls.Add(this.uploadData_GridView);
			this.uploadTab.Location = new System.Drawing.Point(4, 64);
			this.uploadTab.Margin = new System.Windows.Forms.Padding(2);
			this.uploadTab.Name = "uploadTab";
			this.uploadTab.Size = new System.Drawing.Size(1078, 853);
			this.uploadTab.TabIndex = 3;
			this.uploadTab.Text = "Upload";
			this.uploadTab.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.b_upload_importFromCSV);
			this.groupBox1.Controls.Add(this.b_deleteAllUploadRows);
			this.groupBox1.Controls.Add(this.b_upload);
			this.groupBox1.Controls.Add(this.b_uploadAddPaddockData);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(1061, 55);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Upload to GrassMaster Pro";
			// 
			// b_upload_importFromCSV
			// 
			this.b_upload_importFromCSV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_upload_importFromCSV.Location = new System.Drawing.Point(236, 16);
			this.b_upload_importFromCSV.Margin = new System.Windows.Forms.Padding(2);
			this.b_upload_importFromCSV.Name = "b_upload_importFromCSV";
			this.b_upload_importFromCSV.Size = new System.Drawing.Size(120, 30);
			this.b_upload_importFromCSV.TabIndex = 3;
			this.b_upload_importFromCSV.Text = "Import from CSV";
			this.b_upload_importFromCSV.UseVisualStyleBackColor = true;
			this.b_upload_importFromCSV.Click += new System.EventHandler(this.b_upload_importFromCSV_Click);
			// 
			// b_deleteAllUploadRows
			// 
			this.b_deleteAllUploadRows.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_deleteAllUploadRows.Location = new System.Drawing.Point(147, 16);
			this.b_deleteAllUploadRows.Margin = new System.Windows.Forms.Padding(2);
			this.b_deleteAllUploadRows.Name = "b_deleteAllUploadRows";
			this.b_deleteAllUploadRows.Size = new System.Drawing.Size(85, 30);
			this.b_deleteAllUploadRows.TabIndex = 2;
			this.b_deleteAllUploadRows.Text = "Delete All";
			this.b_deleteAllUploadRows.UseVisualStyleBackColor = true;
			this.b_deleteAllUploadRows.Click += new System.EventHandler(this.b_deleteAllUploadRows_Click);
			// 
			// b_upload
			// 
			this.b_upload.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.b_upload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_upload.Location = new System.Drawing.Point(907, 16);
			this.b_upload.Margin = new System.Windows.Forms.Padding(2);
			this.b_upload.Name = "b_upload";
			this.b_upload.Size = new System.Drawing.Size(146, 30);
			this.b_upload.TabIndex = 1;
			this.b_upload.Text = "Upload to GrassMaster";
			this.b_upload.UseVisualStyleBackColor = true;
			this.b_upload.Click += new System.EventHandler(this.b_upload_Click);
			// 
			// b_uploadAddPaddockData
			// 
			this.b_uploadAddPaddockData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_uploadAddPaddockData.Location = new System.Drawing.Point(7, 16);
			this.b_uploadAddPaddockData.Margin = new System.Windows.Forms.Padding(2);
			this.b_uploadAddPaddockData.Name = "b_uploadAddPaddockData";
			this.b_uploadAddPaddockData.Size = new System.Drawing.Size(136, 30);
			this.b_uploadAddPaddockData.TabIndex = 0;
			this.b_uploadAddPaddockData.Text = "Add Paddock";
			this.b_uploadAddPaddockData.UseVisualStyleBackColor = true;
			this.b_uploadAddPaddockData.Click += new System.EventHandler(this.b_uploadAddPaddockData_Click);
			// 
			// uploadData_GridView
			// 
			this.uploadData_GridView.AllowDrop = true;
			this.uploadData_GridView.AllowUserToAddRows = false;
			this.uploadData_GridView.AllowUserToDeleteRows = false;
			this.uploadData_GridView.AllowUserToResizeRows = false;
			this.uploadData_GridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.uploadData_GridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.uploadData_GridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.UploadCol_PaddockNumber,
			this.UploadCol_Name,
			this.UploadCol_Area,
			this.UploadCol_GrassType,
			this.UploadCol_Delete});
			this.uploadData_GridView.Location = new System.Drawing.Point(6, 73);
			this.uploadData_GridView.Margin = new System.Windows.Forms.Padding(2);
			this.uploadData_GridView.Name = "uploadData_GridView";
			this.uploadData_GridView.RowHeadersVisible = false;
			this.uploadData_GridView.RowTemplate.Height = 24;
			this.uploadData_GridView.Size = new System.Drawing.Size(1061, 778);
			this.uploadData_GridView.TabIndex = 0;
			this.uploadData_GridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uploadDataGridView_CellClick);
			// 
			// UploadCol_PaddockNumber
			// 
			this.UploadCol_PaddockNumber.HeaderText = "Paddock #";
			this.UploadCol_PaddockNumber.MaxInputLength = 3;
			this.UploadCol_PaddockNumber.MinimumWidth = 50;
			this.UploadCol_PaddockNumber.Name = "UploadCol_PaddockNumber";
			// 
			// UploadCol_Name
			// 
			this.UploadCol_Name.HeaderText = "Name";
			this.UploadCol_Name.MaxInputLength = 11;
			this.UploadCol_Name.MinimumWidth = 50;
			this.UploadCol_Name.Name = "UploadCol_Name";
			this.UploadCol_Name.Width = 150;
			// 
			// UploadCol_Area
			// 
			this.UploadCol_Area.HeaderText = "Area (ha)";
			this.UploadCol_Area.MaxInputLength = 5;
			this.UploadCol_Area.MinimumWidth = 50;
			this.UploadCol_Area.Name = "UploadCol_Area";
			// 
			// UploadCol_GrassType
			// 
			this.UploadCol_GrassType.HeaderText = "Grass type";
			this.UploadCol_GrassType.Items.AddRange(new object[] {
			"Rye/Clover",
			"Ryegrass",
			"Chicory",
			"Plantain",
			"Lucerne",
			"Kikuyu",
			"Cocksfoot",
			"Tall Fescue",
			"Bluegrass",
			"Timothy"});
			this.UploadCol_GrassType.MinimumWidth = 50;
			this.UploadCol_GrassType.Name = "UploadCol_GrassType";
			this.UploadCol_GrassType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.UploadCol_GrassType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// UploadCol_Delete
			// 
			this.UploadCol_Delete.HeaderText = "";
			this.UploadCol_Delete.MinimumWidth = 100;
			this.UploadCol_Delete.Name = "UploadCol_Delete";
			this.UploadCol_Delete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.UploadCol_Delete.Text = "Delete";
			this.UploadCol_Delete.UseColumnTextForButtonValue = true;
			// 
			// optionsTab
			// 
			this.optionsTab.Controls.Add(this.g_GMP_firmwareOptions);
			this.optionsTab.Controls.Add(this.groupBox11);
			this.optionsTab.Controls.Add(this.groupBox_options_gmconnectionsettings);
			this.optionsTab.Controls.Add(this.unitsGroupBox);
			this.optionsTab.Location = new System.Drawing.Point(4, 64);
			this.optionsTab.Name = "optionsTab";
			this.optionsTab.Size = new System.Drawing.Size(1078, 853);
			this.optionsTab.TabIndex = 5;
			this.optionsTab.Text = "Options";
			this.optionsTab.UseVisualStyleBackColor = true;
			// 
			// g_GMP_firmwareOptions
			// 
			this.g_GMP_firmwareOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.g_GMP_firmwareOptions.Controls.Add(this.l_firmwareVersionStatus);
			this.g_GMP_firmwareOptions.Controls.Add(this.b_refreshGMP_firmwareVersionLabel);
			this.g_GMP_firmwareOptions.Controls.Add(this.label5);
			this.g_GMP_firmwareOptions.Controls.Add(this.l_gmp_firmwareVersion);
			this.g_GMP_firmwareOptions.Controls.Add(this.b_updateGMP_firmware);
			this.g_GMP_firmwareOptions.Location = new System.Drawing.Point(6, 186);
			this.g_GMP_firmwareOptions.Name = "g_GMP_firmwareOptions";
			this.g_GMP_firmwareOptions.Size = new System.Drawing.Size(1069, 127);
			this.g_GMP_firmwareOptions.TabIndex = 12;
			this.g_GMP_firmwareOptions.TabStop = false;
			this.g_GMP_firmwareOptions.Text = "Update GrassMaster Pro Firmware";
			// 
			// l_firmwareVersionStatus
			// 
			this.l_firmwareVersionStatus.AutoSize = true;
			this.l_firmwareVersionStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_firmwareVersionStatus.Location = new System.Drawing.Point(173, 59);
			this.l_firmwareVersionStatus.Name = "l_firmwareVersionStatus";
			this.l_firmwareVersionStatus.Size = new System.Drawing.Size(588, 13);
			this.l_firmwareVersionStatus.TabIndex = 8;
			this.l_firmwareVersionStatus.Text = "A firmware update may be available for your GrassMaster Pro. Click Check Firmware" +
	" Version for more information.";
			// 
			// b_refreshGMP_firmwareVersionLabel
			// 
			this.b_refreshGMP_firmwareVersionLabel.BackColor = System.Drawing.SystemColors.Control;
			this.b_refreshGMP_firmwareVersionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_refreshGMP_firmwareVersionLabel.Location = new System.Drawing.Point(11, 50);
			this.b_refreshGMP_firmwareVersionLabel.Margin = new System.Windows.Forms.Padding(2);
			this.b_refreshGMP_firmwareVersionLabel.Name = "b_refreshGMP_firmwareVersionLabel";
			this.b_refreshGMP_firmwareVersionLabel.Size = new System.Drawing.Size(157, 30);
			this.b_refreshGMP_firmwareVersionLabel.TabIndex = 7;
			this.b_refreshGMP_firmwareVersionLabel.Text = "Check firmware version";
			this.b_refreshGMP_firmwareVersionLabel.UseVisualStyleBackColor = false;
			this.b_refreshGMP_firmwareVersionLabel.Click += new System.EventHandler(this.b_refreshGMP_firmwareVersionLabel_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(7, 26);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(140, 13);
			this.label5.TabIndex = 3;
			this.label5.Text = "Current firmware version: ";
			// 
			// l_gmp_firmwareVersion
			// 
			this.l_gmp_firmwareVersion.AutoSize = true;
			this.l_gmp_firmwareVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_gmp_firmwareVersion.Location = new System.Drawing.Point(143, 26);
			this.l_gmp_firmwareVersion.Name = "l_gmp_firmwareVersion";
			this.l_gmp_firmwareVersion.Size = new System.Drawing.Size(58, 13);
			this.l_gmp_firmwareVersion.TabIndex = 1;
			this.l_gmp_firmwareVersion.Text = "Unknown";
			// 
			// b_updateGMP_firmware
			// 
			this.b_updateGMP_firmware.Enabled = false;
			this.b_updateGMP_firmware.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_updateGMP_firmware.Location = new System.Drawing.Point(11, 85);
			this.b_updateGMP_firmware.Name = "b_updateGMP_firmware";
			this.b_updateGMP_firmware.Size = new System.Drawing.Size(157, 30);
			this.b_updateGMP_firmware.TabIndex = 0;
			this.b_updateGMP_firmware.Text = "Update firmware";
			this.b_updateGMP_firmware.UseVisualStyleBackColor = true;
			this.b_updateGMP_firmware.Click += new System.EventHandler(this.b_updateGMP_firmware_Click);
			// 
			// groupBox11
			// 
			this.groupBox11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox11.Controls.Add(this.c_update_startupcheck);
			this.groupBox11.Controls.Add(this.label3);
			this.groupBox11.Controls.Add(this.l_updatestatus);
			this.groupBox11.Controls.Add(this.l_currentversion);
			this.groupBox11.Controls.Add(this.b_updatebutton);
			this.groupBox11.Location = new System.Drawing.Point(6, 125);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(1069, 55);
			this.groupBox11.TabIndex = 11;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Update GrassTrack";
			// 
			// c_update_startupcheck
			// 
			this.c_update_startupcheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.c_update_startupcheck.AutoSize = true;
			this.c_update_startupcheck.Checked = true;
			this.c_update_startupcheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.c_update_startupcheck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.c_update_startupcheck.Location = new System.Drawing.Point(665, 25);
			this.c_update_startupcheck.Name = "c_update_startupcheck";
			this.c_update_startupcheck.Size = new System.Drawing.Size(190, 17);
			this.c_update_startupcheck.TabIndex = 4;
			this.c_update_startupcheck.Text = "Automatically check for updates";
			this.c_update_startupcheck.UseVisualStyleBackColor = true;
			this.c_update_startupcheck.CheckedChanged += new System.EventHandler(this.c_update_startupcheck_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(7, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(92, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Current version: ";
			// 
			// l_updatestatus
			// 
			this.l_updatestatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.l_updatestatus.AutoSize = true;
			this.l_updatestatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_updatestatus.Location = new System.Drawing.Point(366, 26);
			this.l_updatestatus.Name = "l_updatestatus";
			this.l_updatestatus.Size = new System.Drawing.Size(127, 13);
			this.l_updatestatus.TabIndex = 2;
			this.l_updatestatus.Text = "No new updates found";
			// 
			// l_currentversion
			// 
			this.l_currentversion.AutoSize = true;
			this.l_currentversion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_currentversion.Location = new System.Drawing.Point(105, 26);
			this.l_currentversion.Name = "l_currentversion";
			this.l_currentversion.Size = new System.Drawing.Size(87, 13);
			this.l_currentversion.TabIndex = 1;
			this.l_currentversion.Text = "GrassTrack 1.0.0";
			// 
			// b_updatebutton
			// 
			this.b_updatebutton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.b_updatebutton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_updatebutton.Location = new System.Drawing.Point(872, 17);
			this.b_updatebutton.Name = "b_updatebutton";
			this.b_updatebutton.Size = new System.Drawing.Size(189, 30);
			this.b_updatebutton.TabIndex = 0;
			this.b_updatebutton.Text = "Update now";
			this.b_updatebutton.UseVisualStyleBackColor = true;
			this.b_updatebutton.Click += new System.EventHandler(this.b_updatebutton_Click);
			// 
			// groupBox_options_gmconnectionsettings
			// 
			this.groupBox_options_gmconnectionsettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox_options_gmconnectionsettings.Controls.Add(this.b_options_rescan_comports);
			this.groupBox_options_gmconnectionsettings.Controls.Add(this.checkBox_options_gmp_autodetect);
			this.groupBox_options_gmconnectionsettings.Controls.Add(this.l_options_comport);
			this.groupBox_options_gmconnectionsettings.Controls.Add(this.c_options_comPortSelect);
			this.groupBox_options_gmconnectionsettings.Controls.Add(this.r_options_gm1);
			this.groupBox_options_gmconnectionsettings.Controls.Add(this.r_options_gm2);
			this.groupBox_options_gmconnectionsettings.Controls.Add(this.r_options_gmPro);
			this.groupBox_options_gmconnectionsettings.Location = new System.Drawing.Point(6, 6);
			this.groupBox_options_gmconnectionsettings.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_options_gmconnectionsettings.Name = "groupBox_options_gmconnectionsettings";
			this.groupBox_options_gmconnectionsettings.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_options_gmconnectionsettings.Size = new System.Drawing.Size(1069, 55);
			this.groupBox_options_gmconnectionsettings.TabIndex = 9;
			this.groupBox_options_gmconnectionsettings.TabStop = false;
			this.groupBox_options_gmconnectionsettings.Text = "GrassMaster connection";
			// 
			// b_options_rescan_comports
			// 
			this.b_options_rescan_comports.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.b_options_rescan_comports.BackColor = System.Drawing.SystemColors.Control;
			this.b_options_rescan_comports.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_options_rescan_comports.Location = new System.Drawing.Point(982, 16);
			this.b_options_rescan_comports.Margin = new System.Windows.Forms.Padding(2);
			this.b_options_rescan_comports.Name = "b_options_rescan_comports";
			this.b_options_rescan_comports.Size = new System.Drawing.Size(79, 30);
			this.b_options_rescan_comports.TabIndex = 6;
			this.b_options_rescan_comports.Text = "Refresh";
			this.b_options_rescan_comports.UseVisualStyleBackColor = false;
			this.b_options_rescan_comports.Click += new System.EventHandler(this.b_options_rescan_comports_Click);
			// 
			// checkBox_options_gmp_autodetect
			// 
			this.checkBox_options_gmp_autodetect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.checkBox_options_gmp_autodetect.AutoSize = true;
			this.checkBox_options_gmp_autodetect.Checked = true;
			this.checkBox_options_gmp_autodetect.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_options_gmp_autodetect.Enabled = false;
			this.checkBox_options_gmp_autodetect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBox_options_gmp_autodetect.Location = new System.Drawing.Point(726, 25);
			this.checkBox_options_gmp_autodetect.Margin = new System.Windows.Forms.Padding(2);
			this.checkBox_options_gmp_autodetect.Name = "checkBox_options_gmp_autodetect";
			this.checkBox_options_gmp_autodetect.Size = new System.Drawing.Size(83, 17);
			this.checkBox_options_gmp_autodetect.TabIndex = 5;
			this.checkBox_options_gmp_autodetect.Text = "Autodetect";
			this.checkBox_options_gmp_autodetect.UseVisualStyleBackColor = true;
			this.checkBox_options_gmp_autodetect.CheckedChanged += new System.EventHandler(this.checkBox_options_gmp_autoconnect_CheckedChanged);
			// 
			// l_options_comport
			// 
			this.l_options_comport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.l_options_comport.AutoSize = true;
			this.l_options_comport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_options_comport.Location = new System.Drawing.Point(807, 26);
			this.l_options_comport.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.l_options_comport.Name = "l_options_comport";
			this.l_options_comport.Size = new System.Drawing.Size(60, 13);
			this.l_options_comport.TabIndex = 3;
			this.l_options_comport.Text = "COM Port:";
			// 
			// c_options_comPortSelect
			// 
			this.c_options_comPortSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.c_options_comPortSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.c_options_comPortSelect.FormattingEnabled = true;
			this.c_options_comPortSelect.Location = new System.Drawing.Point(872, 22);
			this.c_options_comPortSelect.Margin = new System.Windows.Forms.Padding(2);
			this.c_options_comPortSelect.Name = "c_options_comPortSelect";
			this.c_options_comPortSelect.Size = new System.Drawing.Size(106, 21);
			this.c_options_comPortSelect.TabIndex = 2;
			this.c_options_comPortSelect.SelectedIndexChanged += new System.EventHandler(this.c_options_comPortSelect_SelectedIndexChanged);
			// 
			// r_options_gm1
			// 
			this.r_options_gm1.AutoSize = true;
			this.r_options_gm1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.r_options_gm1.Location = new System.Drawing.Point(223, 24);
			this.r_options_gm1.Margin = new System.Windows.Forms.Padding(2);
			this.r_options_gm1.Name = "r_options_gm1";
			this.r_options_gm1.Size = new System.Drawing.Size(97, 17);
			this.r_options_gm1.TabIndex = 4;
			this.r_options_gm1.TabStop = true;
			this.r_options_gm1.Text = "GrassMaster 1";
			this.r_options_gm1.UseVisualStyleBackColor = true;
			this.r_options_gm1.CheckedChanged += new System.EventHandler(this.r_options_gm1_CheckedChanged);
			// 
			// r_options_gm2
			// 
			this.r_options_gm2.AutoSize = true;
			this.r_options_gm2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.r_options_gm2.Location = new System.Drawing.Point(122, 24);
			this.r_options_gm2.Margin = new System.Windows.Forms.Padding(2);
			this.r_options_gm2.Name = "r_options_gm2";
			this.r_options_gm2.Size = new System.Drawing.Size(97, 17);
			this.r_options_gm2.TabIndex = 1;
			this.r_options_gm2.TabStop = true;
			this.r_options_gm2.Text = "GrassMaster 2";
			this.r_options_gm2.UseVisualStyleBackColor = true;
			this.r_options_gm2.CheckedChanged += new System.EventHandler(this.r_options_gm2_CheckedChanged);
			// 
			// r_options_gmPro
			// 
			this.r_options_gmPro.AutoSize = true;
			this.r_options_gmPro.Checked = true;
			this.r_options_gmPro.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.r_options_gmPro.Location = new System.Drawing.Point(10, 24);
			this.r_options_gmPro.Margin = new System.Windows.Forms.Padding(2);
			this.r_options_gmPro.Name = "r_options_gmPro";
			this.r_options_gmPro.Size = new System.Drawing.Size(108, 17);
			this.r_options_gmPro.TabIndex = 0;
			this.r_options_gmPro.TabStop = true;
			this.r_options_gmPro.Text = "GrassMaster Pro";
			this.r_options_gmPro.UseVisualStyleBackColor = true;
			this.r_options_gmPro.CheckedChanged += new System.EventHandler(this.r_options_gmPro_CheckedChanged);
			// 
			// unitsGroupBox
			// 
			this.unitsGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.unitsGroupBox.Controls.Add(this.r_options_lbac);
			this.unitsGroupBox.Controls.Add(this.r_options_kgha);
			this.unitsGroupBox.Location = new System.Drawing.Point(6, 65);
			this.unitsGroupBox.Margin = new System.Windows.Forms.Padding(2);
			this.unitsGroupBox.Name = "unitsGroupBox";
			this.unitsGroupBox.Padding = new System.Windows.Forms.Padding(2);
			this.unitsGroupBox.Size = new System.Drawing.Size(1069, 55);
			this.unitsGroupBox.TabIndex = 8;
			this.unitsGroupBox.TabStop = false;
			this.unitsGroupBox.Text = "Display units in:";
			// 
			// r_options_lbac
			// 
			this.r_options_lbac.AutoSize = true;
			this.r_options_lbac.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.r_options_lbac.Location = new System.Drawing.Point(69, 24);
			this.r_options_lbac.Margin = new System.Windows.Forms.Padding(2);
			this.r_options_lbac.Name = "r_options_lbac";
			this.r_options_lbac.Size = new System.Drawing.Size(60, 17);
			this.r_options_lbac.TabIndex = 1;
			this.r_options_lbac.TabStop = true;
			this.r_options_lbac.Text = "lb/acre";
			this.r_options_lbac.UseVisualStyleBackColor = true;
			this.r_options_lbac.CheckedChanged += new System.EventHandler(this.r_lbac_CheckedChanged);
			// 
			// r_options_kgha
			// 
			this.r_options_kgha.AutoSize = true;
			this.r_options_kgha.Checked = true;
			this.r_options_kgha.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.r_options_kgha.Location = new System.Drawing.Point(11, 24);
			this.r_options_kgha.Margin = new System.Windows.Forms.Padding(2);
			this.r_options_kgha.Name = "r_options_kgha";
			this.r_options_kgha.Size = new System.Drawing.Size(55, 17);
			this.r_options_kgha.TabIndex = 0;
			this.r_options_kgha.TabStop = true;
			this.r_options_kgha.Text = "kg/ha";
			this.r_options_kgha.UseVisualStyleBackColor = true;
			this.r_options_kgha.CheckedChanged += new System.EventHandler(this.r_options_kgha_CheckedChanged);
			// 
			// helpTab
			// 
			this.helpTab.Controls.Add(this.g_help);
			this.helpTab.Location = new System.Drawing.Point(4, 64);
			this.helpTab.Name = "helpTab";
			this.helpTab.Size = new System.Drawing.Size(1078, 853);
			this.helpTab.TabIndex = 6;
			this.helpTab.Text = "Help";
			this.helpTab.UseVisualStyleBackColor = true;
			// 
			// g_help
			// 
			this.g_help.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.g_help.BackColor = System.Drawing.Color.White;
			this.g_help.Controls.Add(this.l_return_helptopics_home);
			this.g_help.Controls.Add(this.p_helptopics);
			this.g_help.Controls.Add(this.TextBox_RTF_HelpTopic_Display);
			this.g_help.Location = new System.Drawing.Point(6, 6);
			this.g_help.Name = "g_help";
			this.g_help.Size = new System.Drawing.Size(1069, 844);
			this.g_help.TabIndex = 24;
			this.g_help.TabStop = false;
			// 
			// l_return_helptopics_home
			// 
			this.l_return_helptopics_home.AutoSize = true;
			this.l_return_helptopics_home.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.l_return_helptopics_home.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_return_helptopics_home.Location = new System.Drawing.Point(12, 21);
			this.l_return_helptopics_home.Name = "l_return_helptopics_home";
			this.l_return_helptopics_home.Size = new System.Drawing.Size(172, 20);
			this.l_return_helptopics_home.TabIndex = 23;
			this.l_return_helptopics_home.TabStop = true;
			this.l_return_helptopics_home.Text = "<Return to Help Topics>";
			this.l_return_helptopics_home.Visible = false;
			this.l_return_helptopics_home.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_return_helptopics_home_LinkClicked);
			// 
			// p_helptopics
			// 
			this.p_helptopics.Controls.Add(this.l_helpTopicsTitle);
			this.p_helptopics.Controls.Add(this.l_help_topic_downloads);
			this.p_helptopics.Controls.Add(this.l_help_topic_uploads);
			this.p_helptopics.Controls.Add(this.l_help_topic_about);
			this.p_helptopics.Controls.Add(this.l_help_topic_chart);
			this.p_helptopics.Controls.Add(this.l_help_topic_connections);
			this.p_helptopics.Controls.Add(this.l_help_topic_datatab);
			this.p_helptopics.Location = new System.Drawing.Point(6, 16);
			this.p_helptopics.Name = "p_helptopics";
			this.p_helptopics.Size = new System.Drawing.Size(435, 227);
			this.p_helptopics.TabIndex = 24;
			// 
			// l_helpTopicsTitle
			// 
			this.l_helpTopicsTitle.AutoSize = true;
			this.l_helpTopicsTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 20.25F, System.Drawing.FontStyle.Bold);
			this.l_helpTopicsTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_helpTopicsTitle.Location = new System.Drawing.Point(3, 0);
			this.l_helpTopicsTitle.Name = "l_helpTopicsTitle";
			this.l_helpTopicsTitle.Size = new System.Drawing.Size(157, 37);
			this.l_helpTopicsTitle.TabIndex = 14;
			this.l_helpTopicsTitle.Text = "Help Topics";
			// 
			// l_help_topic_downloads
			// 
			this.l_help_topic_downloads.AutoSize = true;
			this.l_help_topic_downloads.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.l_help_topic_downloads.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_help_topic_downloads.Location = new System.Drawing.Point(25, 75);
			this.l_help_topic_downloads.Name = "l_help_topic_downloads";
			this.l_help_topic_downloads.Size = new System.Drawing.Size(373, 20);
			this.l_help_topic_downloads.TabIndex = 15;
			this.l_help_topic_downloads.TabStop = true;
			this.l_help_topic_downloads.Text = "Downloading farm walk data from the GrassMaster Pro";
			this.l_help_topic_downloads.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_help_topic_downloads_LinkClicked);
			// 
			// l_help_topic_uploads
			// 
			this.l_help_topic_uploads.AutoSize = true;
			this.l_help_topic_uploads.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.l_help_topic_uploads.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_help_topic_uploads.Location = new System.Drawing.Point(25, 104);
			this.l_help_topic_uploads.Name = "l_help_topic_uploads";
			this.l_help_topic_uploads.Size = new System.Drawing.Size(300, 20);
			this.l_help_topic_uploads.TabIndex = 16;
			this.l_help_topic_uploads.TabStop = true;
			this.l_help_topic_uploads.Text = "Uploading paddocks to the GrassMaster Pro";
			this.l_help_topic_uploads.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_help_topic_uploads_LinkClicked);
			// 
			// l_help_topic_about
			// 
			this.l_help_topic_about.AutoSize = true;
			this.l_help_topic_about.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.l_help_topic_about.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_help_topic_about.Location = new System.Drawing.Point(25, 191);
			this.l_help_topic_about.Name = "l_help_topic_about";
			this.l_help_topic_about.Size = new System.Drawing.Size(123, 20);
			this.l_help_topic_about.TabIndex = 20;
			this.l_help_topic_about.TabStop = true;
			this.l_help_topic_about.Text = "About GrassTrack";
			this.l_help_topic_about.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_help_topic_about_LinkClicked);
			// 
			// l_help_topic_chart
			// 
			this.l_help_topic_chart.AutoSize = true;
			this.l_help_topic_chart.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.l_help_topic_chart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_help_topic_chart.Location = new System.Drawing.Point(25, 162);
			this.l_help_topic_chart.Name = "l_help_topic_chart";
			this.l_help_topic_chart.Size = new System.Drawing.Size(177, 20);
			this.l_help_topic_chart.TabIndex = 17;
			this.l_help_topic_chart.TabStop = true;
			this.l_help_topic_chart.Text = "Using the farm walk chart";
			this.l_help_topic_chart.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_help_topic_chart_LinkClicked);
			// 
			// l_help_topic_connections
			// 
			this.l_help_topic_connections.AutoSize = true;
			this.l_help_topic_connections.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.l_help_topic_connections.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_help_topic_connections.Location = new System.Drawing.Point(25, 46);
			this.l_help_topic_connections.Name = "l_help_topic_connections";
			this.l_help_topic_connections.Size = new System.Drawing.Size(310, 20);
			this.l_help_topic_connections.TabIndex = 19;
			this.l_help_topic_connections.TabStop = true;
			this.l_help_topic_connections.Text = "Connecting the GrassMaster Pro to GrassTrack";
			this.l_help_topic_connections.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_help_topic_connections_LinkClicked);
			// 
			// l_help_topic_datatab
			// 
			this.l_help_topic_datatab.AutoSize = true;
			this.l_help_topic_datatab.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.l_help_topic_datatab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_help_topic_datatab.Location = new System.Drawing.Point(25, 133);
			this.l_help_topic_datatab.Name = "l_help_topic_datatab";
			this.l_help_topic_datatab.Size = new System.Drawing.Size(256, 20);
			this.l_help_topic_datatab.TabIndex = 18;
			this.l_help_topic_datatab.TabStop = true;
			this.l_help_topic_datatab.Text = "Using the farm walk data display grid";
			this.l_help_topic_datatab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_help_topic_datatab_LinkClicked);
			// 
			// TextBox_RTF_HelpTopic_Display
			// 
			this.TextBox_RTF_HelpTopic_Display.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.TextBox_RTF_HelpTopic_Display.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TextBox_RTF_HelpTopic_Display.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.TextBox_RTF_HelpTopic_Display.Location = new System.Drawing.Point(682, 299);
			this.TextBox_RTF_HelpTopic_Display.Name = "TextBox_RTF_HelpTopic_Display";
			this.TextBox_RTF_HelpTopic_Display.Size = new System.Drawing.Size(216, 433);
			this.TextBox_RTF_HelpTopic_Display.TabIndex = 21;
			this.TextBox_RTF_HelpTopic_Display.Text = "RTFTEXT";
			this.TextBox_RTF_HelpTopic_Display.Visible = false;
			// 
			// goToDataToolStripMenuItem
			// 
			this.goToDataToolStripMenuItem.Name = "goToDataToolStripMenuItem";
			this.goToDataToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.goToDataToolStripMenuItem.Text = "Go to data";
			this.goToDataToolStripMenuItem.Click += new System.EventHandler(this.goToDataToolStripMenuItem_Click);
			// 
			// RCM_chart
			// 
			this.RCM_chart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.goToDataToolStripMenuItem,
			this.hidePaddockToolStripMenuItem});
			this.RCM_chart.Name = "chartRightClickMenu";
			this.RCM_chart.Size = new System.Drawing.Size(149, 48);
			// 
			// hidePaddockToolStripMenuItem
			// 
			this.hidePaddockToolStripMenuItem.Name = "hidePaddockToolStripMenuItem";
			this.hidePaddockToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.hidePaddockToolStripMenuItem.Text = "Hide paddock";
			this.hidePaddockToolStripMenuItem.Click += new System.EventHandler(this.hidePaddockToolStripMenuItem_Click);
			// 
			// serialPortGT
			// 
			this.serialPortGT.PortName = "COM#";
			this.serialPortGT.ReadTimeout = 60000;
			this.serialPortGT.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.GM_SerialPort_DataReceived);
			// 
			// statusStrip_GM_Status
			// 
			this.statusStrip_GM_Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.l_gmStatusText1,
			this.statusBar_download_small});
			this.statusStrip_GM_Status.Location = new System.Drawing.Point(0, 939);
			this.statusStrip_GM_Status.Name = "statusStrip_GM_Status";
			this.statusStrip_GM_Status.Size = new System.Drawing.Size(1104, 22);
			this.statusStrip_GM_Status.TabIndex = 11;
			this.statusStrip_GM_Status.Text = "statusStrip1";
			// 
			// l_gmStatusText1
			// 
			this.l_gmStatusText1.Name = "l_gmStatusText1";
			this.l_gmStatusText1.Size = new System.Drawing.Size(77, 17);
			this.l_gmStatusText1.Text = "GM Con. Stat";
			// 
			// statusBar_download_small
			// 
			this.statusBar_download_small.Name = "statusBar_download_small";
			this.statusBar_download_small.Size = new System.Drawing.Size(110, 16);
			// 
			// logoPanel
			// 
			this.logoPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.logoPanel.BackColor = System.Drawing.Color.Transparent;
			this.logoPanel.Controls.Add(this.novelLogoPBOX);
			this.logoPanel.Location = new System.Drawing.Point(975, -2);
			this.logoPanel.Name = "logoPanel";
			this.logoPanel.Size = new System.Drawing.Size(113, 64);
			this.logoPanel.TabIndex = 12;
			// 
			// timer_download
			// 
			this.timer_download.Tick += new System.EventHandler(this.timer_download_Tick);
			// 
			// GrassTrackForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1104, 961);
			this.Controls.Add(this.logoPanel);
			this.Controls.Add(this.statusStrip_GM_Status);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1120, 1000);
			this.Name = "GrassTrackForm";
			this.Text = "GrassTrack";
			this.Resize += new System.EventHandler(this.GrassTrackForm_Resize);
			this.chartsTab.ResumeLayout(false);
			this.groupBox_paddockNumberRange.ResumeLayout(false);
			this.groupBox_paddockNumberRange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_paddockNum_To)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_paddockNum_From)).EndInit();
			this.groupBox_dataDateRange.ResumeLayout(false);
			this.groupBox_dataDateRange.PerformLayout();
			this.groupbox_ChartStats.ResumeLayout(false);
			this.groupbox_ChartStats.PerformLayout();
			this.groupBox_chart_ordertype.ResumeLayout(false);
			this.groupBox_chart_ordertype.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox_chart_feedwedge.ResumeLayout(false);
			this.groupBox_chart_feedwedge.PerformLayout();
			this.panel_surplus.ResumeLayout(false);
			this.panel_surplus.PerformLayout();
			this.groupBox_charttype.ResumeLayout(false);
			this.groupBox_charttype.PerformLayout();
			this.groupBox_chart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chartGT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.novelLogoPBOX)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.dataViewTab.ResumeLayout(false);
			this.dataGridDisplayOptionsGroup.ResumeLayout(false);
			this.dataGridDisplayOptionsGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rawData_GridView)).EndInit();
			this.RCM_datagrid.ResumeLayout(false);
			this.downloadTab.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.uploadTab.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uploadData_GridView)).EndInit();
			this.optionsTab.ResumeLayout(false);
			this.g_GMP_firmwareOptions.ResumeLayout(false);
			this.g_GMP_firmwareOptions.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox_options_gmconnectionsettings.ResumeLayout(false);
			this.groupBox_options_gmconnectionsettings.PerformLayout();
			this.unitsGroupBox.ResumeLayout(false);
			this.unitsGroupBox.PerformLayout();
			this.helpTab.ResumeLayout(false);
			this.g_help.ResumeLayout(false);
			this.g_help.PerformLayout();
			this.p_helptopics.ResumeLayout(false);
			this.p_helptopics.PerformLayout();
			this.RCM_chart.ResumeLayout(false);
			this.statusStrip_GM_Status.ResumeLayout(false);
			this.statusStrip_GM_Status.PerformLayout();
			this.logoPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		
		
		
	}
}
