/*
 * Edits the display settings of 3D charts drawn over map regions, in a modal dialog. Shared
 * settings live in the tab pages and reach the caller only through the paired Get_ and Set_
 * methods. These read and write the controls themselves, and a few also keep a copy in a field.
 * Per-region settings are edited live in the charts array: the grid's current row picks an item,
 * ShowRowDetails copies it into the Update properties panel, and that panel's handlers write
 * changes straight back. The caller must assign charts before the form loads, because Load reads
 * the current row at once.
 */
#define TRACE

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	public class frmRegionsCustomizeCharts : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBoxBackWallGridlinesVisible;
		internal System.Windows.Forms.Label label2;
		/// <summary>
		/// Public so the caller can reach the offset boxes directly; both run from -1000 to 1000 in
		/// steps of 50.
		/// </summary>
		public System.Windows.Forms.NumericUpDown numRegionOffsetForward;
		public System.Windows.Forms.NumericUpDown numRegionOffsetRight;
		internal System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox checkBoxBackWallValuesLeft;
		private System.Windows.Forms.CheckBox checkBoxBackWallValuesRight;
		private System.Windows.Forms.CheckBox checkBoxConnectionsVisible;
		private System.Windows.Forms.CheckBox checkBoxFloorGridlinesVisible;
		private System.Windows.Forms.CheckBox checkBoxLeftWallGridlinesVisible;
		private System.Windows.Forms.CheckBox checkBoxLeftWallValuesBack;
		private System.Windows.Forms.CheckBox checkBoxLeftWallValuesFront;
		private System.Windows.Forms.CheckBox checkBoxRegionBackWallVisible;
		private System.Windows.Forms.CheckBox checkBoxRegionLeftWallVisible;
		private System.Windows.Forms.CheckBox checkBoxRegionRightWallVisible;
		private System.Windows.Forms.CheckBox checkBoxRegionShowChart;
		private System.Windows.Forms.CheckBox checkBoxRightWallGridlinesVisible;
		private System.Windows.Forms.CheckBox checkBoxRightWallValuesBack;
		private System.Windows.Forms.CheckBox checkBoxRightWallValuesFront;
		private System.Windows.Forms.CheckBox checkBoxWallValuesVisible;
		internal System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.GroupBox groupBox16;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		internal System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		internal System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox9;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Label label11;
		internal System.Windows.Forms.Label label12;
		internal System.Windows.Forms.Label label13;
		internal System.Windows.Forms.Label label14;
		internal System.Windows.Forms.Label label15;
		internal System.Windows.Forms.Label label16;
		internal System.Windows.Forms.Label label17;
		internal System.Windows.Forms.Label label18;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Label label7;
		internal System.Windows.Forms.Label label8;
		internal System.Windows.Forms.Label label9;
		internal System.Windows.Forms.Label previewFontTitle;
		internal System.Windows.Forms.Label previewWallFont;
		private System.Windows.Forms.NumericUpDown numChartVerticalOffset;
		internal System.Windows.Forms.NumericUpDown numColumnGapDepth;
		internal System.Windows.Forms.NumericUpDown numColumnGapWidth;
		private System.Windows.Forms.NumericUpDown numGridlineWidth;
		private System.Windows.Forms.NumericUpDown numWallWidth;
		internal System.Windows.Forms.Panel panel1;
		internal System.Windows.Forms.Panel previewBackwallBackground;
		internal System.Windows.Forms.Panel previewConnectionColor;
		internal System.Windows.Forms.Panel previewFloorBackground;
		internal System.Windows.Forms.Panel previewGridlineColor;
		internal System.Windows.Forms.Panel previewLeftwallBackground;
		internal System.Windows.Forms.Panel previewRightwallBackground;
		internal System.Windows.Forms.Panel previewTitleBackgroundColor;
		internal System.Windows.Forms.RadioButton radioButtonAxisXhideGridlines;
		internal System.Windows.Forms.RadioButton radioButtonAxisXshowGridlines;
		internal System.Windows.Forms.RadioButton radioButtonAxisYhideGridlines;
		internal System.Windows.Forms.RadioButton radioButtonAxisYshowGridlines;
		internal System.Windows.Forms.RadioButton radioButtonAxisZhideGridlines;
		internal System.Windows.Forms.RadioButton radioButtonAxisZshowGridlines;
		internal System.Windows.Forms.RadioButton radioButtonTitleHiden;
		internal System.Windows.Forms.RadioButton radioButtonTitleVisible;
		internal System.Windows.Forms.Button cmdChooseBackwallBackground;
		internal System.Windows.Forms.Button cmdChooseConnectionColor;
		internal System.Windows.Forms.Button cmdChooseFloorBackground;
		internal System.Windows.Forms.Button cmdChooseGridlineColor;
		internal System.Windows.Forms.Button cmdChooseLeftwallBackground;
		internal System.Windows.Forms.Button cmdChooseRightwallBackground;
		internal System.Windows.Forms.Button cmdChooseTitleBackgroundColor;
		internal System.Windows.Forms.Button cmdChooseTitleFont;
		internal System.Windows.Forms.Button cmdChooseWallFont;
		internal System.Windows.Forms.Button cmdRegionsTitleChooseTemplate;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabBackWall;
		private System.Windows.Forms.TabPage tabFloor;
		private System.Windows.Forms.TabPage tabLeftWall;
		private System.Windows.Forms.TabPage tabOther;
		private System.Windows.Forms.TabPage tabPageGridlines;
		private System.Windows.Forms.TabPage tabRightWall;
		private System.Windows.Forms.TabPage tabTitleArea;
		private System.Windows.Forms.TabPage tabWalls;
		private System.Windows.Forms.TrackBar trackBarTitleAreaHeight;
		private System.Windows.Forms.TrackBar trackBarTitleAreaWidth;
		/// <summary>
		/// Lists one row per region. Its current row number is used directly as the index into
		/// charts, so grid rows and array entries must stay in the same order.
		/// </summary>
		internal SpecialGrid1 dataGridCharts;
		/// <summary>
		/// Per-region settings written by the handlers below. Nothing here copies the array, so a
		/// caller holding the same array sees every edit after the dialog closes.
		/// </summary>
		internal ChartsFormatItem[] charts;
		internal System.Windows.Forms.Panel previewTitleTextColor;
		/// <summary>
		/// Title text color as last set. Get_TitleColor returns this field rather than the swatch
		/// panel, so it stays the default empty Color until Set_TitleColor runs.
		/// </summary>
		internal System.Drawing.Color titleColor;
		internal System.Windows.Forms.Label label10;
		internal System.Windows.Forms.Button cmdChooseTitleTextColor;
		/// <summary>
		/// Title font as last set; null until Set_TitleFont runs, and that value is what the font
		/// dialog is seeded with.
		/// </summary>
		internal System.Drawing.Font titleFont;
		internal System.Windows.Forms.Label label19;
		internal System.Windows.Forms.Button cmdChooseWallValuesColor;
		internal System.Windows.Forms.Panel previewWallValuesColor;
		/// <summary>
		/// Wall value color and font are kept in fields like the title pair, and their getters
		/// return these fields rather than reading the preview controls.
		/// </summary>
		internal System.Drawing.Color wallValuesColor;
		internal System.Drawing.Font wallValuesFont;
		internal System.Windows.Forms.GroupBox groupBoxDetails;
		private System.Windows.Forms.CheckBox checkBoxRegionFloorWallVisible;
		private System.Windows.Forms.GroupBox groupBox17;
		internal System.Windows.Forms.Button cmdChooseRingColor;
		internal System.Windows.Forms.Panel previewRingColor;
		internal System.Windows.Forms.Label label20;
		private System.Windows.Forms.CheckBox checkBoxRingsVisible;
		private System.Windows.Forms.ToolTip toolTip2;
		/// <summary>
		/// Owns the two ToolTip components, so disposing it releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Builds every control through InitializeComponent; no settings or region data are loaded
		/// here.
		/// </summary>
		public frmRegionsCustomizeCharts()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Releases the component container, and with it the tooltips, only on explicit disposal,
		/// then lets Form release the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
#region Windows Form Designer generated code
		/// <summary>
		/// Creates and lays out the controls and wires the event handlers. The decimal arrays use
		/// the four-int bit layout of System.Decimal. The offset boxes run from -1000 to 1000 in
		/// steps of 50. The column-gap boxes allow 0 to 49 with one decimal place in steps of 0.5.
		/// The title width track bar spans 5 to 100 and the height track bar 1 to 100. The Ctrl
		/// behaviour named in the wall tooltips is carried out by the wall CheckedChanged handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRegionsCustomizeCharts));
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.numRegionOffsetForward = new System.Windows.Forms.NumericUpDown();
			this.numRegionOffsetRight = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.tabTitleArea = new System.Windows.Forms.TabPage();
			this.cmdChooseTitleTextColor = new System.Windows.Forms.Button();
			this.previewTitleTextColor = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.trackBarTitleAreaHeight = new System.Windows.Forms.TrackBar();
			this.label4 = new System.Windows.Forms.Label();
			this.trackBarTitleAreaWidth = new System.Windows.Forms.TrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.radioButtonTitleHiden = new System.Windows.Forms.RadioButton();
			this.radioButtonTitleVisible = new System.Windows.Forms.RadioButton();
			this.cmdChooseTitleBackgroundColor = new System.Windows.Forms.Button();
			this.previewTitleBackgroundColor = new System.Windows.Forms.Panel();
			this.cmdRegionsTitleChooseTemplate = new System.Windows.Forms.Button();
			this.cmdChooseTitleFont = new System.Windows.Forms.Button();
			this.previewFontTitle = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.tabWalls = new System.Windows.Forms.TabPage();
			this.cmdChooseWallValuesColor = new System.Windows.Forms.Button();
			this.previewWallValuesColor = new System.Windows.Forms.Panel();
			this.label19 = new System.Windows.Forms.Label();
			this.numWallWidth = new System.Windows.Forms.NumericUpDown();
			this.label18 = new System.Windows.Forms.Label();
			this.checkBoxWallValuesVisible = new System.Windows.Forms.CheckBox();
			this.cmdChooseWallFont = new System.Windows.Forms.Button();
			this.previewWallFont = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBoxDetails = new System.Windows.Forms.GroupBox();
			this.checkBoxRegionShowChart = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBoxRegionFloorWallVisible = new System.Windows.Forms.CheckBox();
			this.checkBoxRegionRightWallVisible = new System.Windows.Forms.CheckBox();
			this.checkBoxRegionLeftWallVisible = new System.Windows.Forms.CheckBox();
			this.checkBoxRegionBackWallVisible = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dataGridCharts = new Com.MelvoLor.GeoChart.EasyChart3DGeo.SpecialGrid1();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabBackWall = new System.Windows.Forms.TabPage();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.checkBoxBackWallValuesRight = new System.Windows.Forms.CheckBox();
			this.checkBoxBackWallValuesLeft = new System.Windows.Forms.CheckBox();
			this.cmdChooseBackwallBackground = new System.Windows.Forms.Button();
			this.previewBackwallBackground = new System.Windows.Forms.Panel();
			this.label14 = new System.Windows.Forms.Label();
			this.checkBoxBackWallGridlinesVisible = new System.Windows.Forms.CheckBox();
			this.tabLeftWall = new System.Windows.Forms.TabPage();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.checkBoxLeftWallValuesBack = new System.Windows.Forms.CheckBox();
			this.checkBoxLeftWallValuesFront = new System.Windows.Forms.CheckBox();
			this.cmdChooseLeftwallBackground = new System.Windows.Forms.Button();
			this.previewLeftwallBackground = new System.Windows.Forms.Panel();
			this.label15 = new System.Windows.Forms.Label();
			this.checkBoxLeftWallGridlinesVisible = new System.Windows.Forms.CheckBox();
			this.tabRightWall = new System.Windows.Forms.TabPage();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.checkBoxRightWallValuesBack = new System.Windows.Forms.CheckBox();
			this.checkBoxRightWallValuesFront = new System.Windows.Forms.CheckBox();
			this.cmdChooseRightwallBackground = new System.Windows.Forms.Button();
			this.previewRightwallBackground = new System.Windows.Forms.Panel();
			this.label16 = new System.Windows.Forms.Label();
			this.checkBoxRightWallGridlinesVisible = new System.Windows.Forms.CheckBox();
			this.tabFloor = new System.Windows.Forms.TabPage();
			this.cmdChooseFloorBackground = new System.Windows.Forms.Button();
			this.previewFloorBackground = new System.Windows.Forms.Panel();
			this.label17 = new System.Windows.Forms.Label();
			this.checkBoxFloorGridlinesVisible = new System.Windows.Forms.CheckBox();
			this.tabPageGridlines = new System.Windows.Forms.TabPage();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.radioButtonAxisYhideGridlines = new System.Windows.Forms.RadioButton();
			this.radioButtonAxisYshowGridlines = new System.Windows.Forms.RadioButton();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.radioButtonAxisZhideGridlines = new System.Windows.Forms.RadioButton();
			this.radioButtonAxisZshowGridlines = new System.Windows.Forms.RadioButton();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.radioButtonAxisXhideGridlines = new System.Windows.Forms.RadioButton();
			this.radioButtonAxisXshowGridlines = new System.Windows.Forms.RadioButton();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.numGridlineWidth = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.cmdChooseGridlineColor = new System.Windows.Forms.Button();
			this.previewGridlineColor = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.tabOther = new System.Windows.Forms.TabPage();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.cmdChooseRingColor = new System.Windows.Forms.Button();
			this.previewRingColor = new System.Windows.Forms.Panel();
			this.label20 = new System.Windows.Forms.Label();
			this.checkBoxRingsVisible = new System.Windows.Forms.CheckBox();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.numChartVerticalOffset = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.numColumnGapDepth = new System.Windows.Forms.NumericUpDown();
			this.numColumnGapWidth = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.cmdChooseConnectionColor = new System.Windows.Forms.Button();
			this.previewConnectionColor = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.checkBoxConnectionsVisible = new System.Windows.Forms.CheckBox();
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRegionOffsetForward)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRegionOffsetRight)).BeginInit();
			this.tabTitleArea.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarTitleAreaHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarTitleAreaWidth)).BeginInit();
			this.groupBox6.SuspendLayout();
			this.tabWalls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numWallWidth)).BeginInit();
			this.groupBoxDetails.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridCharts)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabBackWall.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.tabLeftWall.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.tabRightWall.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.tabFloor.SuspendLayout();
			this.tabPageGridlines.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numGridlineWidth)).BeginInit();
			this.tabOther.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.groupBox14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numChartVerticalOffset)).BeginInit();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numColumnGapDepth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numColumnGapWidth)).BeginInit();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(534, 508);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.Location = new System.Drawing.Point(534, 476);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 4;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.numRegionOffsetForward);
			this.groupBox3.Controls.Add(this.numRegionOffsetRight);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Location = new System.Drawing.Point(12, 60);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(156, 80);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Horizontal offset: ";
			this.toolTip1.SetToolTip(groupBox3, "Move chart forward/backward" + System.Environment.NewLine + " or left/right relative to" + System.Environment.NewLine + "region position. Movement is" + System.Environment.NewLine + "defined in 3D coordinate units.");
			// 
			// numRegionOffsetForward
			// 
			this.numRegionOffsetForward.Increment = new decimal(new int[] {50, 0, 0, 0});
			this.numRegionOffsetForward.Location = new System.Drawing.Point(66, 48);
			this.numRegionOffsetForward.Maximum = new decimal(new int[] {1000, 0, 0, 0});
			this.numRegionOffsetForward.Minimum = new decimal(new int[] {1000, 0, 0, -2147483648});
			this.numRegionOffsetForward.Name = "numRegionOffsetForward";
			this.numRegionOffsetForward.Size = new System.Drawing.Size(78, 20);
			this.numRegionOffsetForward.TabIndex = 3;
			this.numRegionOffsetForward.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(numRegionOffsetForward, "Move chart for this" + System.Environment.NewLine + "region forward or backward (relative" + System.Environment.NewLine + "to region position).");
			this.numRegionOffsetForward.ValueChanged += new System.EventHandler(this.numRegionOffsetForward_ValueChanged);
			this.numRegionOffsetForward.Leave += new System.EventHandler(this.numRegionOffsetForward_Leave);
			// 
			// numRegionOffsetRight
			// 
			this.numRegionOffsetRight.Increment = new decimal(new int[] {50, 0, 0, 0});
			this.numRegionOffsetRight.Location = new System.Drawing.Point(66, 20);
			this.numRegionOffsetRight.Maximum = new decimal(new int[] {1000, 0, 0, 0});
			this.numRegionOffsetRight.Minimum = new decimal(new int[] {1000, 0, 0, -2147483648});
			this.numRegionOffsetRight.Name = "numRegionOffsetRight";
			this.numRegionOffsetRight.Size = new System.Drawing.Size(78, 20);
			this.numRegionOffsetRight.TabIndex = 1;
			this.numRegionOffsetRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(numRegionOffsetRight, "Move chart for this" + System.Environment.NewLine + "region left or right (relative" + System.Environment.NewLine + "to region position).");
			this.numRegionOffsetRight.ValueChanged += new System.EventHandler(this.numRegionOffsetRight_ValueChanged);
			this.numRegionOffsetRight.Leave += new System.EventHandler(this.numRegionOffsetRight_Leave);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(50, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "Forward:";
			this.toolTip1.SetToolTip(label3, "Move chart for this" + System.Environment.NewLine + "region forward or backward (relative" + System.Environment.NewLine + "to region position).");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Right:";
			this.toolTip1.SetToolTip(label2, "Move chart for this" + System.Environment.NewLine + "region left or right (relative" + System.Environment.NewLine + "to region position).");
			// 
			// txtTitle
			// 
			this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTitle.Location = new System.Drawing.Point(54, 16);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(174, 20);
			this.txtTitle.TabIndex = 1;
			this.txtTitle.Text = "";
			this.toolTip1.SetToolTip(txtTitle, "Region-chart title area text." + System.Environment.NewLine + "Allowed is any text and program variables:" + System.Environment.NewLine + " * #REGION_ORIGINAL_NAME# - represents original region name." + System.Environment.NewLine + " * #REGION_NAME# - represents custom region name.");
			// 
			// tabTitleArea
			// 
			this.tabTitleArea.Controls.Add(this.cmdChooseTitleTextColor);
			this.tabTitleArea.Controls.Add(this.previewTitleTextColor);
			this.tabTitleArea.Controls.Add(this.label10);
			this.tabTitleArea.Controls.Add(this.groupBox5);
			this.tabTitleArea.Controls.Add(this.groupBox6);
			this.tabTitleArea.Controls.Add(this.cmdChooseTitleBackgroundColor);
			this.tabTitleArea.Controls.Add(this.previewTitleBackgroundColor);
			this.tabTitleArea.Controls.Add(this.cmdRegionsTitleChooseTemplate);
			this.tabTitleArea.Controls.Add(this.cmdChooseTitleFont);
			this.tabTitleArea.Controls.Add(this.previewFontTitle);
			this.tabTitleArea.Controls.Add(this.txtTitle);
			this.tabTitleArea.Controls.Add(this.label6);
			this.tabTitleArea.Controls.Add(this.label8);
			this.tabTitleArea.Location = new System.Drawing.Point(4, 22);
			this.tabTitleArea.Name = "tabTitleArea";
			this.tabTitleArea.Size = new System.Drawing.Size(588, 225);
			this.tabTitleArea.TabIndex = 0;
			this.tabTitleArea.Text = "Title area";
			this.toolTip2.SetToolTip(tabTitleArea, "Customize title area");
			// 
			// cmdChooseTitleTextColor
			// 
			this.cmdChooseTitleTextColor.Location = new System.Drawing.Point(114, 72);
			this.cmdChooseTitleTextColor.Name = "cmdChooseTitleTextColor";
			this.cmdChooseTitleTextColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseTitleTextColor.TabIndex = 6;
			this.cmdChooseTitleTextColor.Text = "Choose...";
			this.toolTip1.SetToolTip(cmdChooseTitleTextColor, "Choose title" + System.Environment.NewLine + "text color");
			this.cmdChooseTitleTextColor.Click += new System.EventHandler(this.cmdChooseTitleTextColor_Click);
			// 
			// previewTitleTextColor
			// 
			this.previewTitleTextColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewTitleTextColor.Location = new System.Drawing.Point(90, 72);
			this.previewTitleTextColor.Name = "previewTitleTextColor";
			this.previewTitleTextColor.Size = new System.Drawing.Size(18, 20);
			this.previewTitleTextColor.TabIndex = 5;
			this.toolTip1.SetToolTip(previewTitleTextColor, "Title text" + System.Environment.NewLine + "color preview");
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(18, 76);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(78, 20);
			this.label10.TabIndex = 4;
			this.label10.Text = "Fore Color:";
			this.toolTip1.SetToolTip(label10, "Title text" + System.Environment.NewLine + "color preview");
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox5.Controls.Add(this.trackBarTitleAreaHeight);
			this.groupBox5.Controls.Add(this.label4);
			this.groupBox5.Controls.Add(this.trackBarTitleAreaWidth);
			this.groupBox5.Controls.Add(this.label1);
			this.groupBox5.Location = new System.Drawing.Point(294, 120);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(270, 88);
			this.groupBox5.TabIndex = 12;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Dimensions:";
			this.toolTip1.SetToolTip(groupBox5, "Region-chart" + System.Environment.NewLine + "title area size");
			// 
			// trackBarTitleAreaHeight
			// 
			this.trackBarTitleAreaHeight.AutoSize = false;
			this.trackBarTitleAreaHeight.Location = new System.Drawing.Point(72, 52);
			this.trackBarTitleAreaHeight.Maximum = 100;
			this.trackBarTitleAreaHeight.Minimum = 1;
			this.trackBarTitleAreaHeight.Name = "trackBarTitleAreaHeight";
			this.trackBarTitleAreaHeight.Size = new System.Drawing.Size(186, 28);
			this.trackBarTitleAreaHeight.TabIndex = 3;
			this.trackBarTitleAreaHeight.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(trackBarTitleAreaHeight, "Region-chart" + System.Environment.NewLine + "title area height");
			this.trackBarTitleAreaHeight.Value = 10;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "Height: ";
			// 
			// trackBarTitleAreaWidth
			// 
			this.trackBarTitleAreaWidth.AutoSize = false;
			this.trackBarTitleAreaWidth.Location = new System.Drawing.Point(72, 24);
			this.trackBarTitleAreaWidth.Maximum = 100;
			this.trackBarTitleAreaWidth.Minimum = 5;
			this.trackBarTitleAreaWidth.Name = "trackBarTitleAreaWidth";
			this.trackBarTitleAreaWidth.Size = new System.Drawing.Size(186, 28);
			this.trackBarTitleAreaWidth.TabIndex = 1;
			this.trackBarTitleAreaWidth.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(trackBarTitleAreaWidth, "Region-chart" + System.Environment.NewLine + "title area width");
			this.trackBarTitleAreaWidth.Value = 100;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Width: ";
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox6.Controls.Add(this.radioButtonTitleHiden);
			this.groupBox6.Controls.Add(this.radioButtonTitleVisible);
			this.groupBox6.Location = new System.Drawing.Point(294, 17);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(270, 87);
			this.groupBox6.TabIndex = 11;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Visible: ";
			this.toolTip1.SetToolTip(groupBox6, "Region-chart" + System.Environment.NewLine + "title area visibility");
			// 
			// radioButtonTitleHiden
			// 
			this.radioButtonTitleHiden.Location = new System.Drawing.Point(12, 52);
			this.radioButtonTitleHiden.Name = "radioButtonTitleHiden";
			this.radioButtonTitleHiden.Size = new System.Drawing.Size(246, 24);
			this.radioButtonTitleHiden.TabIndex = 1;
			this.radioButtonTitleHiden.Text = "Do not display chart title areaa";
			this.toolTip1.SetToolTip(radioButtonTitleHiden, "Region-chart" + System.Environment.NewLine + "title area is hidden");
			// 
			// radioButtonTitleVisible
			// 
			this.radioButtonTitleVisible.Checked = true;
			this.radioButtonTitleVisible.Location = new System.Drawing.Point(12, 24);
			this.radioButtonTitleVisible.Name = "radioButtonTitleVisible";
			this.radioButtonTitleVisible.Size = new System.Drawing.Size(246, 24);
			this.radioButtonTitleVisible.TabIndex = 0;
			this.radioButtonTitleVisible.TabStop = true;
			this.radioButtonTitleVisible.Text = "Display each chart title area";
			this.toolTip1.SetToolTip(radioButtonTitleVisible, "Region-chart" + System.Environment.NewLine + "title area is visible");
			// 
			// cmdChooseTitleBackgroundColor
			// 
			this.cmdChooseTitleBackgroundColor.Location = new System.Drawing.Point(114, 192);
			this.cmdChooseTitleBackgroundColor.Name = "cmdChooseTitleBackgroundColor";
			this.cmdChooseTitleBackgroundColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseTitleBackgroundColor.TabIndex = 10;
			this.cmdChooseTitleBackgroundColor.Text = "Choose...";
			this.toolTip1.SetToolTip(cmdChooseTitleBackgroundColor, "Choose region-chart" + System.Environment.NewLine + "title area background" + System.Environment.NewLine + "color");
			this.cmdChooseTitleBackgroundColor.Click += new System.EventHandler(this.cmdChooseTitleBackgroundColor_Click);
			// 
			// previewTitleBackgroundColor
			// 
			this.previewTitleBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewTitleBackgroundColor.Location = new System.Drawing.Point(90, 192);
			this.previewTitleBackgroundColor.Name = "previewTitleBackgroundColor";
			this.previewTitleBackgroundColor.Size = new System.Drawing.Size(18, 20);
			this.previewTitleBackgroundColor.TabIndex = 9;
			this.toolTip1.SetToolTip(previewTitleBackgroundColor, "Preview region-chart" + System.Environment.NewLine + "title area background" + System.Environment.NewLine + "color");
			// 
			// cmdRegionsTitleChooseTemplate
			// 
			this.cmdRegionsTitleChooseTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdRegionsTitleChooseTemplate.BackColor = System.Drawing.SystemColors.Control;
			this.cmdRegionsTitleChooseTemplate.Location = new System.Drawing.Point(228, 16);
			this.cmdRegionsTitleChooseTemplate.Name = "cmdRegionsTitleChooseTemplate";
			this.cmdRegionsTitleChooseTemplate.Size = new System.Drawing.Size(24, 20);
			this.cmdRegionsTitleChooseTemplate.TabIndex = 2;
			this.cmdRegionsTitleChooseTemplate.Text = "...";
			this.cmdRegionsTitleChooseTemplate.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.toolTip1.SetToolTip(cmdRegionsTitleChooseTemplate, "Choose predefined" + System.Environment.NewLine + "title template");
			this.cmdRegionsTitleChooseTemplate.Click += new System.EventHandler(this.cmdRegionsTitleChooseTemplate_Click);
			// 
			// cmdChooseTitleFont
			// 
			this.cmdChooseTitleFont.Location = new System.Drawing.Point(66, 44);
			this.cmdChooseTitleFont.Name = "cmdChooseTitleFont";
			this.cmdChooseTitleFont.Size = new System.Drawing.Size(114, 24);
			this.cmdChooseTitleFont.TabIndex = 3;
			this.cmdChooseTitleFont.Text = "Choose font";
			this.toolTip1.SetToolTip(cmdChooseTitleFont, "Choose" + System.Environment.NewLine + "title" + System.Environment.NewLine + "font ");
			this.cmdChooseTitleFont.Click += new System.EventHandler(this.cmdChooseTitleFont_Click);
			// 
			// previewFontTitle
			// 
			this.previewFontTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.previewFontTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.previewFontTitle.Location = new System.Drawing.Point(24, 104);
			this.previewFontTitle.Name = "previewFontTitle";
			this.previewFontTitle.Size = new System.Drawing.Size(240, 72);
			this.previewFontTitle.TabIndex = 7;
			this.previewFontTitle.Text = "Font:";
			this.previewFontTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(previewFontTitle, "Title text" + System.Environment.NewLine + "font preview");
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(18, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 16);
			this.label6.TabIndex = 0;
			this.label6.Text = "Text:";
			this.toolTip1.SetToolTip(label6, "Region-chart title area text." + System.Environment.NewLine + "Allowed is any text and program variables:" + System.Environment.NewLine + " * #REGION_ORIGINAL_NAME# - represents original region name." + System.Environment.NewLine + " * #REGION_NAME# - represents custom region name.");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(18, 196);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(78, 20);
			this.label8.TabIndex = 8;
			this.label8.Text = "Background:";
			this.toolTip1.SetToolTip(label8, "Region-chart" + System.Environment.NewLine + "title area background" + System.Environment.NewLine + "color");
			// 
			// tabWalls
			// 
			this.tabWalls.Controls.Add(this.cmdChooseWallValuesColor);
			this.tabWalls.Controls.Add(this.previewWallValuesColor);
			this.tabWalls.Controls.Add(this.label19);
			this.tabWalls.Controls.Add(this.numWallWidth);
			this.tabWalls.Controls.Add(this.label18);
			this.tabWalls.Controls.Add(this.checkBoxWallValuesVisible);
			this.tabWalls.Controls.Add(this.cmdChooseWallFont);
			this.tabWalls.Controls.Add(this.previewWallFont);
			this.tabWalls.Location = new System.Drawing.Point(4, 22);
			this.tabWalls.Name = "tabWalls";
			this.tabWalls.Size = new System.Drawing.Size(588, 225);
			this.tabWalls.TabIndex = 1;
			this.tabWalls.Text = "Walls (general)";
			this.toolTip2.SetToolTip(tabWalls, "General wall settings");
			this.tabWalls.Visible = false;
			// 
			// cmdChooseWallValuesColor
			// 
			this.cmdChooseWallValuesColor.Location = new System.Drawing.Point(120, 152);
			this.cmdChooseWallValuesColor.Name = "cmdChooseWallValuesColor";
			this.cmdChooseWallValuesColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseWallValuesColor.TabIndex = 6;
			this.cmdChooseWallValuesColor.Text = "Choose...";
			this.toolTip1.SetToolTip(cmdChooseWallValuesColor, "Choose value" + System.Environment.NewLine + "font color");
			this.cmdChooseWallValuesColor.Click += new System.EventHandler(this.cmdChooseWallValuesColor_Click);
			// 
			// previewWallValuesColor
			// 
			this.previewWallValuesColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewWallValuesColor.Location = new System.Drawing.Point(96, 152);
			this.previewWallValuesColor.Name = "previewWallValuesColor";
			this.previewWallValuesColor.Size = new System.Drawing.Size(18, 20);
			this.previewWallValuesColor.TabIndex = 5;
			this.toolTip1.SetToolTip(previewWallValuesColor, "Value" + System.Environment.NewLine + "font" + System.Environment.NewLine + "color" + System.Environment.NewLine + "preview");
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(24, 156);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(78, 20);
			this.label19.TabIndex = 4;
			this.label19.Text = "Fore Color:";
			this.toolTip1.SetToolTip(label19, "Value" + System.Environment.NewLine + "font" + System.Environment.NewLine + "color");
			// 
			// numWallWidth
			// 
			this.numWallWidth.Location = new System.Drawing.Point(348, 20);
			this.numWallWidth.Maximum = new decimal(new int[] {1000, 0, 0, 0});
			this.numWallWidth.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numWallWidth.Name = "numWallWidth";
			this.numWallWidth.Size = new System.Drawing.Size(54, 20);
			this.numWallWidth.TabIndex = 2;
			this.numWallWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numWallWidth.Value = new decimal(new int[] {10, 0, 0, 0});
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(246, 24);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(102, 20);
			this.label18.TabIndex = 1;
			this.label18.Text = "Wall width:";
			this.toolTip1.SetToolTip(label18, "Width of walls that" + System.Environment.NewLine + "constitute chart");
			// 
			// checkBoxWallValuesVisible
			// 
			this.checkBoxWallValuesVisible.Location = new System.Drawing.Point(18, 20);
			this.checkBoxWallValuesVisible.Name = "checkBoxWallValuesVisible";
			this.checkBoxWallValuesVisible.Size = new System.Drawing.Size(180, 24);
			this.checkBoxWallValuesVisible.TabIndex = 0;
			this.checkBoxWallValuesVisible.Text = "Show values on walls";
			this.toolTip1.SetToolTip(checkBoxWallValuesVisible, "Display values" + System.Environment.NewLine + "on walls.");
			// 
			// cmdChooseWallFont
			// 
			this.cmdChooseWallFont.Location = new System.Drawing.Point(36, 188);
			this.cmdChooseWallFont.Name = "cmdChooseWallFont";
			this.cmdChooseWallFont.Size = new System.Drawing.Size(108, 24);
			this.cmdChooseWallFont.TabIndex = 7;
			this.cmdChooseWallFont.Text = "Choose font";
			this.toolTip1.SetToolTip(cmdChooseWallFont, "Choose value" + System.Environment.NewLine + "font");
			this.cmdChooseWallFont.Click += new System.EventHandler(this.cmdChooseWallFont_Click);
			// 
			// previewWallFont
			// 
			this.previewWallFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.previewWallFont.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.previewWallFont.Location = new System.Drawing.Point(24, 76);
			this.previewWallFont.Name = "previewWallFont";
			this.previewWallFont.Size = new System.Drawing.Size(540, 72);
			this.previewWallFont.TabIndex = 3;
			this.previewWallFont.Text = "Font:";
			this.previewWallFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(previewWallFont, "Value" + System.Environment.NewLine + "font" + System.Environment.NewLine + "preview");
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Location = new System.Drawing.Point(343, 309);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 223);
			this.panel1.TabIndex = 3;
			// 
			// groupBoxDetails
			// 
			this.groupBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDetails.Controls.Add(this.checkBoxRegionShowChart);
			this.groupBoxDetails.Controls.Add(this.groupBox4);
			this.groupBoxDetails.Controls.Add(this.groupBox3);
			this.groupBoxDetails.Location = new System.Drawing.Point(345, 297);
			this.groupBoxDetails.Name = "groupBoxDetails";
			this.groupBoxDetails.Size = new System.Drawing.Size(177, 248);
			this.groupBoxDetails.TabIndex = 2;
			this.groupBoxDetails.TabStop = false;
			this.groupBoxDetails.Text = "Update properties: ";
			// 
			// checkBoxRegionShowChart
			// 
			this.checkBoxRegionShowChart.Location = new System.Drawing.Point(12, 28);
			this.checkBoxRegionShowChart.Name = "checkBoxRegionShowChart";
			this.checkBoxRegionShowChart.Size = new System.Drawing.Size(162, 19);
			this.checkBoxRegionShowChart.TabIndex = 0;
			this.checkBoxRegionShowChart.Text = "Show chart";
			this.checkBoxRegionShowChart.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.toolTip1.SetToolTip(checkBoxRegionShowChart, "Show chart for" + System.Environment.NewLine + "this region");
			this.checkBoxRegionShowChart.CheckedChanged += new System.EventHandler(this.checkBoxRegionShowChart_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.checkBoxRegionFloorWallVisible);
			this.groupBox4.Controls.Add(this.checkBoxRegionRightWallVisible);
			this.groupBox4.Controls.Add(this.checkBoxRegionLeftWallVisible);
			this.groupBox4.Controls.Add(this.checkBoxRegionBackWallVisible);
			this.groupBox4.Location = new System.Drawing.Point(12, 148);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(156, 92);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Walls visibility: ";
			this.toolTip1.SetToolTip(groupBox4, "Chart" + System.Environment.NewLine + "walls" + System.Environment.NewLine + "visibility");
			// 
			// checkBoxRegionFloorWallVisible
			// 
			this.checkBoxRegionFloorWallVisible.Location = new System.Drawing.Point(84, 24);
			this.checkBoxRegionFloorWallVisible.Name = "checkBoxRegionFloorWallVisible";
			this.checkBoxRegionFloorWallVisible.Size = new System.Drawing.Size(60, 20);
			this.checkBoxRegionFloorWallVisible.TabIndex = 1;
			this.checkBoxRegionFloorWallVisible.Text = "Floor";
			this.toolTip1.SetToolTip(checkBoxRegionFloorWallVisible, "Charts floor visible." + System.Environment.NewLine + "Hold down CTRL key to" + System.Environment.NewLine + "apply to all regions (not" + System.Environment.NewLine + "only to this region)");
			this.checkBoxRegionFloorWallVisible.CheckedChanged += new System.EventHandler(this.checkBoxRegionFloorWallVisible_CheckedChanged);
			// 
			// checkBoxRegionRightWallVisible
			// 
			this.checkBoxRegionRightWallVisible.Location = new System.Drawing.Point(84, 56);
			this.checkBoxRegionRightWallVisible.Name = "checkBoxRegionRightWallVisible";
			this.checkBoxRegionRightWallVisible.Size = new System.Drawing.Size(60, 20);
			this.checkBoxRegionRightWallVisible.TabIndex = 3;
			this.checkBoxRegionRightWallVisible.Text = "Right";
			this.toolTip1.SetToolTip(checkBoxRegionRightWallVisible, "Charts right wall visible." + System.Environment.NewLine + "Hold down CTRL key to" + System.Environment.NewLine + "apply to all regions (not" + System.Environment.NewLine + "only to this region)");
			this.checkBoxRegionRightWallVisible.CheckedChanged += new System.EventHandler(this.checkBoxRegionRightWallVisible_CheckedChanged);
			// 
			// checkBoxRegionLeftWallVisible
			// 
			this.checkBoxRegionLeftWallVisible.Location = new System.Drawing.Point(12, 56);
			this.checkBoxRegionLeftWallVisible.Name = "checkBoxRegionLeftWallVisible";
			this.checkBoxRegionLeftWallVisible.Size = new System.Drawing.Size(60, 20);
			this.checkBoxRegionLeftWallVisible.TabIndex = 2;
			this.checkBoxRegionLeftWallVisible.Text = "Left";
			this.toolTip1.SetToolTip(checkBoxRegionLeftWallVisible, "Charts left wall visible." + System.Environment.NewLine + "Hold down CTRL key to" + System.Environment.NewLine + "apply to all regions (not" + System.Environment.NewLine + "only to this region)");
			this.checkBoxRegionLeftWallVisible.CheckedChanged += new System.EventHandler(this.checkBoxRegionLeftWallVisible_CheckedChanged);
			// 
			// checkBoxRegionBackWallVisible
			// 
			this.checkBoxRegionBackWallVisible.Location = new System.Drawing.Point(12, 24);
			this.checkBoxRegionBackWallVisible.Name = "checkBoxRegionBackWallVisible";
			this.checkBoxRegionBackWallVisible.Size = new System.Drawing.Size(60, 20);
			this.checkBoxRegionBackWallVisible.TabIndex = 0;
			this.checkBoxRegionBackWallVisible.Text = "Back";
			this.toolTip1.SetToolTip(checkBoxRegionBackWallVisible, "Charts backwall visible." + System.Environment.NewLine + "Hold down CTRL key to" + System.Environment.NewLine + "apply to all regions (not" + System.Environment.NewLine + "only to this region)");
			this.checkBoxRegionBackWallVisible.CheckedChanged += new System.EventHandler(this.checkBoxRegionBackWallVisible_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.dataGridCharts);
			this.groupBox1.Location = new System.Drawing.Point(9, 297);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(338, 248);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Individual properties: ";
			// 
			// dataGridCharts
			// 
			this.dataGridCharts.AllowNavigation = false;
			this.dataGridCharts.AllowSorting = false;
			this.dataGridCharts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridCharts.CaptionVisible = false;
			this.dataGridCharts.DataMember = "";
			this.dataGridCharts.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridCharts.Location = new System.Drawing.Point(6, 24);
			this.dataGridCharts.Name = "dataGridCharts";
			this.dataGridCharts.ParentRowsVisible = false;
			this.dataGridCharts.RowHeadersVisible = false;
			this.dataGridCharts.Size = new System.Drawing.Size(324, 216);
			this.dataGridCharts.TabIndex = 0;
			this.dataGridCharts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridCharts_MouseUp);
			this.dataGridCharts.CurrentCellChanged += new System.EventHandler(this.dataGridCharts_CurrentCellChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.tabControl);
			this.groupBox2.Location = new System.Drawing.Point(7, 7);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(614, 280);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Common properties: ";
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabTitleArea);
			this.tabControl.Controls.Add(this.tabWalls);
			this.tabControl.Controls.Add(this.tabBackWall);
			this.tabControl.Controls.Add(this.tabLeftWall);
			this.tabControl.Controls.Add(this.tabRightWall);
			this.tabControl.Controls.Add(this.tabFloor);
			this.tabControl.Controls.Add(this.tabPageGridlines);
			this.tabControl.Controls.Add(this.tabOther);
			this.tabControl.Location = new System.Drawing.Point(9, 20);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(596, 251);
			this.tabControl.TabIndex = 0;
			// 
			// tabBackWall
			// 
			this.tabBackWall.Controls.Add(this.groupBox16);
			this.tabBackWall.Controls.Add(this.cmdChooseBackwallBackground);
			this.tabBackWall.Controls.Add(this.previewBackwallBackground);
			this.tabBackWall.Controls.Add(this.label14);
			this.tabBackWall.Controls.Add(this.checkBoxBackWallGridlinesVisible);
			this.tabBackWall.Location = new System.Drawing.Point(4, 22);
			this.tabBackWall.Name = "tabBackWall";
			this.tabBackWall.Size = new System.Drawing.Size(588, 225);
			this.tabBackWall.TabIndex = 4;
			this.tabBackWall.Text = "Back wall";
			this.toolTip2.SetToolTip(tabBackWall, "Back wall settings");
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.checkBoxBackWallValuesRight);
			this.groupBox16.Controls.Add(this.checkBoxBackWallValuesLeft);
			this.groupBox16.Location = new System.Drawing.Point(282, 52);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(252, 104);
			this.groupBox16.TabIndex = 4;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Values position:";
			this.toolTip1.SetToolTip(groupBox16, "Where values will" + System.Environment.NewLine + "be drawn" + System.Environment.NewLine + "on back wall");
			// 
			// checkBoxBackWallValuesRight
			// 
			this.checkBoxBackWallValuesRight.Location = new System.Drawing.Point(30, 64);
			this.checkBoxBackWallValuesRight.Name = "checkBoxBackWallValuesRight";
			this.checkBoxBackWallValuesRight.Size = new System.Drawing.Size(144, 20);
			this.checkBoxBackWallValuesRight.TabIndex = 1;
			this.checkBoxBackWallValuesRight.Text = "on Right side";
			this.toolTip1.SetToolTip(checkBoxBackWallValuesRight, "Values will be drawn on" + System.Environment.NewLine + "right side of the wall");
			// 
			// checkBoxBackWallValuesLeft
			// 
			this.checkBoxBackWallValuesLeft.Location = new System.Drawing.Point(30, 32);
			this.checkBoxBackWallValuesLeft.Name = "checkBoxBackWallValuesLeft";
			this.checkBoxBackWallValuesLeft.Size = new System.Drawing.Size(138, 20);
			this.checkBoxBackWallValuesLeft.TabIndex = 0;
			this.checkBoxBackWallValuesLeft.Text = "on Left side";
			this.toolTip1.SetToolTip(checkBoxBackWallValuesLeft, "Values will be drawn" + System.Environment.NewLine + "on left side of wall");
			// 
			// cmdChooseBackwallBackground
			// 
			this.cmdChooseBackwallBackground.Location = new System.Drawing.Point(114, 80);
			this.cmdChooseBackwallBackground.Name = "cmdChooseBackwallBackground";
			this.cmdChooseBackwallBackground.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseBackwallBackground.TabIndex = 3;
			this.cmdChooseBackwallBackground.Text = "Choose...";
			this.toolTip1.SetToolTip(cmdChooseBackwallBackground, "Choose back" + System.Environment.NewLine + "wall color");
			this.cmdChooseBackwallBackground.Click += new System.EventHandler(this.cmdChooseBackwallBackground_Click);
			// 
			// previewBackwallBackground
			// 
			this.previewBackwallBackground.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewBackwallBackground.Location = new System.Drawing.Point(90, 80);
			this.previewBackwallBackground.Name = "previewBackwallBackground";
			this.previewBackwallBackground.Size = new System.Drawing.Size(18, 20);
			this.previewBackwallBackground.TabIndex = 2;
			this.toolTip1.SetToolTip(previewBackwallBackground, "Back wall" + System.Environment.NewLine + "color preview");
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(18, 84);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(78, 20);
			this.label14.TabIndex = 1;
			this.label14.Text = "Background:";
			this.toolTip1.SetToolTip(label14, "Back wall" + System.Environment.NewLine + "color");
			// 
			// checkBoxBackWallGridlinesVisible
			// 
			this.checkBoxBackWallGridlinesVisible.Location = new System.Drawing.Point(18, 20);
			this.checkBoxBackWallGridlinesVisible.Name = "checkBoxBackWallGridlinesVisible";
			this.checkBoxBackWallGridlinesVisible.Size = new System.Drawing.Size(210, 24);
			this.checkBoxBackWallGridlinesVisible.TabIndex = 0;
			this.checkBoxBackWallGridlinesVisible.Text = "Show gridlines on back wall";
			this.toolTip1.SetToolTip(checkBoxBackWallGridlinesVisible, "Back wall" + System.Environment.NewLine + "gridlines visible");
			// 
			// tabLeftWall
			// 
			this.tabLeftWall.Controls.Add(this.groupBox13);
			this.tabLeftWall.Controls.Add(this.cmdChooseLeftwallBackground);
			this.tabLeftWall.Controls.Add(this.previewLeftwallBackground);
			this.tabLeftWall.Controls.Add(this.label15);
			this.tabLeftWall.Controls.Add(this.checkBoxLeftWallGridlinesVisible);
			this.tabLeftWall.Location = new System.Drawing.Point(4, 22);
			this.tabLeftWall.Name = "tabLeftWall";
			this.tabLeftWall.Size = new System.Drawing.Size(588, 225);
			this.tabLeftWall.TabIndex = 5;
			this.tabLeftWall.Text = "Left wall";
			this.toolTip2.SetToolTip(tabLeftWall, "Left wall settings.");
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.checkBoxLeftWallValuesBack);
			this.groupBox13.Controls.Add(this.checkBoxLeftWallValuesFront);
			this.groupBox13.Location = new System.Drawing.Point(282, 52);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(252, 104);
			this.groupBox13.TabIndex = 0;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Values position:";
			this.toolTip1.SetToolTip(groupBox13, "Where values will" + System.Environment.NewLine + "be drawn" + System.Environment.NewLine + "on left wall");
			// 
			// checkBoxLeftWallValuesBack
			// 
			this.checkBoxLeftWallValuesBack.Location = new System.Drawing.Point(30, 64);
			this.checkBoxLeftWallValuesBack.Name = "checkBoxLeftWallValuesBack";
			this.checkBoxLeftWallValuesBack.Size = new System.Drawing.Size(144, 20);
			this.checkBoxLeftWallValuesBack.TabIndex = 1;
			this.checkBoxLeftWallValuesBack.Text = "in the back";
			this.toolTip1.SetToolTip(checkBoxLeftWallValuesBack, "Values will be drawn" + System.Environment.NewLine + "on back side of wall");
			// 
			// checkBoxLeftWallValuesFront
			// 
			this.checkBoxLeftWallValuesFront.Location = new System.Drawing.Point(30, 32);
			this.checkBoxLeftWallValuesFront.Name = "checkBoxLeftWallValuesFront";
			this.checkBoxLeftWallValuesFront.Size = new System.Drawing.Size(138, 20);
			this.checkBoxLeftWallValuesFront.TabIndex = 0;
			this.checkBoxLeftWallValuesFront.Text = "infront";
			this.toolTip1.SetToolTip(checkBoxLeftWallValuesFront, "Values will be drawn" + System.Environment.NewLine + "on front side of wall");
			// 
			// cmdChooseLeftwallBackground
			// 
			this.cmdChooseLeftwallBackground.Location = new System.Drawing.Point(114, 80);
			this.cmdChooseLeftwallBackground.Name = "cmdChooseLeftwallBackground";
			this.cmdChooseLeftwallBackground.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseLeftwallBackground.TabIndex = 3;
			this.cmdChooseLeftwallBackground.Text = "Choose...";
			this.toolTip1.SetToolTip(cmdChooseLeftwallBackground, "Choose left" + System.Environment.NewLine + "wall color");
			this.cmdChooseLeftwallBackground.Click += new System.EventHandler(this.cmdChooseLeftwallBackground_Click);
			// 
			// previewLeftwallBackground
			// 
			this.previewLeftwallBackground.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewLeftwallBackground.Location = new System.Drawing.Point(90, 80);
			this.previewLeftwallBackground.Name = "previewLeftwallBackground";
			this.previewLeftwallBackground.Size = new System.Drawing.Size(18, 20);
			this.previewLeftwallBackground.TabIndex = 2;
			this.toolTip1.SetToolTip(previewLeftwallBackground, "Left wall" + System.Environment.NewLine + "color preview");
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(18, 84);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(78, 20);
			this.label15.TabIndex = 1;
			this.label15.Text = "Background:";
			this.toolTip1.SetToolTip(label15, "Left wall" + System.Environment.NewLine + "color");
			this.label15.Click += new System.EventHandler(this.label15_Click);
			// 
			// checkBoxLeftWallGridlinesVisible
			// 
			this.checkBoxLeftWallGridlinesVisible.Location = new System.Drawing.Point(18, 20);
			this.checkBoxLeftWallGridlinesVisible.Name = "checkBoxLeftWallGridlinesVisible";
			this.checkBoxLeftWallGridlinesVisible.Size = new System.Drawing.Size(210, 24);
			this.checkBoxLeftWallGridlinesVisible.TabIndex = 0;
			this.checkBoxLeftWallGridlinesVisible.Text = "Show gridlines on left wall";
			this.toolTip1.SetToolTip(checkBoxLeftWallGridlinesVisible, "Left wall" + System.Environment.NewLine + "gridlines visible");
			// 
			// tabRightWall
			// 
			this.tabRightWall.Controls.Add(this.groupBox15);
			this.tabRightWall.Controls.Add(this.cmdChooseRightwallBackground);
			this.tabRightWall.Controls.Add(this.previewRightwallBackground);
			this.tabRightWall.Controls.Add(this.label16);
			this.tabRightWall.Controls.Add(this.checkBoxRightWallGridlinesVisible);
			this.tabRightWall.Location = new System.Drawing.Point(4, 22);
			this.tabRightWall.Name = "tabRightWall";
			this.tabRightWall.Size = new System.Drawing.Size(588, 225);
			this.tabRightWall.TabIndex = 6;
			this.tabRightWall.Text = "Right wall";
			this.toolTip2.SetToolTip(tabRightWall, "Right wall settings");
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.checkBoxRightWallValuesBack);
			this.groupBox15.Controls.Add(this.checkBoxRightWallValuesFront);
			this.groupBox15.Location = new System.Drawing.Point(282, 52);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(252, 104);
			this.groupBox15.TabIndex = 4;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Values position:";
			this.toolTip1.SetToolTip(groupBox15, "Where values will" + System.Environment.NewLine + "be drawn" + System.Environment.NewLine + "on right wall");
			// 
			// checkBoxRightWallValuesBack
			// 
			this.checkBoxRightWallValuesBack.Location = new System.Drawing.Point(30, 64);
			this.checkBoxRightWallValuesBack.Name = "checkBoxRightWallValuesBack";
			this.checkBoxRightWallValuesBack.Size = new System.Drawing.Size(144, 20);
			this.checkBoxRightWallValuesBack.TabIndex = 1;
			this.checkBoxRightWallValuesBack.Text = "in the back";
			this.toolTip1.SetToolTip(checkBoxRightWallValuesBack, "Values will be drawn" + System.Environment.NewLine + "on back side of wall");
			// 
			// checkBoxRightWallValuesFront
			// 
			this.checkBoxRightWallValuesFront.Location = new System.Drawing.Point(30, 32);
			this.checkBoxRightWallValuesFront.Name = "checkBoxRightWallValuesFront";
			this.checkBoxRightWallValuesFront.Size = new System.Drawing.Size(138, 20);
			this.checkBoxRightWallValuesFront.TabIndex = 0;
			this.checkBoxRightWallValuesFront.Text = "infront";
			this.toolTip1.SetToolTip(checkBoxRightWallValuesFront, "Values will be drawn" + System.Environment.NewLine + "on front side of wall");
			// 
			// cmdChooseRightwallBackground
			// 
			this.cmdChooseRightwallBackground.Location = new System.Drawing.Point(114, 80);
			this.cmdChooseRightwallBackground.Name = "cmdChooseRightwallBackground";
			this.cmdChooseRightwallBackground.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseRightwallBackground.TabIndex = 3;
			this.cmdChooseRightwallBackground.Text = "Choose...";
			this.toolTip1.SetToolTip(cmdChooseRightwallBackground, "Choose right" + System.Environment.NewLine + "wall color");
			this.cmdChooseRightwallBackground.Click += new System.EventHandler(this.cmdChooseRightwallBackground_Click);
			// 
			// previewRightwallBackground
			// 
			this.previewRightwallBackground.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewRightwallBackground.Location = new System.Drawing.Point(90, 80);
			this.previewRightwallBackground.Name = "previewRightwallBackground";
			this.previewRightwallBackground.Size = new System.Drawing.Size(18, 20);
			this.previewRightwallBackground.TabIndex = 2;
			this.toolTip1.SetToolTip(previewRightwallBackground, "Right wall" + System.Environment.NewLine + "color preview");
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(18, 84);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(78, 20);
			this.label16.TabIndex = 1;
			this.label16.Text = "Background:";
			this.toolTip1.SetToolTip(label16, "Right wall" + System.Environment.NewLine + "color");
			// 
			// checkBoxRightWallGridlinesVisible
			// 
			this.checkBoxRightWallGridlinesVisible.Location = new System.Drawing.Point(18, 20);
			this.checkBoxRightWallGridlinesVisible.Name = "checkBoxRightWallGridlinesVisible";
			this.checkBoxRightWallGridlinesVisible.Size = new System.Drawing.Size(210, 24);
			this.checkBoxRightWallGridlinesVisible.TabIndex = 0;
			this.checkBoxRightWallGridlinesVisible.Text = "Show gridlines on right wall";
			this.toolTip1.SetToolTip(checkBoxRightWallGridlinesVisible, "Right wall" + System.Environment.NewLine + "gridlines visible");
			// 
			// tabFloor
			// 
			this.tabFloor.Controls.Add(this.cmdChooseFloorBackground);
			this.tabFloor.Controls.Add(this.previewFloorBackground);
			this.tabFloor.Controls.Add(this.label17);
			this.tabFloor.Controls.Add(this.checkBoxFloorGridlinesVisible);
			this.tabFloor.Location = new System.Drawing.Point(4, 22);
			this.tabFloor.Name = "tabFloor";
			this.tabFloor.Size = new System.Drawing.Size(588, 225);
			this.tabFloor.TabIndex = 7;
			this.tabFloor.Text = "Floor";
			this.toolTip2.SetToolTip(tabFloor, "Floor settings");
			// 
			// cmdChooseFloorBackground
			// 
			this.cmdChooseFloorBackground.Location = new System.Drawing.Point(114, 80);
			this.cmdChooseFloorBackground.Name = "cmdChooseFloorBackground";
			this.cmdChooseFloorBackground.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseFloorBackground.TabIndex = 3;
			this.cmdChooseFloorBackground.Text = "Choose...";
			this.toolTip1.SetToolTip(cmdChooseFloorBackground, "Choose" + System.Environment.NewLine + "floor" + System.Environment.NewLine + "color");
			this.cmdChooseFloorBackground.Click += new System.EventHandler(this.cmdChooseFloorBackground_Click);
			// 
			// previewFloorBackground
			// 
			this.previewFloorBackground.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewFloorBackground.Location = new System.Drawing.Point(90, 80);
			this.previewFloorBackground.Name = "previewFloorBackground";
			this.previewFloorBackground.Size = new System.Drawing.Size(18, 20);
			this.previewFloorBackground.TabIndex = 2;
			this.toolTip1.SetToolTip(previewFloorBackground, "Floor" + System.Environment.NewLine + "color" + System.Environment.NewLine + "preview");
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(18, 84);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(78, 20);
			this.label17.TabIndex = 1;
			this.label17.Text = "Background:";
			this.toolTip1.SetToolTip(label17, "Floor" + System.Environment.NewLine + "color");
			// 
			// checkBoxFloorGridlinesVisible
			// 
			this.checkBoxFloorGridlinesVisible.Location = new System.Drawing.Point(18, 20);
			this.checkBoxFloorGridlinesVisible.Name = "checkBoxFloorGridlinesVisible";
			this.checkBoxFloorGridlinesVisible.Size = new System.Drawing.Size(210, 24);
			this.checkBoxFloorGridlinesVisible.TabIndex = 0;
			this.checkBoxFloorGridlinesVisible.Text = "Show gridlines on floor";
			this.toolTip1.SetToolTip(checkBoxFloorGridlinesVisible, "Floor wall" + System.Environment.NewLine + "gridlines visible");
			// 
			// tabPageGridlines
			// 
			this.tabPageGridlines.Controls.Add(this.groupBox12);
			this.tabPageGridlines.Controls.Add(this.groupBox11);
			this.tabPageGridlines.Controls.Add(this.groupBox10);
			this.tabPageGridlines.Controls.Add(this.groupBox9);
			this.tabPageGridlines.Location = new System.Drawing.Point(4, 22);
			this.tabPageGridlines.Name = "tabPageGridlines";
			this.tabPageGridlines.Size = new System.Drawing.Size(588, 225);
			this.tabPageGridlines.TabIndex = 2;
			this.tabPageGridlines.Text = "Gridlines";
			this.toolTip2.SetToolTip(tabPageGridlines, "Gridlines settings");
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.radioButtonAxisYhideGridlines);
			this.groupBox12.Controls.Add(this.radioButtonAxisYshowGridlines);
			this.groupBox12.Location = new System.Drawing.Point(24, 112);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(156, 92);
			this.groupBox12.TabIndex = 1;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Grid - Vertical axis: ";
			this.toolTip1.SetToolTip(groupBox12, "Gridline visibility" + System.Environment.NewLine + "on vertical axis");
			// 
			// radioButtonAxisYhideGridlines
			// 
			this.radioButtonAxisYhideGridlines.Location = new System.Drawing.Point(12, 56);
			this.radioButtonAxisYhideGridlines.Name = "radioButtonAxisYhideGridlines";
			this.radioButtonAxisYhideGridlines.Size = new System.Drawing.Size(132, 24);
			this.radioButtonAxisYhideGridlines.TabIndex = 1;
			this.radioButtonAxisYhideGridlines.Text = "Hide gridlines";
			// 
			// radioButtonAxisYshowGridlines
			// 
			this.radioButtonAxisYshowGridlines.Checked = true;
			this.radioButtonAxisYshowGridlines.Location = new System.Drawing.Point(12, 20);
			this.radioButtonAxisYshowGridlines.Name = "radioButtonAxisYshowGridlines";
			this.radioButtonAxisYshowGridlines.Size = new System.Drawing.Size(132, 24);
			this.radioButtonAxisYshowGridlines.TabIndex = 0;
			this.radioButtonAxisYshowGridlines.TabStop = true;
			this.radioButtonAxisYshowGridlines.Text = "Show gridlines";
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.radioButtonAxisZhideGridlines);
			this.groupBox11.Controls.Add(this.radioButtonAxisZshowGridlines);
			this.groupBox11.Location = new System.Drawing.Point(408, 112);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(156, 92);
			this.groupBox11.TabIndex = 3;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Grid - Series axis: ";
			this.toolTip1.SetToolTip(groupBox11, "Gridline visibility" + System.Environment.NewLine + "on series axis" + System.Environment.NewLine + "(from back forwards)");
			// 
			// radioButtonAxisZhideGridlines
			// 
			this.radioButtonAxisZhideGridlines.Location = new System.Drawing.Point(12, 56);
			this.radioButtonAxisZhideGridlines.Name = "radioButtonAxisZhideGridlines";
			this.radioButtonAxisZhideGridlines.Size = new System.Drawing.Size(132, 24);
			this.radioButtonAxisZhideGridlines.TabIndex = 1;
			this.radioButtonAxisZhideGridlines.Text = "Hide gridlines";
			// 
			// radioButtonAxisZshowGridlines
			// 
			this.radioButtonAxisZshowGridlines.Checked = true;
			this.radioButtonAxisZshowGridlines.Location = new System.Drawing.Point(12, 20);
			this.radioButtonAxisZshowGridlines.Name = "radioButtonAxisZshowGridlines";
			this.radioButtonAxisZshowGridlines.Size = new System.Drawing.Size(132, 24);
			this.radioButtonAxisZshowGridlines.TabIndex = 0;
			this.radioButtonAxisZshowGridlines.TabStop = true;
			this.radioButtonAxisZshowGridlines.Text = "Show gridlines";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.radioButtonAxisXhideGridlines);
			this.groupBox10.Controls.Add(this.radioButtonAxisXshowGridlines);
			this.groupBox10.Location = new System.Drawing.Point(216, 112);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(156, 92);
			this.groupBox10.TabIndex = 2;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Grid - Categories axis: ";
			this.toolTip1.SetToolTip(groupBox10, "Gridline visibility" + System.Environment.NewLine + "on categories axis" + System.Environment.NewLine + "(from left to right)");
			// 
			// radioButtonAxisXhideGridlines
			// 
			this.radioButtonAxisXhideGridlines.Location = new System.Drawing.Point(12, 56);
			this.radioButtonAxisXhideGridlines.Name = "radioButtonAxisXhideGridlines";
			this.radioButtonAxisXhideGridlines.Size = new System.Drawing.Size(132, 24);
			this.radioButtonAxisXhideGridlines.TabIndex = 1;
			this.radioButtonAxisXhideGridlines.Text = "Hide gridlines";
			// 
			// radioButtonAxisXshowGridlines
			// 
			this.radioButtonAxisXshowGridlines.Checked = true;
			this.radioButtonAxisXshowGridlines.Location = new System.Drawing.Point(12, 20);
			this.radioButtonAxisXshowGridlines.Name = "radioButtonAxisXshowGridlines";
			this.radioButtonAxisXshowGridlines.Size = new System.Drawing.Size(132, 24);
			this.radioButtonAxisXshowGridlines.TabIndex = 0;
			this.radioButtonAxisXshowGridlines.TabStop = true;
			this.radioButtonAxisXshowGridlines.Text = "Show gridlines";
			// 
			// groupBox9
			// 
			this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox9.Controls.Add(this.numGridlineWidth);
			this.groupBox9.Controls.Add(this.label9);
			this.groupBox9.Controls.Add(this.cmdChooseGridlineColor);
			this.groupBox9.Controls.Add(this.previewGridlineColor);
			this.groupBox9.Controls.Add(this.label7);
			this.groupBox9.Location = new System.Drawing.Point(24, 24);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(540, 64);
			this.groupBox9.TabIndex = 0;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "General: ";
			this.toolTip1.SetToolTip(groupBox9, "General gridlines" + System.Environment.NewLine + "settings");
			// 
			// numGridlineWidth
			// 
			this.numGridlineWidth.Location = new System.Drawing.Point(240, 24);
			this.numGridlineWidth.Maximum = new decimal(new int[] {30, 0, 0, 0});
			this.numGridlineWidth.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numGridlineWidth.Name = "numGridlineWidth";
			this.numGridlineWidth.Size = new System.Drawing.Size(48, 20);
			this.numGridlineWidth.TabIndex = 4;
			this.numGridlineWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numGridlineWidth.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(180, 28);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(78, 20);
			this.label9.TabIndex = 3;
			this.label9.Text = "Width:";
			this.toolTip1.SetToolTip(label9, "Gridlines" + System.Environment.NewLine + "width");
			// 
			// cmdChooseGridlineColor
			// 
			this.cmdChooseGridlineColor.Location = new System.Drawing.Point(90, 24);
			this.cmdChooseGridlineColor.Name = "cmdChooseGridlineColor";
			this.cmdChooseGridlineColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseGridlineColor.TabIndex = 2;
			this.cmdChooseGridlineColor.Text = "Choose...";
			this.toolTip1.SetToolTip(cmdChooseGridlineColor, "Choose gridlines" + System.Environment.NewLine + "color");
			this.cmdChooseGridlineColor.Click += new System.EventHandler(this.cmdChooseGridlineColor_Click);
			// 
			// previewGridlineColor
			// 
			this.previewGridlineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewGridlineColor.Location = new System.Drawing.Point(66, 24);
			this.previewGridlineColor.Name = "previewGridlineColor";
			this.previewGridlineColor.Size = new System.Drawing.Size(18, 20);
			this.previewGridlineColor.TabIndex = 1;
			this.toolTip1.SetToolTip(previewGridlineColor, "Gridlines color" + System.Environment.NewLine + "preview");
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(18, 28);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(78, 20);
			this.label7.TabIndex = 0;
			this.label7.Text = "Color:";
			this.toolTip1.SetToolTip(label7, "Gridlines" + System.Environment.NewLine + "color");
			// 
			// tabOther
			// 
			this.tabOther.Controls.Add(this.groupBox17);
			this.tabOther.Controls.Add(this.groupBox14);
			this.tabOther.Controls.Add(this.groupBox8);
			this.tabOther.Controls.Add(this.groupBox7);
			this.tabOther.Location = new System.Drawing.Point(4, 22);
			this.tabOther.Name = "tabOther";
			this.tabOther.Size = new System.Drawing.Size(588, 225);
			this.tabOther.TabIndex = 3;
			this.tabOther.Text = "Other";
			this.toolTip2.SetToolTip(tabOther, "Other region-chart and region-chart related settings");
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.cmdChooseRingColor);
			this.groupBox17.Controls.Add(this.previewRingColor);
			this.groupBox17.Controls.Add(this.label20);
			this.groupBox17.Controls.Add(this.checkBoxRingsVisible);
			this.groupBox17.Location = new System.Drawing.Point(12, 132);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(200, 68);
			this.groupBox17.TabIndex = 1;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Rings: ";
			this.toolTip1.SetToolTip(groupBox17, "Chart cylinders," + System.Environment.NewLine + "cubes and pies" + System.Environment.NewLine + "top ring settings");
			// 
			// cmdChooseRingColor
			// 
			this.cmdChooseRingColor.Location = new System.Drawing.Point(108, 24);
			this.cmdChooseRingColor.Name = "cmdChooseRingColor";
			this.cmdChooseRingColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseRingColor.TabIndex = 2;
			this.cmdChooseRingColor.Text = "Choose...";
			this.toolTip1.SetToolTip(cmdChooseRingColor, "Choose" + System.Environment.NewLine + "ring" + System.Environment.NewLine + "color");
			this.cmdChooseRingColor.Click += new System.EventHandler(this.cmdChooseRingColor_Click);
			// 
			// previewRingColor
			// 
			this.previewRingColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewRingColor.Location = new System.Drawing.Point(84, 24);
			this.previewRingColor.Name = "previewRingColor";
			this.previewRingColor.Size = new System.Drawing.Size(18, 20);
			this.previewRingColor.TabIndex = 1;
			this.toolTip1.SetToolTip(previewRingColor, "Preview ring" + System.Environment.NewLine + "color");
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(12, 28);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(78, 20);
			this.label20.TabIndex = 0;
			this.label20.Text = "Color:";
			this.toolTip1.SetToolTip(label20, "Ring" + System.Environment.NewLine + "color");
			// 
			// checkBoxRingsVisible
			// 
			this.checkBoxRingsVisible.Location = new System.Drawing.Point(84, 36);
			this.checkBoxRingsVisible.Name = "checkBoxRingsVisible";
			this.checkBoxRingsVisible.TabIndex = 3;
			this.checkBoxRingsVisible.Text = "Visible";
			this.checkBoxRingsVisible.Visible = false;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.numChartVerticalOffset);
			this.groupBox14.Controls.Add(this.label11);
			this.groupBox14.Location = new System.Drawing.Point(228, 12);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(144, 64);
			this.groupBox14.TabIndex = 2;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Vertical disposition:";
			this.toolTip1.SetToolTip(groupBox14, "Vertical disposition of" + System.Environment.NewLine + "chart relative to" + System.Environment.NewLine + "base region");
			// 
			// numChartVerticalOffset
			// 
			this.numChartVerticalOffset.Location = new System.Drawing.Point(78, 24);
			this.numChartVerticalOffset.Maximum = new decimal(new int[] {1000, 0, 0, 0});
			this.numChartVerticalOffset.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numChartVerticalOffset.Name = "numChartVerticalOffset";
			this.numChartVerticalOffset.Size = new System.Drawing.Size(48, 20);
			this.numChartVerticalOffset.TabIndex = 1;
			this.numChartVerticalOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numChartVerticalOffset.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(18, 28);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(78, 20);
			this.label11.TabIndex = 0;
			this.label11.Text = "Offset:";
			this.toolTip1.SetToolTip(label11, "Vertical disposition of" + System.Environment.NewLine + "chart relative to" + System.Environment.NewLine + "base region" + System.Environment.NewLine + "measured in 3D space units");
			// 
			// groupBox8
			// 
			this.groupBox8.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox8.Controls.Add(this.numColumnGapDepth);
			this.groupBox8.Controls.Add(this.numColumnGapWidth);
			this.groupBox8.Controls.Add(this.label12);
			this.groupBox8.Controls.Add(this.label13);
			this.groupBox8.Location = new System.Drawing.Point(228, 88);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(144, 112);
			this.groupBox8.TabIndex = 3;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Column gap: ";
			this.toolTip1.SetToolTip(groupBox8, "Free space between" + System.Environment.NewLine + "cylinders and cubes" + System.Environment.NewLine + "in chart.");
			// 
			// numColumnGapDepth
			// 
			this.numColumnGapDepth.DecimalPlaces = 1;
			this.numColumnGapDepth.Increment = new decimal(new int[] {5, 0, 0, 65536});
			this.numColumnGapDepth.Location = new System.Drawing.Point(78, 52);
			this.numColumnGapDepth.Maximum = new decimal(new int[] {49, 0, 0, 0});
			this.numColumnGapDepth.Name = "numColumnGapDepth";
			this.numColumnGapDepth.Size = new System.Drawing.Size(54, 20);
			this.numColumnGapDepth.TabIndex = 3;
			this.numColumnGapDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numColumnGapDepth.ThousandsSeparator = true;
			// 
			// numColumnGapWidth
			// 
			this.numColumnGapWidth.DecimalPlaces = 1;
			this.numColumnGapWidth.Increment = new decimal(new int[] {5, 0, 0, 65536});
			this.numColumnGapWidth.Location = new System.Drawing.Point(78, 24);
			this.numColumnGapWidth.Maximum = new decimal(new int[] {49, 0, 0, 0});
			this.numColumnGapWidth.Name = "numColumnGapWidth";
			this.numColumnGapWidth.Size = new System.Drawing.Size(54, 20);
			this.numColumnGapWidth.TabIndex = 1;
			this.numColumnGapWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numColumnGapWidth.ThousandsSeparator = true;
			this.numColumnGapWidth.Value = new decimal(new int[] {10, 0, 0, 0});
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(18, 52);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 16);
			this.label12.TabIndex = 2;
			this.label12.Text = "Depth %:";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(18, 24);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 16);
			this.label13.TabIndex = 0;
			this.label13.Text = "Width %:";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.cmdChooseConnectionColor);
			this.groupBox7.Controls.Add(this.previewConnectionColor);
			this.groupBox7.Controls.Add(this.label5);
			this.groupBox7.Controls.Add(this.checkBoxConnectionsVisible);
			this.groupBox7.Location = new System.Drawing.Point(12, 12);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabIndex = 0;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Region-Chart Connections: ";
			this.toolTip1.SetToolTip(groupBox7, "Lines connecting regions" + System.Environment.NewLine + "to their charts; settings");
			// 
			// cmdChooseConnectionColor
			// 
			this.cmdChooseConnectionColor.Location = new System.Drawing.Point(108, 60);
			this.cmdChooseConnectionColor.Name = "cmdChooseConnectionColor";
			this.cmdChooseConnectionColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseConnectionColor.TabIndex = 3;
			this.cmdChooseConnectionColor.Text = "Choose...";
			this.toolTip1.SetToolTip(cmdChooseConnectionColor, "Choose connection" + System.Environment.NewLine + "line color");
			this.cmdChooseConnectionColor.Click += new System.EventHandler(this.cmdChooseConnectionColor_Click);
			// 
			// previewConnectionColor
			// 
			this.previewConnectionColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewConnectionColor.Location = new System.Drawing.Point(84, 60);
			this.previewConnectionColor.Name = "previewConnectionColor";
			this.previewConnectionColor.Size = new System.Drawing.Size(18, 20);
			this.previewConnectionColor.TabIndex = 2;
			this.toolTip1.SetToolTip(previewConnectionColor, "Preview connection" + System.Environment.NewLine + "line color");
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 64);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(78, 20);
			this.label5.TabIndex = 1;
			this.label5.Text = "Color:";
			this.toolTip1.SetToolTip(label5, "Connection line" + System.Environment.NewLine + "color");
			// 
			// checkBoxConnectionsVisible
			// 
			this.checkBoxConnectionsVisible.Location = new System.Drawing.Point(12, 28);
			this.checkBoxConnectionsVisible.Name = "checkBoxConnectionsVisible";
			this.checkBoxConnectionsVisible.TabIndex = 0;
			this.checkBoxConnectionsVisible.Text = "Visible";
			this.toolTip1.SetToolTip(checkBoxConnectionsVisible, "Will connection" + System.Environment.NewLine + "lines be visible");
			// 
			// frmRegionsCustomizeCharts
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(628, 553);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBoxDetails);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(636, 540);
			this.Name = "frmRegionsCustomizeCharts";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Individual regions - Charts properties";
			this.Load += new System.EventHandler(this.frmRegionsCustomizeCharts_Load);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numRegionOffsetForward)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRegionOffsetRight)).EndInit();
			this.tabTitleArea.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarTitleAreaHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarTitleAreaWidth)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.tabWalls.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numWallWidth)).EndInit();
			this.groupBoxDetails.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridCharts)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabBackWall.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.tabLeftWall.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.tabRightWall.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.tabFloor.ResumeLayout(false);
			this.tabPageGridlines.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numGridlineWidth)).EndInit();
			this.tabOther.ResumeLayout(false);
			this.groupBox17.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numChartVerticalOffset)).EndInit();
			this.groupBox8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numColumnGapDepth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numColumnGapWidth)).EndInit();
			this.groupBox7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
#endregion
		/// <summary>
		/// Sets the result and hides the form rather than closing it, so the form object and its
		/// controls stay available for the caller to read through the Get_ methods.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Hide();
		}
		/// <summary>
		/// Reports Cancel the same way. Edits already written into charts by the detail handlers
		/// are not rolled back here.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Hide();
		}
		/// <summary>
		/// Fills the details panel from the grid's current row; charts must already be assigned at
		/// this point.
		/// </summary>
		private void frmRegionsCustomizeCharts_Load(object sender, System.EventArgs e)
		{
			ShowRowDetails();
		}
		private void cmdRestore_Click(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Reloads the details panel whenever the selection moves to another cell, including a cell
		/// in the same row.
		/// </summary>
		private void dataGridCharts_CurrentCellChanged(object sender, System.EventArgs e)
		{
			ShowRowDetails();
		}
		/// <summary>
		/// Copies the selected row's item into the Update properties controls and titles the group
		/// box with the item's name. Each assignment raises the matching CheckedChanged or
		/// ValueChanged handler, which writes the control's value back into the current item and
		/// refreshes the grid. If Ctrl is held at that moment, the wall handlers also copy the
		/// loaded value to every region. Stored offsets must lie in -1000..1000, since
		/// NumericUpDown.Value throws ArgumentOutOfRangeException outside its range.
		/// </summary>
		public void ShowRowDetails()
		{
			int rowIndex = dataGridCharts.CurrentCell.RowNumber;
			ChartsFormatItem item  = charts[rowIndex];
			checkBoxRegionShowChart.Checked = item.Visible;
			numRegionOffsetRight.Value = item.offsetRight;
			numRegionOffsetForward.Value = item.offsetForward;
			checkBoxRegionLeftWallVisible.Checked = item.leftWallVisible;
			checkBoxRegionBackWallVisible.Checked = item.backWallVisible;
			checkBoxRegionRightWallVisible.Checked = item.rightWallVisible;
			checkBoxRegionFloorWallVisible.Checked = item.floorWallVisible;
			groupBoxDetails.Text = item.Name;
		}
		/// <summary>
		/// Stores the show-chart flag on the current item and repaints the grid. There is no Ctrl
		/// shortcut here, so this flag only ever affects the selected region.
		/// </summary>
		private void checkBoxRegionShowChart_CheckedChanged(object sender, System.EventArgs e)
		{
			int rowIndex = dataGridCharts.CurrentCell.RowNumber;
			ChartsFormatItem item  = charts[rowIndex];
			item.chartVisible = checkBoxRegionShowChart.Checked;
			dataGridCharts.Refresh();
		}
		/// <summary>
		/// Stores the back-wall flag on the current item. If Ctrl alone is held, it then copies the
		/// flag to every item in charts; ModifierKeys must equal Keys.Control exactly, so
		/// Ctrl+Shift does not count. Refresh repaints the grid so every changed row shows the new
		/// value.
		/// </summary>
		private void checkBoxRegionBackWallVisible_CheckedChanged(object sender, System.EventArgs e)
		{
			int rowIndex = dataGridCharts.CurrentCell.RowNumber;
			ChartsFormatItem item  = charts[rowIndex];
			item.backWallVisible = checkBoxRegionBackWallVisible.Checked;
			if ((int) System.Windows.Forms.Control.ModifierKeys == (int) System.Windows.Forms.Keys.Control)
			{
				for (int i = 0; i < charts.GetLength(0); i++)
				{
					charts[i].backWallVisible = item.backWallVisible;
				}
			}
			dataGridCharts.Refresh();
		}
		/// <summary>
		/// Same pattern as the back-wall handler, for the left wall.
		/// </summary>
		private void checkBoxRegionLeftWallVisible_CheckedChanged(object sender, System.EventArgs e)
		{
			int rowIndex = dataGridCharts.CurrentCell.RowNumber;
			ChartsFormatItem item  = charts[rowIndex];
			item.leftWallVisible = checkBoxRegionLeftWallVisible.Checked;
			if ((int) System.Windows.Forms.Control.ModifierKeys == (int) System.Windows.Forms.Keys.Control)
			{
				for (int i = 0; i < charts.GetLength(0); i++)
				{
					charts[i].leftWallVisible = item.leftWallVisible;
				}
			}
			dataGridCharts.Refresh();
		}
		/// <summary>
		/// Same pattern as the back-wall handler, for the right wall.
		/// </summary>
		private void checkBoxRegionRightWallVisible_CheckedChanged(object sender, System.EventArgs e)
		{
			int rowIndex = dataGridCharts.CurrentCell.RowNumber;
			ChartsFormatItem item  = charts[rowIndex];
			item.rightWallVisible = checkBoxRegionRightWallVisible.Checked;
			if ((int) System.Windows.Forms.Control.ModifierKeys == (int) System.Windows.Forms.Keys.Control)
			{
				for (int i = 0; i < charts.GetLength(0); i++)
				{
					charts[i].rightWallVisible = item.rightWallVisible;
				}
			}
			dataGridCharts.Refresh();
		}
		/// <summary>
		/// Same pattern as the back-wall handler, for the floor.
		/// </summary>
		private void checkBoxRegionFloorWallVisible_CheckedChanged(object sender, System.EventArgs e)
		{
			int rowIndex = dataGridCharts.CurrentCell.RowNumber;
			ChartsFormatItem item  = charts[rowIndex];
			item.floorWallVisible = checkBoxRegionFloorWallVisible.Checked;
			if ((int) System.Windows.Forms.Control.ModifierKeys == (int) System.Windows.Forms.Keys.Control)
			{
				for (int i = 0; i < charts.GetLength(0); i++)
				{
					charts[i].floorWallVisible = item.floorWallVisible;
				}
			}
			dataGridCharts.Refresh();
		}
		/// <summary>
		/// Writes the right offset into the current item. The decimal-to-int cast truncates toward
		/// zero, so 149.7 would become 149.
		/// </summary>
		private void numRegionOffsetRight_ValueChanged(object sender, System.EventArgs e)
		{
			int rowIndex = dataGridCharts.CurrentCell.RowNumber;
			ChartsFormatItem item  = charts[rowIndex];
			item.offsetRight = (int) numRegionOffsetRight.Value;
			dataGridCharts.Refresh();
		}
		/// <summary>
		/// Repeats the ValueChanged write when focus leaves the box, giving a second point at which
		/// the box's current Value reaches the item.
		/// </summary>
		private void numRegionOffsetRight_Leave(object sender, System.EventArgs e)
		{
			int rowIndex = dataGridCharts.CurrentCell.RowNumber;
			ChartsFormatItem item  = charts[rowIndex];
			item.offsetRight = (int) numRegionOffsetRight.Value;
			dataGridCharts.Refresh();
		}
		/// <summary>
		/// Forward counterpart of numRegionOffsetRight_ValueChanged, with the same truncation.
		/// </summary>
		private void numRegionOffsetForward_ValueChanged(object sender, System.EventArgs e)
		{
			int rowIndex = dataGridCharts.CurrentCell.RowNumber;
			ChartsFormatItem item  = charts[rowIndex];
			item.offsetForward = (int) numRegionOffsetForward.Value;
			dataGridCharts.Refresh();
		}
		/// <summary>
		/// Forward counterpart of numRegionOffsetRight_Leave.
		/// </summary>
		private void numRegionOffsetForward_Leave(object sender, System.EventArgs e)
		{
			int rowIndex = dataGridCharts.CurrentCell.RowNumber;
			ChartsFormatItem item  = charts[rowIndex];
			item.offsetForward = (int) numRegionOffsetForward.Value;
			dataGridCharts.Refresh();
		}
		/// <summary>
		/// Plain accessors over the tab-page controls follow. Each Set_ writes a control and each
		/// Get_ reads it back, with no value kept elsewhere unless noted.
		/// </summary>
		public void Set_BackWallGridlinesVisible(bool val)
		{
			checkBoxBackWallGridlinesVisible.Checked = val;
		}
		public bool Get_BackWallGridlinesVisible()
		{
			return checkBoxBackWallGridlinesVisible.Checked;
		}
		public void Set_BackWallValuesLeft(bool val)
		{
			checkBoxBackWallValuesLeft.Checked = val;
		}
		public bool Get_BackWallValuesLeft()
		{
			return checkBoxBackWallValuesLeft.Checked;
		}
		public void Set_BackWallValuesRight(bool val)
		{
			checkBoxBackWallValuesRight.Checked = val;
		}
		public bool Get_BackWallValuesRight()
		{
			return checkBoxBackWallValuesRight.Checked;
		}
		public void Set_ConnectionsVisible(bool val)
		{
			checkBoxConnectionsVisible.Checked = val;
		}
		public bool Get_ConnectionsVisible()
		{
			return checkBoxConnectionsVisible.Checked;
		}
		/// <summary>
		/// The rings check box is created hidden, so its state can only come from Set_RingsVisible,
		/// never from the user.
		/// </summary>
		public void Set_RingsVisible(bool val)
		{
			checkBoxRingsVisible.Checked = val;
		}
		public bool Get_RingsVisible()
		{
			return checkBoxRingsVisible.Checked;
		}
		public void Set_FloorGridlinesVisible(bool val)
		{
			checkBoxFloorGridlinesVisible.Checked = val;
		}
		public bool Get_FloorGridlinesVisible()
		{
			return checkBoxFloorGridlinesVisible.Checked;
		}
		public void Set_LeftWallGridlinesVisible(bool val)
		{
			checkBoxLeftWallGridlinesVisible.Checked = val;
		}
		public bool Get_LeftWallGridlinesVisible()
		{
			return checkBoxLeftWallGridlinesVisible.Checked;
		}
		public void Set_LeftWallValuesBack(bool val)
		{
			checkBoxLeftWallValuesBack.Checked = val;
		}
		public bool Get_LeftWallValuesBack()
		{
			return checkBoxLeftWallValuesBack.Checked;
		}
		public void Set_LeftWallValuesFront(bool val)
		{
			checkBoxLeftWallValuesFront.Checked = val;
		}
		public bool Get_LeftWallValuesFront()
		{
			return checkBoxLeftWallValuesFront.Checked;
		}
		/// <summary>
		/// The Region* accessors drive the Update properties panel. Setting one raises that panel's
		/// handler and so also writes into the current item of charts.
		/// </summary>
		public void Set_RegionBackWallVisible(bool val)
		{
			checkBoxRegionBackWallVisible.Checked = val;
		}
		public bool Get_RegionBackWallVisible()
		{
			return checkBoxRegionBackWallVisible.Checked;
		}
		public void Set_RegionLeftWallVisible(bool val)
		{
			checkBoxRegionLeftWallVisible.Checked = val;
		}
		public bool Get_RegionLeftWallVisible()
		{
			return checkBoxRegionLeftWallVisible.Checked;
		}
		public void Set_RegionRightWallVisible(bool val)
		{
			checkBoxRegionRightWallVisible.Checked = val;
		}
		public bool Get_RegionRightWallVisible()
		{
			return checkBoxRegionRightWallVisible.Checked;
		}
		public void Set_RegionFloorWallVisible(bool val)
		{
			checkBoxRegionFloorWallVisible.Checked = val;
		}
		public bool Get_RegionFloorWallVisible()
		{
			return checkBoxRegionFloorWallVisible.Checked;
		}
		public void Set_RegionShowChart(bool val)
		{
			checkBoxRegionShowChart.Checked = val;
		}
		public bool Get_RegionShowChart()
		{
			return checkBoxRegionShowChart.Checked;
		}
		public void Set_RightWallGridlinesVisible(bool val)
		{
			checkBoxRightWallGridlinesVisible.Checked = val;
		}
		public bool Get_RightWallGridlinesVisible()
		{
			return checkBoxRightWallGridlinesVisible.Checked;
		}
		public void Set_RightWallValuesBack(bool val)
		{
			checkBoxRightWallValuesBack.Checked = val;
		}
		public bool Get_RightWallValuesBack()
		{
			return checkBoxRightWallValuesBack.Checked;
		}
		public void Set_RightWallValuesFront(bool val)
		{
			checkBoxRightWallValuesFront.Checked = val;
		}
		public bool Get_RightWallValuesFront()
		{
			return checkBoxRightWallValuesFront.Checked;
		}
		public void Set_WallValuesVisible(bool val)
		{
			checkBoxWallValuesVisible.Checked = val;
		}
		public bool Get_WallValuesVisible()
		{
			return checkBoxWallValuesVisible.Checked;
		}
		/// <summary>
		/// The box accepts 1 to 1000, and Value throws ArgumentOutOfRangeException outside that
		/// range, so callers must clamp val first.
		/// </summary>
		public void Set_ChartVerticalOffset(float val)
		{
			numChartVerticalOffset.Value = (decimal) val;
		}
		public float Get_ChartVerticalOffset()
		{
			return (float) (float) numChartVerticalOffset.Value;
		}
		/// <summary>
		/// Column gaps accept 0 to 49 with one displayed decimal place; values outside the range
		/// throw as above.
		/// </summary>
		public void Set_ColumnGapDepth(float val)
		{
			numColumnGapDepth.Value = (decimal) val;
		}
		public float Get_ColumnGapDepth()
		{
			return (float) (float) numColumnGapDepth.Value;
		}
		public void Set_ColumnGapWidth(float val)
		{
			numColumnGapWidth.Value = (decimal) val;
		}
		public float Get_ColumnGapWidth()
		{
			return (float) (float) numColumnGapWidth.Value;
		}
		/// <summary>
		/// Gridline width accepts 1 to 30.
		/// </summary>
		public void Set_GridlineWidth(float val)
		{
			numGridlineWidth.Value = (decimal) val;
		}
		public float Get_GridlineWidth()
		{
			return (float) (float) numGridlineWidth.Value;
		}
		/// <summary>
		/// Range -1000 to 1000. Setting it also raises numRegionOffsetForward_ValueChanged, which
		/// writes the value to the current item.
		/// </summary>
		public void Set_RegionOffsetForward(int val)
		{
			numRegionOffsetForward.Value = (decimal) val;
		}
		public int Get_RegionOffsetForward()
		{
			return (int) numRegionOffsetForward.Value;
		}
		public void Set_RegionOffsetRight(int val)
		{
			numRegionOffsetRight.Value = (decimal) val;
		}
		public int Get_RegionOffsetRight()
		{
			return (int) numRegionOffsetRight.Value;
		}
		/// <summary>
		/// Wall width accepts 1 to 1000.
		/// </summary>
		public void Set_WallWidth(int val)
		{
			numWallWidth.Value = (decimal) val;
		}
		public int Get_WallWidth()
		{
			return (int) numWallWidth.Value;
		}
		/// <summary>
		/// Writes both radio buttons. Checking one clears its sibling automatically, but unchecking
		/// one does not check the other, so the explicit !val keeps exactly one selected.
		/// </summary>
		public void Set_AxisXshowGridlines(bool val)
		{
			radioButtonAxisXshowGridlines.Checked = val;
			radioButtonAxisXhideGridlines.Checked = !val;
		}
		public bool Get_AxisXshowGridlines()
		{
			return radioButtonAxisXshowGridlines.Checked;
		}
		/// <summary>
		/// Same two-button update as Set_AxisXshowGridlines, for the vertical axis.
		/// </summary>
		public void Set_AxisYshowGridlines(bool val)
		{
			radioButtonAxisYshowGridlines.Checked = val;
			radioButtonAxisYhideGridlines.Checked = !val;
		}
		public bool Get_AxisYshowGridlines()
		{
			return radioButtonAxisYshowGridlines.Checked;
		}
		/// <summary>
		/// Same two-button update as Set_AxisXshowGridlines, for the series axis.
		/// </summary>
		public void Set_AxisZshowGridlines(bool val)
		{
			radioButtonAxisZshowGridlines.Checked = val;
			radioButtonAxisZhideGridlines.Checked = !val;
		}
		public bool Get_AxisZshowGridlines()
		{
			return radioButtonAxisZshowGridlines.Checked;
		}
		/// <summary>
		/// Hidden and visible are the two halves of one radio pair, so Set_TitleHiden(true) and
		/// Set_TitleVisible(false) leave the same state.
		/// </summary>
		public void Set_TitleHiden(bool val)
		{
			radioButtonTitleHiden.Checked = val;
			radioButtonTitleVisible.Checked = !val;
		}
		public bool Get_TitleHiden()
		{
			return radioButtonTitleHiden.Checked;
		}
		public void Set_TitleVisible(bool val)
		{
			radioButtonTitleVisible.Checked = val;
			radioButtonTitleHiden.Checked = !val;
		}
		public bool Get_TitleVisible()
		{
			return radioButtonTitleVisible.Checked;
		}
		/// <summary>
		/// Stores 100 divided by val, truncated. For example, val 10 gives 10 and val 3 gives 33,
		/// and Get_TitleAreaHeight then returns 100/33 ≈ 3.03, so such values do not round-trip
		/// exactly. The track bar spans 1 to 100, so val must lie between 1 and 100; val 0.5 gives
		/// 200, and TrackBar throws ArgumentOutOfRangeException.
		/// </summary>
		public void Set_TitleAreaHeight(float val)
		{
			trackBarTitleAreaHeight.Value = (int) (100 / (float) val);
		}
		/// <summary>
		/// Inverse of the setter in float arithmetic: slider 10 gives 10, slider 1 gives 100 and
		/// slider 100 gives 1.
		/// </summary>
		public float Get_TitleAreaHeight()
		{
			return (float) (100f / trackBarTitleAreaHeight.Value);
		}
		/// <summary>
		/// Passes val through decimal before truncating to int, so 57.9 becomes 57. The track bar
		/// accepts 5 to 100 and throws outside that range.
		/// </summary>
		public void Set_TitleAreaWidth(float val)
		{
			trackBarTitleAreaWidth.Value = (int) (decimal) ((float) val * 1f);
		}
		/// <summary>
		/// Returns the slider position unchanged, as a float.
		/// </summary>
		public float Get_TitleAreaWidth()
		{
			return trackBarTitleAreaWidth.Value / 1f;
		}
		/// <summary>
		/// Wall, floor, gridline, connection and ring colors are held only in their preview panels'
		/// BackColor, and each getter reads the color back from there.
		/// </summary>
		public void Set_BackwallBackground(System.Drawing.Color val)
		{
			previewBackwallBackground.BackColor = val;
			previewBackwallBackground.Invalidate();
		}
		public System.Drawing.Color Get_BackwallBackground()
		{
			return previewBackwallBackground.BackColor;
		}
		public void Set_ConnectionColor(System.Drawing.Color val)
		{
			previewConnectionColor.BackColor = val;
			previewConnectionColor.Invalidate();
		}
		public System.Drawing.Color Get_ConnectionColor()
		{
			return previewConnectionColor.BackColor;
		}
		public void Set_RingColor(System.Drawing.Color val)
		{
			previewRingColor.BackColor = val;
			previewRingColor.Invalidate();
		}
		public System.Drawing.Color Get_RingColor()
		{
			return previewRingColor.BackColor;
		}
		public void Set_FloorBackground(System.Drawing.Color val)
		{
			previewFloorBackground.BackColor = val;
			previewFloorBackground.Invalidate();
		}
		public System.Drawing.Color Get_FloorBackground()
		{
			return previewFloorBackground.BackColor;
		}
		public void Set_GridlineColor(System.Drawing.Color val)
		{
			previewGridlineColor.BackColor = val;
			previewGridlineColor.Invalidate();
		}
		public System.Drawing.Color Get_GridlineColor()
		{
			return previewGridlineColor.BackColor;
		}
		public void Set_LeftwallBackground(System.Drawing.Color val)
		{
			previewLeftwallBackground.BackColor = val;
			previewLeftwallBackground.Invalidate();
		}
		public System.Drawing.Color Get_LeftwallBackground()
		{
			return previewLeftwallBackground.BackColor;
		}
		public void Set_RightwallBackground(System.Drawing.Color val)
		{
			previewRightwallBackground.BackColor = val;
			previewRightwallBackground.Invalidate();
		}
		public System.Drawing.Color Get_RightwallBackground()
		{
			return previewRightwallBackground.BackColor;
		}
		/// <summary>
		/// Also paints the font preview label's background, so the title font is previewed on the
		/// chosen color; the getter reads only the small swatch panel.
		/// </summary>
		public void Set_TitleBackgroundColor(System.Drawing.Color val)
		{
			previewFontTitle.BackColor = val;
			previewTitleBackgroundColor.BackColor = val;
			previewTitleBackgroundColor.Invalidate();
		}
		public System.Drawing.Color Get_TitleBackgroundColor()
		{
			return previewTitleBackgroundColor.BackColor;
		}
		/// <summary>
		/// The preview label always shows the fixed word Title, not val, so placeholders such as
		/// #REGION_NAME# never appear in the preview.
		/// </summary>
		public void Set_Title(string val)
		{
			txtTitle.Text = val;
			previewFontTitle.Text = "Title";
			previewFontTitle.Invalidate();
		}
		public string Get_Title()
		{
			return txtTitle.Text;
		}
		/// <summary>
		/// Keeps the color in titleColor for the getter and applies it both to the swatch and as
		/// the preview label's text color.
		/// </summary>
		public void Set_TitleColor(System.Drawing.Color val)
		{
			titleColor = val;
			previewTitleTextColor.BackColor = val;
			previewFontTitle.ForeColor = val;
			previewTitleTextColor.Invalidate();
			previewFontTitle.Invalidate();
		}
		public System.Drawing.Color Get_TitleColor()
		{
			return titleColor;
		}
		/// <summary>
		/// Keeps val in titleFont for Get_TitleFont and renders the preview label in that same Font
		/// object.
		/// </summary>
		public void Set_TitleFont(System.Drawing.Font val)
		{
			titleFont = val;
			previewFontTitle.Font = val;
			previewFontTitle.Invalidate();
		}
		public System.Drawing.Font Get_TitleFont()
		{
			return titleFont;
		}
		/// <summary>
		/// Keeps the color in wallValuesColor for the getter, fills the swatch and colors the
		/// wall-font preview text.
		/// </summary>
		public void Set_WallValuesColor(System.Drawing.Color val)
		{
			wallValuesColor = val;
			previewWallValuesColor.BackColor = val;
			previewWallFont.ForeColor = val;
			previewWallValuesColor.Invalidate();
			previewWallFont.Invalidate();
		}
		public System.Drawing.Color Get_WallValuesColor()
		{
			return wallValuesColor;
		}
		/// <summary>
		/// Writes the font's name and point size into the preview, so a 12 pt font named X reads "X
		/// (size 12pt)". val must not be null, because its Name is read.
		/// </summary>
		public void Set_WallFont(System.Drawing.Font val)
		{
			wallValuesFont = val;
			previewWallFont.Font = val;
			previewWallFont.Text = val.Name + " (size " + val.SizeInPoints + "pt)";
			previewWallFont.Invalidate();
		}
		public System.Drawing.Font Get_WallFont()
		{
			return wallValuesFont;
		}
		/// <summary>
		/// Seeds the dialog with the current color and applies the choice only on OK; Cancel leaves
		/// everything unchanged. The color buttons below follow the same pattern with their own
		/// getter and setter.
		/// </summary>
		private void cmdChooseTitleTextColor_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			cd.Color = Get_TitleColor();
			cd.AllowFullOpen = true;
			if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_TitleColor(cd.Color);
			}
		}
		/// <summary>
		/// Through Set_TitleBackgroundColor, the chosen color also becomes the font preview's
		/// background.
		/// </summary>
		private void cmdChooseTitleBackgroundColor_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			cd.Color = Get_TitleBackgroundColor();
			cd.AllowFullOpen = true;
			if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_TitleBackgroundColor(cd.Color);
			}
		}
		/// <summary>
		/// Through Set_WallValuesColor, the choice also updates the field the getter returns and
		/// the wall-font preview's text color.
		/// </summary>
		private void cmdChooseWallValuesColor_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			cd.Color = Get_WallValuesColor();
			cd.AllowFullOpen = true;
			if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_WallValuesColor(cd.Color);
			}
		}
		private void cmdChooseBackwallBackground_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			cd.Color = Get_BackwallBackground();
			cd.AllowFullOpen = true;
			if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_BackwallBackground(cd.Color);
			}
		}
		private void cmdChooseLeftwallBackground_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			cd.Color = Get_LeftwallBackground();
			cd.AllowFullOpen = true;
			if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_LeftwallBackground(cd.Color);
			}
		}
		private void cmdChooseRightwallBackground_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			cd.Color = Get_RightwallBackground();
			cd.AllowFullOpen = true;
			if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_RightwallBackground(cd.Color);
			}
		}
		private void cmdChooseFloorBackground_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			cd.Color = Get_FloorBackground();
			cd.AllowFullOpen = true;
			if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_FloorBackground(cd.Color);
			}
		}
		private void cmdChooseGridlineColor_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			cd.Color = Get_GridlineColor();
			cd.AllowFullOpen = true;
			if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_GridlineColor(cd.Color);
			}
		}
		private void cmdChooseConnectionColor_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			cd.Color = Get_ConnectionColor();
			cd.AllowFullOpen = true;
			if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_ConnectionColor(cd.Color);
			}
		}
		/// <summary>
		/// Ring color is chosen here even though the rings check box stays hidden.
		/// </summary>
		private void cmdChooseRingColor_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
			cd.Color = Get_RingColor();
			cd.AllowFullOpen = true;
			if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_RingColor(cd.Color);
			}
		}
		/// <summary>
		/// Toggles a boolean cell on a single click in grid columns 2, 4, 5 or 6; clicks on headers
		/// or on other columns are ignored. Any failure, such as a cell whose value is not a bool,
		/// is caught and shown in an error box tagged with code 17 instead of propagating.
		/// </summary>
		private void dataGridCharts_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Windows.Forms.DataGrid.HitTestInfo hitTest = dataGridCharts.HitTest(e.X, e.Y);
			try
			{
				if (hitTest.Type == System.Windows.Forms.DataGrid.HitTestType.Cell)
				{
					if (hitTest.Column == 2 || hitTest.Column == 4 || hitTest.Column == 5 || hitTest.Column == 6)
					{
						dataGridCharts[hitTest.Row, hitTest.Column] = ! ((bool) dataGridCharts[hitTest.Row, hitTest.Column]);
					}
				}
			}
			catch (System.Exception exc)
			{
				System.Windows.Forms.MessageBox.Show(exc.ToString() + " (code: 17)", "Internal error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Opens a font dialog without the color and script options, seeded with the current title
		/// font; the chosen font is applied only on OK.
		/// </summary>
		private void cmdChooseTitleFont_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FontDialog dlg = new System.Windows.Forms.FontDialog();
			dlg.ShowColor = false;
			dlg.Font = Get_TitleFont();
			dlg.AllowScriptChange = false;
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_TitleFont(dlg.Font);
			}
		}
		/// <summary>
		/// Same as the title font button, but the choice goes through Set_WallFont, which also
		/// rewrites the preview text.
		/// </summary>
		private void cmdChooseWallFont_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FontDialog dlg = new System.Windows.Forms.FontDialog();
			dlg.ShowColor = false;
			dlg.Font = Get_WallFont();
			dlg.AllowScriptChange = false;
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Set_WallFont(dlg.Font);
			}
		}
		/// <summary>
		/// Translates the title text into the template dialog's three options and back again.
		/// Matching uses the trimmed text and must be exact: " #REGION_NAME# " selects the
		/// custom-name option, while "Sales in #REGION_NAME#" falls to the default and opens as
		/// custom text.
		/// </summary>
		private void cmdRegionsTitleChooseTemplate_Click(object sender, System.EventArgs e)
		{
			frmRegionsTitleChooseTemplate frm = new frmRegionsTitleChooseTemplate();
			//Initialize GUI
			switch (txtTitle.Text.Trim())
			{
				case "#REGION_NAME#" :
					frm.radioButtonRegionCustomName.Checked = true;
					frm.txtRegionTitleCustom.Text = "#REGION_NAME# area";
					break;
				case "#REGION_ORIGINAL_NAME#" :
					frm.radioButtonRegionOriginalName.Checked = true;
					frm.txtRegionTitleCustom.Text = "#REGION_NAME# area";
					break;
				default :
					frm.radioButtonRegionTitleCustom.Checked = true;
					frm.txtRegionTitleCustom.Text = txtTitle.Text;
					break;
			}
			// Only OK changes txtTitle. Choosing a placeholder option replaces any typed text with
			// the bare placeholder.
			System.Windows.Forms.DialogResult dr = frm.ShowDialog() ;
			if (dr == System.Windows.Forms.DialogResult.OK)
			{
				if (frm.radioButtonRegionCustomName.Checked)
				{
					txtTitle.Text = "#REGION_NAME#";
				}
				else if (frm.radioButtonRegionOriginalName.Checked)
				{
					txtTitle.Text = "#REGION_ORIGINAL_NAME#";
				}
				else if (frm.radioButtonRegionTitleCustom.Checked)
				{
					txtTitle.Text = frm.txtRegionTitleCustom.Text;
				}
				else
				{
					// If none of the three options is checked, the original-name placeholder is
					// used.
					txtTitle.Text = "#REGION_ORIGINAL_NAME#";
				}
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is released
			// explicitly here.
			frm.Dispose();
		}
		private void label15_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
