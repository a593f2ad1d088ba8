/*
 * Configures the resolution, quality, preview and distribution controls on frmMain, setting their
 * layout, captions, tooltips, resource images and event handlers.
 */
#region langUsing
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Web;
using System.Web.Mail;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
#endregion

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	public partial class frmMain : System.Windows.Forms.Form
	{


		#region programInitializeComponent



		/// <summary>
		/// Images come from frmMain's resources by key, so each key must match an entry there;
		/// Premium quality and file target start checked.
		/// </summary>
		private void InitializeComponentPart4()
			{
				System.Resources.ResourceManager Res = new System.Resources.ResourceManager(typeof(frmMain));
				this.radioButtonRes800_600.Text = "&800 x 600 pixels";
				this.toolTip1.SetToolTip(this.radioButtonRes800_600, "Picture dimensions\r\nwill be 800 by 600\r\npixels");
				this.radioButtonRes800_600.Enter += new System.EventHandler(this.radioButtonRes800_600_Enter);
				this.radioButtonRes800_600.MouseEnter += new System.EventHandler(this.radioButtonRes800_600_MouseEnter);
				this.radioButtonRes800_600.Leave += new System.EventHandler(this.radioButtonRes800_600_Leave);
				this.radioButtonRes800_600.MouseLeave += new System.EventHandler(this.radioButtonRes800_600_MouseLeave);
				this.radioButtonRes800_600.CheckedChanged += new System.EventHandler(this.radioButtonRes800_600_CheckedChanged);
				// 
				// radioButtonRes640_480
				// 
				this.radioButtonRes640_480.Location = new System.Drawing.Point(24, 40);
				this.radioButtonRes640_480.Name = "radioButtonRes640_480";
				this.radioButtonRes640_480.Size = new System.Drawing.Size(162, 24);
				this.radioButtonRes640_480.TabIndex = 1;
				this.radioButtonRes640_480.Text = "&640 x 480 pixels";
				this.toolTip1.SetToolTip(this.radioButtonRes640_480, "Picture dimensions\r\nwill be 640 by 480\r\npixels");
				this.radioButtonRes640_480.Enter += new System.EventHandler(this.radioButtonRes640_480_Enter);
				this.radioButtonRes640_480.MouseEnter += new System.EventHandler(this.radioButtonRes640_480_MouseEnter);
				this.radioButtonRes640_480.Leave += new System.EventHandler(this.radioButtonRes640_480_Leave);
				this.radioButtonRes640_480.MouseLeave += new System.EventHandler(this.radioButtonRes640_480_MouseLeave);
				this.radioButtonRes640_480.CheckedChanged += new System.EventHandler(this.radioButtonRes640_480_CheckedChanged);
				// 
				// label36
				// 
				this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
				this.label36.Location = new System.Drawing.Point(12, 20);
				this.label36.Name = "label36";
				this.label36.Size = new System.Drawing.Size(174, 20);
				this.label36.TabIndex = 0;
				this.label36.Text = "Low\r\nresolution";
				// 
				// groupBox1
				// 
				this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
				this.groupBox1.BackColor = System.Drawing.Color.Gainsboro;
				this.groupBox1.Controls.Add(this.pictureBoxPremium);
				this.groupBox1.Controls.Add(this.radioButtonModePremium);
				this.groupBox1.Controls.Add(this.pictureBoxNormal);
				this.groupBox1.Controls.Add(this.radioButtonModeNormal);
				this.groupBox1.Controls.Add(this.pictureBoxDraft);
				this.groupBox1.Controls.Add(this.radioButtonModeDraft);
				this.groupBox1.Location = new System.Drawing.Point(228, 20);
				this.groupBox1.Name = "groupBox1";
				this.groupBox1.Size = new System.Drawing.Size(180, 152);
				this.groupBox1.TabIndex = 1;
				this.groupBox1.TabStop = false;
				this.groupBox1.Text = "Output &quality: ";
				// 
				// pictureBoxPremium
				// 
				this.pictureBoxPremium.BackgroundImage = ((System.Drawing.Image)(Res.GetObject("pictureBoxPremium.BackgroundImage")));
				this.pictureBoxPremium.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.pictureBoxPremium.Location = new System.Drawing.Point(12, 100);
				this.pictureBoxPremium.Name = "pictureBoxPremium";
				this.pictureBoxPremium.Size = new System.Drawing.Size(32, 32);
				this.pictureBoxPremium.TabIndex = 2;
				this.pictureBoxPremium.TabStop = false;
				this.pictureBoxPremium.Click += new System.EventHandler(this.pictureBoxPremium_Click);
				// 
				// radioButtonModePremium
				// 
				this.radioButtonModePremium.Checked = true;
				this.radioButtonModePremium.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
				this.radioButtonModePremium.Location = new System.Drawing.Point(54, 104);
				this.radioButtonModePremium.Name = "radioButtonModePremium";
				this.radioButtonModePremium.Size = new System.Drawing.Size(120, 24);
				this.radioButtonModePremium.TabIndex = 2;
				this.radioButtonModePremium.TabStop = true;
				this.radioButtonModePremium.Text = "Pre&mium";
				this.toolTip1.SetToolTip(this.radioButtonModePremium, "Very good\r\npicture quality");
				this.radioButtonModePremium.CheckedChanged += new System.EventHandler(this.radioButtonModePremium_CheckedChanged);
				// 
				// pictureBoxNormal
				// 
				this.pictureBoxNormal.BackgroundImage = ((System.Drawing.Image)(Res.GetObject("pictureBoxNormal.BackgroundImage")));
				this.pictureBoxNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.pictureBoxNormal.Location = new System.Drawing.Point(12, 60);
				this.pictureBoxNormal.Name = "pictureBoxNormal";
				this.pictureBoxNormal.Size = new System.Drawing.Size(32, 32);
				this.pictureBoxNormal.TabIndex = 1;
				this.pictureBoxNormal.TabStop = false;
				this.pictureBoxNormal.Click += new System.EventHandler(this.pictureBoxNormal_Click);
				// 
				// radioButtonModeNormal
				// 
				this.radioButtonModeNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
				this.radioButtonModeNormal.Location = new System.Drawing.Point(54, 64);
				this.radioButtonModeNormal.Name = "radioButtonModeNormal";
				this.radioButtonModeNormal.Size = new System.Drawing.Size(108, 24);
				this.radioButtonModeNormal.TabIndex = 1;
				this.radioButtonModeNormal.Text = "Norm&al";
				this.toolTip1.SetToolTip(this.radioButtonModeNormal, "Normal quality\r\nand still fast\r\npicture generation");
				this.radioButtonModeNormal.CheckedChanged += new System.EventHandler(this.radioButtonModeNormal_CheckedChanged);
				// 
				// pictureBoxDraft
				// 
				this.pictureBoxDraft.BackgroundImage = ((System.Drawing.Image)(Res.GetObject("pictureBoxDraft.BackgroundImage")));
				this.pictureBoxDraft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.pictureBoxDraft.Location = new System.Drawing.Point(12, 20);
				this.pictureBoxDraft.Name = "pictureBoxDraft";
				this.pictureBoxDraft.Size = new System.Drawing.Size(32, 32);
				this.pictureBoxDraft.TabIndex = 0;
				this.pictureBoxDraft.TabStop = false;
				this.pictureBoxDraft.Click += new System.EventHandler(this.pictureBoxDraft_Click);
				// 
				// radioButtonModeDraft
				// 
				this.radioButtonModeDraft.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
				this.radioButtonModeDraft.Location = new System.Drawing.Point(54, 24);
				this.radioButtonModeDraft.Name = "radioButtonModeDraft";
				this.radioButtonModeDraft.Size = new System.Drawing.Size(108, 24);
				this.radioButtonModeDraft.TabIndex = 0;
				this.radioButtonModeDraft.Text = "&Draft";
				this.toolTip1.SetToolTip(this.radioButtonModeDraft, "Low quality\r\nbut fast picture\r\ngeneration");
				this.radioButtonModeDraft.CheckedChanged += new System.EventHandler(this.radioButtonModeDraft_CheckedChanged);
				// 
				// tabResult
				// 
				this.tabResult.BackColor = System.Drawing.SystemColors.Control;
				this.tabResult.Controls.Add(this.pbrProgressP);
				this.tabResult.Controls.Add(this.cmdGenerateAbort);
				this.tabResult.Controls.Add(this.pnlResultPreview);
				this.tabResult.Controls.Add(this.cmdResultPrev);
				this.tabResult.Controls.Add(this.cmdResultNExt);
				this.tabResult.Controls.Add(this.lblPreviewWarning);
				this.tabResult.ImageIndex = 3;
				this.tabResult.Location = new System.Drawing.Point(4, 39);
				this.tabResult.Name = "tabResult";
				this.tabResult.Size = new System.Drawing.Size(764, 455);
				this.tabResult.TabIndex = 4;
				this.tabResult.Text = "Preview";
				this.tabResult.ToolTipText = "Preview how map and charts will realy look";
				this.tabResult.Enter += new System.EventHandler(this.tabResult_Enter);
				this.tabResult.Paint += new System.Windows.Forms.PaintEventHandler(this.tabResult_Paint);
				// 
				// pbrProgressP
				// 
				this.pbrProgressP.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.pbrProgressP.Location = new System.Drawing.Point(13, 405);
				this.pbrProgressP.Name = "pbrProgressP";
				this.pbrProgressP.Size = new System.Drawing.Size(347, 28);
				this.pbrProgressP.Step = 1;
				this.pbrProgressP.TabIndex = 13;
				this.pbrProgressP.Visible = false;
				// 
				// cmdGenerateAbort
				// 
				this.cmdGenerateAbort.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
				this.cmdGenerateAbort.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(191)), ((System.Byte)(155)));
				this.cmdGenerateAbort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold);
				this.cmdGenerateAbort.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(139)), ((System.Byte)(53)), ((System.Byte)(12)));
				this.cmdGenerateAbort.Location = new System.Drawing.Point(372, 404);
				this.cmdGenerateAbort.Name = "cmdGenerateAbort";
				this.cmdGenerateAbort.Size = new System.Drawing.Size(135, 30);
				this.cmdGenerateAbort.TabIndex = 3;
				this.cmdGenerateAbort.Text = "&Preview";
				this.toolTip1.SetToolTip(this.cmdGenerateAbort, "Start/stop\r\ngenerating\r\npreview\r\npicture");
				this.cmdGenerateAbort.Click += new System.EventHandler(this.cmdGenerateAbort_Click);
				// 
				// pnlResultPreview
				// 
				this.pnlResultPreview.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.pnlResultPreview.AutoScroll = true;
				this.pnlResultPreview.BackColor = System.Drawing.Color.Gainsboro;
				this.pnlResultPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.pnlResultPreview.Controls.Add(this.bmpResult);
				this.pnlResultPreview.Location = new System.Drawing.Point(12, 12);
				this.pnlResultPreview.Name = "pnlResultPreview";
				this.pnlResultPreview.Size = new System.Drawing.Size(738, 384);
				this.pnlResultPreview.TabIndex = 0;
				// 
				// bmpResult
				// 
				this.bmpResult.BackColor = System.Drawing.Color.LightGray;
				this.bmpResult.Location = new System.Drawing.Point(0, 0);
				this.bmpResult.Name = "bmpResult";
				this.bmpResult.Size = new System.Drawing.Size(640, 480);
				this.bmpResult.TabIndex = 5;
				this.bmpResult.TabStop = false;
				this.bmpResult.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bmpResult_MouseMove);
				// 
				// cmdResultPrev
				// 
				this.cmdResultPrev.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
				this.cmdResultPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
				this.cmdResultPrev.Location = new System.Drawing.Point(558, 404);
				this.cmdResultPrev.Name = "cmdResultPrev";
				this.cmdResultPrev.Size = new System.Drawing.Size(90, 30);
				this.cmdResultPrev.TabIndex = 1;
				this.cmdResultPrev.Text = "<< &Previous";
				this.toolTip1.SetToolTip(this.cmdResultPrev, "Go to previous\r\nprogram step");
				this.cmdResultPrev.Click += new System.EventHandler(this.cmdResultPrev_Click);
				// 
				// cmdResultNExt
				// 
				this.cmdResultNExt.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
				this.cmdResultNExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
				this.cmdResultNExt.Location = new System.Drawing.Point(660, 404);
				this.cmdResultNExt.Name = "cmdResultNExt";
				this.cmdResultNExt.Size = new System.Drawing.Size(90, 30);
				this.cmdResultNExt.TabIndex = 2;
				this.cmdResultNExt.Text = "&Next >>";
				this.toolTip1.SetToolTip(this.cmdResultNExt, "Go to next\r\nprogram step");
				this.cmdResultNExt.Click += new System.EventHandler(this.cmdResultNExt_Click);
				// 
				// lblPreviewWarning
				// 
				this.lblPreviewWarning.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.lblPreviewWarning.ForeColor = System.Drawing.Color.Firebrick;
				this.lblPreviewWarning.Location = new System.Drawing.Point(10, 421);
				this.lblPreviewWarning.Name = "lblPreviewWarning";
				this.lblPreviewWarning.Size = new System.Drawing.Size(290, 16);
				this.lblPreviewWarning.TabIndex = 12;
				this.lblPreviewWarning.Text = "NOTE: When process of generating\r\nchart is taking place\r\npreview window is disabl" +
					"ed";
				this.lblPreviewWarning.Visible = false;
				// 
				// tabSendTo
				// 
				this.tabSendTo.Controls.Add(this.groupBox9);
				this.tabSendTo.Controls.Add(this.cmdSendToPrev);
				this.tabSendTo.Controls.Add(this.cmdSendToExit);
				this.tabSendTo.Controls.Add(this.grbTarget);
				this.tabSendTo.Controls.Add(this.grbOutputFormat);
				this.tabSendTo.ImageIndex = 8;
				this.tabSendTo.Location = new System.Drawing.Point(4, 39);
				this.tabSendTo.Name = "tabSendTo";
				this.tabSendTo.Size = new System.Drawing.Size(764, 455);
				this.tabSendTo.TabIndex = 5;
				this.tabSendTo.Text = "Distribution";
				this.tabSendTo.ToolTipText = "Define in what form, how and to whom map will be distributed";
				// 
				// groupBox9
				// 
				this.groupBox9.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.groupBox9.Controls.Add(this.pbrProgress);
				this.groupBox9.Controls.Add(this.listBoxProgress);
				this.groupBox9.Controls.Add(this.lblProgress);
				this.groupBox9.Controls.Add(this.panel7);
				this.groupBox9.Controls.Add(this.label32);
				this.groupBox9.Controls.Add(this.cmdGeneratePersistent);
				this.groupBox9.Location = new System.Drawing.Point(558, 20);
				this.groupBox9.Name = "groupBox9";
				this.groupBox9.Size = new System.Drawing.Size(186, 372);
				this.groupBox9.TabIndex = 4;
				this.groupBox9.TabStop = false;
				this.groupBox9.Text = "Output creation: ";
				// 
				// pbrProgress
				// 
				this.pbrProgress.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.pbrProgress.Location = new System.Drawing.Point(18, 284);
				this.pbrProgress.Name = "pbrProgress";
				this.pbrProgress.Size = new System.Drawing.Size(150, 16);
				this.pbrProgress.Step = 1;
				this.pbrProgress.TabIndex = 5;
				this.pbrProgress.Visible = false;
				// 
				// listBoxProgress
				// 
				this.listBoxProgress.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.listBoxProgress.HorizontalScrollbar = true;
				this.listBoxProgress.Location = new System.Drawing.Point(18, 24);
				this.listBoxProgress.Name = "listBoxProgress";
				this.listBoxProgress.ScrollAlwaysVisible = true;
				this.listBoxProgress.Size = new System.Drawing.Size(147, 173);
				this.listBoxProgress.TabIndex = 1;
				this.toolTip1.SetToolTip(this.listBoxProgress, "Detailed log\r\nevidence");
				// 
				// lblProgress
				// 
				this.lblProgress.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
				this.lblProgress.Location = new System.Drawing.Point(18, 236);
				this.lblProgress.Name = "lblProgress";
				this.lblProgress.Size = new System.Drawing.Size(150, 44);
				this.lblProgress.TabIndex = 4;
				this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// 
				// panel7
				// 
				this.panel7.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.panel7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
				this.panel7.Location = new System.Drawing.Point(18, 208);
				this.panel7.Name = "panel7";
				this.panel7.Size = new System.Drawing.Size(150, 4);
				this.panel7.TabIndex = 2;
				// 
				// label32
				// 
				this.label32.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
				this.label32.Location = new System.Drawing.Point(12, 216);
				this.label32.Name = "label32";
				this.label32.Size = new System.Drawing.Size(150, 16);
				this.label32.TabIndex = 3;
				this.label32.Text = "Progress:";
				// 
				// cmdGeneratePersistent
				// 
				this.cmdGeneratePersistent.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
				this.cmdGeneratePersistent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(191)), ((System.Byte)(155)));
				this.cmdGeneratePersistent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
				this.cmdGeneratePersistent.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(139)), ((System.Byte)(53)), ((System.Byte)(12)));
				this.cmdGeneratePersistent.Location = new System.Drawing.Point(18, 316);
				this.cmdGeneratePersistent.Name = "cmdGeneratePersistent";
				this.cmdGeneratePersistent.Size = new System.Drawing.Size(150, 40);
				this.cmdGeneratePersistent.TabIndex = 0;
				this.cmdGeneratePersistent.Text = "&Generate";
				this.toolTip1.SetToolTip(this.cmdGeneratePersistent, "Start-stop picture/animation\r\ngeneration process and stores\r\nit into file or emai" +
					"l\r\n(depending on selected options)");
				this.cmdGeneratePersistent.Click += new System.EventHandler(this.cmdGeneratePersistent_Click);
				// 
				// cmdSendToPrev
				// 
				this.cmdSendToPrev.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
				this.cmdSendToPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
				this.cmdSendToPrev.Location = new System.Drawing.Point(558, 404);
				this.cmdSendToPrev.Name = "cmdSendToPrev";
				this.cmdSendToPrev.Size = new System.Drawing.Size(90, 30);
				this.cmdSendToPrev.TabIndex = 2;
				this.cmdSendToPrev.Text = "<< &Previous";
				this.toolTip1.SetToolTip(this.cmdSendToPrev, "Go to previous\r\nprogram step");
				this.cmdSendToPrev.Click += new System.EventHandler(this.cmdSendToPrev_Click);
				// 
				// cmdSendToExit
				// 
				this.cmdSendToExit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
				this.cmdSendToExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
				this.cmdSendToExit.Location = new System.Drawing.Point(660, 404);
				this.cmdSendToExit.Name = "cmdSendToExit";
				this.cmdSendToExit.Size = new System.Drawing.Size(90, 30);
				this.cmdSendToExit.TabIndex = 3;
				this.cmdSendToExit.Text = "E&xit";
				this.toolTip1.SetToolTip(this.cmdSendToExit, "Finish\r\nprogram");
				this.cmdSendToExit.Click += new System.EventHandler(this.cmdSendToExit_Click);
				// 
				// grbTarget
				// 
				this.grbTarget.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
				this.grbTarget.BackColor = System.Drawing.Color.Gainsboro;
				this.grbTarget.Controls.Add(this.txtTargetEmailBody);
				this.grbTarget.Controls.Add(this.label45);
				this.grbTarget.Controls.Add(this.txtTargetEmailSubject);
				this.grbTarget.Controls.Add(this.labelZIPoutputNote);
				this.grbTarget.Controls.Add(this.checkBoxZIPoutput);
				this.grbTarget.Controls.Add(this.panel2);
				this.grbTarget.Controls.Add(this.txtTargetEmailToList);
				this.grbTarget.Controls.Add(this.cmdChooseTargetPathFile);
				this.grbTarget.Controls.Add(this.txtTargetPathFile);
				this.grbTarget.Controls.Add(this.pictureBoxTargetIsEmail);
				this.grbTarget.Controls.Add(this.radioButtonTargetIsEmail);
				this.grbTarget.Controls.Add(this.pictureBoxTargetIsFile);
				this.grbTarget.Controls.Add(this.radioButtonTargetIsFile);
				this.grbTarget.Controls.Add(this.label26);
				this.grbTarget.Location = new System.Drawing.Point(18, 232);
				this.grbTarget.Name = "grbTarget";
				this.grbTarget.Size = new System.Drawing.Size(522, 208);
				this.grbTarget.TabIndex = 1;
				this.grbTarget.TabStop = false;
				this.grbTarget.Text = "Target: ";
				// 
				// txtTargetEmailBody
				// 
				this.txtTargetEmailBody.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.txtTargetEmailBody.Location = new System.Drawing.Point(168, 120);
				this.txtTargetEmailBody.MaxLength = 8000;
				this.txtTargetEmailBody.Multiline = true;
				this.txtTargetEmailBody.Name = "txtTargetEmailBody";
				this.txtTargetEmailBody.Size = new System.Drawing.Size(336, 32);
				this.txtTargetEmailBody.TabIndex = 8;
				this.txtTargetEmailBody.Text = "";
				this.toolTip1.SetToolTip(this.txtTargetEmailBody, "Body of\r\nemail\r\nmessage");
				// 
				// label45
				// 
				this.label45.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
				this.label45.Location = new System.Drawing.Point(96, 120);
				this.label45.Name = "label45";
				this.label45.Size = new System.Drawing.Size(83, 20);
				this.label45.TabIndex = 7;
				this.label45.Text = "E-mail Body";
				this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// 
				// txtTargetEmailSubject
				// 
				this.txtTargetEmailSubject.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.txtTargetEmailSubject.Location = new System.Drawing.Point(168, 96);
				this.txtTargetEmailSubject.MaxLength = 50;
				this.txtTargetEmailSubject.Name = "txtTargetEmailSubject";
				this.txtTargetEmailSubject.Size = new System.Drawing.Size(198, 20);
				this.txtTargetEmailSubject.TabIndex = 6;
				this.txtTargetEmailSubject.Text = "";
				this.toolTip1.SetToolTip(this.txtTargetEmailSubject, "Email subject\r\nthat will be\r\nset in email");
				// 
				// labelZIPoutputNote
				// 
				this.labelZIPoutputNote.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.labelZIPoutputNote.ForeColor = System.Drawing.Color.Firebrick;
				this.labelZIPoutputNote.Location = new System.Drawing.Point(18, 188);
				this.labelZIPoutputNote.Name = "labelZIPoutputNote";
				this.labelZIPoutputNote.Size = new System.Drawing.Size(492, 16);
				this.labelZIPoutputNote.TabIndex = 11;
				this.labelZIPoutputNote.Text = "NOTE:   If .ZIP option is checked receiver must have deZIP utility to open packag" +
					"e.";
				this.labelZIPoutputNote.Visible = false;
				// 
				// checkBoxZIPoutput
				// 
				this.checkBoxZIPoutput.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.checkBoxZIPoutput.Location = new System.Drawing.Point(18, 164);
				this.checkBoxZIPoutput.Name = "checkBoxZIPoutput";
				this.checkBoxZIPoutput.Size = new System.Drawing.Size(492, 24);
				this.checkBoxZIPoutput.TabIndex = 10;
				this.checkBoxZIPoutput.Text = "Put results into .&ZIP package to save memory (smaller files) and time (faster do" +
					"wnload).";
				this.checkBoxZIPoutput.CheckedChanged += new System.EventHandler(this.checkBoxZIPoutput_CheckedChanged);
				// 
				// panel2
				// 
				this.panel2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.panel2.Location = new System.Drawing.Point(18, 156);
				this.panel2.Name = "panel2";
				this.panel2.Size = new System.Drawing.Size(486, 4);
				this.panel2.TabIndex = 9;
				// 
				// txtTargetEmailToList
				// 
				this.txtTargetEmailToList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.txtTargetEmailToList.Location = new System.Drawing.Point(168, 72);
				this.txtTargetEmailToList.MaxLength = 300;
				this.txtTargetEmailToList.Multiline = true;
				this.txtTargetEmailToList.Name = "txtTargetEmailToList";
				this.txtTargetEmailToList.Size = new System.Drawing.Size(336, 20);
				this.txtTargetEmailToList.TabIndex = 4;
				this.txtTargetEmailToList.Text = "";
				this.toolTip1.SetToolTip(this.txtTargetEmailToList, "List of email addresses\r\nseparated by commas to whom\r\nthe file will be sent.");
				// 
				// cmdChooseTargetPathFile
				// 
				this.cmdChooseTargetPathFile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
				this.cmdChooseTargetPathFile.BackColor = System.Drawing.Color.WhiteSmoke;
				this.cmdChooseTargetPathFile.Location = new System.Drawing.Point(482, 24);
				this.cmdChooseTargetPathFile.Name = "cmdChooseTargetPathFile";
				this.cmdChooseTargetPathFile.Size = new System.Drawing.Size(22, 20);
				this.cmdChooseTargetPathFile.TabIndex = 2;
				this.cmdChooseTargetPathFile.Text = "...";
				this.cmdChooseTargetPathFile.TextAlign = System.Drawing.ContentAlignment.TopLeft;
				this.toolTip1.SetToolTip(this.cmdChooseTargetPathFile, "Choose\r\noutput\r\nfile.");
				this.cmdChooseTargetPathFile.Click += new System.EventHandler(this.cmdChooseTargetPathFile_Click);
				// 
				// txtTargetPathFile
				// 
				this.txtTargetPathFile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.txtTargetPathFile.Location = new System.Drawing.Point(168, 24);
				this.txtTargetPathFile.MaxLength = 250;
				this.txtTargetPathFile.Multiline = true;
				this.txtTargetPathFile.Name = "txtTargetPathFile";
				this.txtTargetPathFile.Size = new System.Drawing.Size(312, 38);
				this.txtTargetPathFile.TabIndex = 1;
				this.txtTargetPathFile.Text = "";
				this.toolTip1.SetToolTip(this.txtTargetPathFile, "Path and name (without extension)\r\nof output file. If file already\r\nexists it will" +
					" be overwritten");
				// 
				// pictureBoxTargetIsEmail
				// 
				this.pictureBoxTargetIsEmail.Image = ((System.Drawing.Image)(Res.GetObject("pictureBoxTargetIsEmail.Image")));
				this.pictureBoxTargetIsEmail.Location = new System.Drawing.Point(12, 68);
				this.pictureBoxTargetIsEmail.Name = "pictureBoxTargetIsEmail";
				this.pictureBoxTargetIsEmail.Size = new System.Drawing.Size(32, 32);
				this.pictureBoxTargetIsEmail.TabIndex = 6;
				this.pictureBoxTargetIsEmail.TabStop = false;
				this.pictureBoxTargetIsEmail.Click += new System.EventHandler(this.pictureBoxTargetIsEmail_Click);
				// 
				// radioButtonTargetIsEmail
				// 
				this.radioButtonTargetIsEmail.Location = new System.Drawing.Point(49, 72);
				this.radioButtonTargetIsEmail.Name = "radioButtonTargetIsEmail";
				this.radioButtonTargetIsEmail.Size = new System.Drawing.Size(142, 24);
				this.radioButtonTargetIsEmail.TabIndex = 3;
				this.radioButtonTargetIsEmail.Text = "Send as &e-mail to:";
				this.toolTip1.SetToolTip(this.radioButtonTargetIsEmail, "Picture/animation will be\r\nsent by email to recepients.\r\nOutlook (or other CDO" +
					"\r\nproduct) must be\r\nlocaly installed.");
				this.radioButtonTargetIsEmail.Click += new System.EventHandler(this.radioButtonTargetIsEmail_Click);
				// 
				// pictureBoxTargetIsFile
				// 
				this.pictureBoxTargetIsFile.BackColor = System.Drawing.Color.Black;
				this.pictureBoxTargetIsFile.Image = ((System.Drawing.Image)(Res.GetObject("pictureBoxTargetIsFile.Image")));
				this.pictureBoxTargetIsFile.Location = new System.Drawing.Point(12, 20);
				this.pictureBoxTargetIsFile.Name = "pictureBoxTargetIsFile";
				this.pictureBoxTargetIsFile.Size = new System.Drawing.Size(32, 32);
				this.pictureBoxTargetIsFile.TabIndex = 0;
				this.pictureBoxTargetIsFile.TabStop = false;
				this.pictureBoxTargetIsFile.Click += new System.EventHandler(this.pictureBoxTargetIsFile_Click);
				// 
				// radioButtonTargetIsFile
				// 
				this.radioButtonTargetIsFile.Checked = true;
				this.radioButtonTargetIsFile.Location = new System.Drawing.Point(49, 24);
				this.radioButtonTargetIsFile.Name = "radioButtonTargetIsFile";
				this.radioButtonTargetIsFile.Size = new System.Drawing.Size(142, 24);
				this.radioButtonTargetIsFile.TabIndex = 0;
				this.radioButtonTargetIsFile.TabStop = true;
				this.radioButtonTargetIsFile.Text = "Save as &file:";
				this.toolTip1.SetToolTip(this.radioButtonTargetIsFile, "Picture/animation will\r\nbe saved to file");
				this.radioButtonTargetIsFile.Click += new System.EventHandler(this.radioButtonTargetIsFile_Click);
				// 
				// label26
				// 
				this.label26.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
				this.label26.Location = new System.Drawing.Point(91, 96);
				this.label26.Name = "label26";
				this.label26.Size = new System.Drawing.Size(83, 20);
				this.label26.TabIndex = 5;
				this.label26.Text = "E-mail Subject";
				this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// 
				// grbOutputFormat
				// 
				this.grbOutputFormat.BackColor = System.Drawing.Color.Gainsboro;
				this.grbOutputFormat.Controls.Add(this.pictureBoxOutputFormatWMF);
				this.grbOutputFormat.Controls.Add(this.radioButtonOutputFormatWMF);
				this.grbOutputFormat.Controls.Add(this.pictureBoxOutputFormatGIF);
				this.grbOutputFormat.Controls.Add(this.radioButtonOutputFormatGIF);
				this.grbOutputFormat.Controls.Add(this.pictureBoxOutputFormatPNG);
				this.grbOutputFormat.Controls.Add(this.radioButtonOutputFormatPNG);
				this.grbOutputFormat.Controls.Add(this.pictureBoxOutputFormatTIFF);
				this.grbOutputFormat.Controls.Add(this.radioButtonOutputFormatTIFF);
				this.grbOutputFormat.Controls.Add(this.label15);
				this.grbOutputFormat.Controls.Add(this.label11);
				this.grbOutputFormat.Controls.Add(this.pictureBoxOutputFormatBMP);
				this.grbOutputFormat.Controls.Add(this.radioButtonOutputFormatBMP);
				this.grbOutputFormat.Controls.Add(this.pictureBoxOutputFormatAVI);
				this.grbOutputFormat.Controls.Add(this.radioButtonOutputFormatAVI);
				this.grbOutputFormat.Controls.Add(this.pictureBoxOutputFormatSmartChart);
				this.grbOutputFormat.Controls.Add(this.radioButtonOutputFormatSmartChart);
				this.grbOutputFormat.Controls.Add(this.pictureBoxOutputFormatJPG);
				this.grbOutputFormat.Controls.Add(this.radioButtonOutputFormatJPG);
				this.grbOutputFormat.Location = new System.Drawing.Point(18, 20);
				this.grbOutputFormat.Name = "grbOutputFormat";
				this.grbOutputFormat.Size = new System.Drawing.Size(522, 200);
				this.grbOutputFormat.TabIndex = 0;
				this.grbOutputFormat.TabStop = false;
				this.grbOutputFormat.Text = "Output format: ";
				// 
				// pictureBoxOutputFormatWMF
				// 
				this.pictureBoxOutputFormatWMF.Image = ((System.Drawing.Image)(Res.GetObject("pictureBoxOutputFormatWMF.Image")));
				this.pictureBoxOutputFormatWMF.Location = new System.Drawing.Point(336, 64);
				this.pictureBoxOutputFormatWMF.Name = "pictureBoxOutputFormatWMF";
				this.pictureBoxOutputFormatWMF.Size = new System.Drawing.Size(32, 32);
				this.pictureBoxOutputFormatWMF.TabIndex = 15;
				this.pictureBoxOutputFormatWMF.TabStop = false;
				this.pictureBoxOutputFormatWMF.Click += new System.EventHandler(this.pictureBoxOutputFormatWMF_Click);
				// 
				// radioButtonOutputFormatWMF
				// 
				this.radioButtonOutputFormatWMF.Location = new System.Drawing.Point(372, 68);
				this.radioButtonOutputFormatWMF.Name = "radioButtonOutputFormatWMF";
				this.radioButtonOutputFormatWMF.Size = new System.Drawing.Size(136, 24);
				this.radioButtonOutputFormatWMF.TabIndex = 14;
				this.radioButtonOutputFormatWMF.Text = "Picture  (&WMF)";
				this.toolTip1.SetToolTip(this.radioButtonOutputFormatWMF, "Picture will be\r\ngenerated in WMF\r\nformat");
				// 
				// pictureBoxOutputFormatGIF
				// 
				this.pictureBoxOutputFormatGIF.Image = ((System.Drawing.Image)(Res.GetObject("pictureBoxOutputFormatGIF.Image")));
				this.pictureBoxOutputFormatGIF.Location = new System.Drawing.Point(336, 24);
				this.pictureBoxOutputFormatGIF.Name = "pictureBoxOutputFormatGIF";
				this.pictureBoxOutputFormatGIF.Size = new System.Drawing.Size(32, 32);
				this.pictureBoxOutputFormatGIF.TabIndex = 13;
				this.pictureBoxOutputFormatGIF.TabStop = false;
				this.pictureBoxOutputFormatGIF.Click += new System.EventHandler(this.pictureBoxOutputFormatGIF_Click);
				// 
				// radioButtonOutputFormatGIF
				// 
				this.radioButtonOutputFormatGIF.Location = new System.Drawing.Point(372, 28);
				this.radioButtonOutputFormatGIF.Name = "radioButtonOutputFormatGIF";
				this.radioButtonOutputFormatGIF.Size = new System.Drawing.Size(136, 24);
				this.radioButtonOutputFormatGIF.TabIndex = 12;
				this.radioButtonOutputFormatGIF.Text = "Picture  (&GIF)";
				this.toolTip1.SetToolTip(this.radioButtonOutputFormatGIF, "Picture will be\r\ngenerated in GIF\r\nformat");
				// 
				// pictureBoxOutputFormatPNG
				// 
				this.pictureBoxOutputFormatPNG.Image = ((System.Drawing.Image)(Res.GetObject("pictureBoxOutputFormatPNG.Image")));
				this.pictureBoxOutputFormatPNG.Location = new System.Drawing.Point(174, 64);
				this.pictureBoxOutputFormatPNG.Name = "pictureBoxOutputFormatPNG";
				this.pictureBoxOutputFormatPNG.Size = new System.Drawing.Size(32, 32);
				this.pictureBoxOutputFormatPNG.TabIndex = 11;
				this.pictureBoxOutputFormatPNG.TabStop = false;
				this.pictureBoxOutputFormatPNG.Click += new System.EventHandler(this.pictureBoxOutputFormatPNG_Click);
				// 
				// radioButtonOutputFormatPNG
				// 
				this.radioButtonOutputFormatPNG.Location = new System.Drawing.Point(210, 68);
				this.radioButtonOutputFormatPNG.Name = "radioButtonOutputFormatPNG";
				this.radioButtonOutputFormatPNG.Size = new System.Drawing.Size(136, 24);
				this.radioButtonOutputFormatPNG.TabIndex = 10;
				this.radioButtonOutputFormatPNG.Text = "Picture  (&PNG)";
				this.toolTip1.SetToolTip(this.radioButtonOutputFormatPNG, "Picture will be\r\ngenerated in PNG\r\nformat");
				// 
				// pictureBoxOutputFormatTIFF
				// 
				this.pictureBoxOutputFormatTIFF.Image = ((System.Drawing.Image)(Res.GetObject("pictureBoxOutputFormatTIFF.Image")));
				this.pictureBoxOutputFormatTIFF.Location = new System.Drawing.Point(174, 24);
				this.pictureBoxOutputFormatTIFF.Name = "pictureBoxOutputFormatTIFF";
				this.pictureBoxOutputFormatTIFF.Size = new System.Drawing.Size(32, 32);
				this.pictureBoxOutputFormatTIFF.TabIndex = 9;
				this.pictureBoxOutputFormatTIFF.TabStop = false;
				this.pictureBoxOutputFormatTIFF.Click += new System.EventHandler(this.pictureBoxOutputFormatTIFF_Click);
				// 
				// radioButtonOutputFormatTIFF
				// 
				this.radioButtonOutputFormatTIFF.Location = new System.Drawing.Point(210, 28);
				this.radioButtonOutputFormatTIFF.Name = "radioButtonOutputFormatTIFF";
				this.radioButtonOutputFormatTIFF.Size = new System.Drawing.Size(136, 24);
				this.radioButtonOutputFormatTIFF.TabIndex = 8;
				this.radioButtonOutputFormatTIFF.Text = "Picture  (&TIFF)";
				this.toolTip1.SetToolTip(this.radioButtonOutputFormatTIFF, "Picture will be\r\ngenerated in TIFF\r\nformat");
				// 
				// label15
				// 
				this.label15.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
				this.label15.Location = new System.Drawing.Point(192, 144);
				this.label15.Name = "label15";
				this.label15.Size = new System.Drawing.Size(318, 52);
				this.label15.TabIndex = 7;
			}
		#endregion

	}
}
