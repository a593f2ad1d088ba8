/*
 * A fixed-size dialog with three radio buttons in one group box, the third paired with a text box
 * for the user's own title and a label listing the placeholders. OK and Cancel only close it with
 * their DialogResult, and the form keeps no state apart from its controls, so the choice and the
 * text are read from those internal controls after OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Chooses what a region chart's title shows: the region's custom name, its original name,
	/// or a text of the user's own, in which the #REGION_...# placeholders are filled in.
	/// </summary>
	public class frmRegionsTitleChooseTemplate : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.RadioButton radioButtonRegionCustomName;
		internal System.Windows.Forms.RadioButton radioButtonRegionOriginalName;
		internal System.Windows.Forms.RadioButton radioButtonRegionTitleCustom;
		/// <summary>
		/// Starts empty, and the form keeps the text exactly as typed, placeholders included.
		/// </summary>
		internal System.Windows.Forms.TextBox txtRegionTitleCustom;
		internal System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmRegionsTitleChooseTemplate()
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
			// Managed components are released only when called through Dispose(); on the finalizer
			// path this is skipped.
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonRegionCustomName = new System.Windows.Forms.RadioButton();
			this.radioButtonRegionOriginalName = new System.Windows.Forms.RadioButton();
			this.radioButtonRegionTitleCustom = new System.Windows.Forms.RadioButton();
			this.txtRegionTitleCustom = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonRegionCustomName);
			this.groupBox1.Controls.Add(this.radioButtonRegionOriginalName);
			this.groupBox1.Controls.Add(this.radioButtonRegionTitleCustom);
			this.groupBox1.Controls.Add(this.txtRegionTitleCustom);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(340, 150);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Region chart title";
			// 
			// radioButtonRegionCustomName
			// 
			this.radioButtonRegionCustomName.Location = new System.Drawing.Point(16, 20);
			this.radioButtonRegionCustomName.Name = "radioButtonRegionCustomName";
			this.radioButtonRegionCustomName.Size = new System.Drawing.Size(310, 20);
			this.radioButtonRegionCustomName.TabIndex = 0;
			this.radioButtonRegionCustomName.Text = "Region &name (as entered in the Titles step)";
			// 
			// radioButtonRegionOriginalName
			// 
			this.radioButtonRegionOriginalName.Location = new System.Drawing.Point(16, 44);
			this.radioButtonRegionOriginalName.Name = "radioButtonRegionOriginalName";
			this.radioButtonRegionOriginalName.Size = new System.Drawing.Size(310, 20);
			this.radioButtonRegionOriginalName.TabIndex = 1;
			this.radioButtonRegionOriginalName.Text = "&Original region name (from the map)";
			// 
			// radioButtonRegionTitleCustom
			// 
			this.radioButtonRegionTitleCustom.Location = new System.Drawing.Point(16, 68);
			this.radioButtonRegionTitleCustom.Name = "radioButtonRegionTitleCustom";
			this.radioButtonRegionTitleCustom.Size = new System.Drawing.Size(310, 20);
			this.radioButtonRegionTitleCustom.TabIndex = 2;
			this.radioButtonRegionTitleCustom.Text = "&Custom text:";
			// 
			// txtRegionTitleCustom
			// 
			this.txtRegionTitleCustom.Location = new System.Drawing.Point(34, 92);
			this.txtRegionTitleCustom.Name = "txtRegionTitleCustom";
			this.txtRegionTitleCustom.Size = new System.Drawing.Size(292, 20);
			this.txtRegionTitleCustom.TabIndex = 3;
			this.txtRegionTitleCustom.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(34, 116);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(292, 28);
			this.label1.TabIndex = 4;
			this.label1.Text = "#REGION_NAME#, #REGION_ORIGINAL_NAME#, #REGION_ID#, #REGION_DESCRIPTION# and #REGION_TAG# are filled in per region.";
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(192, 168);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "&OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(273, 168);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "&Cancel";
			// 
			// frmRegionsTitleChooseTemplate
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(356, 200);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRegionsTitleChooseTemplate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Region chart title";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
