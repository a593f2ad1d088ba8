/*
 * A fixed-size options dialog in which two radio buttons sharing one group box pick the working
 * mode and two independent check boxes set the drawing choices. OK and Cancel only close it
 * through their DialogResult, and the form stores nothing, so values go onto its internal controls
 * before it is shown and are read back from them after OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Program options: the working mode, whether the preview shows its progress, and whether the
	/// region charts turn towards the camera.
	/// </summary>
	public class frmProgramOptions : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Shares groupBox1 with radioButtonNormalMode, so checking one clears the other; neither
		/// starts checked.
		/// </summary>
		internal System.Windows.Forms.RadioButton radioButtonDemoMode;
		internal System.Windows.Forms.RadioButton radioButtonNormalMode;
		internal System.Windows.Forms.CheckBox checkBoxPreviewProgress;
		internal System.Windows.Forms.CheckBox checkBoxRotateChartsTowardsCamera;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmProgramOptions()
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
				// InitializeComponent never assigns components, so it stays null and this check is
				// what skips it.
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
			this.radioButtonDemoMode = new System.Windows.Forms.RadioButton();
			this.radioButtonNormalMode = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBoxPreviewProgress = new System.Windows.Forms.CheckBox();
			this.checkBoxRotateChartsTowardsCamera = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonDemoMode);
			this.groupBox1.Controls.Add(this.radioButtonNormalMode);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(300, 72);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Working mode";
			// 
			// radioButtonDemoMode
			// 
			this.radioButtonDemoMode.Location = new System.Drawing.Point(16, 20);
			this.radioButtonDemoMode.Name = "radioButtonDemoMode";
			this.radioButtonDemoMode.Size = new System.Drawing.Size(270, 20);
			this.radioButtonDemoMode.TabIndex = 0;
			this.radioButtonDemoMode.Text = "&Demo mode (starts with example data)";
			// 
			// radioButtonNormalMode
			// 
			this.radioButtonNormalMode.Location = new System.Drawing.Point(16, 44);
			this.radioButtonNormalMode.Name = "radioButtonNormalMode";
			this.radioButtonNormalMode.Size = new System.Drawing.Size(270, 20);
			this.radioButtonNormalMode.TabIndex = 1;
			this.radioButtonNormalMode.Text = "&Normal mode";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBoxPreviewProgress);
			this.groupBox2.Controls.Add(this.checkBoxRotateChartsTowardsCamera);
			this.groupBox2.Location = new System.Drawing.Point(8, 88);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(300, 72);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Drawing";
			// 
			// checkBoxPreviewProgress
			// 
			this.checkBoxPreviewProgress.Location = new System.Drawing.Point(16, 20);
			this.checkBoxPreviewProgress.Name = "checkBoxPreviewProgress";
			this.checkBoxPreviewProgress.Size = new System.Drawing.Size(270, 20);
			this.checkBoxPreviewProgress.TabIndex = 0;
			this.checkBoxPreviewProgress.Text = "&Show the picture while it is drawn";
			// 
			// checkBoxRotateChartsTowardsCamera
			// 
			this.checkBoxRotateChartsTowardsCamera.Location = new System.Drawing.Point(16, 44);
			this.checkBoxRotateChartsTowardsCamera.Name = "checkBoxRotateChartsTowardsCamera";
			this.checkBoxRotateChartsTowardsCamera.Size = new System.Drawing.Size(270, 20);
			this.checkBoxRotateChartsTowardsCamera.TabIndex = 1;
			this.checkBoxRotateChartsTowardsCamera.Text = "&Turn region charts towards the camera";
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(152, 172);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "&OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(233, 172);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "&Cancel";
			// 
			// frmProgramOptions
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(316, 204);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProgramOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
