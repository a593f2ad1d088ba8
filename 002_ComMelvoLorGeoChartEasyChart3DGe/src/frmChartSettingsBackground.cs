/*
 * Dialog that lets the user choose a chart background, either a solid color or an image file, and
 * previews the choice. The chosen values live in backgroundColor and backgroundImage. Both the Set
 * methods and the Choose buttons write these fields, and the radio buttons decide which of the two
 * the preview paints. Changing the mode or the color invalidates previewDisplay, so its Paint
 * handler redraws from those fields. OK and Cancel set DialogResult and hide the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo {
	public class frmChartSettingsBackground : System.Windows.Forms.Form {
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.Button cmdChooseImage;
		internal System.Windows.Forms.Button cmdChooseBackgroundColor;
		internal System.Windows.Forms.Panel previewBackgroundColor;
		internal System.Windows.Forms.RadioButton radioButtonImage;
		internal System.Windows.Forms.RadioButton radioButtonSolidColor;
		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.Panel previewDisplay;

		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Starts as Violet until SetBackColor or the color dialog replaces it; the solid-color
		/// preview fills with this value.
		/// </summary>
		internal System.Drawing.Color backgroundColor = System.Drawing.Color.Violet;
		/// <summary>
		/// Stays null until an image is set; in Image mode a null value makes the preview paint
		/// plain white.
		/// </summary>
		internal System.Drawing.Image backgroundImage = null;

		public frmChartSettingsBackground() {
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// components owns toolTip1, so disposing it releases the tooltip as well.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (frmChartSettingsBackground));
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmdChooseImage = new System.Windows.Forms.Button();
			this.cmdChooseBackgroundColor = new System.Windows.Forms.Button();
			this.previewBackgroundColor = new System.Windows.Forms.Panel();
			this.radioButtonImage = new System.Windows.Forms.RadioButton();
			this.radioButtonSolidColor = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.previewDisplay = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(270, 264);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.Location = new System.Drawing.Point(270, 232);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmdChooseImage);
			this.groupBox1.Controls.Add(this.cmdChooseBackgroundColor);
			this.groupBox1.Controls.Add(this.previewBackgroundColor);
			this.groupBox1.Controls.Add(this.radioButtonImage);
			this.groupBox1.Controls.Add(this.radioButtonSolidColor);
			this.groupBox1.Location = new System.Drawing.Point(12, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(234, 96);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Background type: ";
			// 
			// cmdChooseImage
			// 
			this.cmdChooseImage.Location = new System.Drawing.Point(126, 60);
			this.cmdChooseImage.Name = "cmdChooseImage";
			this.cmdChooseImage.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseImage.TabIndex = 4;
			this.cmdChooseImage.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseImage, "Choose image that\r\nwill be drawn in\r\nthe map background.");
			this.cmdChooseImage.Click += new System.EventHandler(this.cmdChooseImage_Click);
			// 
			// cmdChooseBackgroundColor
			// 
			this.cmdChooseBackgroundColor.Location = new System.Drawing.Point(150, 24);
			this.cmdChooseBackgroundColor.Name = "cmdChooseBackgroundColor";
			this.cmdChooseBackgroundColor.Size = new System.Drawing.Size(66, 20);
			this.cmdChooseBackgroundColor.TabIndex = 2;
			this.cmdChooseBackgroundColor.Text = "Choose...";
			this.toolTip1.SetToolTip(this.cmdChooseBackgroundColor, "Choose\r\nbackground\r\ncolor");
			this.cmdChooseBackgroundColor.Click += new System.EventHandler(this.cmdChooseBackgroundColor_Click);
			// 
			// previewBackgroundColor
			// 
			this.previewBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewBackgroundColor.Location = new System.Drawing.Point(126, 24);
			this.previewBackgroundColor.Name = "previewBackgroundColor";
			this.previewBackgroundColor.Size = new System.Drawing.Size(18, 20);
			this.previewBackgroundColor.TabIndex = 1;
			this.toolTip1.SetToolTip(this.previewBackgroundColor, "Color sample\r\nused to fill map\r\nbackground");
			// 
			// radioButtonImage
			// 
			this.radioButtonImage.Location = new System.Drawing.Point(18, 60);
			this.radioButtonImage.Name = "radioButtonImage";
			this.radioButtonImage.TabIndex = 3;
			this.radioButtonImage.Text = "Image";
			this.toolTip1.SetToolTip(this.radioButtonImage, "Image will be\r\nused to draw\r\nmap background");
			this.radioButtonImage.CheckedChanged += new System.EventHandler(this.radioButtonImage_CheckedChanged);
			// 
			// radioButtonSolidColor
			// 
			this.radioButtonSolidColor.Checked = true;
			this.radioButtonSolidColor.Location = new System.Drawing.Point(18, 24);
			this.radioButtonSolidColor.Name = "radioButtonSolidColor";
			this.radioButtonSolidColor.TabIndex = 0;
			this.radioButtonSolidColor.TabStop = true;
			this.radioButtonSolidColor.Text = "Solid Color";
			this.toolTip1.SetToolTip(this.radioButtonSolidColor, "Map will be filled\r\nwith solid color");
			this.radioButtonSolidColor.CheckedChanged += new System.EventHandler(this.radioButtonSolidColor_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.previewDisplay);
			this.groupBox2.Location = new System.Drawing.Point(12, 112);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(234, 192);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Preview: ";
			// 
			// previewDisplay
			// 
			this.previewDisplay.BackColor = System.Drawing.Color.White;
			this.previewDisplay.Location = new System.Drawing.Point(18, 24);
			this.previewDisplay.Name = "previewDisplay";
			this.previewDisplay.Size = new System.Drawing.Size(200, 150);
			this.previewDisplay.TabIndex = 0;
			this.toolTip1.SetToolTip(this.previewDisplay, "Background\r\npreview");
			this.previewDisplay.Paint += new System.Windows.Forms.PaintEventHandler(this.previewDisplay_Paint);
			// 
			// frmChartSettingsBackground
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(366, 315);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmChartSettingsBackground";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Map background";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		internal void SetBackColor(System.Drawing.Color color) {
			this.backgroundColor = color;
			this.previewBackgroundColor.BackColor = color;
			this.previewBackgroundColor.Invalidate();
		}
			
		internal void SetBackgroundImage(string filePath) {
			this.backgroundImage = Image.FromFile(filePath);
			this.previewBackgroundColor.Invalidate();
		}

		internal void SetBackgroundImage(Image image) {
			this.backgroundImage = image;
			this.previewBackgroundColor.Invalidate();
		}

		private void cmdChooseBackgroundColor_Click(object sender, System.EventArgs e) {
			ColorDialog dlg = new ColorDialog();
			// The dialog opens on the current color, and only an OK result applies the new pick.
			dlg.Color = this.backgroundColor;
			dlg.AllowFullOpen = true;			
			if (dlg.ShowDialog() == DialogResult.OK) {	
				SetBackColor(dlg.Color);
				this.previewBackgroundColor.BackColor = dlg.Color;
				this.previewBackgroundColor.Invalidate();
				this.previewDisplay.Invalidate();
			}
		}

		private void cmdChooseImage_Click(object sender, System.EventArgs e) {
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "Choose background file";
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			// The *.tif* and *.jp*g patterns let one entry match both .tif and .tiff, or both .jpg
			// and .jpeg.
			dlg.Filter="TIFF files (*.tif, *.tiff)|*.tif*|GIF files (*.gif)|*.gif|BMP files (*.bmp)|*.bmp|JPG files (*.jpg, *.jpeg)|*.jp*g|All files (*.*)|*.*"; 
			dlg.DefaultExt = "bmp";
			dlg.AddExtension = true;			
			dlg.ValidateNames = true;
	
			// Show open file dialog
			if (dlg.ShowDialog() == DialogResult.OK) {
				// Open
				try {
					this.backgroundImage = Image.FromFile(dlg.FileName);
				}catch(Exception) {
					// After a failed load, backgroundImage keeps its previous value, which may
					// still be null.
					MessageBox.Show("Error loading image. (code: 16)", "Image load result", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}

		private void radioButtonSolidColor_CheckedChanged(object sender, System.EventArgs e) {
			// A repaint is needed because Paint decides what to draw from the radio state, not
			// from a stored mode.
			this.previewDisplay.Invalidate();
		}

		private void radioButtonImage_CheckedChanged(object sender, System.EventArgs e) {
			this.previewDisplay.Invalidate();
		}

		private void previewDisplay_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			Graphics g = previewDisplay.CreateGraphics();
			if (radioButtonImage.Checked) {								
				if (this.backgroundImage!=null) {
					// The whole source image is stretched onto the client area, so a 400x300 image
					// on the 200x150 panel is drawn at half size in each direction.
					g.DrawImage(this.backgroundImage, this.previewDisplay.ClientRectangle, new Rectangle(0,0,this.backgroundImage.Width, this.backgroundImage.Height), GraphicsUnit.Pixel);
				}else {
					g.FillRectangle(Brushes.White, this.previewDisplay.ClientRectangle);
				}
			}else {
				g.FillRectangle(new SolidBrush(this.backgroundColor), this.previewDisplay.ClientRectangle);
			}
			g.Dispose();
		}

		private void cmdOK_Click(object sender, System.EventArgs e) {
			// Setting DialogResult lets a ShowDialog caller see which button ended the dialog.
			this.DialogResult = DialogResult.OK;
			this.Hide();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}
	}
}
