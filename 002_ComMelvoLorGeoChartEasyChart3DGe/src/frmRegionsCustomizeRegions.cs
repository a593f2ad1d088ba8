/*
 * A dialog for editing the 3D look of map regions: a top and side color, height and base altitude
 * per region, plus shared settings for border color and automatic top colorization between a
 * minimum and maximum color. The caller fills `regions` before showing it, and the grid's current
 * row picks which element the right-hand "Update" group edits. Each edit is written straight into
 * that element and the grid is refreshed, so values change as they are edited rather than on OK.
 * Load, a row change and every "Common" button all re-read the current element into the update
 * controls in the same order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo {
	public class frmRegionsCustomizeRegions : Form {
		internal Button cmdCancel;
		internal Button cmdOK;
		/// <summary>
		/// One element per grid row, indexed by `CurrentCell.RowNumber`, so it must be set before
		/// the form loads and must cover every row the grid can select.
		/// </summary>
		internal RegionsFormatItem[] regions;
		internal GroupBox groupBox1;
		internal GroupBox groupBox2;
		internal GeoGridSimple dataGridRegions;
		internal Panel panel1;
		internal Label label8;
		internal Label label1;
		internal Label label2;
		public NumericUpDown numHeight;
		internal Label label3;
		internal Button cmdChooseTopColor;
		internal Panel previewTopColor;
		internal Button cmdChooseSideColor;
		internal Panel previewSideColor;
		public NumericUpDown numBaseAltitude;
		internal GroupBox groupBoxUpdate;
		internal Button cmdCommonSide;
		internal Button cmdCommonTop;
		internal Button cmdCommonAltitude;
		internal Button cmdCommonHeight;
		internal Button cmdChooseBorderColor;
		internal Panel previewBorderColor;
		internal Label label5;
		/// <summary>
		/// Held only here and in the border preview panel; the caller reads it back after the
		/// dialog closes.
		/// </summary>
		internal Color borderColor;
		internal Panel panel2;
		internal Button cmdChooseMinimumColor;
		internal Panel previewMinimumColor;
		internal Label label4;
		internal Button cmdChooseMaximumColor;
		internal Panel previewMaximumColor;
		internal Label label6;
		private CheckBox checkBoxAutomaticRegionTopColorization;
		private ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		public frmRegionsCustomizeRegions() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRegionsCustomizeRegions));
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dataGridRegions = new GeoGridSimple();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmdChooseMaximumColor = new System.Windows.Forms.Button();
			this.previewMaximumColor = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.cmdChooseMinimumColor = new System.Windows.Forms.Button();
			this.previewMinimumColor = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBoxAutomaticRegionTopColorization = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cmdChooseBorderColor = new System.Windows.Forms.Button();
			this.previewBorderColor = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBoxUpdate = new System.Windows.Forms.GroupBox();
			this.numBaseAltitude = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numHeight = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.cmdChooseSideColor = new System.Windows.Forms.Button();
			this.previewSideColor = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cmdChooseTopColor = new System.Windows.Forms.Button();
			this.previewTopColor = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmdCommonSide = new System.Windows.Forms.Button();
			this.cmdCommonTop = new System.Windows.Forms.Button();
			this.cmdCommonAltitude = new System.Windows.Forms.Button();
			this.cmdCommonHeight = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridRegions)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBoxUpdate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numBaseAltitude)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(484, 396);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 9;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cmdOK.Location = new System.Drawing.Point(484, 364);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 8;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.dataGridRegions);
			this.groupBox1.Location = new System.Drawing.Point(12, 140);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(378, 288);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Individual properties: ";
			// 
			// dataGridRegions
			// 
			this.dataGridRegions.AllowNavigation = false;
			this.dataGridRegions.AllowSorting = false;
			this.dataGridRegions.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dataGridRegions.CaptionVisible = false;
			this.dataGridRegions.DataMember = "";
			this.dataGridRegions.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridRegions.Location = new System.Drawing.Point(18, 23);
			this.dataGridRegions.Name = "dataGridRegions";
			this.dataGridRegions.ParentRowsVisible = false;
			this.dataGridRegions.RowHeadersVisible = false;
			this.dataGridRegions.Size = new System.Drawing.Size(348, 253);
			this.dataGridRegions.TabIndex = 0;
			this.dataGridRegions.CurrentCellChanged += new System.EventHandler(this.dataGridRegions_CurrentCellChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox2.Controls.Add(this.cmdChooseMaximumColor);
			this.groupBox2.Controls.Add(this.previewMaximumColor);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.cmdChooseMinimumColor);
			this.groupBox2.Controls.Add(this.previewMinimumColor);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.checkBoxAutomaticRegionTopColorization);
			this.groupBox2.Controls.Add(this.panel2);
			this.groupBox2.Controls.Add(this.cmdChooseBorderColor);
			this.groupBox2.Controls.Add(this.previewBorderColor);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Location = new System.Drawing.Point(12, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(432, 124);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Common properties:";
			// 
			// cmdChooseMaximumColor
			// 
			this.cmdChooseMaximumColor.Location = new System.Drawing.Point(342, 92);
			this.cmdChooseMaximumColor.Name = "cmdChooseMaximumColor";
			this.cmdChooseMaximumColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseMaximumColor.TabIndex = 10;
			this.cmdChooseMaximumColor.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseMaximumColor, "Choose\r\nmaximum\r\ncolor");
			this.cmdChooseMaximumColor.Click += new System.EventHandler(this.cmdChooseMaximumColor_Click);
			// 
			// previewMaximumColor
			// 
			this.previewMaximumColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewMaximumColor.Location = new System.Drawing.Point(318, 92);
			this.previewMaximumColor.Name = "previewMaximumColor";
			this.previewMaximumColor.Size = new System.Drawing.Size(18, 20);
			this.previewMaximumColor.TabIndex = 9;
			this.toolTip1.SetToolTip(this.previewMaximumColor, "Maximum\r\ncolor\r\npreview");
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(228, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 20);
			this.label6.TabIndex = 8;
			this.label6.Text = "Maximum Color:";
			// 
			// cmdChooseMinimumColor
			// 
			this.cmdChooseMinimumColor.Location = new System.Drawing.Point(126, 92);
			this.cmdChooseMinimumColor.Name = "cmdChooseMinimumColor";
			this.cmdChooseMinimumColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseMinimumColor.TabIndex = 7;
			this.cmdChooseMinimumColor.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseMinimumColor, "Choose\r\nminimum\r\ncolor");
			this.cmdChooseMinimumColor.Click += new System.EventHandler(this.cmdChooseMinimumColor_Click);
			// 
			// previewMinimumColor
			// 
			this.previewMinimumColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewMinimumColor.Location = new System.Drawing.Point(102, 92);
			this.previewMinimumColor.Name = "previewMinimumColor";
			this.previewMinimumColor.Size = new System.Drawing.Size(18, 20);
			this.previewMinimumColor.TabIndex = 6;
			this.toolTip1.SetToolTip(this.previewMinimumColor, "Minimum color\r\npreview");
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 20);
			this.label4.TabIndex = 5;
			this.label4.Text = "Minimum Color:";
			// 
			// checkBoxAutomaticRegionTopColorization
			// 
			this.checkBoxAutomaticRegionTopColorization.Location = new System.Drawing.Point(18, 64);
			this.checkBoxAutomaticRegionTopColorization.Name = "checkBoxAutomaticRegionTopColorization";
			this.checkBoxAutomaticRegionTopColorization.Size = new System.Drawing.Size(396, 24);
			this.checkBoxAutomaticRegionTopColorization.TabIndex = 4;
			this.checkBoxAutomaticRegionTopColorization.Text = "Automatic region-top colorization";
			this.toolTip1.SetToolTip(this.checkBoxAutomaticRegionTopColorization, "Each region top area color\r\nwill be calculated depending on sum of\r\nall categor" +
				"ies/series values.\r\nMaximum color will have\r\nregion with largest sum. Minimum\r\ncol" +
				"or will have region with smaller\r\nsum. Other regions will aproximate \r\ncolor be" +
				"tween minimum and maximum");
			this.checkBoxAutomaticRegionTopColorization.CheckedChanged += new System.EventHandler(this.checkBoxAutomaticRegionTopColorization_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Location = new System.Drawing.Point(18, 52);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(398, 4);
			this.panel2.TabIndex = 3;
			// 
			// cmdChooseBorderColor
			// 
			this.cmdChooseBorderColor.Location = new System.Drawing.Point(144, 20);
			this.cmdChooseBorderColor.Name = "cmdChooseBorderColor";
			this.cmdChooseBorderColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseBorderColor.TabIndex = 2;
			this.cmdChooseBorderColor.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseBorderColor, "Choose\r\nborder\r\ncolor");
			this.cmdChooseBorderColor.Click += new System.EventHandler(this.cmdChooseBorderColor_Click);
			// 
			// previewBorderColor
			// 
			this.previewBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewBorderColor.Location = new System.Drawing.Point(120, 20);
			this.previewBorderColor.Name = "previewBorderColor";
			this.previewBorderColor.Size = new System.Drawing.Size(18, 20);
			this.previewBorderColor.TabIndex = 1;
			this.toolTip1.SetToolTip(this.previewBorderColor, "Border\r\ncolor\r\npreview");
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 20);
			this.label5.TabIndex = 0;
			this.label5.Text = "Border Color:";
			this.toolTip1.SetToolTip(this.label5, "Color used to draw lines\r\nbetween regions");
			// 
			// groupBoxUpdate
			// 
			this.groupBoxUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxUpdate.Controls.Add(this.numBaseAltitude);
			this.groupBoxUpdate.Controls.Add(this.label3);
			this.groupBoxUpdate.Controls.Add(this.numHeight);
			this.groupBoxUpdate.Controls.Add(this.label2);
			this.groupBoxUpdate.Controls.Add(this.cmdChooseSideColor);
			this.groupBoxUpdate.Controls.Add(this.previewSideColor);
			this.groupBoxUpdate.Controls.Add(this.label1);
			this.groupBoxUpdate.Controls.Add(this.cmdChooseTopColor);
			this.groupBoxUpdate.Controls.Add(this.previewTopColor);
			this.groupBoxUpdate.Controls.Add(this.label8);
			this.groupBoxUpdate.Location = new System.Drawing.Point(388, 140);
			this.groupBoxUpdate.Name = "groupBoxUpdate";
			this.groupBoxUpdate.Size = new System.Drawing.Size(192, 156);
			this.groupBoxUpdate.TabIndex = 6;
			this.groupBoxUpdate.TabStop = false;
			this.groupBoxUpdate.Text = "Update properties: ";
			// 
			// numBaseAltitude
			// 
			this.numBaseAltitude.Increment = new System.Decimal(new int[] {
																			  5,
																			  0,
																			  0,
																			  0});
			this.numBaseAltitude.Location = new System.Drawing.Point(84, 120);
			this.numBaseAltitude.Maximum = new System.Decimal(new int[] {
																			5000,
																			0,
																			0,
																			0});
			this.numBaseAltitude.Minimum = new System.Decimal(new int[] {
																			5000,
																			0,
																			0,
																			-2147483648});
			this.numBaseAltitude.Name = "numBaseAltitude";
			this.numBaseAltitude.Size = new System.Drawing.Size(72, 20);
			this.numBaseAltitude.TabIndex = 9;
			this.numBaseAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numBaseAltitude.ValueChanged += new System.EventHandler(this.numBaseAltitude_ValueChanged);
			this.numBaseAltitude.Leave += new System.EventHandler(this.numBaseAltitude_Leave);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(18, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 20);
			this.label3.TabIndex = 8;
			this.label3.Text = "Base alt.:";
			this.toolTip1.SetToolTip(this.label3, "Region\r\nbase\r\naltitude");
			// 
			// numHeight
			// 
			this.numHeight.Increment = new System.Decimal(new int[] {
																		5,
																		0,
																		0,
																		0});
			this.numHeight.Location = new System.Drawing.Point(84, 92);
			this.numHeight.Maximum = new System.Decimal(new int[] {
																	  1000,
																	  0,
																	  0,
																	  0});
			this.numHeight.Minimum = new System.Decimal(new int[] {
																	  25,
																	  0,
																	  0,
																	  0});
			this.numHeight.Name = "numHeight";
			this.numHeight.Size = new System.Drawing.Size(72, 20);
			this.numHeight.TabIndex = 7;
			this.numHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numHeight.Value = new System.Decimal(new int[] {
																	50,
																	0,
																	0,
																	0});
			this.numHeight.ValueChanged += new System.EventHandler(this.numHeight_ValueChanged);
			this.numHeight.Leave += new System.EventHandler(this.numHeight_Leave);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(18, 92);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 20);
			this.label2.TabIndex = 6;
			this.label2.Text = "Height:";
			this.toolTip1.SetToolTip(this.label2, "Region\r\nheight");
			// 
			// cmdChooseSideColor
			// 
			this.cmdChooseSideColor.Location = new System.Drawing.Point(114, 60);
			this.cmdChooseSideColor.Name = "cmdChooseSideColor";
			this.cmdChooseSideColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseSideColor.TabIndex = 5;
			this.cmdChooseSideColor.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseSideColor, "Choose region\r\nside color");
			this.cmdChooseSideColor.Click += new System.EventHandler(this.cmdChooseSideColor_Click);
			// 
			// previewSideColor
			// 
			this.previewSideColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewSideColor.Location = new System.Drawing.Point(90, 60);
			this.previewSideColor.Name = "previewSideColor";
			this.previewSideColor.Size = new System.Drawing.Size(18, 20);
			this.previewSideColor.TabIndex = 4;
			this.toolTip1.SetToolTip(this.previewSideColor, "Region side\r\ncolor preview");
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(18, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "Side Color:";
			// 
			// cmdChooseTopColor
			// 
			this.cmdChooseTopColor.Location = new System.Drawing.Point(114, 28);
			this.cmdChooseTopColor.Name = "cmdChooseTopColor";
			this.cmdChooseTopColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseTopColor.TabIndex = 2;
			this.cmdChooseTopColor.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseTopColor, "Choose region\r\ntop color");
			this.cmdChooseTopColor.Click += new System.EventHandler(this.cmdChooseTopColor_Click);
			// 
			// previewTopColor
			// 
			this.previewTopColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewTopColor.Location = new System.Drawing.Point(90, 28);
			this.previewTopColor.Name = "previewTopColor";
			this.previewTopColor.Size = new System.Drawing.Size(18, 20);
			this.previewTopColor.TabIndex = 1;
			this.toolTip1.SetToolTip(this.previewTopColor, "Region top\r\ncolor preview");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(18, 28);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(69, 20);
			this.label8.TabIndex = 0;
			this.label8.Text = "Top Color:";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Location = new System.Drawing.Point(386, 152);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 136);
			this.panel1.TabIndex = 7;
			// 
			// cmdCommonSide
			// 
			this.cmdCommonSide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCommonSide.Location = new System.Drawing.Point(456, 76);
			this.cmdCommonSide.Name = "cmdCommonSide";
			this.cmdCommonSide.Size = new System.Drawing.Size(60, 52);
			this.cmdCommonSide.TabIndex = 4;
			this.cmdCommonSide.Text = "Common &Side";
			this.toolTip1.SetToolTip(this.cmdCommonSide, "Set all regions side\r\ncolors to same color");
			this.cmdCommonSide.Click += new System.EventHandler(this.cmdCommonSide_Click);
			// 
			// cmdCommonTop
			// 
			this.cmdCommonTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCommonTop.Location = new System.Drawing.Point(456, 16);
			this.cmdCommonTop.Name = "cmdCommonTop";
			this.cmdCommonTop.Size = new System.Drawing.Size(60, 52);
			this.cmdCommonTop.TabIndex = 2;
			this.cmdCommonTop.Text = "Common &Top";
			this.toolTip1.SetToolTip(this.cmdCommonTop, "Set all regions top\r\ncolors to same color");
			this.cmdCommonTop.Click += new System.EventHandler(this.cmdCommonTop_Click);
			// 
			// cmdCommonAltitude
			// 
			this.cmdCommonAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCommonAltitude.Location = new System.Drawing.Point(522, 76);
			this.cmdCommonAltitude.Name = "cmdCommonAltitude";
			this.cmdCommonAltitude.Size = new System.Drawing.Size(60, 52);
			this.cmdCommonAltitude.TabIndex = 5;
			this.cmdCommonAltitude.Text = "Common &Base alt.";
			this.toolTip1.SetToolTip(this.cmdCommonAltitude, "Reset all regions base\r\naltitude to same value");
			this.cmdCommonAltitude.Click += new System.EventHandler(this.cmdCommonAltitude_Click);
			// 
			// cmdCommonHeight
			// 
			this.cmdCommonHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCommonHeight.Location = new System.Drawing.Point(522, 16);
			this.cmdCommonHeight.Name = "cmdCommonHeight";
			this.cmdCommonHeight.Size = new System.Drawing.Size(60, 52);
			this.cmdCommonHeight.TabIndex = 3;
			this.cmdCommonHeight.Text = "Common &Height";
			this.toolTip1.SetToolTip(this.cmdCommonHeight, "Reset all regions\r\nheight to same value");
			this.cmdCommonHeight.Click += new System.EventHandler(this.cmdCommonHeight_Click);
			// 
			// frmRegionsCustomizeRegions
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(592, 437);
			this.Controls.Add(this.cmdCommonAltitude);
			this.Controls.Add(this.cmdCommonHeight);
			this.Controls.Add(this.cmdCommonSide);
			this.Controls.Add(this.cmdCommonTop);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBoxUpdate);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(440, 400);
			this.Name = "frmRegionsCustomizeRegions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Regions properties";
			this.Load += new System.EventHandler(this.frmRegionsCustomizeRegions_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridRegions)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBoxUpdate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numBaseAltitude)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// Both buttons only set the result and hide the form; neither copies nor reverts
		/// `regions`.
		/// </summary>
		private void cmdOK_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
			Hide();	
		}
		
		private void cmdCancel_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;	
			Hide();
		}
		
		/// <summary>
		/// Needs `regions` set and a current cell. Passing the row's own colors through the setters
		/// writes the same values back and fills the preview panels.
		/// </summary>
		private void frmRegionsCustomizeRegions_Load(object sender, EventArgs e) {
			SetTopColor(regions[dataGridRegions.CurrentCell.RowNumber].topColor);
			SetSideColor(regions[dataGridRegions.CurrentCell.RowNumber].sideColor);
			RefreshUpdateHeaderGroup();
			RefreshHeightInUpdate();
			RefreshBaseAltInUpdate();
		}

		private void cmdRestore_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// A null name yields the text "Update ". Names longer than 20 characters are cut to 17
		/// plus "...", so a 25-character name shows as 20 characters.
		/// </summary>
		public void RefreshUpdateHeaderGroup() {
			int row = dataGridRegions.CurrentCell.RowNumber;
			string title = regions[row].Name == null ? "" : regions[row].Name;
			int len= title.Length;
			title = len > 20 ? title.Substring(0,17) + "..." : title;
			groupBoxUpdate.Text = "Update " + title;
		}
		
		/// <summary>
		/// NumericUpDown throws if the value is outside 25..1000. If the value differs,
		/// ValueChanged fires and SyncHeightToUpdate writes the same number back into the row.
		/// </summary>
		public void RefreshHeightInUpdate() {
			int row = dataGridRegions.CurrentCell.RowNumber;
			numHeight.Value = regions[row].height;
		}
		
		/// <summary>
		/// The allowed range is -5000..5000. As with height, a changed value comes back through
		/// ValueChanged into `regions`.
		/// </summary>
		public void RefreshBaseAltInUpdate() {
			int row = dataGridRegions.CurrentCell.RowNumber;
			numBaseAltitude.Value = regions[row].baseAltitude;
		}
		
		/// <summary>
		/// Always writes to the grid's current row, not to a row chosen by the caller. The grid
		/// refresh shows the new color in its row.
		/// </summary>
		public void SetTopColor (Color c) {
			int i = dataGridRegions.CurrentCell.RowNumber;
			previewTopColor.BackColor = c;
			regions[i].topColor = c;
			dataGridRegions.Refresh();
			previewTopColor.Invalidate();
		}

		/// <summary>
		/// Works like SetTopColor, for the side color.
		/// </summary>
		public void SetSideColor (Color c) {
			int i = dataGridRegions.CurrentCell.RowNumber;
			previewSideColor.BackColor = c;
			regions[i].sideColor = c;
			dataGridRegions.Refresh();
			previewSideColor.Invalidate();
		}

		internal void SetBorderColor(Color color) {
			borderColor = color;
			previewBorderColor.BackColor = color;
			previewBorderColor.Invalidate();
		}

		/// <summary>
		/// The cast drops any fraction. The control steps by 5 and shows no decimals, so typed
		/// whole numbers pass through unchanged.
		/// </summary>
		public void SyncHeightToUpdate() {
			int i = dataGridRegions.CurrentCell.RowNumber;
			regions[i].height = (int)numHeight.Value;
			dataGridRegions.Refresh();
		}
		
		public void SyncBaseAltToUpdate() {
			int i = dataGridRegions.CurrentCell.RowNumber;
			regions[i].baseAltitude = (int)numBaseAltitude.Value;
			dataGridRegions.Refresh();
		}
		
		/// <summary>
		/// The same reload as on Load, so the update group always shows the newly selected row.
		/// </summary>
		private void dataGridRegions_CurrentCellChanged(object sender, EventArgs e) {
			SetTopColor(regions[dataGridRegions.CurrentCell.RowNumber].topColor);
			SetSideColor(regions[dataGridRegions.CurrentCell.RowNumber].sideColor);
			RefreshUpdateHeaderGroup();
			RefreshHeightInUpdate();
			RefreshBaseAltInUpdate();
		}
		
		/// <summary>
		/// The dialog opens on the row's current color, and the choice is applied only on OK.
		/// </summary>
		private void cmdChooseTopColor_Click(object sender, EventArgs e) {
			ColorDialog colorDialog1 = new ColorDialog();
			int row = dataGridRegions.CurrentCell.RowNumber;
			colorDialog1.Color = regions[row].topColor;
			colorDialog1.AllowFullOpen = true;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				SetTopColor(colorDialog1.Color);
			}	
		}

		private void cmdChooseSideColor_Click(object sender, EventArgs e) {
			ColorDialog colorDialog1 = new ColorDialog();
			int row = dataGridRegions.CurrentCell.RowNumber;
			colorDialog1.Color = regions[row].sideColor;
			colorDialog1.AllowFullOpen = true;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				SetSideColor(colorDialog1.Color);
			}	
		}

		/// <summary>
		/// ValueChanged and Leave both write the control's value into the current row; repeating
		/// the write is harmless because it stores the same number.
		/// </summary>
		private void numBaseAltitude_ValueChanged(object sender, EventArgs e) {
			SyncBaseAltToUpdate();	
		}
		
		private void numBaseAltitude_Leave(object sender, EventArgs e) {
			SyncBaseAltToUpdate();	
		}
		
		private void numHeight_ValueChanged(object sender, EventArgs e) {
			SyncHeightToUpdate();	
		}
		
		private void numHeight_Leave(object sender, EventArgs e) {
			SyncHeightToUpdate();	
		}
		
		/// <summary>
		/// The dialog opens on dark green, not on any region's color. On OK, every element gets the
		/// color, and the update group is then reloaded from the current row.
		/// </summary>
		private void cmdCommonTop_Click(object sender, EventArgs e) {
			ColorDialog colorDialog1 = new ColorDialog();
			int row = dataGridRegions.CurrentCell.RowNumber;
			colorDialog1.Color = Color.DarkGreen;
			colorDialog1.AllowFullOpen = true;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				for (int i=0; i < regions.GetLength(0); i++) {
					regions[i].topColor = colorDialog1.Color;
				}
				dataGridRegions.Refresh();
				SetTopColor(regions[dataGridRegions.CurrentCell.RowNumber].topColor);
				SetSideColor(regions[dataGridRegions.CurrentCell.RowNumber].sideColor);
				RefreshUpdateHeaderGroup();
				RefreshHeightInUpdate();
				RefreshBaseAltInUpdate();
			}						
		}
		
		/// <summary>
		/// Works like Common Top for side colors, with the dialog opening on orange.
		/// </summary>
		private void cmdCommonSide_Click(object sender, EventArgs e) {
			ColorDialog colorDialog1 = new ColorDialog();
			int row = dataGridRegions.CurrentCell.RowNumber;
			colorDialog1.Color = Color.Orange;
			colorDialog1.AllowFullOpen = true;
			if (colorDialog1.ShowDialog() == DialogResult.OK) {
				for (int i=0; i < regions.GetLength(0); i++) {
					regions[i].sideColor = colorDialog1.Color;
				}
				dataGridRegions.Refresh();
				SetTopColor(regions[dataGridRegions.CurrentCell.RowNumber].topColor);
				SetSideColor(regions[dataGridRegions.CurrentCell.RowNumber].sideColor);
				RefreshUpdateHeaderGroup();
				RefreshHeightInUpdate();
				RefreshBaseAltInUpdate();
			}								
		}
		
		/// <summary>
		/// 50 matches numHeight's initial value. No dialog is shown, and every region is reset at
		/// once.
		/// </summary>
		private void cmdCommonHeight_Click(object sender, EventArgs e) {
			for (int i=0; i < regions.GetLength(0); i++) {
				regions[i].height = 50;
			}
			dataGridRegions.Refresh();
			SetTopColor(regions[dataGridRegions.CurrentCell.RowNumber].topColor);
			SetSideColor(regions[dataGridRegions.CurrentCell.RowNumber].sideColor);
			RefreshUpdateHeaderGroup();
			RefreshHeightInUpdate();
			RefreshBaseAltInUpdate();
		}
		
		/// <summary>
		/// Each base altitude becomes the negative of that region's own height. For example, height
		/// 50 gives -50 and height 120 gives -120.
		/// </summary>
		private void cmdCommonAltitude_Click(object sender, EventArgs e) {
			for (int i=0; i < regions.GetLength(0); i++) {
				regions[i].baseAltitude = -regions[i].height;
			}
			dataGridRegions.Refresh();
			SetTopColor(regions[dataGridRegions.CurrentCell.RowNumber].topColor);
			SetSideColor(regions[dataGridRegions.CurrentCell.RowNumber].sideColor);
			RefreshUpdateHeaderGroup();
			RefreshHeightInUpdate();
			RefreshBaseAltInUpdate();
		}

		/// <summary>
		/// SetBorderColor already updates the preview panel, so the two lines after it repeat that
		/// step.
		/// </summary>
		private void cmdChooseBorderColor_Click(object sender, EventArgs e) {
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.Color = borderColor;
			colorDialog1.AllowFullOpen = true;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				SetBorderColor(colorDialog1.Color);
				previewBorderColor.BackColor = colorDialog1.Color;
				previewBorderColor.Invalidate();
			}												
		}

		/// <summary>
		/// Enables the min/max color controls and disables the top-color controls, or the reverse.
		/// Setting Checked raises CheckedChanged only when the value changes, and the resulting
		/// second call finds it unchanged, so there is no loop.
		/// </summary>
		internal void SetAutomaticRegionTopColorization(bool enable) {
			checkBoxAutomaticRegionTopColorization.Checked = enable;
			cmdChooseMinimumColor.Enabled = enable;
			cmdChooseMaximumColor.Enabled = enable;
			cmdChooseTopColor.Enabled = !enable;
			cmdCommonTop.Enabled = !enable;
			previewMaximumColor.Enabled = enable;
			previewMinimumColor.Enabled = enable;
			previewTopColor.Enabled = !enable;
		}
		
		/// <summary>
		/// The checkbox itself holds this setting; no separate field does.
		/// </summary>
		internal bool GetAutomaticRegionTopColorization() {
			return checkBoxAutomaticRegionTopColorization.Checked;
		}		
		
		private void checkBoxAutomaticRegionTopColorization_CheckedChanged(object sender, EventArgs e) {
			SetAutomaticRegionTopColorization(((CheckBox)sender).Checked);
		}
		
		/// <summary>
		/// The maximum color is stored only as the preview panel's BackColor, which
		/// GetColorizationMaxColor reads back.
		/// </summary>
		internal void SetColorizationMaxColor(Color val) {
			previewMaximumColor.BackColor = val;
			previewMaximumColor.Invalidate();
		}

		internal Color GetColorizationMaxColor() {
			return previewMaximumColor.BackColor;
		}
		
		/// <summary>
		/// Like the maximum, the minimum color lives only in its preview panel.
		/// </summary>
		internal void SetColorizationMinColor(Color val) {
			previewMinimumColor.BackColor = val;
			previewMinimumColor.Invalidate();
		}
		
		internal Color GetColorizationMinColor() {
			return previewMinimumColor.BackColor;
		}

		/// <summary>
		/// The dialog opens on the current minimum color and changes it only on OK.
		/// </summary>
		private void cmdChooseMinimumColor_Click(object sender, EventArgs e) {
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.Color = GetColorizationMinColor();
			colorDialog1.AllowFullOpen = true;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				SetColorizationMinColor(colorDialog1.Color);
			}																
		}

		/// <summary>
		/// Works like the minimum picker, using the maximum preview panel.
		/// </summary>
		private void cmdChooseMaximumColor_Click(object sender, EventArgs e) {
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.Color = GetColorizationMaxColor();
			colorDialog1.AllowFullOpen = true;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				SetColorizationMaxColor(colorDialog1.Color);
			}																
		}		
	}
}
