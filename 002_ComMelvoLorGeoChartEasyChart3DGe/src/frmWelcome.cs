/*
 * Shows the maps found in the configured charts folder, preselects one, and passes the choice on
 * through static state. OK stores the chart in AppRuntime.ActiveChartInfo and its ID in
 * AppConfiguration.RunningChartID, then sets the working state to Ready before closing. Every
 * other way of closing leaves the state unchanged, and the Closed handler turns anything but Ready
 * into Finishing. AppConfiguration must be loaded before the form is built, because the
 * constructor reads ChartsPath and RunningChartID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Com.MelvoLor.Metadata;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// The first window: lists the maps of the charts folder. OK opens the chosen map; any other
	/// way out, the close box included, ends the program.
	/// </summary>
	public class frmWelcome : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.ListBox listBoxCharts;
		internal System.Windows.Forms.Label lblDescription;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmWelcome()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			FetchChartFileList[] charts = FetchChartFileList.Fetch(AppConfiguration.ChartsPath);
			listBoxCharts.Items.AddRange(charts);
			for (int i = 0; i < charts.Length; i++)
			{
				// The map used last time is offered first.
				if (charts[i].ID == AppConfiguration.RunningChartID || listBoxCharts.SelectedIndex < 0)
				{
					listBoxCharts.SelectedIndex = i;
				}
			}
			// With an empty list OK is disabled, and the description shows the searched folder
			// instead.
			cmdOK.Enabled = charts.Length > 0;
			if (charts.Length == 0)
			{
				lblDescription.Text = "No map was found in " + AppConfiguration.ChartsPath;
			}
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
			this.label1 = new System.Windows.Forms.Label();
			this.listBoxCharts = new System.Windows.Forms.ListBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Choose the map to chart:";
			// 
			// listBoxCharts
			// 
			this.listBoxCharts.Location = new System.Drawing.Point(8, 30);
			this.listBoxCharts.Name = "listBoxCharts";
			this.listBoxCharts.Size = new System.Drawing.Size(360, 134);
			this.listBoxCharts.TabIndex = 1;
			this.listBoxCharts.SelectedIndexChanged += new System.EventHandler(this.listBoxCharts_SelectedIndexChanged);
			this.listBoxCharts.DoubleClick += new System.EventHandler(this.cmdOK_Click);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 172);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(360, 36);
			this.lblDescription.TabIndex = 2;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(212, 214);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 3;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(293, 214);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// frmWelcome
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(376, 246);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.listBoxCharts);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "frmWelcome";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Easy Chart 3D Geo";
			this.Closed += new System.EventHandler(this.frmWelcome_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		private void listBoxCharts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FetchChartFileList chart = (FetchChartFileList)listBoxCharts.SelectedItem;
			lblDescription.Text = chart == null ? "" : chart.Description;
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			FetchChartFileList chart = (FetchChartFileList)listBoxCharts.SelectedItem;
			// Double-clicking the list also lands here, possibly with nothing selected.
			if (chart == null) return;
			AppRuntime.ActiveChartInfo = chart;
			AppConfiguration.RunningChartID = chart.ID;
			// Ready must be set before Close, because the Closed handler reads it.
			AppRuntime.ApplicationWorkingState = ApplicationWorkingState.Ready;
			this.Close();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// Close is called directly, so Cancel also closes the form when it is shown with Show
			// rather than ShowDialog.
			this.Close();
		}

		private void frmWelcome_Closed(object sender, System.EventArgs e)
		{
			if (AppRuntime.ApplicationWorkingState != ApplicationWorkingState.Ready)
			{
				AppRuntime.ApplicationWorkingState = ApplicationWorkingState.Finishing;
			}
		}
	}
}
