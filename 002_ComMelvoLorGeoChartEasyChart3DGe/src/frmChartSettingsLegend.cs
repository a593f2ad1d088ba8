/*
 * Dialog for editing chart legend settings: heading and body text, fonts, a shared text color,
 * border and background colors, column count, and the legend's position and size as percentages.
 * Callers push current values in through the Set methods and read the results back through the Get
 * methods, the public trackbars and text boxes, and the internal color and font fields. Each
 * setter and event handler writes its field or control and then invalidates the matching preview:
 * panel1 draws the legend rectangle, and the two font labels show the text. OK and Cancel only set
 * DialogResult and hide the form, so its state can still be read after it closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Summary description for frmChartSettingsLegend.
	/// </summary>
	public class frmChartSettingsLegend : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.Panel panel1;
		internal System.Windows.Forms.Label label1;
		/// <summary>
		/// Position and size trackbars hold whole percentages. Width and height run from 2 to 100,
		/// and both positions run from 0 to 100.
		/// </summary>
		public System.Windows.Forms.TrackBar  trackBarHeight;
		public System.Windows.Forms.TrackBar  trackBarWidth;
		public System.Windows.Forms.TrackBar trackBarHpos;
		public System.Windows.Forms.TrackBar trackBarVpos;
		internal System.Windows.Forms.GroupBox groupBox3;
		internal System.Windows.Forms.GroupBox groupBox4;
		internal System.Windows.Forms.RadioButton radioButtonLegendVisible;
		internal System.Windows.Forms.RadioButton radioButtonLegendHiden;
		internal System.Windows.Forms.GroupBox groupBox5;

		/// <summary>
		/// Repaints the legend preview by scaling the four trackbar percentages to panel1's client
		/// area. With the designer defaults (200x150 panel, Hpos 0, Vpos slider 100, width 80,
		/// height 10), the rectangle sits at (0,0) and measures 160x15.
		/// </summary>
		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = panel1.CreateGraphics();
			// The top edge uses 100 minus the vertical slider value. A vertical TrackBar puts its
			// maximum at the top, so raising the slider moves the rectangle up.
			g.FillRectangle(new SolidBrush(backgroundColor), panel1.ClientSize.Width * trackBarHpos.Value / 100f, panel1.ClientSize.Height * (100 - trackBarVpos.Value) / 100f, panel1.ClientSize.Width * trackBarWidth.Value / 100f, panel1.ClientSize.Height * trackBarHeight.Value / 100f);
			g.DrawRectangle(new Pen(borderColor), panel1.ClientSize.Width  * trackBarHpos.Value / 100f, panel1.ClientSize.Height * (100 - trackBarVpos.Value) / 100f, panel1.ClientSize.Width * trackBarWidth.Value / 100f, panel1.ClientSize.Height * trackBarHeight.Value / 100f);
			g.Dispose();
		
		}	
		/// <summary>
		/// Legend values that have no control of their own to hold them. The font dialogs and
		/// setters update them alongside the previews.
		/// </summary>
		internal Color borderColor = Color.Magenta;
		internal bool borderVisible = true ;
		internal Color textColor = Color.Yellow ;
		internal Font textFontHeading = new Font("Arial", 12 ) ;
		internal Font textFontBody = new Font("Arial", 12 ) ;
		internal Color backgroundColor = Color.Green ;

		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Panel previewBorderColor;
		internal System.Windows.Forms.Button cmdChooseBorderColor;
		internal System.Windows.Forms.Button cmdChooseBackgroundColor;
		internal System.Windows.Forms.Panel previewBackgroundColor;
		internal System.Windows.Forms.Label label8;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Panel panel2;
		internal System.Windows.Forms.Label label7;
		internal System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RadioButton radioButton3col;
		private System.Windows.Forms.RadioButton radioButton2col;
		private System.Windows.Forms.RadioButton radioButton1col;
		internal System.Windows.Forms.PictureBox pictureBox3col;
		internal System.Windows.Forms.PictureBox pictureBox2col;
		internal System.Windows.Forms.PictureBox pictureBox1col;
		internal System.Windows.Forms.Button cmdChooseHeadingFont;
		internal System.Windows.Forms.Label previewFontHeading;
		public System.Windows.Forms.TextBox txtHeading;
		public System.Windows.Forms.TextBox txtCategories;
		public System.Windows.Forms.TextBox txtSeries;
		internal System.Windows.Forms.Button cmdChooseBodyFont;
		internal System.Windows.Forms.Label previewFontBody;
		internal System.Windows.Forms.Label label10;
		internal System.Windows.Forms.Label label11;
		internal System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		public frmChartSettingsLegend()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a true disposing call releases the components container, which owns the
			// tooltip.
			if( disposing )
			{
				if(components != null)
				{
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmChartSettingsLegend));
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.trackBarWidth = new System.Windows.Forms.TrackBar();
			this.trackBarHeight = new System.Windows.Forms.TrackBar();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.trackBarHpos = new System.Windows.Forms.TrackBar();
			this.trackBarVpos = new System.Windows.Forms.TrackBar();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioButtonLegendHiden = new System.Windows.Forms.RadioButton();
			this.radioButtonLegendVisible = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.radioButton3col = new System.Windows.Forms.RadioButton();
			this.radioButton2col = new System.Windows.Forms.RadioButton();
			this.radioButton1col = new System.Windows.Forms.RadioButton();
			this.pictureBox3col = new System.Windows.Forms.PictureBox();
			this.pictureBox2col = new System.Windows.Forms.PictureBox();
			this.pictureBox1col = new System.Windows.Forms.PictureBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.previewFontBody = new System.Windows.Forms.Label();
			this.cmdChooseBodyFont = new System.Windows.Forms.Button();
			this.txtSeries = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtCategories = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cmdChooseHeadingFont = new System.Windows.Forms.Button();
			this.previewFontHeading = new System.Windows.Forms.Label();
			this.txtHeading = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.cmdChooseBackgroundColor = new System.Windows.Forms.Button();
			this.previewBackgroundColor = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.cmdChooseBorderColor = new System.Windows.Forms.Button();
			this.previewBorderColor = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarHeight)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarHpos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVpos)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(564, 424);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cmdOK.Location = new System.Drawing.Point(564, 392);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 5;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.trackBarWidth);
			this.groupBox1.Controls.Add(this.trackBarHeight);
			this.groupBox1.Location = new System.Drawing.Point(330, 380);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(222, 76);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Legend area Size: ";
			this.toolTip1.SetToolTip(this.groupBox1, "Legend" + System.Environment.NewLine + "area" + System.Environment.NewLine + "size" +
				"");
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 44);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 23);
			this.label4.TabIndex = 2;
			this.label4.Text = "Height:";
			this.toolTip1.SetToolTip(this.label4, "Legend" + System.Environment.NewLine + "area" + System.Environment.NewLine + "height" +
				"");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 23);
			this.label3.TabIndex = 0;
			this.label3.Text = "Width:";
			this.toolTip1.SetToolTip(this.label3, "Legend" + System.Environment.NewLine + "area" + System.Environment.NewLine + "widt" +
				"h");
			// 
			// trackBarWidth
			// 
			this.trackBarWidth.AutoSize = false;
			this.trackBarWidth.LargeChange = 1;
			this.trackBarWidth.Location = new System.Drawing.Point(78, 20);
			this.trackBarWidth.Maximum = 100;
			this.trackBarWidth.Minimum = 2;
			this.trackBarWidth.Name = "trackBarWidth";
			this.trackBarWidth.Size = new System.Drawing.Size(132, 20);
			this.trackBarWidth.TabIndex = 1;
			this.trackBarWidth.TickFrequency = 7;
			this.trackBarWidth.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(this.trackBarWidth, "Legend" + System.Environment.NewLine + "area" + System.Environment.NewLine + "widt" +
				"h");
			this.trackBarWidth.Value = 80;
			this.trackBarWidth.ValueChanged += new System.EventHandler(this.trackBarWidth_ValueChanged);
			// 
			// trackBarHeight
			// 
			this.trackBarHeight.AutoSize = false;
			this.trackBarHeight.LargeChange = 1;
			this.trackBarHeight.Location = new System.Drawing.Point(78, 44);
			this.trackBarHeight.Maximum = 100;
			this.trackBarHeight.Minimum = 2;
			this.trackBarHeight.Name = "trackBarHeight";
			this.trackBarHeight.Size = new System.Drawing.Size(132, 20);
			this.trackBarHeight.TabIndex = 3;
			this.trackBarHeight.TickFrequency = 7;
			this.trackBarHeight.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(this.trackBarHeight, "Legend" + System.Environment.NewLine + "area" + System.Environment.NewLine + "heig" +
				"ht");
			this.trackBarHeight.Value = 10;
			this.trackBarHeight.ValueChanged += new System.EventHandler(this.trackBarHeight_ValueChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.panel1);
			this.groupBox2.Controls.Add(this.trackBarHpos);
			this.groupBox2.Controls.Add(this.trackBarVpos);
			this.groupBox2.Location = new System.Drawing.Point(12, 224);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(306, 232);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Legend area position: ";
			this.toolTip1.SetToolTip(this.groupBox2, "Location of" + System.Environment.NewLine + "legend area");
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 120);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 52);
			this.label1.TabIndex = 0;
			this.label1.Text = "Vertical position";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label1, "Vertical position" + System.Environment.NewLine + "of legend area");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(132, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(126, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Horizontal position";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.label2, "Horizontal position" + System.Environment.NewLine + "of legend area");
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Location = new System.Drawing.Point(90, 72);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 150);
			this.panel1.TabIndex = 4;
			this.toolTip1.SetToolTip(this.panel1, "Legend position" + System.Environment.NewLine + "preview");
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// trackBarHpos
			// 
			this.trackBarHpos.AutoSize = false;
			this.trackBarHpos.LargeChange = 1;
			this.trackBarHpos.Location = new System.Drawing.Point(84, 36);
			this.trackBarHpos.Maximum = 100;
			this.trackBarHpos.Name = "trackBarHpos";
			this.trackBarHpos.Size = new System.Drawing.Size(210, 20);
			this.trackBarHpos.TabIndex = 3;
			this.trackBarHpos.TickFrequency = 5;
			this.trackBarHpos.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(this.trackBarHpos, "Horizontal position" + System.Environment.NewLine + "of legend area");
			this.trackBarHpos.ValueChanged += new System.EventHandler(this.trackBarHpos_ValueChanged);
			// 
			// trackBarVpos
			// 
			this.trackBarVpos.AutoSize = false;
			this.trackBarVpos.LargeChange = 1;
			this.trackBarVpos.Location = new System.Drawing.Point(54, 64);
			this.trackBarVpos.Maximum = 100;
			this.trackBarVpos.Name = "trackBarVpos";
			this.trackBarVpos.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBarVpos.Size = new System.Drawing.Size(18, 160);
			this.trackBarVpos.TabIndex = 1;
			this.trackBarVpos.TickFrequency = 10;
			this.trackBarVpos.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(this.trackBarVpos, "Vertical position" + System.Environment.NewLine + "of legend area");
			this.trackBarVpos.Value = 100;
			this.trackBarVpos.ValueChanged += new System.EventHandler(this.trackBarVpos_ValueChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButtonLegendHiden);
			this.groupBox3.Controls.Add(this.radioButtonLegendVisible);
			this.groupBox3.Location = new System.Drawing.Point(330, 224);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(312, 56);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Visible: ";
			this.toolTip1.SetToolTip(this.groupBox3, "Legend" + System.Environment.NewLine + "visibility");
			// 
			// radioButtonLegendHiden
			// 
			this.radioButtonLegendHiden.Location = new System.Drawing.Point(150, 24);
			this.radioButtonLegendHiden.Name = "radioButtonLegendHiden";
			this.radioButtonLegendHiden.Size = new System.Drawing.Size(132, 24);
			this.radioButtonLegendHiden.TabIndex = 1;
			this.radioButtonLegendHiden.Text = "Do not display legend";
			this.toolTip1.SetToolTip(this.radioButtonLegendHiden, "Legend will" + System.Environment.NewLine + "not be visible");
			// 
			// radioButtonLegendVisible
			// 
			this.radioButtonLegendVisible.Checked = true;
			this.radioButtonLegendVisible.Location = new System.Drawing.Point(12, 24);
			this.radioButtonLegendVisible.Name = "radioButtonLegendVisible";
			this.radioButtonLegendVisible.Size = new System.Drawing.Size(132, 24);
			this.radioButtonLegendVisible.TabIndex = 0;
			this.radioButtonLegendVisible.TabStop = true;
			this.radioButtonLegendVisible.Text = "Display legend area";
			this.toolTip1.SetToolTip(this.radioButtonLegendVisible, "Legend will" + System.Environment.NewLine + "be visible");
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.groupBox6);
			this.groupBox4.Controls.Add(this.panel3);
			this.groupBox4.Controls.Add(this.previewFontBody);
			this.groupBox4.Controls.Add(this.cmdChooseBodyFont);
			this.groupBox4.Controls.Add(this.txtSeries);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.txtCategories);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.panel2);
			this.groupBox4.Controls.Add(this.cmdChooseHeadingFont);
			this.groupBox4.Controls.Add(this.previewFontHeading);
			this.groupBox4.Controls.Add(this.txtHeading);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Location = new System.Drawing.Point(12, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(630, 208);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "General settings: ";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.radioButton3col);
			this.groupBox6.Controls.Add(this.radioButton2col);
			this.groupBox6.Controls.Add(this.radioButton1col);
			this.groupBox6.Controls.Add(this.pictureBox3col);
			this.groupBox6.Controls.Add(this.pictureBox2col);
			this.groupBox6.Controls.Add(this.pictureBox1col);
			this.groupBox6.Location = new System.Drawing.Point(456, 20);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(162, 88);
			this.groupBox6.TabIndex = 13;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Columns: ";
			this.toolTip1.SetToolTip(this.groupBox6, "Number of columns" + System.Environment.NewLine + "for body area text");
			// 
			// radioButton3col
			// 
			this.radioButton3col.Location = new System.Drawing.Point(126, 20);
			this.radioButton3col.Name = "radioButton3col";
			this.radioButton3col.Size = new System.Drawing.Size(30, 20);
			this.radioButton3col.TabIndex = 2;
			this.radioButton3col.Text = "3";
			this.toolTip1.SetToolTip(this.radioButton3col, "Body text is drawn" + System.Environment.NewLine + "in three columns");
			// 
			// radioButton2col
			// 
			this.radioButton2col.Location = new System.Drawing.Point(72, 20);
			this.radioButton2col.Name = "radioButton2col";
			this.radioButton2col.Size = new System.Drawing.Size(30, 20);
			this.radioButton2col.TabIndex = 1;
			this.radioButton2col.Text = "2";
			this.toolTip1.SetToolTip(this.radioButton2col, "Body text is drawn" + System.Environment.NewLine + "in two columns");
			// 
			// radioButton1col
			// 
			this.radioButton1col.Checked = true;
			this.radioButton1col.Location = new System.Drawing.Point(18, 20);
			this.radioButton1col.Name = "radioButton1col";
			this.radioButton1col.Size = new System.Drawing.Size(30, 20);
			this.radioButton1col.TabIndex = 0;
			this.radioButton1col.TabStop = true;
			this.radioButton1col.Text = "1";
			this.toolTip1.SetToolTip(this.radioButton1col, "Body text is drawn" + System.Environment.NewLine + "in one column");
			// 
			// pictureBox3col
			// 
			this.pictureBox3col.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3col.Image")));
			this.pictureBox3col.Location = new System.Drawing.Point(120, 40);
			this.pictureBox3col.Name = "pictureBox3col";
			this.pictureBox3col.Size = new System.Drawing.Size(32, 32);
			this.pictureBox3col.TabIndex = 58;
			this.pictureBox3col.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox3col, "Body text is drawn" + System.Environment.NewLine + "in three columns");
			this.pictureBox3col.Click += new System.EventHandler(this.pictureBox3col_Click);
			// 
			// pictureBox2col
			// 
			this.pictureBox2col.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2col.Image")));
			this.pictureBox2col.Location = new System.Drawing.Point(66, 40);
			this.pictureBox2col.Name = "pictureBox2col";
			this.pictureBox2col.Size = new System.Drawing.Size(32, 32);
			this.pictureBox2col.TabIndex = 57;
			this.pictureBox2col.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox2col, "Body text is drawn" + System.Environment.NewLine + "in two columns");
			this.pictureBox2col.Click += new System.EventHandler(this.pictureBox2col_Click);
			// 
			// pictureBox1col
			// 
			this.pictureBox1col.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1col.Image")));
			this.pictureBox1col.Location = new System.Drawing.Point(12, 40);
			this.pictureBox1col.Name = "pictureBox1col";
			this.pictureBox1col.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1col.TabIndex = 56;
			this.pictureBox1col.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox1col, "Body text is drawn" + System.Environment.NewLine + "in one column");
			this.pictureBox1col.Click += new System.EventHandler(this.pictureBox1col_Click);
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Location = new System.Drawing.Point(444, 72);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(4, 76);
			this.panel3.TabIndex = 14;
			// 
			// previewFontBody
			// 
			this.previewFontBody.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.previewFontBody.Location = new System.Drawing.Point(228, 140);
			this.previewFontBody.Name = "previewFontBody";
			this.previewFontBody.Size = new System.Drawing.Size(210, 52);
			this.previewFontBody.TabIndex = 12;
			this.previewFontBody.Text = "Font:";
			this.previewFontBody.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.previewFontBody, "Categories" + System.Environment.NewLine + "and series" + System.Environment.NewLine + "text" + System.Environment.NewLine + "preview");
			// 
			// cmdChooseBodyFont
			// 
			this.cmdChooseBodyFont.Location = new System.Drawing.Point(300, 104);
			this.cmdChooseBodyFont.Name = "cmdChooseBodyFont";
			this.cmdChooseBodyFont.Size = new System.Drawing.Size(84, 24);
			this.cmdChooseBodyFont.TabIndex = 11;
			this.cmdChooseBodyFont.Text = "Choose font";
			this.toolTip1.SetToolTip(this.cmdChooseBodyFont, "Choose Categories" + System.Environment.NewLine + "and Series" + System.Environment.NewLine + "font");
			this.cmdChooseBodyFont.Click += new System.EventHandler(this.cmdChooseBodyFont_Click);
			// 
			// txtSeries
			// 
			this.txtSeries.Location = new System.Drawing.Point(300, 76);
			this.txtSeries.Name = "txtSeries";
			this.txtSeries.Size = new System.Drawing.Size(136, 20);
			this.txtSeries.TabIndex = 10;
			this.txtSeries.Text = "";
			this.toolTip1.SetToolTip(this.txtSeries, "Series" + System.Environment.NewLine + "heading" + System.Environment.NewLine + "text");
			this.txtSeries.TextChanged += new System.EventHandler(this.txtSeries_TextChanged);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(234, 80);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(66, 16);
			this.label11.TabIndex = 9;
			this.label11.Text = "Series:";
			this.toolTip1.SetToolTip(this.label11, "Series" + System.Environment.NewLine + "heading" + System.Environment.NewLine + "text");
			// 
			// txtCategories
			// 
			this.txtCategories.Location = new System.Drawing.Point(300, 48);
			this.txtCategories.Name = "txtCategories";
			this.txtCategories.Size = new System.Drawing.Size(136, 20);
			this.txtCategories.TabIndex = 8;
			this.txtCategories.Text = "";
			this.toolTip1.SetToolTip(this.txtCategories, "Categories" + System.Environment.NewLine + "heading" + System.Environment.NewLine + "text" +
				"");
			this.txtCategories.TextChanged += new System.EventHandler(this.txtCategories_TextChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(234, 52);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(66, 16);
			this.label10.TabIndex = 7;
			this.label10.Text = "Categories:";
			this.toolTip1.SetToolTip(this.label10, "Categories" + System.Environment.NewLine + "heading" + System.Environment.NewLine + "text" +
				"");
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label9.Location = new System.Drawing.Point(228, 20);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(144, 20);
			this.label9.TabIndex = 6;
			this.label9.Text = "Body text";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label7.Location = new System.Drawing.Point(12, 20);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(144, 20);
			this.label7.TabIndex = 0;
			this.label7.Text = "Heading";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Location = new System.Drawing.Point(216, 28);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(4, 164);
			this.panel2.TabIndex = 5;
			// 
			// cmdChooseHeadingFont
			// 
			this.cmdChooseHeadingFont.Location = new System.Drawing.Point(72, 84);
			this.cmdChooseHeadingFont.Name = "cmdChooseHeadingFont";
			this.cmdChooseHeadingFont.Size = new System.Drawing.Size(84, 24);
			this.cmdChooseHeadingFont.TabIndex = 3;
			this.cmdChooseHeadingFont.Text = "Choose font";
			this.toolTip1.SetToolTip(this.cmdChooseHeadingFont, "Choose heading" + System.Environment.NewLine + "text font ");
			this.cmdChooseHeadingFont.Click += new System.EventHandler(this.cmdChooseHeadingFont_Click);
			// 
			// previewFontHeading
			// 
			this.previewFontHeading.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.previewFontHeading.Location = new System.Drawing.Point(18, 120);
			this.previewFontHeading.Name = "previewFontHeading";
			this.previewFontHeading.Size = new System.Drawing.Size(192, 72);
			this.previewFontHeading.TabIndex = 4;
			this.previewFontHeading.Text = "Font:";
			this.previewFontHeading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.previewFontHeading, "Heading" + System.Environment.NewLine + "text" + System.Environment.NewLine + "preview");
			// 
			// txtHeading
			// 
			this.txtHeading.Location = new System.Drawing.Point(72, 56);
			this.txtHeading.Name = "txtHeading";
			this.txtHeading.Size = new System.Drawing.Size(136, 20);
			this.txtHeading.TabIndex = 2;
			this.txtHeading.Text = "";
			this.toolTip1.SetToolTip(this.txtHeading, "Heading" + System.Environment.NewLine + "text");
			this.txtHeading.TextChanged += new System.EventHandler(this.txtHeading_TextChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(18, 60);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 16);
			this.label6.TabIndex = 1;
			this.label6.Text = "Text:";
			this.toolTip1.SetToolTip(this.label6, "Heading" + System.Environment.NewLine + "text");
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.cmdChooseBackgroundColor);
			this.groupBox5.Controls.Add(this.previewBackgroundColor);
			this.groupBox5.Controls.Add(this.label8);
			this.groupBox5.Controls.Add(this.cmdChooseBorderColor);
			this.groupBox5.Controls.Add(this.previewBorderColor);
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Location = new System.Drawing.Point(330, 288);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(222, 84);
			this.groupBox5.TabIndex = 3;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Other: ";
			this.toolTip1.SetToolTip(this.groupBox5, "Other" + System.Environment.NewLine + "legend" + System.Environment.NewLine + "area" + System.Environment.NewLine + "settings");
			// 
			// cmdChooseBackgroundColor
			// 
			this.cmdChooseBackgroundColor.Location = new System.Drawing.Point(144, 56);
			this.cmdChooseBackgroundColor.Name = "cmdChooseBackgroundColor";
			this.cmdChooseBackgroundColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseBackgroundColor.TabIndex = 5;
			this.cmdChooseBackgroundColor.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseBackgroundColor, "Choose" + System.Environment.NewLine + "background" + System.Environment.NewLine + "color");
			this.cmdChooseBackgroundColor.Click += new System.EventHandler(this.cmdChooseBackgroundColor_Click);
			// 
			// previewBackgroundColor
			// 
			this.previewBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewBackgroundColor.Location = new System.Drawing.Point(120, 56);
			this.previewBackgroundColor.Name = "previewBackgroundColor";
			this.previewBackgroundColor.Size = new System.Drawing.Size(18, 20);
			this.previewBackgroundColor.TabIndex = 4;
			this.toolTip1.SetToolTip(this.previewBackgroundColor, "Preview" + System.Environment.NewLine + "background" + System.Environment.NewLine + "color");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(102, 20);
			this.label8.TabIndex = 3;
			this.label8.Text = "Background Color:";
			this.toolTip1.SetToolTip(this.label8, "Legend" + System.Environment.NewLine + "background" + System.Environment.NewLine + "color");
			// 
			// cmdChooseBorderColor
			// 
			this.cmdChooseBorderColor.Location = new System.Drawing.Point(144, 20);
			this.cmdChooseBorderColor.Name = "cmdChooseBorderColor";
			this.cmdChooseBorderColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseBorderColor.TabIndex = 2;
			this.cmdChooseBorderColor.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseBorderColor, "Choose" + System.Environment.NewLine + "legend" + System.Environment.NewLine + "border" + System.Environment.NewLine + "color");
			this.cmdChooseBorderColor.Click += new System.EventHandler(this.cmdChooseBorderColor_Click);
			// 
			// previewBorderColor
			// 
			this.previewBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewBorderColor.Location = new System.Drawing.Point(120, 20);
			this.previewBorderColor.Name = "previewBorderColor";
			this.previewBorderColor.Size = new System.Drawing.Size(18, 20);
			this.previewBorderColor.TabIndex = 1;
			this.toolTip1.SetToolTip(this.previewBorderColor, "Border" + System.Environment.NewLine + "color" + System.Environment.NewLine + "preview");
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 20);
			this.label5.TabIndex = 0;
			this.label5.Text = "Border Color:";
			this.toolTip1.SetToolTip(this.label5, "Legend" + System.Environment.NewLine + "border" + System.Environment.NewLine + "color");
			// 
			// frmChartSettingsLegend
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(654, 467);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmChartSettingsLegend";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Main Legend settings";
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarHeight)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarHpos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVpos)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stores the background color and applies it to its swatch and to both font previews, so
		/// the text is shown against the real legend background. The position preview is also
		/// repainted, because it fills the rectangle with this color.
		/// </summary>
		internal  void SetBackgroundColor(Color color)
		{
			this.backgroundColor = color ;
			this.previewBackgroundColor.BackColor = color ;
			{
				this.previewFontHeading.BackColor = color ;
				this.previewFontBody.BackColor = color ;
			}
			this.panel1.Invalidate();
			this.previewBackgroundColor.Invalidate();
			this.previewFontHeading.Invalidate();
			this.previewFontBody.Invalidate();
		}

		/// <summary>
		/// Stores the border color, updates its swatch, and repaints the position preview, which
		/// outlines the rectangle with this color.
		/// </summary>
		internal  void SetBorderColor(Color color)
		{
			this.borderColor = color ;
			this.previewBorderColor.BackColor = color ;
			this.previewBorderColor.Invalidate();
			this.panel1.Invalidate();
		}

		/// <summary>
		/// Applies one text color to both the heading and body previews, because the dialog keeps a
		/// single color for all legend text.
		/// </summary>
		internal  void SetTextColor(Color color)
		{
			this.textColor = color;
			this.previewFontHeading.ForeColor = color ;
			this.previewFontBody.ForeColor = color ;
			this.previewFontHeading.Invalidate();
			this.previewFontBody.Invalidate();
		}
		
		/// <summary>
		/// Assigning txtHeading.Text also fires txtHeading_TextChanged, which copies the same text
		/// into the preview.
		/// </summary>
		internal  void SetTextHeading(string text)
		{
			{
				this.txtHeading.Text = text ;
				this.previewFontHeading.Text = text ;
			}
			this.previewFontHeading.Invalidate();
			this.txtHeading.Invalidate();
		}

		/// <summary>
		/// The body preview always shows "categories / series" built from both boxes. For example,
		/// "Year" and "Sales" display as "Year / Sales".
		/// </summary>
		internal  void SetTextCategories(string text)
		{
			{
				this.txtCategories.Text = text ;
				this.previewFontBody.Text = this.txtCategories.Text + " / " + this.txtSeries.Text ;
			}
			this.previewFontBody.Invalidate();
			this.txtCategories.Invalidate();
		}

		internal  void SetTextSeries(string text)
		{
			{
				this.txtSeries.Text = text ;
				this.previewFontBody.Text = this.txtCategories.Text + " / " + this.txtSeries.Text ;
			}
			this.previewFontBody.Invalidate();
			this.txtSeries.Invalidate();
		}

		/// <summary>
		/// Holds a reference to the caller's Font rather than a copy. The same object becomes the
		/// preview label's font.
		/// </summary>
		internal  void SetFontHeading(Font font)
		{
			this.textFontHeading = font ;
			this.previewFontHeading.Font = font ;
			this.previewFontHeading.Invalidate();
		}

		internal  void SetFontBody(Font font)
		{
			this.textFontBody = font;
			this.previewFontBody.Font = font ;
			this.previewFontBody.Invalidate();
		}

		/// <summary>
		/// Checks the radio button for 1, 2 or 3 columns and clears the other two.
		/// </summary>
		internal  void SetColumns(int brojKolonaBodyTeksta)
		{
			switch(brojKolonaBodyTeksta)
			{
				case 1:
				{
					this.radioButton1col.Checked = true;
					this.radioButton2col.Checked = !this.radioButton1col.Checked ;
					this.radioButton3col.Checked = !this.radioButton1col.Checked ;
					break;
				}
				case 2:
				{
					this.radioButton2col.Checked = true;
					this.radioButton1col.Checked = !this.radioButton2col.Checked ;
					this.radioButton3col.Checked = !this.radioButton2col.Checked ;
					break;
				}
				case 3:
				{
					this.radioButton3col.Checked = true;
					this.radioButton1col.Checked = !this.radioButton3col.Checked ;
					this.radioButton2col.Checked = !this.radioButton3col.Checked ;
					break;
				}
				// Any value outside 1 to 3, including 0 or a negative number, falls back to one
				// column.
				default:
				{
					this.radioButton1col.Checked = true;
					this.radioButton2col.Checked = !this.radioButton1col.Checked ;
					this.radioButton3col.Checked = !this.radioButton1col.Checked ;
					break;
				}

			}
		}

		/// <summary>
		/// Tests the buttons in order. Whenever neither the 1-column nor the 2-column button is
		/// checked, the answer is 3.
		/// </summary>
		internal  int GetColumns()
		{
			if (this.radioButton1col.Checked)
			{
				return 1;
			}
			else
			{
				if(this.radioButton2col.Checked)
				{
					return 2;
				}
				else
				{
					return 3;
				}
			}
		}

		/// <summary>
		/// The fraction is truncated by the int cast, so SetHpos(12.7) is read back as 12.
		/// TrackBar.Value throws ArgumentOutOfRangeException for values outside 0 to 100.
		/// </summary>
		internal  void SetHpos(float val)
		{
			this.trackBarHpos.Value = (int) val;
			this.panel1.Invalidate();
		}

		internal float GetHpos()
		{
			return this.trackBarHpos.Value;
		}

		/// <summary>
		/// Callers pass the position measured from the top, and the slider stores its complement.
		/// SetVpos(30) puts the slider at 70, GetVpos returns 30, and the preview draws the top
		/// edge 30% down.
		/// </summary>
		internal  void SetVpos(float val)
		{
			this.trackBarVpos.Value = (int) (100f - val);
			this.panel1.Invalidate();
		}

		/// <summary>
		/// Undoes the inversion done in SetVpos, giving the distance from the top in percent.
		/// </summary>
		internal  float GetVpos()
		{
			return 100 - this.trackBarVpos.Value ;
		}

		/// <summary>
		/// Same truncation as SetHpos, but the valid range is 2 to 100, so SetWidth(0) throws.
		/// </summary>
		internal   void SetWidth(float val)
		{
			this.trackBarWidth.Value = (int) val;
			this.panel1.Invalidate();
		}

		internal  float GetWidth()
		{
			return this.trackBarWidth.Value; 
		}

		/// <summary>
		/// Same truncation and 2 to 100 range as SetWidth.
		/// </summary>
		internal  void SetHeight(float val)
		{
			this.trackBarHeight.Value = (int) val;
			this.panel1.Invalidate();
		}

		internal  float GetHeight()
		{
			return this.trackBarHeight.Value;
		}

		/// <summary>
		/// The four slider handlers only trigger a repaint. panel1_Paint reads all four slider
		/// values itself.
		/// </summary>
		private void trackBarHpos_ValueChanged(object sender, System.EventArgs e)
		{
			this.panel1.Invalidate();
		}

		private void trackBarVpos_ValueChanged(object sender, System.EventArgs e)
		{
			this.panel1.Invalidate();
		}

		private void trackBarWidth_ValueChanged(object sender, System.EventArgs e)
		{
			this.panel1.Invalidate();
		}

		private void trackBarHeight_ValueChanged(object sender, System.EventArgs e)
		{
			this.panel1.Invalidate();
		}

		/// <summary>
		/// The dialog opens on the current border color. Cancelling leaves the color unchanged.
		/// </summary>
		private void cmdChooseBorderColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog dlg1 = new ColorDialog();

			dlg1.Color = this.borderColor;

			dlg1.AllowFullOpen = true;

			if(dlg1.ShowDialog() == DialogResult.OK) 
			{
				this.SetBorderColor(dlg1.Color);
				this.previewBorderColor.BackColor = dlg1.Color ;
				this.previewBorderColor.Invalidate();

			}
		}

		private void cmdChooseFont_Click(object sender, System.EventArgs e)
		{
			FontDialog dlg = new FontDialog();

			dlg.ShowColor = true;

			dlg.Font = this.textFontHeading ;

			dlg.Color = this.textColor ;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.textFontHeading = dlg.Font;
                this.textColor = dlg.Color;
                this.previewFontHeading.Font = dlg.Font;
                this.previewFontHeading.ForeColor = dlg.Color;
                this.previewFontHeading.Invalidate();
            }

		}

		/// <summary>
		/// The chosen color goes through SetBackgroundColor, so the swatch, the font previews and
		/// the position preview all update together.
		/// </summary>
		private void cmdChooseBackgroundColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog dlg2 = new ColorDialog();

			dlg2.Color = this.backgroundColor;

			dlg2.AllowFullOpen = true;

			if(dlg2.ShowDialog() == DialogResult.OK) 
			{
				this.backgroundColor = dlg2.Color;
				this.SetBackgroundColor(this.backgroundColor);

			}
		}

		/// <summary>
		/// Hiding rather than closing keeps the controls alive, so the caller can read the Get
		/// methods and fields after the dialog returns.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK ;
			this.Hide();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel ;
			this.Hide();
		}

		/// <summary>
		/// The font dialog starts from the heading font and the shared text color. A color picked
		/// here also recolors the body preview, because both previews use the one text color.
		/// </summary>
		private void cmdChooseHeadingFont_Click(object sender, System.EventArgs e)
		{
			FontDialog dlg = new FontDialog();

			dlg.ShowColor = true;

			dlg.Font = this.textFontHeading ;

			dlg.Color = this.textColor ;

			dlg.AllowScriptChange = false;
			dlg.AllowSimulations = true;
			dlg.AllowVectorFonts = true;
			dlg.FontMustExist = true;
			dlg.ShowEffects = true;

			if (dlg.ShowDialog() == DialogResult.OK )
			{
				this.textFontHeading = dlg.Font;
				// textColor is overwritten on every OK, so it always holds the color chosen in
				// whichever font dialog was confirmed last.
				this.textColor = dlg.Color;

				this.previewFontHeading.Font = dlg.Font;
				this.previewFontBody.ForeColor = dlg.Color;
				this.previewFontHeading.ForeColor = dlg.Color;
				this.previewFontBody.Invalidate();
				this.previewFontHeading.Invalidate();

			}
		}

		/// <summary>
		/// Mirrors the heading font dialog for the body font. The color chosen here also recolors
		/// the heading preview.
		/// </summary>
		private void cmdChooseBodyFont_Click(object sender, System.EventArgs e)
		{
			FontDialog dlg = new FontDialog();

			dlg.ShowColor = true;

			dlg.Font = this.textFontBody ;

			dlg.Color = this.textColor ;

			dlg.AllowScriptChange = false;
			dlg.AllowSimulations = true;
			dlg.AllowVectorFonts = true;
			dlg.FontMustExist = true;
			dlg.ShowEffects = true;

			if (dlg.ShowDialog() == DialogResult.OK )
			{
				this.textFontBody = dlg.Font;
				this.textColor = dlg.Color;

				this.previewFontBody.Font = dlg.Font;
				this.previewFontBody.ForeColor = dlg.Color;
				this.previewFontHeading.ForeColor = dlg.Color;
				this.previewFontBody.Invalidate();
				this.previewFontHeading.Invalidate();
			}
		
		}

		/// <summary>
		/// Clicking a column picture selects its radio button and clears the other two, in the same
		/// way as SetColumns.
		/// </summary>
		private void pictureBox1col_Click(object sender, System.EventArgs e)
		{
			this.radioButton1col.Checked = true;
			this.radioButton2col.Checked = !this.radioButton1col.Checked ;
			this.radioButton3col.Checked = !this.radioButton1col.Checked ;
		}

		private void pictureBox2col_Click(object sender, System.EventArgs e)
		{
			this.radioButton2col.Checked = true;
			this.radioButton1col.Checked = !this.radioButton2col.Checked ;
			this.radioButton3col.Checked = !this.radioButton2col.Checked ;
		}

		private void pictureBox3col_Click(object sender, System.EventArgs e)
		{
			this.radioButton3col.Checked = true;
			this.radioButton1col.Checked = !this.radioButton3col.Checked ;
			this.radioButton2col.Checked = !this.radioButton3col.Checked ;
		}

		/// <summary>
		/// Keeps the heading preview in step as the user types, and also when SetTextHeading
		/// assigns the box.
		/// </summary>
		private void txtHeading_TextChanged(object sender, System.EventArgs e)
		{
			this.previewFontHeading.Text = this.txtHeading.Text ;
			this.previewFontHeading.Invalidate();
		}

		/// <summary>
		/// Both body text handlers rebuild the whole "categories / series" string, so an edit to
		/// either box refreshes the combined preview.
		/// </summary>
		private void txtCategories_TextChanged(object sender, System.EventArgs e)
		{
			this.previewFontBody.Text = this.txtCategories.Text + " / " + this.txtSeries.Text ;
			this.previewFontBody.Invalidate();
		}

		private void txtSeries_TextChanged(object sender, System.EventArgs e)
		{
			this.previewFontBody.Text = this.txtCategories.Text + " / " + this.txtSeries.Text ;
			this.previewFontBody.Invalidate();
		}
	}
}
