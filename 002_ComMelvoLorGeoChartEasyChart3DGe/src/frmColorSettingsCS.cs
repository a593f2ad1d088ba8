using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Colours of the categories or of the series: the caller binds the rows of colors to the
	/// grid, the user picks a new colour for the current row, and the caller reads colors back
	/// on OK.
	/// </summary>
	public class frmColorSettingsCS : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.Button cmdChooseColor;
		internal System.Windows.Forms.DataGrid dataGridColors;
		internal ColorsItem[] colors;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmColorSettingsCS()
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
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdChooseColor = new System.Windows.Forms.Button();
			this.dataGridColors = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dataGridColors)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridColors
			// 
			this.dataGridColors.AllowNavigation = false;
			this.dataGridColors.AllowSorting = false;
			this.dataGridColors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridColors.CaptionVisible = false;
			this.dataGridColors.DataMember = "";
			this.dataGridColors.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridColors.Location = new System.Drawing.Point(8, 8);
			this.dataGridColors.Name = "dataGridColors";
			this.dataGridColors.ReadOnly = true;
			this.dataGridColors.Size = new System.Drawing.Size(210, 240);
			this.dataGridColors.TabIndex = 0;
			this.dataGridColors.DoubleClick += new System.EventHandler(this.cmdChooseColor_Click);
			// 
			// cmdChooseColor
			// 
			this.cmdChooseColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdChooseColor.Location = new System.Drawing.Point(226, 8);
			this.cmdChooseColor.Name = "cmdChooseColor";
			this.cmdChooseColor.TabIndex = 1;
			this.cmdChooseColor.Text = "C&olor...";
			this.cmdChooseColor.Click += new System.EventHandler(this.cmdChooseColor_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(226, 194);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "&OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(226, 225);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "&Cancel";
			// 
			// frmColorSettingsCS
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(308, 256);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdChooseColor);
			this.Controls.Add(this.dataGridColors);
			this.MinimizeBox = false;
			this.Name = "frmColorSettingsCS";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Colors";
			((System.ComponentModel.ISupportInitialize)(this.dataGridColors)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Lets the user pick the colour of the current row.
		/// </summary>
		private void cmdChooseColor_Click(object sender, System.EventArgs e)
		{
			int row = dataGridColors.CurrentRowIndex;
			if (colors == null || row < 0 || row >= colors.Length) return;
			ColorDialog dlg = new ColorDialog();
			dlg.Color = colors[row].topColor;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				colors[row].topColor = dlg.Color;
				dataGridColors.Refresh();
			}
			dlg.Dispose();
		}
	}
}
