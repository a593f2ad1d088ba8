/*
 * Builds a camera flight through the visible chart regions, renders one chart picture per flight
 * step and writes those pictures to an AVI file, while the dialog collects the camera settings.
 * Pressing Animate starts CreateAVI through an asynchronous delegate, and CreateAVI re-invokes
 * itself on the form's thread. Its frame loop pumps messages with DoEvents, so the same button can
 * set blnAbort; both the loop and the chart renderer poll that flag through AbortGeneratingResult.
 * When CreateAVI returns, the completion callback, also moved onto the form's thread, shows Done,
 * Aborted or the error and puts the controls back. CreateAVI reads regionKeys, regionsVisibility
 * and outputFile, so they must be set before a run; fp and DialogResult hold the results
 * afterwards.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Com.MelvoLor.AVI;
using Com.MelvoLor.AVI.Writer;
using Com.MelvoLor.GeoChart.Common;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo {
	public class frmAnimator : System.Windows.Forms.Form {
		private System.Windows.Forms.Button cmdAnimate;
		private System.Windows.Forms.Button cmdExit;
		public System.Windows.Forms.ListBox lstLog;
		private System.Windows.Forms.GroupBox groupBox2;
		
		
		#region Controls...
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private PictureBox picPreview;
		private TrackBar trbSpeed;
		private Label label2;
		private Label label7;
		private Label label8;
		private Label label9;
		private TrackBar trbPauseLength;
		private Label label10;
		private Label label11;
		protected System.Windows.Forms.NumericUpDown numMinimumHopsBetweenRegions;
		private Label label12;
		private TrackBar trbCameraHeight;
		private Label label13;
		private Label label14;
		private TrackBar trbJumpHeight;
		private Label label15;
		private Label label16;
		private TrackBar trbFocusHeight;
		private Label label17;
		private Label label18;
		private TrackBar trbRegionHighlightHeight;
		private Label label19;
		private Label label20;
		private TrackBar trbCameraDistance;
		private Label label21;
		private Label label22;
		private Label label23;
		private Label label24;
		private Label label25;
		private GroupBox grbEstimation;
		private Label lblEstimation;
		private GroupBox grbSettings;
		private ProgressBar prbProgress;
		private TrackBar trbCameraZoom;
		private ToolTip toolTip1;
		private Button cmdCancel;
		#endregion

		/// <summary>
		/// The tooltip is updated before the trackbar. A value outside the trackbar's range throws
		/// inside the setter, the exception is swallowed, and the trackbar keeps its old value
		/// while the tooltip shows the requested one.
		/// </summary>
		public int CameraHeight {
			get{return this.trbCameraHeight.Value;}
			set{this.CameraHeightUpdateTooltip(value);try{this.trbCameraHeight.Value = value;}catch(Exception){}}
		}
		private void CameraHeightUpdateTooltip(int value) {
			this.toolTip1.SetToolTip(this.trbCameraHeight, value.ToString());
		}

		public int CameraDistance {
			get{return this.trbCameraDistance.Value;}
			set{this.CameraDistanceUpdateTooltip(value);try{this.trbCameraDistance.Value = value;}catch(Exception){}}
		}
		private void CameraDistanceUpdateTooltip(int value) {
			this.toolTip1.SetToolTip(this.trbCameraDistance, value.ToString());
		}

		public int JumpHeight {
			get{return this.trbJumpHeight.Value;}
			set{this.JumpHeightUpdateTooltip(value);try{this.trbJumpHeight.Value = value;}catch(Exception){}}
		}
		private void JumpHeightUpdateTooltip(int value) {
			this.toolTip1.SetToolTip(this.trbJumpHeight, value.ToString());
		}

		public int FocusHeight {
			get{return this.trbFocusHeight.Value;}
			set{try{this.trbFocusHeight.Value = value;}catch(Exception){}this.FocusHeightUpdateTooltip(value);}
		}
		private void FocusHeightUpdateTooltip(int value) {
			this.toolTip1.SetToolTip(this.trbFocusHeight, value.ToString());
		}

		public int RegionHighlightHeight {
			get{return this.trbRegionHighlightHeight.Value;}
			set{try{this.trbRegionHighlightHeight.Value = value;}catch(Exception){}this.RegionHighlightHeightUpdateTooltip(value);}
		}
		private void RegionHighlightHeightUpdateTooltip(int value) {
			this.toolTip1.SetToolTip(this.trbRegionHighlightHeight, value.ToString());
		}

		/// <summary>
		/// The trackbar stores tenths of the zoom. Its range 10..1510 reads as 1.0..151.0, and the
		/// default 940 reads as 94.0. The setter truncates, so 12.34 is stored as 123 and reads
		/// back as 12.3.
		/// </summary>
		public float CameraZoom {
			get{return (float)this.trbCameraZoom.Value / 10.0f;}
			set{try{this.trbCameraZoom.Value = (int)(value * 10.0f);}catch(Exception){}this.CameraZoomUpdateTooltip(value);}
		}
		private void CameraZoomUpdateTooltip(float value) {
			// The tooltip shows 1790 divided by ten times the zoom, rounded to two places. For the
			// default 94.0 that is 1790 / 940, which shows as 1.9.
			this.toolTip1.SetToolTip(this.trbCameraZoom, Math.Round((179.0f * 10.0f) / (value * 10.0f), 2).ToString());
		}
		
		/// <summary>
		/// The up-down's minimum is 2, so setting 0 or 1 throws, the exception is swallowed and the
		/// old value stays.
		/// </summary>
		public int MinimumHopsBetweenRegions {
			get{return (int)this.numMinimumHopsBetweenRegions.Value;}
			set{try{this.numMinimumHopsBetweenRegions.Value = (decimal)value;}catch(Exception){}}
		}

		/// <summary>
		/// The pause is in milliseconds, range 0..5000, and CreateAVI turns it into a count of
		/// repeated frames.
		/// </summary>
		public int PauseLength {
			get{return this.trbPauseLength.Value;}
			set{try{this.trbPauseLength.Value = value;}catch(Exception){}this.PauseLengthUpdateTooltip(value);}
		}
		private void PauseLengthUpdateTooltip(int value) {
			this.toolTip1.SetToolTip(this.trbPauseLength, value.ToString() + "ms");
		}

		public int Speed {
			get{return this.trbSpeed.Value;}
			set{this.SpeedUpdateTooltip(value);try{this.trbSpeed.Value = value;}catch(Exception){}}
		}
		private void SpeedUpdateTooltip(int value) {
			this.toolTip1.SetToolTip(this.trbSpeed, value.ToString());
		}

		/// <summary>
		/// Holds the route computed by the last run and stays null until one has started. The
		/// dialog is only hidden on exit, so the caller can still read it.
		/// </summary>
		public FlightPosition[] fp;
		private bool blnGenerating = false;
		private bool blnAbort = false;
		/// <summary>
		/// Captured in the constructor and restored by the completion callback once a run ends.
		/// </summary>
		private System.Drawing.Size defaultMaximumSize;
		private System.Drawing.Size defaultMinimumSize;
		private string formTitle = "Map Animator";
		public string outputFile = "";
		public bool[] regionsVisibility;
		public string[] regionKeys;
		/// <summary>
		/// Used both as the AVI frame rate and to turn PauseLength into a frame count, so the two
		/// always agree.
		/// </summary>
		private int framesPerSecond = 25;
    private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set only when a run reaches its end without abort. It decides whether OK returns
		/// DialogResult.OK or Ignore.
		/// </summary>
		private bool thereWasAnimationRunning = false;

		public frmAnimator() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			blnGenerating = false;
			blnAbort = false;
			// Puts the controls in the idle state, which also hides the progress bar.
			this.SetStartButtonState(blnGenerating);
			defaultMaximumSize = this.MaximumSize;
			defaultMinimumSize = this.MinimumSize;
		}

		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAnimator));
			this.cmdAnimate = new System.Windows.Forms.Button();
			this.cmdExit = new System.Windows.Forms.Button();
			this.lstLog = new System.Windows.Forms.ListBox();
			this.grbSettings = new System.Windows.Forms.GroupBox();
			this.trbCameraZoom = new System.Windows.Forms.TrackBar();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.trbCameraDistance = new System.Windows.Forms.TrackBar();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.trbRegionHighlightHeight = new System.Windows.Forms.TrackBar();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.trbFocusHeight = new System.Windows.Forms.TrackBar();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.trbJumpHeight = new System.Windows.Forms.TrackBar();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.trbCameraHeight = new System.Windows.Forms.TrackBar();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.numMinimumHopsBetweenRegions = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.trbPauseLength = new System.Windows.Forms.TrackBar();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.trbSpeed = new System.Windows.Forms.TrackBar();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.grbEstimation = new System.Windows.Forms.GroupBox();
			this.prbProgress = new System.Windows.Forms.ProgressBar();
			this.lblEstimation = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdCancel = new System.Windows.Forms.Button();
			this.grbSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trbCameraZoom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trbCameraDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trbRegionHighlightHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trbFocusHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trbJumpHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trbCameraHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinimumHopsBetweenRegions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trbPauseLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trbSpeed)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.grbEstimation.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdAnimate
			// 
			this.cmdAnimate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdAnimate.Location = new System.Drawing.Point(498, 421);
			this.cmdAnimate.Name = "cmdAnimate";
			this.cmdAnimate.Size = new System.Drawing.Size(75, 55);
			this.cmdAnimate.TabIndex = 4;
			this.cmdAnimate.Text = "&Animate";
			this.toolTip1.SetToolTip(this.cmdAnimate, "Start/stop" + System.Environment.NewLine + "animation" + System.Environment.NewLine + "process");
			this.cmdAnimate.Click += new System.EventHandler(this.cmdAnimate_Click);
			// 
			// cmdExit
			// 
			this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdExit.Location = new System.Drawing.Point(588, 421);
			this.cmdExit.Name = "cmdExit";
			this.cmdExit.TabIndex = 5;
			this.cmdExit.Text = "&OK";
			this.toolTip1.SetToolTip(this.cmdExit, "Return to" + System.Environment.NewLine + "main program" + System.Environment.NewLine + "and commit" + System.Environment.NewLine + "results");
			this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
			// 
			// lstLog
			// 
			this.lstLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lstLog.ColumnWidth = 100;
			this.lstLog.Location = new System.Drawing.Point(12, 12);
			this.lstLog.Name = "lstLog";
			this.lstLog.ScrollAlwaysVisible = true;
			this.lstLog.Size = new System.Drawing.Size(252, 446);
			this.lstLog.TabIndex = 0;
			this.toolTip1.SetToolTip(this.lstLog, "Detailed" + System.Environment.NewLine + "log");
			// 
			// grbSettings
			// 
			this.grbSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.grbSettings.Controls.Add(this.trbCameraZoom);
			this.grbSettings.Controls.Add(this.label23);
			this.grbSettings.Controls.Add(this.label24);
			this.grbSettings.Controls.Add(this.label25);
			this.grbSettings.Controls.Add(this.trbCameraDistance);
			this.grbSettings.Controls.Add(this.label21);
			this.grbSettings.Controls.Add(this.label22);
			this.grbSettings.Controls.Add(this.trbRegionHighlightHeight);
			this.grbSettings.Controls.Add(this.label19);
			this.grbSettings.Controls.Add(this.label20);
			this.grbSettings.Controls.Add(this.trbFocusHeight);
			this.grbSettings.Controls.Add(this.label17);
			this.grbSettings.Controls.Add(this.label18);
			this.grbSettings.Controls.Add(this.trbJumpHeight);
			this.grbSettings.Controls.Add(this.label15);
			this.grbSettings.Controls.Add(this.label16);
			this.grbSettings.Controls.Add(this.trbCameraHeight);
			this.grbSettings.Controls.Add(this.label13);
			this.grbSettings.Controls.Add(this.label14);
			this.grbSettings.Controls.Add(this.numMinimumHopsBetweenRegions);
			this.grbSettings.Controls.Add(this.label12);
			this.grbSettings.Controls.Add(this.trbPauseLength);
			this.grbSettings.Controls.Add(this.label10);
			this.grbSettings.Controls.Add(this.label11);
			this.grbSettings.Controls.Add(this.label9);
			this.grbSettings.Controls.Add(this.label8);
			this.grbSettings.Controls.Add(this.label7);
			this.grbSettings.Controls.Add(this.label2);
			this.grbSettings.Controls.Add(this.trbSpeed);
			this.grbSettings.Controls.Add(this.label4);
			this.grbSettings.Controls.Add(this.label3);
			this.grbSettings.Controls.Add(this.label1);
			this.grbSettings.Controls.Add(this.label5);
			this.grbSettings.Controls.Add(this.label6);
			this.grbSettings.Location = new System.Drawing.Point(276, 8);
			this.grbSettings.Name = "grbSettings";
			this.grbSettings.Size = new System.Drawing.Size(408, 284);
			this.grbSettings.TabIndex = 1;
			this.grbSettings.TabStop = false;
			this.grbSettings.Text = "Settings:";
			this.toolTip1.SetToolTip(this.grbSettings, "Customize" + System.Environment.NewLine + "animation" + System.Environment.NewLine + "parameters");
			// 
			// trbCameraZoom
			// 
			this.trbCameraZoom.AutoSize = false;
			this.trbCameraZoom.LargeChange = 170;
			this.trbCameraZoom.Location = new System.Drawing.Point(216, 132);
			this.trbCameraZoom.Maximum = 1510;
			this.trbCameraZoom.Minimum = 10;
			this.trbCameraZoom.Name = "trbCameraZoom";
			this.trbCameraZoom.Size = new System.Drawing.Size(144, 20);
			this.trbCameraZoom.SmallChange = 85;
			this.trbCameraZoom.TabIndex = 22;
			this.trbCameraZoom.Tag = "trajanje pauze u milisekundama";
			this.trbCameraZoom.TickFrequency = 5;
			this.trbCameraZoom.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(this.trbCameraZoom, "Define \'wideness\' of camera lens." + System.Environment.NewLine + "Zoom in-less objects will be seen." + System.Environment.NewLine + "Zoom out-more objects will be seen with" + System.Environment.NewLine + "perspective distortion.");
			this.trbCameraZoom.Value = 940;
			this.trbCameraZoom.ValueChanged += new System.EventHandler(this.trbCameraZoom_ValueChanged);
			this.trbCameraZoom.Scroll += new System.EventHandler(this.trbCameraZoom_Scroll);
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label23.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label23.Location = new System.Drawing.Point(180, 130);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(54, 16);
			this.label23.TabIndex = 21;
			this.label23.Text = "In";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label23, "Define \'wideness\' of camera lens." + System.Environment.NewLine + "Zoom in-less objects will be seen." + System.Environment.NewLine + "Zoom out-more objects will be seen with" + System.Environment.NewLine + "perspective distortion.");
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label24.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label24.Location = new System.Drawing.Point(336, 130);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(54, 16);
			this.label24.TabIndex = 23;
			this.label24.Text = "Out";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label24, "Define \'wideness\' of camera lens." + System.Environment.NewLine + "Zoom in-less objects will be seen." + System.Environment.NewLine + "Zoom out-more objects will be seen with" + System.Environment.NewLine + "perspective distortion.");
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(12, 130);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(174, 16);
			this.label25.TabIndex = 20;
			this.label25.Text = "Camera zoom:";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label25, "Define \'wideness\' of camera lens." + System.Environment.NewLine + "Zoom in-less objects will be seen." + System.Environment.NewLine + "Zoom out-more objects will be seen with" + System.Environment.NewLine + "perspective distortion.");
			// 
			// trbCameraDistance
			// 
			this.trbCameraDistance.AutoSize = false;
			this.trbCameraDistance.LargeChange = 20;
			this.trbCameraDistance.Location = new System.Drawing.Point(216, 107);
			this.trbCameraDistance.Maximum = 1000;
			this.trbCameraDistance.Minimum = 50;
			this.trbCameraDistance.Name = "trbCameraDistance";
			this.trbCameraDistance.Size = new System.Drawing.Size(144, 20);
			this.trbCameraDistance.SmallChange = 20;
			this.trbCameraDistance.TabIndex = 18;
			this.trbCameraDistance.Tag = "trajanje pauze u milisekundama";
			this.trbCameraDistance.TickFrequency = 5;
			this.trbCameraDistance.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(this.trbCameraDistance, "Minimum distance between" + System.Environment.NewLine + "camera and focus region-charts" + System.Environment.NewLine + "center. (in 3D space units)");
			this.trbCameraDistance.Value = 250;
			this.trbCameraDistance.ValueChanged += new System.EventHandler(this.trbCameraDistance_ValueChanged);
			this.trbCameraDistance.Scroll += new System.EventHandler(this.trbCameraDistance_Scroll);
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label21.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label21.Location = new System.Drawing.Point(180, 105);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(54, 16);
			this.label21.TabIndex = 17;
			this.label21.Text = "Near";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label21, "Minimum distance between" + System.Environment.NewLine + "camera and focus region-charts" + System.Environment.NewLine + "center. (in 3D space units)");
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label22.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label22.Location = new System.Drawing.Point(336, 105);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(54, 16);
			this.label22.TabIndex = 19;
			this.label22.Text = "Far";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label22, "Minimum distance between" + System.Environment.NewLine + "camera and focus region-charts" + System.Environment.NewLine + "center. (in 3D space units)");
			// 
			// trbRegionHighlightHeight
			// 
			this.trbRegionHighlightHeight.AutoSize = false;
			this.trbRegionHighlightHeight.LargeChange = 20;
			this.trbRegionHighlightHeight.Location = new System.Drawing.Point(216, 164);
			this.trbRegionHighlightHeight.Maximum = 1000;
			this.trbRegionHighlightHeight.Name = "trbRegionHighlightHeight";
			this.trbRegionHighlightHeight.Size = new System.Drawing.Size(144, 20);
			this.trbRegionHighlightHeight.SmallChange = 20;
			this.trbRegionHighlightHeight.TabIndex = 14;
			this.trbRegionHighlightHeight.Tag = "trajanje pauze u milisekundama";
			this.trbRegionHighlightHeight.TickFrequency = 5;
			this.trbRegionHighlightHeight.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trbRegionHighlightHeight.Value = 300;
			this.trbRegionHighlightHeight.Visible = false;
			this.trbRegionHighlightHeight.ValueChanged += new System.EventHandler(this.trbRegionHighlightHeight_ValueChanged);
			this.trbRegionHighlightHeight.Scroll += new System.EventHandler(this.trbRegionHighlightHeight_Scroll);
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label19.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label19.Location = new System.Drawing.Point(180, 160);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(54, 16);
			this.label19.TabIndex = 13;
			this.label19.Text = "Low";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label19.Visible = false;
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label20.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label20.Location = new System.Drawing.Point(336, 160);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(54, 16);
			this.label20.TabIndex = 15;
			this.label20.Text = "High";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label20.Visible = false;
			// 
			// trbFocusHeight
			// 
			this.trbFocusHeight.AutoSize = false;
			this.trbFocusHeight.LargeChange = 20;
			this.trbFocusHeight.Location = new System.Drawing.Point(216, 82);
			this.trbFocusHeight.Maximum = 500;
			this.trbFocusHeight.Name = "trbFocusHeight";
			this.trbFocusHeight.Size = new System.Drawing.Size(144, 20);
			this.trbFocusHeight.SmallChange = 20;
			this.trbFocusHeight.TabIndex = 10;
			this.trbFocusHeight.Tag = "trajanje pauze u milisekundama";
			this.trbFocusHeight.TickFrequency = 5;
			this.trbFocusHeight.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(this.trbFocusHeight, "How high will be camera focus point" + System.Environment.NewLine + "when focusing region-chart. Focus point" + System.Environment.NewLine + "is located exactly in the center of" + System.Environment.NewLine + "region-chart but it can be moved" + System.Environment.NewLine + "verticaly up. (in 3D space" + System.Environment.NewLine + "units)");
			this.trbFocusHeight.Value = 50;
			this.trbFocusHeight.ValueChanged += new System.EventHandler(this.trbFocusHeight_ValueChanged);
			this.trbFocusHeight.Scroll += new System.EventHandler(this.trbFocusHeight_Scroll);
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label17.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label17.Location = new System.Drawing.Point(180, 80);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 16);
			this.label17.TabIndex = 9;
			this.label17.Text = "Low";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label17, "How high will be camera focus point" + System.Environment.NewLine + "when focusing region-chart. Focus point" + System.Environment.NewLine + "is located exactly in the center of" + System.Environment.NewLine + "region-chart but it can be moved" + System.Environment.NewLine + "verticaly up. (in 3D space" + System.Environment.NewLine + "units)");
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label18.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label18.Location = new System.Drawing.Point(336, 80);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(54, 16);
			this.label18.TabIndex = 11;
			this.label18.Text = "High";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label18, "How high will be camera focus point" + System.Environment.NewLine + "when focusing region-chart. Focus point" + System.Environment.NewLine + "is located exactly in the center of" + System.Environment.NewLine + "region-chart but it can be moved" + System.Environment.NewLine + "verticaly up. (in 3D space" + System.Environment.NewLine + "units)");
			// 
			// trbJumpHeight
			// 
			this.trbJumpHeight.AutoSize = false;
			this.trbJumpHeight.LargeChange = 20;
			this.trbJumpHeight.Location = new System.Drawing.Point(216, 57);
			this.trbJumpHeight.Maximum = 1000;
			this.trbJumpHeight.Name = "trbJumpHeight";
			this.trbJumpHeight.Size = new System.Drawing.Size(144, 20);
			this.trbJumpHeight.SmallChange = 20;
			this.trbJumpHeight.TabIndex = 6;
			this.trbJumpHeight.Tag = "trajanje pauze u milisekundama";
			this.trbJumpHeight.TickFrequency = 5;
			this.trbJumpHeight.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(this.trbJumpHeight, "When \'flying\' from first region-chart" + System.Environment.NewLine + "to second region-chart how high" + System.Environment.NewLine + "will camera go. (in 3D space" + System.Environment.NewLine + "units)");
			this.trbJumpHeight.Value = 400;
			this.trbJumpHeight.ValueChanged += new System.EventHandler(this.trbJumpHeight_ValueChanged);
			this.trbJumpHeight.Scroll += new System.EventHandler(this.trbJumpHeight_Scroll);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label15.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label15.Location = new System.Drawing.Point(180, 55);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 16);
			this.label15.TabIndex = 5;
			this.label15.Text = "Low";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label15, "When \'flying\' from first region-chart" + System.Environment.NewLine + "to second region-chart how high" + System.Environment.NewLine + "will camera go. (in 3D space" + System.Environment.NewLine + "units)");
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label16.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label16.Location = new System.Drawing.Point(336, 55);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 16);
			this.label16.TabIndex = 7;
			this.label16.Text = "High";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label16, "When \'flying\' from first region-chart" + System.Environment.NewLine + "to second region-chart how high" + System.Environment.NewLine + "will camera go. (in 3D space" + System.Environment.NewLine + "units)");
			// 
			// trbCameraHeight
			// 
			this.trbCameraHeight.AutoSize = false;
			this.trbCameraHeight.LargeChange = 20;
			this.trbCameraHeight.Location = new System.Drawing.Point(216, 32);
			this.trbCameraHeight.Maximum = 1000;
			this.trbCameraHeight.Name = "trbCameraHeight";
			this.trbCameraHeight.Size = new System.Drawing.Size(144, 20);
			this.trbCameraHeight.SmallChange = 20;
			this.trbCameraHeight.TabIndex = 2;
			this.trbCameraHeight.Tag = "trajanje pauze u milisekundama";
			this.trbCameraHeight.TickFrequency = 5;
			this.trbCameraHeight.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(this.trbCameraHeight, "Vertical height at which camera" + System.Environment.NewLine + "will stop animation and look" + System.Environment.NewLine + "at region-chart" + System.Environment.NewLine + "(in 3D space units)");
			this.trbCameraHeight.Value = 200;
			this.trbCameraHeight.ValueChanged += new System.EventHandler(this.trbCameraHeight_ValueChanged);
			this.trbCameraHeight.Scroll += new System.EventHandler(this.trbCameraHeight_Scroll);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label13.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label13.Location = new System.Drawing.Point(180, 30);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 16);
			this.label13.TabIndex = 1;
			this.label13.Text = "Low";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label13, "Vertical height at which camera" + System.Environment.NewLine + "will stop animation and look" + System.Environment.NewLine + "at region-chart" + System.Environment.NewLine + "(in 3D space units)");
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label14.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label14.Location = new System.Drawing.Point(336, 30);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 16);
			this.label14.TabIndex = 3;
			this.label14.Text = "High";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label14, "Vertical height at which camera" + System.Environment.NewLine + "will stop animation and look" + System.Environment.NewLine + "at region-chart" + System.Environment.NewLine + "(in 3D space units)");
			// 
			// numMinimumHopsBetweenRegions
			// 
			this.numMinimumHopsBetweenRegions.Location = new System.Drawing.Point(300, 188);
			this.numMinimumHopsBetweenRegions.Minimum = new decimal(new int[] {
																																					2,
																																					0,
																																					0,
																																					0});
			this.numMinimumHopsBetweenRegions.Name = "numMinimumHopsBetweenRegions";
			this.numMinimumHopsBetweenRegions.Size = new System.Drawing.Size(60, 20);
			this.numMinimumHopsBetweenRegions.TabIndex = 25;
			this.numMinimumHopsBetweenRegions.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.numMinimumHopsBetweenRegions, "Each \"flight\" between two region-charts is" + System.Environment.NewLine + "divided into X steps. Minimum" + System.Environment.NewLine + "number of steps constraints minimum" + System.Environment.NewLine + "number of steps (frames) between" + System.Environment.NewLine + "two regions. Good for \"short flights\"" + System.Environment.NewLine + "where start and destination regions" + System.Environment.NewLine + "are near.");
			this.numMinimumHopsBetweenRegions.Value = new decimal(new int[] {
																																				12,
																																				0,
																																				0,
																																				0});
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(12, 192);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(276, 16);
			this.label12.TabIndex = 24;
			this.label12.Text = "Minimum number of steps between two regions:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label12, "Each \"flight\" between two region-charts is" + System.Environment.NewLine + "divided into X steps. Minimum" + System.Environment.NewLine + "number of steps constraints minimum" + System.Environment.NewLine + "number of steps (frames) between" + System.Environment.NewLine + "two regions. Good for \"short flights\"" + System.Environment.NewLine + "where start and destination regions" + System.Environment.NewLine + "are near.");
			// 
			// trbPauseLength
			// 
			this.trbPauseLength.AutoSize = false;
			this.trbPauseLength.LargeChange = 250;
			this.trbPauseLength.Location = new System.Drawing.Point(216, 224);
			this.trbPauseLength.Maximum = 5000;
			this.trbPauseLength.Name = "trbPauseLength";
			this.trbPauseLength.Size = new System.Drawing.Size(144, 20);
			this.trbPauseLength.SmallChange = 250;
			this.trbPauseLength.TabIndex = 28;
			this.trbPauseLength.Tag = "trajanje pauze u milisekundama";
			this.trbPauseLength.TickFrequency = 5;
			this.trbPauseLength.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(this.trbPauseLength, "Time in milliseconds of \"still\"" + System.Environment.NewLine + "picture when camera is at" + System.Environment.NewLine + "nearest point relative to focused" + System.Environment.NewLine + "region-chart.");
			this.trbPauseLength.Value = 1500;
			this.trbPauseLength.ValueChanged += new System.EventHandler(this.trbPauseLength_ValueChanged);
			this.trbPauseLength.Scroll += new System.EventHandler(this.trbPauseLength_Scroll);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label10.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label10.Location = new System.Drawing.Point(180, 224);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 16);
			this.label10.TabIndex = 27;
			this.label10.Text = "Short";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label10, "Time in milliseconds of \"still\"" + System.Environment.NewLine + "picture when camera is at" + System.Environment.NewLine + "nearest point relative to focused" + System.Environment.NewLine + "region-chart.");
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label11.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label11.Location = new System.Drawing.Point(336, 224);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 16);
			this.label11.TabIndex = 29;
			this.label11.Text = "Long";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label11, "Time in milliseconds of \"still\"" + System.Environment.NewLine + "picture when camera is at" + System.Environment.NewLine + "nearest point relative to focused" + System.Environment.NewLine + "region-chart.");
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 224);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(108, 16);
			this.label9.TabIndex = 26;
			this.label9.Text = "Pause length:";
			this.toolTip1.SetToolTip(this.label9, "Time in milliseconds of \"still\"" + System.Environment.NewLine + "picture when camera is at" + System.Environment.NewLine + "nearest point relative to focused" + System.Environment.NewLine + "region-chart.");
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 160);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(174, 16);
			this.label8.TabIndex = 12;
			this.label8.Text = "Region highlight height:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label8.Visible = false;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 80);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(174, 16);
			this.label7.TabIndex = 8;
			this.label7.Text = "Focus height:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label7, "How high will be camera focus point" + System.Environment.NewLine + "when focusing region-chart. Focus point" + System.Environment.NewLine + "is located exactly in the center of" + System.Environment.NewLine + "region-chart but it can be moved" + System.Environment.NewLine + "verticaly up. (in 3D space" + System.Environment.NewLine + "units)");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 105);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(174, 16);
			this.label2.TabIndex = 16;
			this.label2.Text = "Distance from Camera to Chart:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label2, "Minimum distance between" + System.Environment.NewLine + "camera and focus region-charts" + System.Environment.NewLine + "center. (in 3D space units)");
			// 
			// trbSpeed
			// 
			this.trbSpeed.AutoSize = false;
			this.trbSpeed.LargeChange = 1;
			this.trbSpeed.Location = new System.Drawing.Point(216, 252);
			this.trbSpeed.Maximum = 100;
			this.trbSpeed.Minimum = 5;
			this.trbSpeed.Name = "trbSpeed";
			this.trbSpeed.Size = new System.Drawing.Size(144, 20);
			this.trbSpeed.TabIndex = 32;
			this.trbSpeed.TickFrequency = 5;
			this.trbSpeed.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip1.SetToolTip(this.trbSpeed, "Coeficient defining \"flying\"" + System.Environment.NewLine + "speed between camera.");
			this.trbSpeed.Value = 20;
			this.trbSpeed.ValueChanged += new System.EventHandler(this.trbSpeed_ValueChanged);
			this.trbSpeed.Scroll += new System.EventHandler(this.trbSpeed_Scroll);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 252);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(108, 16);
			this.label4.TabIndex = 30;
			this.label4.Text = "Animation speed:";
			this.toolTip1.SetToolTip(this.label4, "Coeficient defining \"flying\"" + System.Environment.NewLine + "speed between camera.");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 55);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(174, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Jump height:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label3, "When \'flying\' from first region-chart" + System.Environment.NewLine + "to second region-chart how high" + System.Environment.NewLine + "will camera go. (in 3D space" + System.Environment.NewLine + "units)");
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(174, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Camera height:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label1, "Vertical height at which camera" + System.Environment.NewLine + "will stop animation and look" + System.Environment.NewLine + "at region-chart" + System.Environment.NewLine + "(in 3D space units)");
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label5.Location = new System.Drawing.Point(180, 252);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 16);
			this.label5.TabIndex = 31;
			this.label5.Text = "Slow";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label5, "Coeficient defining \"flying\"" + System.Environment.NewLine + "speed between camera.");
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
			this.label6.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label6.Location = new System.Drawing.Point(336, 252);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 16);
			this.label6.TabIndex = 33;
			this.label6.Text = "Fast";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label6, "Coeficient defining \"flying\"" + System.Environment.NewLine + "speed between camera.");
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox2.Controls.Add(this.picPreview);
			this.groupBox2.Location = new System.Drawing.Point(276, 304);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(180, 157);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Preview:";
			// 
			// picPreview
			// 
			this.picPreview.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.picPreview.Location = new System.Drawing.Point(12, 24);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(156, 116);
			this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picPreview.TabIndex = 0;
			this.picPreview.TabStop = false;
			this.toolTip1.SetToolTip(this.picPreview, "Current" + System.Environment.NewLine + "frame");
			// 
			// grbEstimation
			// 
			this.grbEstimation.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.grbEstimation.Controls.Add(this.prbProgress);
			this.grbEstimation.Controls.Add(this.lblEstimation);
			this.grbEstimation.Location = new System.Drawing.Point(468, 304);
			this.grbEstimation.Name = "grbEstimation";
			this.grbEstimation.Size = new System.Drawing.Size(216, 93);
			this.grbEstimation.TabIndex = 3;
			this.grbEstimation.TabStop = false;
			this.grbEstimation.Text = "Status:";
			// 
			// prbProgress
			// 
			this.prbProgress.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.prbProgress.Location = new System.Drawing.Point(8, 65);
			this.prbProgress.Name = "prbProgress";
			this.prbProgress.Size = new System.Drawing.Size(200, 20);
			this.prbProgress.Step = 1;
			this.prbProgress.TabIndex = 1;
			this.toolTip1.SetToolTip(this.prbProgress, "Percentage" + System.Environment.NewLine + "done");
			// 
			// lblEstimation
			// 
			this.lblEstimation.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.lblEstimation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblEstimation.Location = new System.Drawing.Point(12, 20);
			this.lblEstimation.Name = "lblEstimation";
			this.lblEstimation.Size = new System.Drawing.Size(192, 39);
			this.lblEstimation.TabIndex = 0;
			this.lblEstimation.Text = "n/a";
			this.lblEstimation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.lblEstimation, "Estimated" + System.Environment.NewLine + "time" + System.Environment.NewLine + "left");
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(588, 452);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "&Cancel";
			this.toolTip1.SetToolTip(this.cmdCancel, "Return to" + System.Environment.NewLine + "main program" + System.Environment.NewLine + "and drop" + System.Environment.NewLine + "results");
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// frmAnimator
			// 
			this.AcceptButton = this.cmdExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(692, 492);
			this.ControlBox = false;
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.grbEstimation);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.grbSettings);
			this.Controls.Add(this.lstLog);
			this.Controls.Add(this.cmdExit);
			this.Controls.Add(this.cmdAnimate);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(550, 500);
			this.Name = "frmAnimator";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Map Animator";
			this.grbSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trbCameraZoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trbCameraDistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trbRegionHighlightHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trbFocusHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trbJumpHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trbCameraHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinimumHopsBetweenRegions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trbPauseLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trbSpeed)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.grbEstimation.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region GeoChart related code...
		//
		// Logic for running calculation in the background
		//
		public delegate void delegateCreateAVIAsync(delegateAbortCreateAVI abortCallback);
		public delegate bool delegateAbortCreateAVI();

		/// <summary>
		/// The one button both starts and aborts. While a run is going, a click only raises
		/// blnAbort; the frame loop sees it before its next frame, and the renderer sees it through
		/// its abort callback.
		/// </summary>
		private void cmdAnimate_Click(object sender, System.EventArgs e) {
			if (blnGenerating) {
				this.lblEstimation.Text = "Aborting...";
				blnAbort = true;
				return;
			}

			this.lblEstimation.Text = "Calculating...";
			this.scheduleGenerating();
		}

		/// <summary>
		/// The blnGenerating check keeps a second run from starting while one is in progress.
		/// </summary>
		private void scheduleGenerating() {
			if (!blnGenerating) {
				blnGenerating = true;
				blnAbort = false;
				this.SetStartButtonState(blnGenerating);
				
				delegateCreateAVIAsync d = new delegateCreateAVIAsync(this.CreateAVI);
				// CreateAVI is started on a thread-pool thread and hands its work to the form's
				// thread. The delegate itself is passed as state so the callback can retrieve it.
				d.BeginInvoke(new delegateAbortCreateAVI(AbortGeneratingResult), new AsyncCallback(ResultGeneratingCallbackMethodAVI), d);
			}
		}

		/// <summary>
		/// Runs when the pool thread finishes. Its first pass hands itself to the form's thread and
		/// returns.
		/// </summary>
		private void ResultGeneratingCallbackMethodAVI(IAsyncResult ar) {
			// The form is only touched on its own thread.
			if (this.InvokeRequired) {
				this.Invoke(new AsyncCallback(ResultGeneratingCallbackMethodAVI), new object[] { ar });
				return;
			}
			delegateCreateAVIAsync d = (delegateCreateAVIAsync)ar.AsyncState;
			this.Text = this.formTitle;
			if (blnAbort) {
				this.lblEstimation.Text = "Aborted";
			} else {
				this.lblEstimation.Text = "Done";
			}
			// A run that failed made no video; EndInvoke hands on its error.
			try {
				// EndInvoke rethrows any exception raised by CreateAVI, including one carried back
				// from the form's thread by Invoke. Its message then replaces the Done or Aborted
				// text.
				d.EndInvoke(ar);
			} catch (Exception ex) {
				this.lblEstimation.Text = "Error: " + ex.GetBaseException().Message;
			}
			// Both flags are cleared only here, so the button stays in its Abort role until the
			// run's callback has run.
			blnAbort = false;

			blnGenerating = false;
			this.SetStartButtonState(blnGenerating);

			//Now resize the window so it will be same as it was before.
			this.MaximumSize = defaultMaximumSize;
			this.MinimumSize = defaultMinimumSize;
		}
		
		private void CreateAVI(delegateAbortCreateAVI abortCallback) {
			// The animation touches the form, which is only done on its own thread; the form's
			// messages are handled between frames.
			if (this.InvokeRequired) {
				this.Invoke(new delegateCreateAVIAsync(CreateAVI), new object[] { abortCallback });
				return;
			}
			// The chart comes from a static field of the main form, so the render changes that
			// chart's camera.
			CommonGeoChart chart = frmMain.chart;
			
			// Collect all regions, set them into right order and assign them into flightposition array.
			int regionKeysLen = this.regionKeys.GetLength(0);
			ArrayList lst = new ArrayList();

			lstLog.Items.Clear();
			// Every key gets a position: X and Z are the chart position plus its offset, and Y is
			// the region's top, its base altitude plus its height. Only visible regions go into
			// the list, in key order.
			for (int i = 0; i < regionKeysLen; i++) {
				ObjectPosition op = new ObjectPosition();
				op.regionKey = regionKeys[i];
				op.positionX = chart.Region[regionKeys[i]].Chart.PositionX + chart.Region[regionKeys[i]].Chart.Offset.moveRight;
				op.positionY = chart.Region[regionKeys[i]].BaseAltitude + chart.Region[regionKeys[i]].Height;
				op.positionZ = chart.Region[regionKeys[i]].Chart.PositionZ + chart.Region[regionKeys[i]].Chart.Offset.moveForward;
				
				if (this.regionsVisibility[i]) {
					lst.Add(op);
				}
			}
			// The first visible region is added again at the end, so the flight returns to where
			// it started. With no visible region, lst[0] throws, and the error reaches the
			// callback through EndInvoke.
			lst.Add(lst[0]);

			ObjectPosition[] regions = new ObjectPosition[lst.Count];
			for (int i = 0; i < regions.GetLength(0); i++) {
				regions[i] = (ObjectPosition)lst[i];
			}

			// The route is computed from the current slider values, which cannot change during the
			// run because grbSettings is disabled.
			this.fp = FlightSimulator.CreateFlightRouteJumper(regions, this.CameraDistance, this.JumpHeight, (float)this.Speed, this.MinimumHopsBetweenRegions, this.RegionHighlightHeight, this.FocusHeight, this.CameraHeight);

			lstLog.BeginUpdate();
			// One log line is written per step, with the step number shown 1-based. Each step's
			// index matches the list row that the frame loop selects.
			for (int i = 0; i < this.fp.GetLength(0); i++) {
				lstLog.Items.Add(this.fp[i].slideNo.ToString() + ". " + chart.Region[this.fp[i].startingObjKey].Name2nd + "=>" + chart.Region[this.fp[i].endingObjKey].Name2nd + ", step: " + (this.fp[i].subSlideNo + 1).ToString() + ", CAMERA(" + this.fp[i].cameraX + ", " + this.fp[i].cameraY + ", " + this.fp[i].cameraZ +"), FOCUS(" + this.fp[i].focusX + ", " + this.fp[i].focusY + ", " + this.fp[i].focusZ +"), angles(" + this.fp[i].angleX + ", " + this.fp[i].angleY + ", " + this.fp[i].angleZ +")");
			}
			lstLog.EndUpdate();

			// Prepare for time calculation...
			long ticks = DateTime.Now.Ticks;

			// Prepare for AVI recording...
			AviWriter writer = new AviWriter();
			// The writer is sized to the chart. The returned bitmap is the buffer that each
			// AddFrame call writes out.
			Bitmap frame = writer.Open(outputFile, (uint)this.framesPerSecond, chart.Width, chart.Height);

			int pause = 1;
			// Gives the number of frames that fill the pause. At 25 fps a frame lasts 40 ms, so
			// the default 1500 ms gives ceil(37.5) = 38 frames. A pause of 0 gives 0, so steps
			// that start a hop then write no frame at all.
			pause = (int)Math.Ceiling((double)PauseLength / (double)((double)1000 / (double)this.framesPerSecond));

			for (int i = 0; i < this.fp.GetLength(0) && !blnAbort; i++) {
				lstLog.SelectedIndex = i;
				this.Text = "Frame " + (i + 1) + " of " + this.fp.GetLength(0);

				Graphics gTarget = Graphics.FromImage(frame);

				chart.Camera.Position = new Point3D(this.fp[i].cameraX, this.fp[i].cameraY, this.fp[i].cameraZ);
				chart.Camera.Orientation = new Vector3D(this.fp[i].angleX, this.fp[i].angleY, this.fp[i].angleZ);
				chart.Camera.FieldOfView = CameraZoom;
				// The renderer receives the abort check too, so it can stop during a long render.
				Bitmap pic = chart.GetBitmap(new delegateAbortGetBitmap(this.AbortGeneratingResult), false);

				Graphics gPreview = this.picPreview.CreateGraphics();
				gPreview.DrawImage(pic, gPreview.VisibleClipBounds, new RectangleF(0, 0, pic.Width, pic.Height), GraphicsUnit.Pixel);
				gPreview.Dispose();

				Rectangle from = new Rectangle(0, 0, pic.Width, pic.Height);
				// The rendered picture lands vertically mirrored in the writer's frame bitmap, whose
				// rows an AVI keeps from the bottom up. It is flipped first, because libgdiplus draws
				// nothing from a source rectangle of negative height.
				pic.RotateFlip(RotateFlipType.RotateNoneFlipY);

				gTarget.DrawImage(pic, from, from, GraphicsUnit.Pixel);

				// The first step of each hop (subSlideNo 0) is written pause times to hold the
				// still picture; every other step is written once.
				for (int j = 0; j < ((this.fp[i].subSlideNo == 0)? pause : 1); j++) {
					writer.AddFrame();
				}

				double percent = (double)((double)(i + 1)/(double)this.fp.GetLength(0));

				long curTicks = DateTime.Now.Ticks;
				long elapsedTicks = curTicks - ticks;
				// The total time is extrapolated from the share done so far. For example, 10 of
				// 100 frames after 20 s gives a total of 200 s and 180 s left, which shows as
				// "Time left: 3min".
				double totalTicks =(double)((double)elapsedTicks / percent);
				double estimatedTicks = totalTicks - elapsedTicks;
				double estimatedSeconds = Math.Round((double)(estimatedTicks / 10000000), 0);
				double estimatedHours = Math.Floor(estimatedSeconds / 3600);
				double estimatedSeconds2 = Math.Floor(estimatedSeconds % 3600);
				double estimatedMinutes = Math.Floor(estimatedSeconds2 / 60);

				this.prbProgress.Value = (int)(percent * 100);
				// DoEvents lets the form handle an Abort click and repaint between frames.
				Application.DoEvents();
				// The estimate is shown only from the fifth frame on.
				if (i > 3) {
					this.lblEstimation.Text = "Time left: " + ((estimatedHours > 0)? System.Environment.NewLine + estimatedHours.ToString() + "hr " : "") + ((estimatedMinutes > 0)? estimatedMinutes.ToString() + "min" : "") + ((estimatedMinutes == 0 && estimatedHours == 0)? "<1min" : "");		
				}
			}

			if (!blnAbort) {
				this.thereWasAnimationRunning = true;
			}

			// The writer is closed after an abort as well, so the file holds the frames written up
			// to that point.
			writer.Close();
		}
		
		private bool AbortGeneratingResult() {
			return blnAbort;
		}

		/// <summary>
		/// Only Animate/Abort stays usable while a run is in progress. The progress bar is reset
		/// and shown only during a run.
		/// </summary>
		private void SetStartButtonState(bool toWorkingState) {
			this.cmdAnimate.Text = (toWorkingState? "&Abort" : "&Animate");
			this.cmdExit.Enabled = !toWorkingState;
			this.cmdCancel.Enabled = !toWorkingState;
			this.grbSettings.Enabled = !toWorkingState;
			this.lstLog.Enabled = !toWorkingState;
			this.prbProgress.Value = 0;
			this.prbProgress.Visible = toWorkingState;
		}
		#endregion

		private void trbJumpHeight_ValueChanged(object sender, System.EventArgs e) {
		}

		private void trbCameraHeight_ValueChanged(object sender, System.EventArgs e) {
		
		}

		private void trbFocusHeight_ValueChanged(object sender, System.EventArgs e) {
		
		}

		private void trbRegionHighlightHeight_ValueChanged(object sender, System.EventArgs e) {
		
		}

		private void trbCameraDistance_ValueChanged(object sender, System.EventArgs e) {
		
		}

		private void trbCameraZoom_ValueChanged(object sender, System.EventArgs e) {
		
		}

		private void trbPauseLength_ValueChanged(object sender, System.EventArgs e) {
		
		}

		private void trbSpeed_ValueChanged(object sender, System.EventArgs e) {
		
		}

		/// <summary>
		/// The Scroll handlers refresh the tooltips on user drags, while the property setters
		/// refresh them for changes made in code.
		/// </summary>
		private void trbSpeed_Scroll(object sender, System.EventArgs e) {
			this.SpeedUpdateTooltip(((TrackBar)sender).Value);
		}

		private void trbPauseLength_Scroll(object sender, System.EventArgs e) {
			this.PauseLengthUpdateTooltip(((TrackBar)sender).Value);
		}

		/// <summary>
		/// The zoom handler passes the converted zoom rather than the raw trackbar value, because
		/// the tooltip formula expects the zoom itself.
		/// </summary>
		private void trbCameraZoom_Scroll(object sender, System.EventArgs e) {
			this.CameraZoomUpdateTooltip(this.CameraZoom);
		}

		private void trbCameraDistance_Scroll(object sender, System.EventArgs e) {
			this.CameraDistanceUpdateTooltip(((TrackBar)sender).Value);
		}

		private void trbRegionHighlightHeight_Scroll(object sender, System.EventArgs e) {
			this.RegionHighlightHeightUpdateTooltip(((TrackBar)sender).Value);
		}

		private void trbFocusHeight_Scroll(object sender, System.EventArgs e) {
			this.FocusHeightUpdateTooltip(((TrackBar)sender).Value);
		}

		private void trbJumpHeight_Scroll(object sender, System.EventArgs e) {
			this.JumpHeightUpdateTooltip(((TrackBar)sender).Value);
		}

		private void trbCameraHeight_Scroll(object sender, System.EventArgs e) {
			this.CameraHeightUpdateTooltip(((TrackBar)sender).Value);
		}

		/// <summary>
		/// OK returns DialogResult.OK only after a run has finished, otherwise Ignore. The form is
		/// hidden rather than closed.
		/// </summary>
		private void cmdExit_Click(object sender, System.EventArgs e) {
			this.DialogResult = (this.thereWasAnimationRunning) ? DialogResult.OK : DialogResult.Ignore;
			this.Hide();
		}

		/// <summary>
		/// Cancel returns DialogResult.Cancel whether or not a video was made.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Hide();			
		}
	}
}
