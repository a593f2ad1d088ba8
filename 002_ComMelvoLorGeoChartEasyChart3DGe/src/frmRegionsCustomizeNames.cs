using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Region names: the caller binds c_regions to the grid, the user edits the names, and OK
	/// commits the edit in progress before the caller reads c_regions back.
	/// </summary>
	public class frmRegionsCustomizeNames : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.DataGrid dataGridRegions;
		internal DataGridNumberedItemEXT[] c_regions;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmRegionsCustomizeNames()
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
			this.dataGridRegions = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dataGridRegions)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridRegions
			// 
			this.dataGridRegions.AllowNavigation = false;
			this.dataGridRegions.AllowSorting = false;
			this.dataGridRegions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridRegions.CaptionVisible = false;
			this.dataGridRegions.DataMember = "";
			this.dataGridRegions.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridRegions.Location = new System.Drawing.Point(8, 8);
			this.dataGridRegions.Name = "dataGridRegions";
			this.dataGridRegions.Size = new System.Drawing.Size(270, 280);
			this.dataGridRegions.TabIndex = 0;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.Location = new System.Drawing.Point(286, 234);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(286, 265);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "&Cancel";
			// 
			// frmRegionsCustomizeNames
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(368, 296);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.dataGridRegions);
			this.MinimizeBox = false;
			this.Name = "frmRegionsCustomizeNames";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Region names";
			((System.ComponentModel.ISupportInitialize)(this.dataGridRegions)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// A name still being typed in the grid is written to its row before the dialog closes.
			if (c_regions != null)
			{
				this.BindingContext[c_regions].EndCurrentEdit();
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
