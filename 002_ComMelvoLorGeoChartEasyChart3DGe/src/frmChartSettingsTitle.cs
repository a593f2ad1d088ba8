/*
 * A modal dialog for editing a chart title's text, font, colors and the position and size of its
 * area, all given as percentages. The caller loads current values through the Set methods, which
 * store them in fields and update the preview controls, and reads results back through the Get
 * methods and the fields. Each track bar change or color choice invalidates panel1, whose Paint
 * handler draws the title area scaled into the panel. OK and Cancel set DialogResult and hide the
 * form without disposing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Summary description for frmChartSettingsTitle.
	/// </summary>
	public class frmChartSettingsTitle : System.Windows.Forms.Form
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
		public System.Windows.Forms.TrackBar trackBarHeight;
		public System.Windows.Forms.TrackBar trackBarWidth;
		public System.Windows.Forms.TrackBar trackBarHpos;
		public System.Windows.Forms.TrackBar trackBarVpos;
		internal System.Windows.Forms.GroupBox groupBox3;
		internal System.Windows.Forms.GroupBox groupBox4;
		internal System.Windows.Forms.RadioButton radioButtonTitleVisible;
		internal System.Windows.Forms.RadioButton radioButtonTitleHiden;
		internal System.Windows.Forms.GroupBox groupBox5;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Panel previewBorderColor;
		internal System.Windows.Forms.Button cmdChooseBorderColor;
		internal System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox txtTitle;
		internal System.Windows.Forms.Label label7;
		internal System.Windows.Forms.Label previewFont;
		internal System.Windows.Forms.Button cmdChooseFont;
		internal System.Windows.Forms.Button cmdChooseBackgroundColor;
		internal System.Windows.Forms.Panel previewBackgroundColor;
		internal System.Windows.Forms.Label label8;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// variables to store properties
		internal Color borderColor = Color.Magenta;
		internal bool borderVisible = true;
		/// <summary>
		/// Working copies of the title style. The Set methods and the chooser dialogs write them,
		/// the dialogs open on them, and panel1_Paint draws with backgroundColor and borderColor.
		/// </summary>
		internal Color textColor = Color.Yellow;
		internal Font textFont = new Font("Arial", 12);
		internal Color backgroundColor = Color.Green;

		public frmChartSettingsTitle()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmChartSettingsTitle));
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.trackBarHeight = new System.Windows.Forms.TrackBar();
			this.label3 = new System.Windows.Forms.Label();
			this.trackBarWidth = new System.Windows.Forms.TrackBar();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.trackBarHpos = new System.Windows.Forms.TrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.trackBarVpos = new System.Windows.Forms.TrackBar();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioButtonTitleHiden = new System.Windows.Forms.RadioButton();
			this.radioButtonTitleVisible = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cmdChooseBackgroundColor = new System.Windows.Forms.Button();
			this.previewBackgroundColor = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.cmdChooseFont = new System.Windows.Forms.Button();
			this.previewFont = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.cmdChooseBorderColor = new System.Windows.Forms.Button();
			this.previewBorderColor = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarHpos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVpos)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(552, 420);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.Location = new System.Drawing.Point(552, 388);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 5;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.trackBarHeight);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.trackBarWidth);
			this.groupBox1.Location = new System.Drawing.Point(378, 240);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(264, 128);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Title area Size: ";
			this.toolTip1.SetToolTip(this.groupBox1, "Dimensions" + System.Environment.NewLine + "of title area");
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 23);
			this.label4.TabIndex = 2;
			this.label4.Text = "Height:";
			this.toolTip1.SetToolTip(this.label4, "Title area" + System.Environment.NewLine + "height");
			// 
			// trackBarHeight
			// 
			this.trackBarHeight.AutoSize = false;
			this.trackBarHeight.Location = new System.Drawing.Point(90, 80);
			this.trackBarHeight.Maximum = 100;
			this.trackBarHeight.Minimum = 2;
			this.trackBarHeight.Name = "trackBarHeight";
			this.trackBarHeight.Size = new System.Drawing.Size(162, 20);
			this.trackBarHeight.TabIndex = 3;
			this.trackBarHeight.TickFrequency = 7;
			this.toolTip1.SetToolTip(this.trackBarHeight, "Title area" + System.Environment.NewLine + "height");
			this.trackBarHeight.Value = 10;
			this.trackBarHeight.ValueChanged += new System.EventHandler(this.trackBarHeight_ValueChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 23);
			this.label3.TabIndex = 0;
			this.label3.Text = "Width:";
			this.toolTip1.SetToolTip(this.label3, "Title area" + System.Environment.NewLine + "width");
			// 
			// trackBarWidth
			// 
			this.trackBarWidth.AutoSize = false;
			this.trackBarWidth.Location = new System.Drawing.Point(90, 32);
			this.trackBarWidth.Maximum = 100;
			this.trackBarWidth.Minimum = 2;
			this.trackBarWidth.Name = "trackBarWidth";
			this.trackBarWidth.Size = new System.Drawing.Size(162, 20);
			this.trackBarWidth.TabIndex = 1;
			this.trackBarWidth.TickFrequency = 7;
			this.toolTip1.SetToolTip(this.trackBarWidth, "Title area" + System.Environment.NewLine + "width");
			this.trackBarWidth.Value = 80;
			this.trackBarWidth.ValueChanged += new System.EventHandler(this.trackBarWidth_ValueChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.panel1);
			this.groupBox2.Controls.Add(this.trackBarHpos);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.trackBarVpos);
			this.groupBox2.Location = new System.Drawing.Point(12, 240);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(354, 212);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Title area position: ";
			this.toolTip1.SetToolTip(this.groupBox2, "Title area" + System.Environment.NewLine + "location");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(162, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(126, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Horizontal position";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.label2, "Title horizontal" + System.Environment.NewLine + "position");
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Location = new System.Drawing.Point(120, 72);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(222, 128);
			this.panel1.TabIndex = 4;
			this.toolTip1.SetToolTip(this.panel1, "Title" + System.Environment.NewLine + "position" + System.Environment.NewLine + "preview");
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// trackBarHpos
			// 
			this.trackBarHpos.AutoSize = false;
			this.trackBarHpos.Location = new System.Drawing.Point(114, 36);
			this.trackBarHpos.Maximum = 100;
			this.trackBarHpos.Name = "trackBarHpos";
			this.trackBarHpos.Size = new System.Drawing.Size(234, 20);
			this.trackBarHpos.TabIndex = 1;
			this.trackBarHpos.TickFrequency = 5;
			this.trackBarHpos.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.toolTip1.SetToolTip(this.trackBarHpos, "Title horizontal" + System.Environment.NewLine + "position");
			this.trackBarHpos.ValueChanged += new System.EventHandler(this.trackBarHpos_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 120);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 52);
			this.label1.TabIndex = 2;
			this.label1.Text = "Vertical position";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label1, "Title vertical" + System.Environment.NewLine + "position");
			// 
			// trackBarVpos
			// 
			this.trackBarVpos.AutoSize = false;
			this.trackBarVpos.Location = new System.Drawing.Point(84, 64);
			this.trackBarVpos.Maximum = 100;
			this.trackBarVpos.Name = "trackBarVpos";
			this.trackBarVpos.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBarVpos.Size = new System.Drawing.Size(18, 140);
			this.trackBarVpos.TabIndex = 3;
			this.trackBarVpos.TickFrequency = 10;
			this.trackBarVpos.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.toolTip1.SetToolTip(this.trackBarVpos, "Title vertical" + System.Environment.NewLine + "position");
			this.trackBarVpos.Value = 100;
			this.trackBarVpos.ValueChanged += new System.EventHandler(this.trackBarVpos_ValueChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButtonTitleHiden);
			this.groupBox3.Controls.Add(this.radioButtonTitleVisible);
			this.groupBox3.Location = new System.Drawing.Point(480, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(162, 116);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Visible: ";
			this.toolTip1.SetToolTip(this.groupBox3, "Title area" + System.Environment.NewLine + "visibility");
			// 
			// radioButtonTitleHiden
			// 
			this.radioButtonTitleHiden.Location = new System.Drawing.Point(18, 48);
			this.radioButtonTitleHiden.Name = "radioButtonTitleHiden";
			this.radioButtonTitleHiden.Size = new System.Drawing.Size(132, 24);
			this.radioButtonTitleHiden.TabIndex = 1;
			this.radioButtonTitleHiden.Text = "Do not display title";
			this.toolTip1.SetToolTip(this.radioButtonTitleHiden, "Title area" + System.Environment.NewLine + "will be" + System.Environment.NewLine + "hidden");
			// 
			// radioButtonTitleVisible
			// 
			this.radioButtonTitleVisible.Checked = true;
			this.radioButtonTitleVisible.Location = new System.Drawing.Point(18, 20);
			this.radioButtonTitleVisible.Name = "radioButtonTitleVisible";
			this.radioButtonTitleVisible.Size = new System.Drawing.Size(132, 24);
			this.radioButtonTitleVisible.TabIndex = 0;
			this.radioButtonTitleVisible.TabStop = true;
			this.radioButtonTitleVisible.Text = "Display title area";
			this.toolTip1.SetToolTip(this.radioButtonTitleVisible, "Title area" + System.Environment.NewLine + "will be" + System.Environment.NewLine + "visible");
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cmdChooseBackgroundColor);
			this.groupBox4.Controls.Add(this.previewBackgroundColor);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.cmdChooseFont);
			this.groupBox4.Controls.Add(this.previewFont);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.txtTitle);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Location = new System.Drawing.Point(12, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(456, 220);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "General settings: ";
			// 
			// cmdChooseBackgroundColor
			// 
			this.cmdChooseBackgroundColor.Location = new System.Drawing.Point(144, 184);
			this.cmdChooseBackgroundColor.Name = "cmdChooseBackgroundColor";
			this.cmdChooseBackgroundColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseBackgroundColor.TabIndex = 7;
			this.cmdChooseBackgroundColor.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseBackgroundColor, "Choose title" + System.Environment.NewLine + "background color");
			this.cmdChooseBackgroundColor.Click += new System.EventHandler(this.cmdChooseBackgroundColor_Click);
			// 
			// previewBackgroundColor
			// 
			this.previewBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewBackgroundColor.Location = new System.Drawing.Point(120, 184);
			this.previewBackgroundColor.Name = "previewBackgroundColor";
			this.previewBackgroundColor.Size = new System.Drawing.Size(18, 20);
			this.previewBackgroundColor.TabIndex = 6;
			this.toolTip1.SetToolTip(this.previewBackgroundColor, "Title background" + System.Environment.NewLine + "color preview");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(18, 188);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(102, 20);
			this.label8.TabIndex = 5;
			this.label8.Text = "Background color:";
			this.toolTip1.SetToolTip(this.label8, "Title area" + System.Environment.NewLine + "background color");
			// 
			// cmdChooseFont
			// 
			this.cmdChooseFont.Location = new System.Drawing.Point(336, 52);
			this.cmdChooseFont.Name = "cmdChooseFont";
			this.cmdChooseFont.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseFont.TabIndex = 4;
			this.cmdChooseFont.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseFont, "Choose title" + System.Environment.NewLine + "text font");
			this.cmdChooseFont.Click += new System.EventHandler(this.cmdChooseFont_Click);
			// 
			// previewFont
			// 
			this.previewFont.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.previewFont.Location = new System.Drawing.Point(72, 52);
			this.previewFont.Name = "previewFont";
			this.previewFont.Size = new System.Drawing.Size(258, 88);
			this.previewFont.TabIndex = 3;
			this.previewFont.Text = "Font:";
			this.previewFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.previewFont, "Title text" + System.Environment.NewLine + "preview");
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(18, 52);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 16);
			this.label7.TabIndex = 2;
			this.label7.Text = "Font:";
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(72, 20);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(372, 20);
			this.txtTitle.TabIndex = 1;
			this.txtTitle.Text = "";
			this.toolTip1.SetToolTip(this.txtTitle, "Title" + System.Environment.NewLine + "text");
			this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(18, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 16);
			this.label6.TabIndex = 0;
			this.label6.Text = "Text:";
			this.toolTip1.SetToolTip(this.label6, "Title" + System.Environment.NewLine + "text");
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.cmdChooseBorderColor);
			this.groupBox5.Controls.Add(this.previewBorderColor);
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Location = new System.Drawing.Point(480, 136);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(162, 92);
			this.groupBox5.TabIndex = 3;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Border: ";
			this.toolTip1.SetToolTip(this.groupBox5, "Border" + System.Environment.NewLine + "settings");
			// 
			// cmdChooseBorderColor
			// 
			this.cmdChooseBorderColor.Location = new System.Drawing.Point(84, 24);
			this.cmdChooseBorderColor.Name = "cmdChooseBorderColor";
			this.cmdChooseBorderColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseBorderColor.TabIndex = 2;
			this.cmdChooseBorderColor.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseBorderColor, "Choose title" + System.Environment.NewLine + "border color");
			this.cmdChooseBorderColor.Click += new System.EventHandler(this.cmdChooseBorderColor_Click);
			// 
			// previewBorderColor
			// 
			this.previewBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewBorderColor.Location = new System.Drawing.Point(60, 24);
			this.previewBorderColor.Name = "previewBorderColor";
			this.previewBorderColor.Size = new System.Drawing.Size(18, 20);
			this.previewBorderColor.TabIndex = 1;
			this.toolTip1.SetToolTip(this.previewBorderColor, "Title border" + System.Environment.NewLine + "color preview");
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(42, 20);
			this.label5.TabIndex = 0;
			this.label5.Text = "Color:";
			this.toolTip1.SetToolTip(this.label5, "Title area" + System.Environment.NewLine + "border color");
			// 
			// frmChartSettingsTitle
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(654, 467);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmChartSettingsTitle";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Main Title settings";
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarHpos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVpos)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Colors the swatch and the font preview's background, so the text preview shows the title
		/// over its real background, and refills the position preview.
		/// </summary>
		internal void SetBackgroundColor(Color color) 
		{
			backgroundColor = color;
			previewBackgroundColor.BackColor = color;
			this.previewFont.BackColor = color;
			this.panel1.Invalidate();

			this.previewBackgroundColor.Invalidate();
			this.previewFont.Invalidate();
		}
		internal void SetBorderColor(Color color)
		{
			borderColor = color;
			this.previewBorderColor.BackColor = color;
			this.previewBorderColor.Invalidate();
			this.panel1.Invalidate();
		}
		internal void SetTextColor(Color color)
		{
			textColor = color;
			this.previewFont.ForeColor = color;
			this.previewFont.Invalidate();
		}
		/// <summary>
		/// Assigning txtTitle.Text raises TextChanged when the text differs, which copies it into
		/// previewFont too; the direct copy also covers unchanged text.
		/// </summary>
		internal void SetText(string text)
		{
			this.txtTitle.Text = text;
			this.previewFont.Text = text;

			this.previewFont.Invalidate();
			this.txtTitle.Invalidate();
		}
		internal void SetFont(Font font)
		{
			textFont = font;
			this.previewFont.Font = font;
			this.previewFont.Invalidate();
		}
		/// <summary>
		/// The cast truncates, so 37.9 becomes 37; TrackBar throws ArgumentOutOfRangeException
		/// outside 0..100.
		/// </summary>
		internal void SetHpos(float val)
		{
			trackBarHpos.Value = (int)val;
			panel1.Invalidate();
		}
		internal float GetHpos()
		{
			return(float)this.trackBarHpos.Value;
		}
		/// <summary>
		/// The vertical track bar puts its maximum at the top, so the value is stored inverted. For
		/// example, val 25 gives Value 75, and Paint then draws at y = 128 * (100 - 75) / 100 = 32,
		/// i.e. 25% from the panel's top. GetVpos undoes the inversion.
		/// </summary>
		internal void SetVpos(float val) 
		{
			this.trackBarVpos.Value = (int)(100 - val);
			panel1.Invalidate();
		}
		internal float GetVpos()
		{
			return(float)(100 - this.trackBarVpos.Value);
		}
		/// <summary>
		/// Width and height track bars have a minimum of 2, so values below 2 or above 100 throw.
		/// </summary>
		internal void SetWidth(float val) 
		{
			trackBarWidth.Value = (int)val;
			panel1.Invalidate();
		}
		internal float GetWidth()
		{
			return(float)this.trackBarWidth.Value;
		}
		internal void SetHeight(float val) 
		{
			this.trackBarHeight.Value = (int)val;
			panel1.Invalidate();
		}
		internal float GetHeight()
		{
			return(float)this.trackBarHeight.Value;
		}


		/// <summary>
		/// Reads the track bars, not the Get methods, as percentages of the panel's client area.
		/// With the designer defaults (Hpos 0, Vpos 100, Width 80, Height 10) and a 222x128 panel,
		/// the rectangle is at (0, 0) with size 177.6 x 12.8. When Hpos plus Width exceeds 100 the
		/// rectangle runs past the panel edge and is clipped.
		/// </summary>
		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = this.panel1.CreateGraphics();

			g.FillRectangle(
				new SolidBrush(backgroundColor), 
				((float)panel1.ClientSize.Width * (float)this.trackBarHpos.Value/100),
				((float)panel1.ClientSize.Height * (float)(100 - this.trackBarVpos.Value)/100), 
				((float)panel1.ClientSize.Width * (float)this.trackBarWidth.Value/100), 
				((float)panel1.ClientSize.Height * (float)this.trackBarHeight.Value/100));

			g.DrawRectangle(
				new Pen(borderColor), 
				((float)panel1.ClientSize.Width * (float)this.trackBarHpos.Value/100),
				((float)panel1.ClientSize.Height * (float)(100 - this.trackBarVpos.Value)/100), 
				((float)panel1.ClientSize.Width * (float)this.trackBarWidth.Value/100), 
				((float)panel1.ClientSize.Height * (float)this.trackBarHeight.Value/100));
		
			g.Dispose();
	
		}

		/// <summary>
		/// Each position and size change only forces panel1 to repaint; the values stay in the
		/// track bars.
		/// </summary>
		private void trackBarHpos_ValueChanged(object sender, System.EventArgs e)
		{
			panel1.Invalidate();
		}

		private void trackBarVpos_ValueChanged(object sender, System.EventArgs e)
		{
			panel1.Invalidate();
		}

		private void trackBarWidth_ValueChanged(object sender, System.EventArgs e)
		{
			panel1.Invalidate();
		}

		private void trackBarHeight_ValueChanged(object sender, System.EventArgs e)
		{
			panel1.Invalidate();
		}

		/// <summary>
		/// Opens on the current border color; on OK, SetBorderColor stores it and refreshes the
		/// swatch and panel1. Cancel changes nothing.
		/// </summary>
		private void cmdChooseBorderColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();

			dlg.Color = this.borderColor;
			dlg.AllowFullOpen = true;
			if (dlg.ShowDialog() == DialogResult.OK) 
			{
				SetBorderColor(dlg.Color);
				this.previewBorderColor.BackColor = dlg.Color;
				this.previewBorderColor.Invalidate();
			}		
		}

		/// <summary>
		/// ShowColor lets one dialog set both font and text color; on OK both fields and the
		/// preview label are updated together.
		/// </summary>
		private void cmdChooseFont_Click(object sender, System.EventArgs e)
		{
			FontDialog dlg = new FontDialog();

			dlg.ShowColor = true;
			dlg.Font = this.textFont;
			dlg.Color = this.textColor;
			dlg.AllowScriptChange = false;
			if (dlg.ShowDialog() == DialogResult.OK) 
			{
				textFont = dlg.Font;
				textColor = dlg.Color;
				this.previewFont.Font = dlg.Font;
				this.previewFont.ForeColor = dlg.Color;
				this.previewFont.Invalidate();
			}
		}

		/// <summary>
		/// Goes through SetBackgroundColor so the swatch, font preview and panel1 all follow the
		/// new color.
		/// </summary>
		private void cmdChooseBackgroundColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();

			dlg.Color = this.backgroundColor;
			dlg.AllowFullOpen = true;
			if (dlg.ShowDialog() == DialogResult.OK) 
			{
				this.backgroundColor = dlg.Color;
				SetBackgroundColor(this.backgroundColor);
			}	
		}

		/// <summary>
		/// Hiding keeps the instance alive, so the caller can still read the track bars and fields
		/// afterwards.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Hide();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		/// <summary>
		/// Mirrors each edit into the font preview label, so it shows the title text in the chosen
		/// font and colors.
		/// </summary>
		private void txtTitle_TextChanged(object sender, System.EventArgs e)
		{
			this.previewFont.Text = this.txtTitle.Text;
			this.previewFont.Invalidate();
		}
	}
}
