/*
 * Builds the six-tab chart wizard: creates controls, suspends layout, sets properties and
 * handlers, then calls InitializeComponentPart2 through InitializeComponentPart5 in order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Com.MelvoLor.GeoChart.EasyChart3DGeo;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlWizard = new System.Windows.Forms.Panel();
			this.tabWizard = new System.Windows.Forms.TabControl();
			this.tabTitles = new System.Windows.Forms.TabPage();
			this.cmdProgramOptions = new System.Windows.Forms.Button();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.cmdTitlesSave = new System.Windows.Forms.Button();
			this.cmdTitlesLoad = new System.Windows.Forms.Button();
			this.cmdTitlesNext = new System.Windows.Forms.Button();
			this.txtWizardSupport = new System.Windows.Forms.TextBox();
			this.picWizardStepTitleMonitor = new System.Windows.Forms.PictureBox();
			this.groupTitlesValuesYaxis = new System.Windows.Forms.GroupBox();
			this.numYaxisRangeManualStep = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.numYaxisRangeManualMinimum = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.numYaxisRangeManualMaximum = new System.Windows.Forms.NumericUpDown();
			this.rdbYaxisRangeManual = new System.Windows.Forms.RadioButton();
			this.rdbYaxisRangeAutomatic = new System.Windows.Forms.RadioButton();
			this.label8 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.txtValuesTitle = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupTitlesSeries = new System.Windows.Forms.GroupBox();
			this.txtSeriesTitle = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.dataGridSeries = new GeoGridSimple();
			this.groupTitlesLegend = new System.Windows.Forms.GroupBox();
			this.txtLegendTitle = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.groupTitlesCategories = new System.Windows.Forms.GroupBox();
			this.txtCategoriesTitle = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dataGridCategories = new GeoGridSimple();
			this.groupTitlesRegions = new System.Windows.Forms.GroupBox();
			this.cmdTitlesRegions = new System.Windows.Forms.Button();
			this.cmdRegionsTitleChooseTemplate = new System.Windows.Forms.Button();
			this.txtRegionsTitle = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupTitlesChart = new System.Windows.Forms.GroupBox();
			this.txtChartTitle = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabWorksheet = new System.Windows.Forms.TabPage();
			this.panel4 = new System.Windows.Forms.Panel();
			this.dataGridWorksheet = new GeoGrid();
			this.lblWorksheetPosition = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.cmdWorksheetClear = new System.Windows.Forms.Button();
			this.cmdWorksheetCopy = new System.Windows.Forms.Button();
			this.cmdWorksheetPaste = new System.Windows.Forms.Button();
			this.cmdWorksheetPrev = new System.Windows.Forms.Button();
			this.cmdWorksheetNext = new System.Windows.Forms.Button();
			this.tabChartType = new System.Windows.Forms.TabPage();
			this.txtWizardSupportCT = new System.Windows.Forms.TextBox();
			this.picWizardStepCTMonitor = new System.Windows.Forms.PictureBox();
			this.cmdChartTypePrev = new System.Windows.Forms.Button();
			this.cmdChartTypeNext = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.numLightOrientationY = new System.Windows.Forms.NumericUpDown();
			this.label28 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.panel9 = new System.Windows.Forms.Panel();
			this.cmdCamFML = new System.Windows.Forms.Button();
			this.cmdCamFMR = new System.Windows.Forms.Button();
			this.cmdCamFBR = new System.Windows.Forms.Button();
			this.cmdCamFBL = new System.Windows.Forms.Button();
			this.cmdCamFBM = new System.Windows.Forms.Button();
			this.cmdCamFTR = new System.Windows.Forms.Button();
			this.cmdCamFTL = new System.Windows.Forms.Button();
			this.cmdCamFTM = new System.Windows.Forms.Button();
			this.cmdCamNBR = new System.Windows.Forms.Button();
			this.cmdCamNBL = new System.Windows.Forms.Button();
			this.cmdCamNBM = new System.Windows.Forms.Button();
			this.cmdCamNTR = new System.Windows.Forms.Button();
			this.cmdCamNTL = new System.Windows.Forms.Button();
			this.cmdCamNTM = new System.Windows.Forms.Button();
			this.cmdCamNMR = new System.Windows.Forms.Button();
			this.cmdCamNML = new System.Windows.Forms.Button();
			this.cmdCamC = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.label31 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.numCameraOrientationZ = new System.Windows.Forms.NumericUpDown();
			this.label22 = new System.Windows.Forms.Label();
			this.numCameraOrientationY = new System.Windows.Forms.NumericUpDown();
			this.label23 = new System.Windows.Forms.Label();
			this.numCameraOrientationX = new System.Windows.Forms.NumericUpDown();
			this.label24 = new System.Windows.Forms.Label();
			this.numCameraPositionZ = new System.Windows.Forms.NumericUpDown();
			this.label18 = new System.Windows.Forms.Label();
			this.numCameraPositionY = new System.Windows.Forms.NumericUpDown();
			this.label19 = new System.Windows.Forms.Label();
			this.numCameraPositionX = new System.Windows.Forms.NumericUpDown();
			this.label20 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.label21 = new System.Windows.Forms.Label();
			this.trackBarFOV = new System.Windows.Forms.TrackBar();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pictureBoxTypePie = new System.Windows.Forms.PictureBox();
			this.radioButtonTypePie = new System.Windows.Forms.RadioButton();
			this.pictureBoxTypeCube = new System.Windows.Forms.PictureBox();
			this.radioButtonTypeCube = new System.Windows.Forms.RadioButton();
			this.pictureBoxTypeCylinder = new System.Windows.Forms.PictureBox();
			this.radioButtonTypeCylinder = new System.Windows.Forms.RadioButton();
			this.tabChartProperties = new System.Windows.Forms.TabPage();
			this.txtWizardSupportCS = new System.Windows.Forms.TextBox();
			this.picWizardStepCSMonitor = new System.Windows.Forms.PictureBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.checkBoxLockDepthToWidth = new System.Windows.Forms.CheckBox();
			this.trackBarRegionsChartRelativeDepth = new System.Windows.Forms.TrackBar();
			this.trackBarRegionsChartRelativeWidth = new System.Windows.Forms.TrackBar();
			this.trackBarYaxisUnitScaleCorrection = new System.Windows.Forms.TrackBar();
			this.label37 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.numColumnGapDepth = new System.Windows.Forms.NumericUpDown();
			this.numColumnGapWidth = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.cmdChartSettingsSeries = new System.Windows.Forms.Button();
			this.cmdChartSettingsCategories = new System.Windows.Forms.Button();
			this.cmdChartSettingsBackground = new System.Windows.Forms.Button();
			this.cmdChartSettingsRegions = new System.Windows.Forms.Button();
			this.cmdChartSettingsTitle = new System.Windows.Forms.Button();
			this.cmdChartSettingsLegend = new System.Windows.Forms.Button();
			this.cmdChartSettingsCharts = new System.Windows.Forms.Button();
			this.cmdChartSettingsPrev = new System.Windows.Forms.Button();
			this.cmdChartSettingsNext = new System.Windows.Forms.Button();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.label44 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.numResolutionCustomY = new System.Windows.Forms.NumericUpDown();
			this.numResolutionCustomX = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.radioButtonResCustom = new System.Windows.Forms.RadioButton();
			this.radioButtonRes2000_1500 = new System.Windows.Forms.RadioButton();
			this.radioButtonRes1600_1200 = new System.Windows.Forms.RadioButton();
			this.radioButtonRes1400_1050 = new System.Windows.Forms.RadioButton();
			this.radioButtonRes1280_1024 = new System.Windows.Forms.RadioButton();
			this.radioButtonRes1024_768 = new System.Windows.Forms.RadioButton();
			this.radioButtonRes800_600 = new System.Windows.Forms.RadioButton();
			this.radioButtonRes640_480 = new System.Windows.Forms.RadioButton();
			this.label36 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pictureBoxPremium = new System.Windows.Forms.PictureBox();
			this.radioButtonModePremium = new System.Windows.Forms.RadioButton();
			this.pictureBoxNormal = new System.Windows.Forms.PictureBox();
			this.radioButtonModeNormal = new System.Windows.Forms.RadioButton();
			this.pictureBoxDraft = new System.Windows.Forms.PictureBox();
			this.radioButtonModeDraft = new System.Windows.Forms.RadioButton();
			this.tabResult = new System.Windows.Forms.TabPage();
			this.pbrProgressP = new System.Windows.Forms.ProgressBar();
			this.cmdGenerateAbort = new System.Windows.Forms.Button();
			this.pnlResultPreview = new System.Windows.Forms.Panel();
			this.bmpResult = new System.Windows.Forms.PictureBox();
			this.cmdResultPrev = new System.Windows.Forms.Button();
			this.cmdResultNExt = new System.Windows.Forms.Button();
			this.lblPreviewWarning = new System.Windows.Forms.Label();
			this.tabSendTo = new System.Windows.Forms.TabPage();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.pbrProgress = new System.Windows.Forms.ProgressBar();
			this.listBoxProgress = new System.Windows.Forms.ListBox();
			this.lblProgress = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.label32 = new System.Windows.Forms.Label();
			this.cmdGeneratePersistent = new System.Windows.Forms.Button();
			this.cmdSendToPrev = new System.Windows.Forms.Button();
			this.cmdSendToExit = new System.Windows.Forms.Button();
			this.grbTarget = new System.Windows.Forms.GroupBox();
			this.txtTargetEmailBody = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.txtTargetEmailSubject = new System.Windows.Forms.TextBox();
			this.labelZIPoutputNote = new System.Windows.Forms.Label();
			this.checkBoxZIPoutput = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtTargetEmailToList = new System.Windows.Forms.TextBox();
			this.cmdChooseTargetPathFile = new System.Windows.Forms.Button();
			this.txtTargetPathFile = new System.Windows.Forms.TextBox();
			this.pictureBoxTargetIsEmail = new System.Windows.Forms.PictureBox();
			this.radioButtonTargetIsEmail = new System.Windows.Forms.RadioButton();
			this.pictureBoxTargetIsFile = new System.Windows.Forms.PictureBox();
			this.radioButtonTargetIsFile = new System.Windows.Forms.RadioButton();
			this.label26 = new System.Windows.Forms.Label();
			this.grbOutputFormat = new System.Windows.Forms.GroupBox();
			this.pictureBoxOutputFormatWMF = new System.Windows.Forms.PictureBox();
			this.radioButtonOutputFormatWMF = new System.Windows.Forms.RadioButton();
			this.pictureBoxOutputFormatGIF = new System.Windows.Forms.PictureBox();
			this.radioButtonOutputFormatGIF = new System.Windows.Forms.RadioButton();
			this.pictureBoxOutputFormatPNG = new System.Windows.Forms.PictureBox();
			this.radioButtonOutputFormatPNG = new System.Windows.Forms.RadioButton();
			this.pictureBoxOutputFormatTIFF = new System.Windows.Forms.PictureBox();
			this.radioButtonOutputFormatTIFF = new System.Windows.Forms.RadioButton();
			this.label15 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.pictureBoxOutputFormatBMP = new System.Windows.Forms.PictureBox();
			this.radioButtonOutputFormatBMP = new System.Windows.Forms.RadioButton();
			this.pictureBoxOutputFormatAVI = new System.Windows.Forms.PictureBox();
			this.radioButtonOutputFormatAVI = new System.Windows.Forms.RadioButton();
			this.pictureBoxOutputFormatSmartChart = new System.Windows.Forms.PictureBox();
			this.radioButtonOutputFormatSmartChart = new System.Windows.Forms.RadioButton();
			this.pictureBoxOutputFormatJPG = new System.Windows.Forms.PictureBox();
			this.radioButtonOutputFormatJPG = new System.Windows.Forms.RadioButton();
			this.imageListTab = new System.Windows.Forms.ImageList(this.components);
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.errorProviderYvalues = new System.Windows.Forms.ErrorProvider();
			this.errorProviderCategoriesList = new System.Windows.Forms.ErrorProvider();
			this.toolTipPaste = new System.Windows.Forms.ToolTip(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.imageListHelp = new System.Windows.Forms.ImageList(this.components);
			this.toolTipSmartChart = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.greska = new System.Windows.Forms.ErrorProvider();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
			this.errorProvider2 = new System.Windows.Forms.ErrorProvider();
			this.errorProvider3 = new System.Windows.Forms.ErrorProvider();
			this.errorProvider4 = new System.Windows.Forms.ErrorProvider();
			this.errorProvider5 = new System.Windows.Forms.ErrorProvider();
			this.errorProvider6 = new System.Windows.Forms.ErrorProvider();
			this.imageListHelp2 = new System.Windows.Forms.ImageList(this.components);
			this.imageListHelp3 = new System.Windows.Forms.ImageList(this.components);
			this.pnlWizard.SuspendLayout();
			this.tabWizard.SuspendLayout();
			this.tabTitles.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupTitlesValuesYaxis.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numYaxisRangeManualStep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numYaxisRangeManualMinimum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numYaxisRangeManualMaximum)).BeginInit();
			this.groupTitlesSeries.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridSeries)).BeginInit();
			this.groupTitlesLegend.SuspendLayout();
			this.groupTitlesCategories.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridCategories)).BeginInit();
			this.groupTitlesRegions.SuspendLayout();
			this.groupTitlesChart.SuspendLayout();
			this.tabWorksheet.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridWorksheet)).BeginInit();
			this.panel3.SuspendLayout();
			this.tabChartType.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLightOrientationY)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.panel9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCameraOrientationZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCameraOrientationY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCameraOrientationX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCameraPositionZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCameraPositionY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCameraPositionX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFOV)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.tabChartProperties.SuspendLayout();
			this.groupBox12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRegionsChartRelativeDepth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRegionsChartRelativeWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarYaxisUnitScaleCorrection)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numColumnGapDepth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numColumnGapWidth)).BeginInit();
			this.groupBox10.SuspendLayout();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numResolutionCustomY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numResolutionCustomX)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.tabResult.SuspendLayout();
			this.pnlResultPreview.SuspendLayout();
			this.tabSendTo.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.grbTarget.SuspendLayout();
			this.grbOutputFormat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWizard
			// 
			this.pnlWizard.Controls.Add(this.tabWizard);
			this.pnlWizard.Location = new System.Drawing.Point(0, 0);
			this.pnlWizard.Name = "pnlWizard";
			this.pnlWizard.Size = new System.Drawing.Size(772, 498);
			this.pnlWizard.TabIndex = 0;
			// 
			// tabWizard
			// 
			this.tabWizard.Controls.Add(this.tabTitles);
			this.tabWizard.Controls.Add(this.tabWorksheet);
			this.tabWizard.Controls.Add(this.tabChartType);
			this.tabWizard.Controls.Add(this.tabChartProperties);
			this.tabWizard.Controls.Add(this.tabResult);
			this.tabWizard.Controls.Add(this.tabSendTo);
			this.tabWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabWizard.HotTrack = true;
			this.tabWizard.ImageList = this.imageListTab;
			this.tabWizard.Location = new System.Drawing.Point(0, 0);
			this.tabWizard.Name = "tabWizard";
			this.tabWizard.SelectedIndex = 0;
			this.tabWizard.ShowToolTips = true;
			this.tabWizard.Size = new System.Drawing.Size(772, 498);
			this.tabWizard.TabIndex = 0;
			this.tabWizard.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabWizard_MouseUp);
			this.tabWizard.SelectedIndexChanged += new System.EventHandler(this.tabWizard_SelectedIndexChanged);
			// 
			// tabTitles
			// 
			this.tabTitles.AutoScroll = true;
			this.tabTitles.Controls.Add(this.cmdProgramOptions);
			this.tabTitles.Controls.Add(this.groupBox11);
			this.tabTitles.Controls.Add(this.cmdTitlesNext);
			this.tabTitles.Controls.Add(this.txtWizardSupport);
			this.tabTitles.Controls.Add(this.picWizardStepTitleMonitor);
			this.tabTitles.Controls.Add(this.groupTitlesValuesYaxis);
			this.tabTitles.Controls.Add(this.groupTitlesSeries);
			this.tabTitles.Controls.Add(this.groupTitlesLegend);
			this.tabTitles.Controls.Add(this.groupTitlesCategories);
			this.tabTitles.Controls.Add(this.groupTitlesRegions);
			this.tabTitles.Controls.Add(this.groupTitlesChart);
			this.tabTitles.ImageIndex = 6;
			this.tabTitles.Location = new System.Drawing.Point(4, 39);
			this.tabTitles.Name = "tabTitles";
			this.tabTitles.Size = new System.Drawing.Size(764, 455);
			this.tabTitles.TabIndex = 0;
			this.tabTitles.Text = "Titles";
			this.tabTitles.ToolTipText = "Define titles of chart, category axis, series axis, value axis, enumerate categor" +
				"ies and series";
			this.tabTitles.Validating += new System.ComponentModel.CancelEventHandler(this.tabTitles_Validating);
			// 
			// cmdProgramOptions
			// 
			this.cmdProgramOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdProgramOptions.CausesValidation = false;
			this.cmdProgramOptions.Location = new System.Drawing.Point(420, 404);
			this.cmdProgramOptions.Name = "cmdProgramOptions";
			this.cmdProgramOptions.Size = new System.Drawing.Size(59, 30);
			this.cmdProgramOptions.TabIndex = 8;
			this.cmdProgramOptions.Text = "Options";
			this.toolTip1.SetToolTip(this.cmdProgramOptions, "Program\r\ngeneral\r\noptions");
			this.cmdProgramOptions.Click += new System.EventHandler(this.cmdProgramOptions_Click);
			// 
			// groupBox11
			// 
			this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox11.Controls.Add(this.cmdTitlesSave);
			this.groupBox11.Controls.Add(this.cmdTitlesLoad);
			this.groupBox11.Location = new System.Drawing.Point(264, 384);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(147, 60);
			this.groupBox11.TabIndex = 7;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "File: ";
			// 
			// cmdTitlesSave
			// 
			this.cmdTitlesSave.Location = new System.Drawing.Point(78, 20);
			this.cmdTitlesSave.Name = "cmdTitlesSave";
			this.cmdTitlesSave.Size = new System.Drawing.Size(57, 30);
			this.cmdTitlesSave.TabIndex = 1;
			this.cmdTitlesSave.Text = "Save";
			this.toolTip1.SetToolTip(this.cmdTitlesSave, "Save data\r\nto \'geo\' file");
			this.cmdTitlesSave.Click += new System.EventHandler(this.cmdTitlesSave_Click);
			// 
			// cmdTitlesLoad
			// 
			this.cmdTitlesLoad.CausesValidation = false;
			this.cmdTitlesLoad.Location = new System.Drawing.Point(12, 20);
			this.cmdTitlesLoad.Name = "cmdTitlesLoad";
			this.cmdTitlesLoad.Size = new System.Drawing.Size(59, 30);
			this.cmdTitlesLoad.TabIndex = 0;
			this.cmdTitlesLoad.Text = "Open";
			this.toolTip1.SetToolTip(this.cmdTitlesLoad, "Open data\r\nfrom \'geo\' file");
			this.cmdTitlesLoad.Click += new System.EventHandler(this.cmdTitlesLoad_Click);
			// 
			// cmdTitlesNext
			// 
			this.cmdTitlesNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdTitlesNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cmdTitlesNext.Location = new System.Drawing.Point(660, 404);
			this.cmdTitlesNext.Name = "cmdTitlesNext";
			this.cmdTitlesNext.Size = new System.Drawing.Size(90, 30);
			this.cmdTitlesNext.TabIndex = 9;
			this.cmdTitlesNext.Text = "&Next >>";
			this.toolTip1.SetToolTip(this.cmdTitlesNext, "Go to next\r\nprogram step");
			this.cmdTitlesNext.Click += new System.EventHandler(this.cmdTitlesNext_Click);
			// 
			// txtWizardSupport
			// 
			this.txtWizardSupport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtWizardSupport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWizardSupport.Location = new System.Drawing.Point(522, 316);
			this.txtWizardSupport.Multiline = true;
			this.txtWizardSupport.Name = "txtWizardSupport";
			this.txtWizardSupport.ReadOnly = true;
			this.txtWizardSupport.Size = new System.Drawing.Size(222, 56);
			this.txtWizardSupport.TabIndex = 6;
			this.txtWizardSupport.Text = "";
			this.toolTip1.SetToolTip(this.txtWizardSupport, "Help\r\ninstructions");
			// 
			// picWizardStepTitleMonitor
			// 
			this.picWizardStepTitleMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picWizardStepTitleMonitor.BackColor = System.Drawing.Color.WhiteSmoke;
			this.picWizardStepTitleMonitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picWizardStepTitleMonitor.Location = new System.Drawing.Point(522, 192);
			this.picWizardStepTitleMonitor.Name = "picWizardStepTitleMonitor";
			this.picWizardStepTitleMonitor.Size = new System.Drawing.Size(222, 125);
			this.picWizardStepTitleMonitor.TabIndex = 11;
			this.picWizardStepTitleMonitor.TabStop = false;
			this.toolTip1.SetToolTip(this.picWizardStepTitleMonitor, "Help\r\nscreen");
			// 
			// groupTitlesValuesYaxis
			// 
			this.groupTitlesValuesYaxis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupTitlesValuesYaxis.BackColor = System.Drawing.Color.Gainsboro;
			this.groupTitlesValuesYaxis.Controls.Add(this.numYaxisRangeManualStep);
			this.groupTitlesValuesYaxis.Controls.Add(this.label10);
			this.groupTitlesValuesYaxis.Controls.Add(this.numYaxisRangeManualMinimum);
			this.groupTitlesValuesYaxis.Controls.Add(this.label9);
			this.groupTitlesValuesYaxis.Controls.Add(this.numYaxisRangeManualMaximum);
			this.groupTitlesValuesYaxis.Controls.Add(this.rdbYaxisRangeManual);
			this.groupTitlesValuesYaxis.Controls.Add(this.rdbYaxisRangeAutomatic);
			this.groupTitlesValuesYaxis.Controls.Add(this.label8);
			this.groupTitlesValuesYaxis.Controls.Add(this.panel1);
			this.groupTitlesValuesYaxis.Controls.Add(this.label4);
			this.groupTitlesValuesYaxis.Controls.Add(this.txtValuesTitle);
			this.groupTitlesValuesYaxis.Controls.Add(this.label3);
			this.groupTitlesValuesYaxis.Location = new System.Drawing.Point(264, 124);
			this.groupTitlesValuesYaxis.Name = "groupTitlesValuesYaxis";
			this.groupTitlesValuesYaxis.Size = new System.Drawing.Size(246, 252);
			this.groupTitlesValuesYaxis.TabIndex = 3;
			this.groupTitlesValuesYaxis.TabStop = false;
			this.groupTitlesValuesYaxis.Text = "&Values (Y axis): ";
			// 
			// numYaxisRangeManualStep
			// 
			this.numYaxisRangeManualStep.DecimalPlaces = 2;
			this.numYaxisRangeManualStep.Increment = new System.Decimal(new int[] {
																					  50,
																					  0,
																					  0,
																					  0});
			this.numYaxisRangeManualStep.Location = new System.Drawing.Point(114, 220);
			this.numYaxisRangeManualStep.Maximum = new System.Decimal(new int[] {
																					1410065407,
																					2,
																					0,
																					0});
			this.numYaxisRangeManualStep.Name = "numYaxisRangeManualStep";
			this.numYaxisRangeManualStep.TabIndex = 11;
			this.numYaxisRangeManualStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numYaxisRangeManualStep.ThousandsSeparator = true;
			this.toolTip1.SetToolTip(this.numYaxisRangeManualStep, "Spacing between\r\neach grid\r\nline");
			this.numYaxisRangeManualStep.Value = new System.Decimal(new int[] {
																				  100,
																				  0,
																				  0,
																				  0});
			this.numYaxisRangeManualStep.Enter += new System.EventHandler(this.numYaxisRangeManualStep_Enter);
			this.numYaxisRangeManualStep.ValueChanged += new System.EventHandler(this.numYaxisRangeManualStep_ValueChanged);
			this.numYaxisRangeManualStep.Leave += new System.EventHandler(this.numYaxisRangeManualStep_Leave);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(54, 220);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 16);
			this.label10.TabIndex = 10;
			this.label10.Text = "Ste&p:";
			// 
			// numYaxisRangeManualMinimum
			// 
			this.numYaxisRangeManualMinimum.DecimalPlaces = 2;
			this.numYaxisRangeManualMinimum.Increment = new System.Decimal(new int[] {
																						 50,
																						 0,
																						 0,
																						 0});
			this.numYaxisRangeManualMinimum.Location = new System.Drawing.Point(114, 192);
			this.numYaxisRangeManualMinimum.Maximum = new System.Decimal(new int[] {
																					   1410065407,
																					   2,
																					   0,
																					   0});
			this.numYaxisRangeManualMinimum.Minimum = new System.Decimal(new int[] {
																					   1410065407,
																					   2,
																					   0,
																					   -2147483648});
			this.numYaxisRangeManualMinimum.Name = "numYaxisRangeManualMinimum";
			this.numYaxisRangeManualMinimum.TabIndex = 9;
			this.numYaxisRangeManualMinimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numYaxisRangeManualMinimum.ThousandsSeparator = true;
			this.toolTip1.SetToolTip(this.numYaxisRangeManualMinimum, "Minimum value\r\ndrawn on each\r\nregions chart");
			this.numYaxisRangeManualMinimum.Validating += new System.ComponentModel.CancelEventHandler(this.numYaxisRangeManualMinimum_Validating);
			this.numYaxisRangeManualMinimum.Enter += new System.EventHandler(this.numYaxisRangeManualMinimum_Enter);
			this.numYaxisRangeManualMinimum.ValueChanged += new System.EventHandler(this.numYaxisRangeManualMinimum_ValueChanged);
			this.numYaxisRangeManualMinimum.Leave += new System.EventHandler(this.numYaxisRangeManualMinimum_Leave);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(54, 192);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(54, 16);
			this.label9.TabIndex = 8;
			this.label9.Text = "Minim&um:";
			// 
			// numYaxisRangeManualMaximum
			// 
			this.numYaxisRangeManualMaximum.DecimalPlaces = 2;
			this.numYaxisRangeManualMaximum.Increment = new System.Decimal(new int[] {
																						 50,
																						 0,
																						 0,
																						 0});
			this.numYaxisRangeManualMaximum.Location = new System.Drawing.Point(114, 164);
			this.numYaxisRangeManualMaximum.Maximum = new System.Decimal(new int[] {
																					   1410065407,
																					   2,
																					   0,
																					   0});
			this.numYaxisRangeManualMaximum.Name = "numYaxisRangeManualMaximum";
			this.numYaxisRangeManualMaximum.TabIndex = 7;
			this.numYaxisRangeManualMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numYaxisRangeManualMaximum.ThousandsSeparator = true;
			this.toolTip1.SetToolTip(this.numYaxisRangeManualMaximum, "Maximum value\r\ndrawn on each\r\nregions chart");
			this.numYaxisRangeManualMaximum.Value = new System.Decimal(new int[] {
																					 1000,
																					 0,
																					 0,
																					 0});
			this.numYaxisRangeManualMaximum.Validating += new System.ComponentModel.CancelEventHandler(this.numYaxisRangeManualMaximum_Validating);
			this.numYaxisRangeManualMaximum.Enter += new System.EventHandler(this.numYaxisRangeManualMaximum_Enter);
			this.numYaxisRangeManualMaximum.ValueChanged += new System.EventHandler(this.numYaxisRangeManualMaximum_ValueChanged);
			this.numYaxisRangeManualMaximum.Leave += new System.EventHandler(this.numYaxisRangeManualMaximum_Leave);
			// 
			// rdbYaxisRangeManual
			// 
			this.rdbYaxisRangeManual.Location = new System.Drawing.Point(24, 140);
			this.rdbYaxisRangeManual.Name = "rdbYaxisRangeManual";
			this.rdbYaxisRangeManual.Size = new System.Drawing.Size(104, 20);
			this.rdbYaxisRangeManual.TabIndex = 5;
			this.rdbYaxisRangeManual.Text = "&Manual";
			this.toolTip1.SetToolTip(this.rdbYaxisRangeManual, "User will decide maximum,\r\nminimum and step\r\nvalues");
			this.rdbYaxisRangeManual.Enter += new System.EventHandler(this.rdbYaxisRangeManual_Enter);
			this.rdbYaxisRangeManual.Leave += new System.EventHandler(this.rdbYaxisRangeManual_Leave);
			this.rdbYaxisRangeManual.CheckedChanged += new System.EventHandler(this.rdbYaxisRangeManual_CheckedChanged);
			// 
			// rdbYaxisRangeAutomatic
			// 
			this.rdbYaxisRangeAutomatic.Checked = true;
			this.rdbYaxisRangeAutomatic.Location = new System.Drawing.Point(24, 116);
			this.rdbYaxisRangeAutomatic.Name = "rdbYaxisRangeAutomatic";
			this.rdbYaxisRangeAutomatic.Size = new System.Drawing.Size(104, 20);
			this.rdbYaxisRangeAutomatic.TabIndex = 4;
			this.rdbYaxisRangeAutomatic.TabStop = true;
			this.rdbYaxisRangeAutomatic.Text = "&Automatic";
			this.toolTip1.SetToolTip(this.rdbYaxisRangeAutomatic, "Let computer calculate maximum,\r\nminimum and step\r\nvalues");
			this.rdbYaxisRangeAutomatic.Enter += new System.EventHandler(this.rdbYaxisRangeAutomatic_Enter);
			this.rdbYaxisRangeAutomatic.Leave += new System.EventHandler(this.rdbYaxisRangeAutomatic_Leave);
			this.rdbYaxisRangeAutomatic.CheckedChanged += new System.EventHandler(this.rdbYaxisRangeAutomatic_CheckedChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(54, 164);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 16);
			this.label8.TabIndex = 6;
			this.label8.Text = "Ma&ximum:";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(12, 76);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(216, 4);
			this.panel1.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 92);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 23);
			this.label4.TabIndex = 3;
			this.label4.Text = "Range:";
			// 
			// txtValuesTitle
			// 
			this.txtValuesTitle.Location = new System.Drawing.Point(66, 48);
			this.txtValuesTitle.MaxLength = 250;
			this.txtValuesTitle.Name = "txtValuesTitle";
			this.txtValuesTitle.Size = new System.Drawing.Size(162, 20);
			this.txtValuesTitle.TabIndex = 1;
			this.txtValuesTitle.Text = "";
			this.toolTip1.SetToolTip(this.txtValuesTitle, "Enter Y axis\r\n(values) title");
			this.txtValuesTitle.WordWrap = false;
			this.txtValuesTitle.TextChanged += new System.EventHandler(this.txtValuesTitle_TextChanged);
			this.txtValuesTitle.Leave += new System.EventHandler(this.txtValuesTitle_Leave);
			this.txtValuesTitle.Enter += new System.EventHandler(this.txtValuesTitle_Enter);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(186, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "Unit of Measurement:";
			// 
			// groupTitlesSeries
			// 
			this.groupTitlesSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupTitlesSeries.BackColor = System.Drawing.Color.Gainsboro;
			this.groupTitlesSeries.Controls.Add(this.txtSeriesTitle);
			this.groupTitlesSeries.Controls.Add(this.label7);
			this.groupTitlesSeries.Controls.Add(this.dataGridSeries);
			this.groupTitlesSeries.Location = new System.Drawing.Point(18, 288);
			this.groupTitlesSeries.Name = "groupTitlesSeries";
			this.groupTitlesSeries.Size = new System.Drawing.Size(234, 156);
			this.groupTitlesSeries.TabIndex = 2;
			this.groupTitlesSeries.TabStop = false;
			this.groupTitlesSeries.Text = "&Series (Z axis): ";
			// 
			// txtSeriesTitle
			// 
			this.txtSeriesTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtSeriesTitle.Location = new System.Drawing.Point(66, 20);
			this.txtSeriesTitle.MaxLength = 250;
			this.txtSeriesTitle.Name = "txtSeriesTitle";
			this.txtSeriesTitle.Size = new System.Drawing.Size(156, 20);
			this.txtSeriesTitle.TabIndex = 1;
			this.txtSeriesTitle.Text = "Series";
			this.toolTip1.SetToolTip(this.txtSeriesTitle, "Enter\r\nseries\r\ntitle");
			this.txtSeriesTitle.WordWrap = false;
			this.txtSeriesTitle.TextChanged += new System.EventHandler(this.txtSeriesTitle_TextChanged);
			this.txtSeriesTitle.Leave += new System.EventHandler(this.txtSeriesTitle_Leave);
			this.txtSeriesTitle.Enter += new System.EventHandler(this.txtSeriesTitle_Enter);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 16);
			this.label7.TabIndex = 0;
			this.label7.Text = "Title:";
			// 
			// dataGridSeries
			// 
			this.dataGridSeries.AllowSorting = false;
			this.dataGridSeries.CaptionVisible = false;
			this.dataGridSeries.DataMember = "";
			this.dataGridSeries.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dataGridSeries.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridSeries.Location = new System.Drawing.Point(3, 53);
			this.dataGridSeries.Name = "dataGridSeries";
			this.dataGridSeries.ParentRowsVisible = false;
			this.dataGridSeries.RowHeadersVisible = false;
			this.dataGridSeries.Size = new System.Drawing.Size(228, 100);
			this.dataGridSeries.TabIndex = 2;
			this.toolTip1.SetToolTip(this.dataGridSeries, "Define\r\nseries");
			this.dataGridSeries.Leave += new System.EventHandler(this.dataGridSeries_Leave);
			this.dataGridSeries.Enter += new System.EventHandler(this.dataGridSeries_Enter);
			// 
			// groupTitlesLegend
			// 
			this.groupTitlesLegend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupTitlesLegend.BackColor = System.Drawing.Color.Gainsboro;
			this.groupTitlesLegend.Controls.Add(this.txtLegendTitle);
			this.groupTitlesLegend.Controls.Add(this.label6);
			this.groupTitlesLegend.Location = new System.Drawing.Point(522, 124);
			this.groupTitlesLegend.Name = "groupTitlesLegend";
			this.groupTitlesLegend.Size = new System.Drawing.Size(222, 52);
			this.groupTitlesLegend.TabIndex = 5;
			this.groupTitlesLegend.TabStop = false;
			this.groupTitlesLegend.Text = "&Legend: ";
			// 
			// txtLegendTitle
			// 
			this.txtLegendTitle.Location = new System.Drawing.Point(78, 20);
			this.txtLegendTitle.MaxLength = 250;
			this.txtLegendTitle.Name = "txtLegendTitle";
			this.txtLegendTitle.Size = new System.Drawing.Size(132, 20);
			this.txtLegendTitle.TabIndex = 1;
			this.txtLegendTitle.Text = "Legend";
			this.toolTip1.SetToolTip(this.txtLegendTitle, "Enter\r\nlegend\r\ntitle");
			this.txtLegendTitle.WordWrap = false;
			this.txtLegendTitle.TextChanged += new System.EventHandler(this.txtLegendTitle_TextChanged);
			this.txtLegendTitle.Leave += new System.EventHandler(this.txtLegendTitle_Leave);
			this.txtLegendTitle.Enter += new System.EventHandler(this.txtLegendTitle_Enter);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(66, 16);
			this.label6.TabIndex = 0;
			this.label6.Text = "Title:";
			// 
			// groupTitlesCategories
			// 
			this.groupTitlesCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupTitlesCategories.BackColor = System.Drawing.Color.Gainsboro;
			this.groupTitlesCategories.Controls.Add(this.txtCategoriesTitle);
			this.groupTitlesCategories.Controls.Add(this.label2);
			this.groupTitlesCategories.Controls.Add(this.dataGridCategories);
			this.errorProviderCategoriesList.SetIconAlignment(this.groupTitlesCategories, System.Windows.Forms.ErrorIconAlignment.BottomRight);
			this.groupTitlesCategories.Location = new System.Drawing.Point(18, 124);
			this.groupTitlesCategories.Name = "groupTitlesCategories";
			this.groupTitlesCategories.Size = new System.Drawing.Size(234, 156);
			this.groupTitlesCategories.TabIndex = 1;
			this.groupTitlesCategories.TabStop = false;
			this.groupTitlesCategories.Text = "&Categories (X axis): ";
			// 
			// txtCategoriesTitle
			// 
			this.txtCategoriesTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtCategoriesTitle.Location = new System.Drawing.Point(66, 20);
			this.txtCategoriesTitle.MaxLength = 250;
			this.txtCategoriesTitle.Name = "txtCategoriesTitle";
			this.txtCategoriesTitle.Size = new System.Drawing.Size(156, 20);
			this.txtCategoriesTitle.TabIndex = 1;
			this.txtCategoriesTitle.Text = "Categories";
			this.toolTip1.SetToolTip(this.txtCategoriesTitle, "Enter\r\ncategories\r\ntitle");
			this.txtCategoriesTitle.WordWrap = false;
			this.txtCategoriesTitle.TextChanged += new System.EventHandler(this.txtCategoriesTitle_TextChanged);
			this.txtCategoriesTitle.Leave += new System.EventHandler(this.txtCategoriesTitle_Leave);
			this.txtCategoriesTitle.Enter += new System.EventHandler(this.txtCategoriesTitle_Enter);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Title:";
			// 
			// dataGridCategories
			// 
			this.dataGridCategories.AllowNavigation = false;
			this.dataGridCategories.AllowSorting = false;
			this.dataGridCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridCategories.CaptionVisible = false;
			this.dataGridCategories.DataMember = "";
			this.dataGridCategories.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.errorProviderYvalues.SetIconAlignment(this.dataGridCategories, System.Windows.Forms.ErrorIconAlignment.BottomLeft);
			this.errorProviderCategoriesList.SetIconAlignment(this.dataGridCategories, System.Windows.Forms.ErrorIconAlignment.BottomRight);
			this.dataGridCategories.Location = new System.Drawing.Point(3, 52);
			this.dataGridCategories.Name = "dataGridCategories";
			this.dataGridCategories.ParentRowsVisible = false;
			this.dataGridCategories.RowHeadersVisible = false;
			this.dataGridCategories.Size = new System.Drawing.Size(228, 100);
			this.dataGridCategories.TabIndex = 2;
			this.toolTip1.SetToolTip(this.dataGridCategories, "Define\r\ncategories");
			this.dataGridCategories.Leave += new System.EventHandler(this.dataGridCategories_Leave);
			this.dataGridCategories.Enter += new System.EventHandler(this.dataGridCategories_Enter);
			// 
			// groupTitlesRegions
			// 
			this.groupTitlesRegions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupTitlesRegions.BackColor = System.Drawing.Color.Gainsboro;
			this.groupTitlesRegions.Controls.Add(this.cmdTitlesRegions);
			this.groupTitlesRegions.Controls.Add(this.cmdRegionsTitleChooseTemplate);
			this.groupTitlesRegions.Controls.Add(this.txtRegionsTitle);
			this.groupTitlesRegions.Controls.Add(this.label5);
			this.groupTitlesRegions.Location = new System.Drawing.Point(462, 20);
			this.groupTitlesRegions.Name = "groupTitlesRegions";
			this.groupTitlesRegions.Size = new System.Drawing.Size(282, 96);
			this.groupTitlesRegions.TabIndex = 4;
			this.groupTitlesRegions.TabStop = false;
			this.groupTitlesRegions.Text = "&Regions Charts: ";
			this.toolTip1.SetToolTip(this.groupTitlesRegions, "Define template used\r\nto format each regions\r\nchart title");
			this.groupTitlesRegions.Enter += new System.EventHandler(this.groupTitlesRegions_Enter);
			this.groupTitlesRegions.Leave += new System.EventHandler(this.groupTitlesRegions_Leave);
			// 
			// cmdTitlesRegions
			// 
			this.cmdTitlesRegions.AllowDrop = true;
			this.cmdTitlesRegions.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cmdTitlesRegions.CausesValidation = false;
			this.cmdTitlesRegions.Location = new System.Drawing.Point(18, 56);
			this.cmdTitlesRegions.Name = "cmdTitlesRegions";
			this.cmdTitlesRegions.Size = new System.Drawing.Size(174, 24);
			this.cmdTitlesRegions.TabIndex = 3;
			this.cmdTitlesRegions.Text = "Customize region names";
			this.toolTip1.SetToolTip(this.cmdTitlesRegions, "Change region names\r\nto suit your\r\nneeds");
			this.cmdTitlesRegions.Click += new System.EventHandler(this.cmdTitlesRegions_Click);
			// 
			// cmdRegionsTitleChooseTemplate
			// 
			this.cmdRegionsTitleChooseTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdRegionsTitleChooseTemplate.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cmdRegionsTitleChooseTemplate.Location = new System.Drawing.Point(246, 20);
			this.cmdRegionsTitleChooseTemplate.Name = "cmdRegionsTitleChooseTemplate";
			this.cmdRegionsTitleChooseTemplate.Size = new System.Drawing.Size(24, 20);
			this.cmdRegionsTitleChooseTemplate.TabIndex = 2;
			this.cmdRegionsTitleChooseTemplate.Text = "...";
			this.cmdRegionsTitleChooseTemplate.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.toolTip1.SetToolTip(this.cmdRegionsTitleChooseTemplate, "Choose\r\npredefined\r\ntemplate");
			this.cmdRegionsTitleChooseTemplate.Click += new System.EventHandler(this.cmdRegionsTitleChooseTemplate_Click);
			// 
			// txtRegionsTitle
			// 
			this.txtRegionsTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtRegionsTitle.Location = new System.Drawing.Point(78, 20);
			this.txtRegionsTitle.MaxLength = 100;
			this.txtRegionsTitle.Name = "txtRegionsTitle";
			this.txtRegionsTitle.Size = new System.Drawing.Size(162, 20);
			this.txtRegionsTitle.TabIndex = 1;
			this.txtRegionsTitle.Text = "#REGION_NAME#";
			this.txtRegionsTitle.WordWrap = false;
			this.txtRegionsTitle.TextChanged += new System.EventHandler(this.txtRegionsTitle_TextChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "Title:";
			// 
			// groupTitlesChart
			// 
			this.groupTitlesChart.BackColor = System.Drawing.Color.Gainsboro;
			this.groupTitlesChart.Controls.Add(this.txtChartTitle);
			this.groupTitlesChart.Controls.Add(this.label1);
			this.groupTitlesChart.Location = new System.Drawing.Point(18, 20);
			this.groupTitlesChart.Name = "groupTitlesChart";
			this.groupTitlesChart.Size = new System.Drawing.Size(432, 96);
			this.groupTitlesChart.TabIndex = 0;
			this.groupTitlesChart.TabStop = false;
			this.groupTitlesChart.Text = "&Map: ";
			this.toolTip1.SetToolTip(this.groupTitlesChart, "Enter\r\nchart\r\ntitle");
			// 
			// txtChartTitle
			// 
			this.txtChartTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtChartTitle.Location = new System.Drawing.Point(78, 20);
			this.txtChartTitle.MaxLength = 500;
			this.txtChartTitle.Multiline = true;
			this.txtChartTitle.Name = "txtChartTitle";
			this.txtChartTitle.Size = new System.Drawing.Size(342, 60);
			this.txtChartTitle.TabIndex = 1;
			this.txtChartTitle.Text = "";
			this.toolTip1.SetToolTip(this.txtChartTitle, "Enter\r\nchart\r\ntitle");
			this.txtChartTitle.TextChanged += new System.EventHandler(this.txtChartTitle_TextChanged);
			this.txtChartTitle.Leave += new System.EventHandler(this.txtChartTitle_Leave);
			this.txtChartTitle.Enter += new System.EventHandler(this.txtChartTitle_Enter);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Title:";
			// 
			// tabWorksheet
			// 
			this.tabWorksheet.Controls.Add(this.panel4);
			this.tabWorksheet.Controls.Add(this.panel3);
			this.tabWorksheet.ImageIndex = 9;
			this.tabWorksheet.Location = new System.Drawing.Point(4, 39);
			this.tabWorksheet.Name = "tabWorksheet";
			this.tabWorksheet.Size = new System.Drawing.Size(764, 455);
			this.tabWorksheet.TabIndex = 1;
			this.tabWorksheet.Text = "Worksheet";
			this.tabWorksheet.ToolTipText = "Enter business data needed to present";
			this.tabWorksheet.Enter += new System.EventHandler(this.tabWorksheet_Enter);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.dataGridWorksheet);
			this.panel4.Controls.Add(this.lblWorksheetPosition);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
	}
}
