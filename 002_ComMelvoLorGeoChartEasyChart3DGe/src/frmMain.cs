/*
 * Sets up the main window of a step-by-step 3D geographic chart wizard and starts chart bitmap
 * generation in the background. The constructor fills the wizard's controls from the static chart
 * object, the application configuration and the Preferences helpers, then fills the e-mail subject
 * and body by turning hex-digit strings into characters XORed with a repeating key. The three
 * Enter handlers and AbortGeneration mark the complex data or the worksheet data as changed and
 * ask any running generation to stop. scheduleGenerating runs chart.GetBitmap asynchronously and
 * hands it AbortGeneratingResult, which the generator can poll for the abort request that
 * AbortGeneration sets.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Com.MelvoLor.GeoChart.Common;
using Com.MelvoLor.GeoChart.GENERIC;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		internal DataGridNumberedItem[] categories;
		internal DataGridNumberedItem[] series;
		internal DataGridNumberedItem[] regions;
		/// <summary>
		/// Both fields are static, so they are shared by every frmMain instance. The constructor
		/// reads and configures chart but never creates it, so chart must already be assigned
		/// before the first form is built, or the first access to chart.Regions throws
		/// NullReferenceException.
		/// </summary>
		internal static GeoChartMetadata mdc;
		public static CommonGeoChart chart;
		internal System.Windows.Forms.Button cmdTitlesNext;
		internal System.Windows.Forms.TabPage tabWorksheet;
		internal System.Windows.Forms.Panel panel3;
		internal System.Windows.Forms.Panel panel4;
		internal System.Windows.Forms.Button cmdWorksheetNext;
		internal System.Windows.Forms.Button cmdWorksheetPrev;
		internal System.Windows.Forms.TabPage tabChartType;
		internal System.Windows.Forms.TabPage tabResult;
		internal System.Windows.Forms.TabPage tabSendTo;
		internal System.Windows.Forms.TabPage tabChartProperties;
		internal GeoGrid dataGridWorksheet;
		internal System.Windows.Forms.Panel pnlWizard;
		internal System.Windows.Forms.TabControl tabWizard;
		internal System.Windows.Forms.TabPage tabTitles;
		internal System.Windows.Forms.ImageList imageListTab;
		internal System.Windows.Forms.TextBox txtChartTitle;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Label label5;
		internal GeoGridSimple dataGridCategories;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.Label label7;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.Panel panel1;
		internal System.Windows.Forms.Label label8;
		internal System.Windows.Forms.Label label9;
		internal System.Windows.Forms.Label label10;
		internal System.Windows.Forms.StatusBar statusBar;
		internal System.Windows.Forms.NumericUpDown numYaxisRangeManualStep;
		internal System.Windows.Forms.NumericUpDown numYaxisRangeManualMinimum;
		internal System.Windows.Forms.NumericUpDown numYaxisRangeManualMaximum;
		internal System.Windows.Forms.RadioButton rdbYaxisRangeManual;
		internal System.Windows.Forms.RadioButton rdbYaxisRangeAutomatic;
		internal GeoGridSimple dataGridSeries;
		internal System.Windows.Forms.PictureBox picWizardStepTitleMonitor;
		internal System.Windows.Forms.GroupBox groupTitlesValuesYaxis;
		internal System.Windows.Forms.GroupBox groupTitlesSeries;
		internal System.Windows.Forms.GroupBox groupTitlesLegend;
		internal System.Windows.Forms.GroupBox groupTitlesCategories;
		internal System.Windows.Forms.GroupBox groupTitlesRegions;
		internal System.Windows.Forms.GroupBox groupTitlesChart;
		internal System.Windows.Forms.TextBox txtSeriesTitle;
		internal System.Windows.Forms.TextBox txtCategoriesTitle;
		internal System.Windows.Forms.ErrorProvider errorProviderYvalues;
		internal System.Windows.Forms.ErrorProvider errorProviderCategoriesList;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.TextBox txtValuesTitle;
		internal System.Windows.Forms.TextBox txtWizardSupport;
		internal System.Windows.Forms.TextBox txtLegendTitle;
		internal System.Windows.Forms.Button cmdRegionsTitleChooseTemplate;
		public System.Windows.Forms.StatusBarPanel statusBarPanel1;
		internal System.Windows.Forms.Label lblWorksheetPosition;
		internal System.Windows.Forms.Button cmdWorksheetPaste;
		internal System.Windows.Forms.ToolTip toolTipPaste;
		internal System.Windows.Forms.Button cmdWorksheetCopy;
		internal System.Windows.Forms.Button cmdWorksheetClear;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.PictureBox pictureBoxPremium;
		internal System.Windows.Forms.RadioButton radioButtonModePremium;
		internal System.Windows.Forms.PictureBox pictureBoxNormal;
		internal System.Windows.Forms.RadioButton radioButtonModeNormal;
		internal System.Windows.Forms.PictureBox pictureBoxDraft;
		internal System.Windows.Forms.RadioButton radioButtonModeDraft;
		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.PictureBox pictureBoxTypePie;
		internal System.Windows.Forms.PictureBox pictureBoxTypeCube;
		internal System.Windows.Forms.PictureBox pictureBoxTypeCylinder;
		internal System.Windows.Forms.RadioButton radioButtonTypePie;
		internal System.Windows.Forms.RadioButton radioButtonTypeCube;
		internal System.Windows.Forms.RadioButton radioButtonTypeCylinder;
		internal System.Windows.Forms.SaveFileDialog saveFileDialog1;
		internal System.Windows.Forms.Panel panel2;
		internal System.Windows.Forms.Label label11;
		internal System.Windows.Forms.Label label15;
		internal System.Windows.Forms.TextBox txtTargetPathFile;
		internal System.Windows.Forms.PictureBox pictureBoxTargetIsEmail;
		internal System.Windows.Forms.RadioButton radioButtonTargetIsEmail;
		internal System.Windows.Forms.PictureBox pictureBoxTargetIsFile;
		internal System.Windows.Forms.RadioButton radioButtonTargetIsFile;
		internal System.Windows.Forms.PictureBox pictureBoxOutputFormatBMP;
		internal System.Windows.Forms.RadioButton radioButtonOutputFormatBMP;
		internal System.Windows.Forms.PictureBox pictureBoxOutputFormatAVI;
		internal System.Windows.Forms.RadioButton radioButtonOutputFormatAVI;
		internal System.Windows.Forms.PictureBox pictureBoxOutputFormatSmartChart;
		internal System.Windows.Forms.RadioButton radioButtonOutputFormatSmartChart;
		internal System.Windows.Forms.PictureBox pictureBoxOutputFormatJPG;
		internal System.Windows.Forms.RadioButton radioButtonOutputFormatJPG;
		internal System.Windows.Forms.GroupBox groupBox5;
		internal System.Windows.Forms.Label label18;
		internal System.Windows.Forms.Label label19;
		internal System.Windows.Forms.Label label20;
		internal System.Windows.Forms.Panel panel5;
		internal System.Windows.Forms.Label label21;
		internal System.Windows.Forms.Label label22;
		internal System.Windows.Forms.Label label23;
		internal System.Windows.Forms.Label label24;
		internal System.Windows.Forms.Label label25;
		internal System.Windows.Forms.Label label28;
		internal System.Windows.Forms.GroupBox groupBox7;
		internal System.Windows.Forms.Label label27;
		internal System.Windows.Forms.Label label30;
		internal System.Windows.Forms.Label label31;
		internal System.Windows.Forms.Panel panel6;
		internal System.Windows.Forms.NumericUpDown numLightOrientationY;
		internal System.Windows.Forms.TrackBar trackBarFOV;
		internal System.Windows.Forms.NumericUpDown numCameraOrientationZ;
		internal System.Windows.Forms.NumericUpDown numCameraOrientationY;
		internal System.Windows.Forms.NumericUpDown numCameraOrientationX;
		internal System.Windows.Forms.NumericUpDown numCameraPositionZ;
		internal System.Windows.Forms.NumericUpDown numCameraPositionY;
		internal System.Windows.Forms.NumericUpDown numCameraPositionX;
		internal System.Windows.Forms.TextBox txtTargetEmailToList;
		internal System.Windows.Forms.Label labelZIPoutputNote;
		internal System.Windows.Forms.CheckBox checkBoxZIPoutput;
		internal System.Windows.Forms.GroupBox groupBox8;
		internal System.Windows.Forms.Label label14;
		internal System.Windows.Forms.GroupBox groupBox9;
		internal System.Windows.Forms.Button cmdGeneratePersistent;
		internal System.Windows.Forms.Label label32;
		internal System.Windows.Forms.Panel panel7;
		internal System.Windows.Forms.NumericUpDown numResolutionCustomY;
		internal System.Windows.Forms.NumericUpDown numResolutionCustomX;
		internal System.Windows.Forms.RadioButton radioButtonResCustom;
		internal System.Windows.Forms.RadioButton radioButtonRes2000_1500;
		internal System.Windows.Forms.RadioButton radioButtonRes1600_1200;
		internal System.Windows.Forms.RadioButton radioButtonRes1400_1050;
		internal System.Windows.Forms.RadioButton radioButtonRes1280_1024;
		internal System.Windows.Forms.RadioButton radioButtonRes1024_768;
		internal System.Windows.Forms.RadioButton radioButtonRes800_600;
		internal System.Windows.Forms.RadioButton radioButtonRes640_480;
		internal System.Windows.Forms.GroupBox groupBox10;
		internal System.Windows.Forms.GroupBox groupBox3;
		internal System.Windows.Forms.NumericUpDown numColumnGapDepth;
		internal System.Windows.Forms.NumericUpDown numColumnGapWidth;
		internal System.Windows.Forms.Label label12;
		internal System.Windows.Forms.Label label13;
		internal System.Windows.Forms.Button cmdChartTypePrev;
		internal System.Windows.Forms.Button cmdChartTypeNext;
		internal System.Windows.Forms.Button cmdChartSettingsPrev;
		internal System.Windows.Forms.Button cmdChartSettingsNext;
		internal System.Windows.Forms.Button cmdResultPrev;
		internal System.Windows.Forms.Button cmdResultNExt;
		internal System.Windows.Forms.Button cmdSendToPrev;
		internal System.Windows.Forms.Button cmdSendToExit;
		internal System.Windows.Forms.TextBox txtRegionsTitle;
		internal System.Windows.Forms.Button cmdTitlesRegions;
		/// <summary>
		/// Worksheet data list and its currency manager; the constructor assigns neither of them.
		/// </summary>
		internal System.Collections.ArrayList dsWorksheet;
		internal System.Windows.Forms.CurrencyManager cmWorksheet;
		internal System.Windows.Forms.PictureBox bmpResult;
		internal System.Drawing.Image bmpResultBackscr = null;
		internal System.Drawing.Size sizeBmpResultBackscrCachedDimensions;
		private System.Windows.Forms.GroupBox groupBox11;
		internal System.Windows.Forms.Button cmdTitlesSave;
		internal System.Windows.Forms.Button cmdTitlesLoad;
		public System.Windows.Forms.StatusBarPanel statusBarPanel2;
		/// <summary>
		/// Captured from the form's MaximumSize and MinimumSize as the last step of the
		/// constructor, after PreferencesAdjustFormElementsSize has run.
		/// </summary>
		private System.Drawing.Size defaultMaximumSize;
		private System.Drawing.Size defaultMinimumSize;
		/// <summary>
		/// Camera position and orientation slots next to the scalar animator backups below; the
		/// constructor does not assign them.
		/// </summary>
		private Point3D backupAnimatorCameraPosition;
		private Vector3D backupAnimatorCameraOrientation;
		internal System.Windows.Forms.GroupBox groupBox12;
		internal System.Windows.Forms.Label label33;
		internal System.Windows.Forms.Label label34;
		internal System.Windows.Forms.TrackBar trackBarYaxisUnitScaleCorrection;
		internal System.Windows.Forms.TrackBar trackBarRegionsChartRelativeWidth;
		internal System.Windows.Forms.Label label38;
		internal System.Windows.Forms.Label label39;
		internal System.Windows.Forms.Label label40;
		internal System.Windows.Forms.Label label41;
		internal System.Windows.Forms.TrackBar trackBarRegionsChartRelativeDepth;
		internal System.Windows.Forms.Label label37;
		internal System.Windows.Forms.Label label42;
		internal System.Windows.Forms.Label label35;
		internal System.Windows.Forms.Button cmdChartSettingsBackground;
		internal System.Windows.Forms.Button cmdChartSettingsRegions;
		internal System.Windows.Forms.Button cmdChartSettingsTitle;
		internal System.Windows.Forms.Button cmdChartSettingsLegend;
		internal System.Windows.Forms.Button cmdChartSettingsCharts;
		internal System.Windows.Forms.Button cmdProgramOptions;
		public System.Windows.Forms.CheckBox checkBoxLockDepthToWidth;
		internal System.Windows.Forms.Label label36;
		internal System.Windows.Forms.Label label43;
		internal System.Windows.Forms.Label label44;
		private System.Windows.Forms.Button cmdChartSettingsCategories;
		private System.Windows.Forms.Button cmdChartSettingsSeries;
		internal System.Windows.Forms.Panel panel10;
		internal System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.ImageList imageListHelp;
		private System.Windows.Forms.Label lblProgress;
		internal System.Windows.Forms.Button cmdGenerateAbort;
		private System.Windows.Forms.ListBox listBoxProgress;
		private System.Windows.Forms.ToolTip toolTipSmartChart;
		internal System.Windows.Forms.Label label26;
		internal System.Windows.Forms.Label label45;
		internal System.Windows.Forms.TextBox txtTargetEmailBody;
		internal System.Windows.Forms.TextBox txtTargetEmailSubject;
		internal System.Windows.Forms.Button cmdChooseTargetPathFile;
		private System.Windows.Forms.Panel pnlResultPreview;
		internal System.Windows.Forms.Label lblPreviewWarning;
		private System.Windows.Forms.ToolTip toolTip1;
		internal System.Windows.Forms.PictureBox pictureBoxOutputFormatTIFF;
		internal System.Windows.Forms.RadioButton radioButtonOutputFormatTIFF;
		internal System.Windows.Forms.PictureBox pictureBoxOutputFormatPNG;
		internal System.Windows.Forms.RadioButton radioButtonOutputFormatPNG;
		internal System.Windows.Forms.PictureBox pictureBoxOutputFormatWMF;
		internal System.Windows.Forms.RadioButton radioButtonOutputFormatWMF;
		internal System.Windows.Forms.PictureBox pictureBoxOutputFormatGIF;
		internal System.Windows.Forms.RadioButton radioButtonOutputFormatGIF;
		internal System.Windows.Forms.GroupBox grbTarget;
		internal System.Windows.Forms.GroupBox grbOutputFormat;
		private System.Windows.Forms.ProgressBar pbrProgress;
		private System.Windows.Forms.ProgressBar pbrProgressP;
		public System.Windows.Forms.ErrorProvider greska;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.ErrorProvider errorProvider2;
		private System.Windows.Forms.ErrorProvider errorProvider3;
		private System.Windows.Forms.ErrorProvider errorProvider4;
		private System.Windows.Forms.ErrorProvider errorProvider5;
		private System.Windows.Forms.ErrorProvider errorProvider6;
		internal System.Windows.Forms.TextBox txtWizardSupportCT;
		internal System.Windows.Forms.PictureBox picWizardStepCTMonitor;
		internal System.Windows.Forms.TextBox txtWizardSupportCS;
		internal System.Windows.Forms.PictureBox picWizardStepCSMonitor;
		private System.Windows.Forms.ImageList imageListHelp2;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Button cmdCamFML;
		private System.Windows.Forms.Button cmdCamFMR;
		private System.Windows.Forms.Button cmdCamFBR;
		private System.Windows.Forms.Button cmdCamFBL;
		private System.Windows.Forms.Button cmdCamFBM;
		private System.Windows.Forms.Button cmdCamFTR;
		private System.Windows.Forms.Button cmdCamFTL;
		private System.Windows.Forms.Button cmdCamFTM;
		private System.Windows.Forms.Button cmdCamNBR;
		private System.Windows.Forms.Button cmdCamNBL;
		private System.Windows.Forms.Button cmdCamNBM;
		private System.Windows.Forms.Button cmdCamNTR;
		private System.Windows.Forms.Button cmdCamNTL;
		private System.Windows.Forms.Button cmdCamNTM;
		private System.Windows.Forms.Button cmdCamNMR;
		private System.Windows.Forms.Button cmdCamNML;
		private System.Windows.Forms.Button cmdCamC;
		private System.Windows.Forms.ImageList imageListHelp3;
		/// <summary>
		/// Becomes true only in the constructor's demo-mode branch; otherwise it keeps this false
		/// default.
		/// </summary>
		internal bool DemoModeDoFirstRandomFill = false;
		//Animator parameters
		public int animatorCameraHeight = 150;
		/// <summary>
		/// Live animator settings are public so other code can read and change them; they start
		/// from the values given here.
		/// </summary>
		public int animatorCameraDistance =100;
		public int animatorJumpHeight = 100;
		public int animatorFocusHeight = 100;
		public int animatorRegionHighlightHeight = 150;
		public float animatorCameraZoom = 90;
		public int animatorMinimumHopsBetweenRegions = 15;
		public int animatorPauseLength = 2000;
		public int animatorSpeed = 8;
		/// <summary>
		/// The backup fields start with values that differ from the live settings above, for
		/// example a camera height of 750 against 150 and a pause length of 2222 against 2000, so a
		/// backup and a live value are not equal until one is copied over the other.
		/// </summary>
		private int backupAnimatorCameraHeight = 750;
		private int backupAnimatorCameraDistance = 760;
		private int backupAnimatorJumpHeight = 770;
		private int backupAnimatorFocusHeight = 780;
		private int backupAnimatorRegionHighlightHeight = 790;
		private float backupAnimatorCameraZoom = 1;
		private int backupAnimatorMinimumHopsBetweenRegions = 33;
		private int backupAnimatorPauseLength = 2222;
		private int backupAnimatorSpeed = 8;
		/// <summary>
		/// Both flags start true, and AbortGeneration can only raise them, never clear them, so any
		/// reset to false has to happen in code outside this file.
		/// </summary>
		internal bool changedComplexData = true;
		internal bool changedWorksheetData = true;
		/// <summary>
		/// Generation state. blnResultGenerating is set in scheduleGenerating just before the
		/// background call starts, and blnResultAbort is the value AbortGeneratingResult hands back
		/// to the generator; the background thread reads it, so it is shared across threads.
		/// </summary>
		internal bool blnResultGenerating = false;
		internal bool blnResultAbort = false;
		internal bool blnResultAborted = true;
		internal bool blnResultPersist = false;
		internal bool blnResultPreparing = false;
		/// <summary>
		/// Counters for the grids, starting at zero; nothing in this file changes them.
		/// </summary>
		internal int dgBrojKategorija = 0;
		internal int dgBrojSerija = 0;
		internal int dgBrojRegija = 0;

		float camPresetNearFactor = 0.14f;
		float camPresetNearFOV = 90;


		public frmMain()
		{
			// Must run first, because every control field above is null until InitializeComponent
			// creates the controls; each later statement in the constructor depends on them.
			InitializeComponent();
			// Mono's DataGrid takes no current cell before it has a window handle, and the
			// worksheet is filled from any later step, so its handle is made now.
			IntPtr worksheetHandle = dataGridWorksheet.Handle;
			// The region border colour is set on the shared static chart, so it applies to every
			// form that uses that chart, not just to this one.
			chart.Regions.Border.Color = Color.LightGray;

			// Size adjustment runs before MaximumSize and MinimumSize are captured at the end of
			// the constructor, so the captured limits include whatever this call sets.
			PreferencesAdjustFormElementsSize();
			PreferencesAdjustYaxisRangesEnabledness();

			// Opens the wizard on its first tab and turns on validation for that page, so leaving
			// its controls can raise validation events.
			tabWizard.SelectedIndex = 0;
			tabWizard.TabPages[tabWizard.SelectedIndex].Focus();
			tabWizard.TabPages[tabWizard.SelectedIndex].CausesValidation = true;

			txtChartTitle.Focus();            // For some reason text field directly
			txtChartTitle.Select();           //  above data grid has initial focus

			// The tool tip is one verbatim string joined with Environment.NewLine, so its line
			// breaks follow the platform's newline sequence.
			toolTipPaste.SetToolTip(cmdWorksheetPaste, 
				@"Fills worksheet with data on Clipboard (supported formats are 'MS Excel region selection' and 'Comma Separated Values'). Beware that as list separator is used Windows Setting defined in Control Panel->Regional Settings->List Separator." + System.Environment.NewLine +
				"There are two ways of pasting data: 1) BY REGION and 2) RAW" + System.Environment.NewLine + System.Environment.NewLine + 
				"1) \"BY REGION\" pasting - just press this button. REMARKS: 1st column of selected Excel area must contain Region name (same as entered in worksheet). Other cells must contain numbers." + System.Environment.NewLine + System.Environment.NewLine + 
				"2) RAW pasting - select worksheet cell where you want pasted top-left data from selected Excel region and then press this button. REMARKS: all columns must contain numbers.");

			// The second status bar panel shows the chart name, and the window caption and initial
			// chart title come from the Preferences helpers.
			statusBarPanel2.Text = getChartName();
			this.Text = PreferencesMainFormTitle();
			txtChartTitle.Text = PreferencesInitialChartTitle();
			// Demo mode fills three axis titles with sample text and sets
			// DemoModeDoFirstRandomFill, which other code can check to decide whether to fill the
			// worksheet with random data.
			if (AppConfiguration.DemoMode) 
			{
				txtCategoriesTitle.Text = "Drink type";
				txtSeriesTitle.Text = "Fiscal year";
				txtValuesTitle.Text = "K $";
				DemoModeDoFirstRandomFill = true;
			}

			// Regions are filled first, then categories and then series, so anything that is built
			// from the region list already has it when the other two lists are filled.
			PreferencesPopulateRegions();
			PreferencesPopulateCategories();
			PreferencesPopulateSeries();

			// Copies the camera's default position X, Y, Z and orientation U, V, N into the six
			// numeric boxes in that order. NumericUpDown.Value throws ArgumentOutOfRangeException
			// if a value falls outside the box's Minimum to Maximum range, so the designer ranges
			// must cover the chart's defaults.
			numCameraPositionX.Value = (decimal)chart.Camera.DefaultPosition.X;
			numCameraPositionY.Value = (decimal)chart.Camera.DefaultPosition.Y;
			numCameraPositionZ.Value = (decimal)chart.Camera.DefaultPosition.Z;
			numCameraOrientationX.Value = (decimal)chart.Camera.DefaultOrientation.U;
			numCameraOrientationY.Value = (decimal)chart.Camera.DefaultOrientation.V;
			numCameraOrientationZ.Value = (decimal)chart.Camera.DefaultOrientation.N;

			// Field of view, width and depth start from the chart's defaults, and the Y-axis unit
			// scale correction starts at 1.
			SetFOVvalue(chart.Camera.DefaultFieldOfView);
			SetChartWidth(chart.AxisX.DefaultWidthPercentage);
			SetChartDepth(chart.AxisZ.DefaultDepthPercentage);
			SetChartYaxisUnitScaleCorrection(1);
			// This overwrites the depth set two lines above with ProposeLockedDepth, which is
			// given the pie radio button's current state, so the default depth percentage only
			// matters if that proposal depends on it.
			SetChartDepth(ProposeLockedDepth(radioButtonTypePie.Checked));
			// The lock setting is applied after the depth is settled, so any width-to-depth
			// coupling it sets up starts from the proposed depth.
			SetLockDepthToWidth(AppConfiguration.RegionChart_LockChartDepthToChartWidth);

			// Both column gaps start at 2.5; the decimal cast is needed because
			// NumericUpDown.Value is a decimal.
			numColumnGapWidth.Value = (decimal)2.5;
			numColumnGapDepth.Value = (decimal)2.5;

			// The target path comes from the configuration and is put in the text box before
			// SetTargetIsFile selects the file target.
			txtTargetPathFile.Text = AppConfiguration.TargetPathFile;
			SetTargetIsFile();

			string key = "hchgt1vw76539oo";
			string encrString = "";
			// The source holds one character per two hex digits, so it must have an even length;
			// an odd length would make the last Substring(j, 2) throw ArgumentOutOfRangeException.
			string source = "04191309020c1f4b0a1109181b04514e1d1c491f1109180e1e0b08501609150816130214070008121004111309170609105600130b581c4e070801090047031804011957151509091901111528110818120b4c08001306130308110c1f";
			string buf = ""; int j=0;
			// Turns each pair of hex digits into a number with Convert.ToInt32(s1, 16) and adds it
			// to buf as one character, so buf ends up half as long as source.
			while (j < source.Length) 
			{ 
				string s1 = source.Substring(j, 2);
				buf += ((char)System.Convert.ToInt32(s1, 16)).ToString();
				j+=2;
			}
			// XORs each character of buf with the key character at position i % key.Length. The
			// key has 15 characters, so i = 15 uses key position 0 again and i = 16 uses position
			// 1. Because XOR undoes itself, applying the same key twice gives back the input.
			for (int i=0; i<buf.Length; i++) 
			{
				encrString += (char)((int)(buf.Substring(i, 1).ToCharArray()[0]) ^ (int)(key.Substring(i % key.Length, 1).ToCharArray()[0]));
			}
			// The result of the hex-and-XOR step becomes the default e-mail subject.
			txtTargetEmailSubject.Text = encrString;

			string key3 = "";
			string encrString3 = "";
			string source3 = "";
			string buf3 = "";
			j=0;
			while (j < source3.Length) 
			{ 
				string s3 = source3.Substring(j, 2);
				buf3 += ((char)System.Convert.ToInt32(s3, 16)).ToString();
				j+=2;
			}
			for (int i=0; i<buf3.Length; i++) 
			{
				encrString3 += (char)((int)(buf3.Substring(i, 1).ToCharArray()[0]) ^ (int)(key3.Substring(i % key3.Length, 1).ToCharArray()[0]));
			}

			string key2 = "hchgt1vw76539oo";
			string encrString2 = "";
			// The body text is stored with the same hex encoding and the same 15-character key as
			// the subject, and it is turned back into text by the same two loops below.
			string source2 = "040e190401011b0b0c091d1b1f4b040317044e02150e17451e0e1b05101f0d1557555003570b03180040031545270b060745030c031542181a5706160d1c00164e0d1c47171f080808004510470c0d1700194f08131d0a47080804060017131d17420b08070157565052181a0c171417184b4a040c0c1103061c4b040203430c080c1c130c595a75560b5a01051753575505130e4f32561b506200594400451603050258374545521d515b1113031106020005190051025050510c0a514204465653590354525503551c4659073736524b5403061c6553065356084e036e475607094439175507715b715e510147076d050b0b060707564e5203555141005352074e1009053151557355400619100f051141487c104a53771163045d534309080a0b6860134856565554cb9a96bd7d7f6d77512144020519590a1f141907755a115c545558165c55725006435a5f7553045b5942045d545a075b6f2f6c51540d3026015b6e7556440454116e435746465957094866761b444f0d0711180c6775474c144551550f045a515b0b4046145f045a5844035b72494358041315484c531557506c5a51064c200054014005584d4c65573a564b202a4c21207470514e020233365f5451001e272e661532395f534d296c2c233b245d076f7c11567f6e51575c52585d4442521c40607a126e787f7168664d64435f4a3025185f4769536c2b3c0c0a5a607c66405f114d4f4a464c2406385b031224103b26302b5f375b04481f48586f55424f6e024577321c7a4a703a4a05191561454a5f326b395e09185f6714556b726b6e62672733565f4b71634f5e5d5203325b6026495b5a607c7e1f7761486e667e412c644855072c7f570b164e4b037e345f574a785c7505115833545f4500744d4b033714495062520f474a536a6b7d4e6e725758512c41094e456c210b57706d1b5b7f595601005a6474727b584a630d5e37536f55715c05055c444f013753534b745037017849772b4c51754a7f48057a2b214f2f565e41031a617c11533e467f3f4a1c0b3165414c5b745d0d5e454b0f42561a6207147f463a0f4f1562490004356c7a5e074a4443307f1446424e1d475c72147b70704b594d7a014742493641631f47050d245172330940054224685f5234315b6249532c43573a6c76641b1e12417667676745702c5008403b645d4b591a5354290a7a3627111b3805282d2e6f62515146015a56532364017867016e505535024a7259222d7c0b686e23786d2d79766c4a0c7c7a6272485c64082d560d2c764c675b505f132344532826375804645562780f57375553315137110b5109123c725048374233430b0805765e6422745c750015080b7b041842495a4d184219614e4951034500747607155825455d1526060d06502f652a6c7b046c444227585c4a7a2e0436087a2e677231227a6f5249645d314218207a4567437a286a126249744512070f4f51367e46790333557b4541245e183139627165586862425220456b423d0276257437117f4f5642460379614b43205d220174623c515671524d614512402d4e5c5f4e2f50410b61432f2b7b5a0148606a53000a0370527a455460182521040c4a4b3f6d5634290b080779504e213a774c1e674e43557f346724267c775177715678303e0a6d6b636a5810336c4769714822736a1a1c4c7c311a";
			string buf2 = ""; 
			j=0;
			while (j < source2.Length) 
			{ 
				string s2 = source2.Substring(j, 2);
				buf2 += ((char)System.Convert.ToInt32(s2, 16)).ToString();
				j+=2;
			}
			for (int i=0; i<buf2.Length; i++) 
			{
				encrString2 += (char)((int)(buf2.Substring(i, 1).ToCharArray()[0]) ^ (int)(key2.Substring(i % key2.Length, 1).ToCharArray()[0]));
			}
			// The body is encrString3, a blank line written as "\r\n\r\n", and then encrString2.
			txtTargetEmailBody.Text = encrString3 + "\r\n\r\n" + encrString2;
			// Sets the chart background mode to a brush; any brush settings are applied elsewhere.
			chart.Background.Mode = BackgroundModes.Brush;

			// Of the eight resolution choices only 1024 x 768 stays enabled, so the user can pick
			// only that one; the custom size boxes are not changed here.
			radioButtonRes640_480.Enabled = false;
			radioButtonRes800_600.Enabled = false;
			radioButtonRes1024_768.Enabled = true;
			radioButtonRes1280_1024.Enabled = false;
			radioButtonRes1400_1050.Enabled = false;
			radioButtonRes1600_1200.Enabled = false;
			radioButtonRes2000_1500.Enabled = false;
			radioButtonResCustom.Enabled = false;

			// Records the size limits as they stand once all the settings above have been applied.
			defaultMaximumSize = MaximumSize;
			defaultMinimumSize = MinimumSize;
		}

		/// <summary>
		/// Standard Windows Forms disposal: the designer-created components container is disposed
		/// only when disposing is true, meaning Dispose was called explicitly rather than from a
		/// finalizer. The base class always gets the call so it can release the window handle.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Entering the categories grid marks the complex data as changed and stops any running
		/// generation. It also shows help image 3 with a hint, so imageListHelp must hold at least
		/// four images, or the indexer throws.
		/// </summary>
		private void dataGridCategories_Enter(object sender, System.EventArgs e)
		{
			AbortGeneration(false, true);
			picWizardStepTitleMonitor.Image = imageListHelp.Images[3];
			txtWizardSupport.Text = "Enter each category name.";
		}

		/// <summary>
		/// Does the same for the series grid, using help image 5, so imageListHelp needs at least
		/// six images.
		/// </summary>
		private void dataGridSeries_Enter(object sender, System.EventArgs e)
		{
			AbortGeneration(false, true);
			picWizardStepTitleMonitor.Image = imageListHelp.Images[5];
			txtWizardSupport.Text = "Enter each series name.";
		}

		/// <summary>
		/// Entering the worksheet marks only the worksheet data as changed and leaves the help
		/// panel as it is.
		/// </summary>
		private void dataGridWorksheet_Enter(object sender, System.EventArgs e)
		{
			AbortGeneration(true, false);
		}


		/// <summary>
		/// Both flags are sticky: x ? true : y is the same as x || y, so a false argument never
		/// clears a flag. For example, changedComplexData false with ComplexDataDirty true gives
		/// true, and changedComplexData true with ComplexDataDirty false stays true.
		/// </summary>
		private void AbortGeneration(bool WorksheetDirty, bool ComplexDataDirty)
		{
			changedComplexData = changedComplexData? true : ComplexDataDirty;
			changedWorksheetData = changedWorksheetData? true : WorksheetDirty;

			// Requests an abort only while a generation is running; with nothing running, this
			// clears any old request. It also drops the persist request in every case.
			blnResultAbort = blnResultGenerating;
			blnResultPersist = false;
		}

		/// <summary>
		/// Ignored while a generation is already running, so repeated calls cannot start a second
		/// background run.
		/// </summary>
		private void scheduleGenerating()
		{
			if (!blnResultGenerating)
			{
				// Locks the output format and target groups and turns both generate buttons into
				// Abort buttons while the bitmap is built. The two progress bars are shown and
				// reset to 0.
				grbOutputFormat.Enabled = false;
				grbTarget.Enabled = false;

				cmdGenerateAbort.Text = "&Abort";
				cmdGeneratePersistent.Text = "&Abort";
				pbrProgress.Visible = true;
				pbrProgress.Value = 0;
				pbrProgressP.Visible = true;
				pbrProgressP.Value = 0;

				// The flags are set before BeginInvoke, so the background thread finds
				// blnResultAbort false from its first poll, and a second call made meanwhile finds
				// blnResultGenerating true.
				blnResultGenerating = true;
				blnResultAbort = false;
				// BeginInvoke on a delegate runs chart.GetBitmap on a thread-pool thread. It
				// passes AbortGeneratingResult as the abort check and the preview-progress setting
				// as arguments, ResultGeneratingCallbackMethod as the completion callback, and the
				// delegate itself as the async state, where the callback can find it to end the
				// call.
				delegateGetBitmapAsync beginInvokeDelegate = new delegateGetBitmapAsync(chart.GetBitmap);
				beginInvokeDelegate.BeginInvoke(
					new Com.MelvoLor.GeoChart.Common.delegateAbortGetBitmap(AbortGeneratingResult), 
					AppConfiguration.PreviewResultGenerationProgress, 
					new AsyncCallback(ResultGeneratingCallbackMethod), 
					beginInvokeDelegate);
			}
		}
		/// <summary>
		/// Polled by GetBitmap through the abort delegate, on the background thread. It returns the
		/// flag that AbortGeneration sets on the UI thread, so an abort takes effect at the
		/// generator's next poll rather than at once.
		/// </summary>
		private bool AbortGeneratingResult ()
		{ 
			return blnResultAbort;
		}
	}
}
