/*
 * Sets layout, default values and event handlers for the worksheet grid, its buttons, and the
 * camera, light and zoom controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using System.Xml;
using Microsoft.Win32;
using System.IO; using System.Xml.Serialization;
using Com.MelvoLor.GeoChart.EasyChart3DGeo;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	public partial class frmMain : System.Windows.Forms.Form
	{

				/// <summary>
				/// Decimal arrays ending in -2147483648 set the sign bit, so minimums such as
				/// {181,0,0,-2147483648} mean -181.
				/// </summary>
				private void InitializeComponentPart2()
		{
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(764, 399);
			this.panel4.TabIndex = 0;
			this.dataGridWorksheet.AllowDrop = true;
			this.dataGridWorksheet.AllowNavigation = false;
			this.dataGridWorksheet.AllowSorting = false;
			this.dataGridWorksheet.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dataGridWorksheet.CaptionVisible = false;
			this.dataGridWorksheet.DataMember = "";
			this.dataGridWorksheet.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridWorksheet.Location = new System.Drawing.Point(18, 20);
			this.dataGridWorksheet.Name = "dataGridWorksheet";
			this.dataGridWorksheet.Size = new System.Drawing.Size(726, 360);
			this.dataGridWorksheet.TabIndex = 1;
			this.dataGridWorksheet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridWorksheet_MouseUp);
			this.dataGridWorksheet.CurrentCellChanged += new System.EventHandler(this.dataGridWorksheet_CurrentCellChanged);
			this.dataGridWorksheet.Enter += new System.EventHandler(this.dataGridWorksheet_Enter);
			this.lblWorksheetPosition.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblWorksheetPosition.BackColor = System.Drawing.SystemColors.Control;
			this.lblWorksheetPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblWorksheetPosition.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblWorksheetPosition.Location = new System.Drawing.Point(24, 4);
			this.lblWorksheetPosition.Name = "lblWorksheetPosition";
			this.lblWorksheetPosition.Size = new System.Drawing.Size(720, 8);
			this.lblWorksheetPosition.TabIndex = 0;
			this.panel3.Controls.Add(this.cmdWorksheetClear);
			this.panel3.Controls.Add(this.cmdWorksheetCopy);
			this.panel3.Controls.Add(this.cmdWorksheetPaste);
			this.panel3.Controls.Add(this.cmdWorksheetPrev);
			this.panel3.Controls.Add(this.cmdWorksheetNext);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 399);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(764, 56);
			this.panel3.TabIndex = 1;
			this.cmdWorksheetClear.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.cmdWorksheetClear.Location = new System.Drawing.Point(174, 5);
			this.cmdWorksheetClear.Name = "cmdWorksheetClear";
			this.cmdWorksheetClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdWorksheetClear.Size = new System.Drawing.Size(114, 30);
			this.cmdWorksheetClear.TabIndex = 2;
			this.cmdWorksheetClear.Text = "Cl&ear worksheet";
			this.toolTip1.SetToolTip(this.cmdWorksheetClear, "Set all worksheet cell\r\nvalues to zero");
			this.cmdWorksheetClear.Click += new System.EventHandler(this.cmdWorksheetClear_Click);
			this.cmdWorksheetCopy.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.cmdWorksheetCopy.CausesValidation = false;
			this.cmdWorksheetCopy.Location = new System.Drawing.Point(18, 5);
			this.cmdWorksheetCopy.Name = "cmdWorksheetCopy";
			this.cmdWorksheetCopy.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdWorksheetCopy.Size = new System.Drawing.Size(66, 30);
			this.cmdWorksheetCopy.TabIndex = 0;
			this.cmdWorksheetCopy.Text = "&Copy";
			this.toolTip1.SetToolTip(this.cmdWorksheetCopy, "Store data\r\nentered in\r\nworksheet to\r\nClipboard");
			this.cmdWorksheetCopy.Click += new System.EventHandler(this.cmdWorksheetCopy_Click);
			this.cmdWorksheetPaste.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.cmdWorksheetPaste.CausesValidation = false;
			this.cmdWorksheetPaste.Location = new System.Drawing.Point(96, 5);
			this.cmdWorksheetPaste.Name = "cmdWorksheetPaste";
			this.cmdWorksheetPaste.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdWorksheetPaste.Size = new System.Drawing.Size(66, 30);
			this.cmdWorksheetPaste.TabIndex = 1;
			this.cmdWorksheetPaste.Text = "P&aste";
			this.toolTip1.SetToolTip(this.cmdWorksheetPaste, "Fetch data on\r\nClipboard into\r\nworksheet");
			this.cmdWorksheetPaste.Click += new System.EventHandler(this.cmdWorksheetPaste_Click);
			this.cmdWorksheetPrev.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmdWorksheetPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cmdWorksheetPrev.Location = new System.Drawing.Point(558, 5);
			this.cmdWorksheetPrev.Name = "cmdWorksheetPrev";
			this.cmdWorksheetPrev.Size = new System.Drawing.Size(90, 30);
			this.cmdWorksheetPrev.TabIndex = 3;
			this.cmdWorksheetPrev.Text = "<< &Previous";
			this.toolTip1.SetToolTip(this.cmdWorksheetPrev, "Go to previous\r\nprogram step");
			this.cmdWorksheetPrev.Click += new System.EventHandler(this.cmdWorksheetPrev_Click);
			this.cmdWorksheetNext.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmdWorksheetNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cmdWorksheetNext.Location = new System.Drawing.Point(660, 5);
			this.cmdWorksheetNext.Name = "cmdWorksheetNext";
			this.cmdWorksheetNext.Size = new System.Drawing.Size(90, 30);
			this.cmdWorksheetNext.TabIndex = 4;
			this.cmdWorksheetNext.Text = "&Next >>";
			this.toolTip1.SetToolTip(this.cmdWorksheetNext, "Go to next\r\nprogram step");
			this.cmdWorksheetNext.Click += new System.EventHandler(this.cmdWorksheetNext_Click);
			this.tabChartType.Controls.Add(this.txtWizardSupportCT);
			this.tabChartType.Controls.Add(this.picWizardStepCTMonitor);
			this.tabChartType.Controls.Add(this.cmdChartTypePrev);
			this.tabChartType.Controls.Add(this.cmdChartTypeNext);
			this.tabChartType.Controls.Add(this.groupBox7);
			this.tabChartType.Controls.Add(this.groupBox5);
			this.tabChartType.Controls.Add(this.groupBox2);
			this.tabChartType.ImageIndex = 4;
			this.tabChartType.Location = new System.Drawing.Point(4, 39);
			this.tabChartType.Name = "tabChartType";
			this.tabChartType.Size = new System.Drawing.Size(764, 455);
			this.tabChartType.TabIndex = 2;
			this.tabChartType.Text = "Chart type";
			this.tabChartType.ToolTipText = "Choose general map and chart settings";
			this.tabChartType.Validating += new System.ComponentModel.CancelEventHandler(this.tabChartType_Validating);
			this.txtWizardSupportCT.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.txtWizardSupportCT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWizardSupportCT.Location = new System.Drawing.Point(564, 148);
			this.txtWizardSupportCT.Multiline = true;
			this.txtWizardSupportCT.Name = "txtWizardSupportCT";
			this.txtWizardSupportCT.ReadOnly = true;
			this.txtWizardSupportCT.Size = new System.Drawing.Size(179, 140);
			this.txtWizardSupportCT.TabIndex = 3;
			this.txtWizardSupportCT.Text = "";
			this.toolTip1.SetToolTip(this.txtWizardSupportCT, "Help\r\ninstructions");
			this.picWizardStepCTMonitor.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.picWizardStepCTMonitor.BackColor = System.Drawing.Color.WhiteSmoke;
			this.picWizardStepCTMonitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picWizardStepCTMonitor.Location = new System.Drawing.Point(564, 24);
			this.picWizardStepCTMonitor.Name = "picWizardStepCTMonitor";
			this.picWizardStepCTMonitor.Size = new System.Drawing.Size(179, 125);
			this.picWizardStepCTMonitor.TabIndex = 13;
			this.picWizardStepCTMonitor.TabStop = false;
			this.toolTip1.SetToolTip(this.picWizardStepCTMonitor, "Help\r\nscreen");
			this.cmdChartTypePrev.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdChartTypePrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cmdChartTypePrev.Location = new System.Drawing.Point(558, 404);
			this.cmdChartTypePrev.Name = "cmdChartTypePrev";
			this.cmdChartTypePrev.Size = new System.Drawing.Size(90, 30);
			this.cmdChartTypePrev.TabIndex = 4;
			this.cmdChartTypePrev.Text = "<< &Previous";
			this.toolTip1.SetToolTip(this.cmdChartTypePrev, "Go to previous\r\nprogram step");
			this.cmdChartTypePrev.Click += new System.EventHandler(this.cmdChartTypePrev_Click);
			this.cmdChartTypeNext.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdChartTypeNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cmdChartTypeNext.Location = new System.Drawing.Point(660, 404);
			this.cmdChartTypeNext.Name = "cmdChartTypeNext";
			this.cmdChartTypeNext.Size = new System.Drawing.Size(90, 30);
			this.cmdChartTypeNext.TabIndex = 5;
			this.cmdChartTypeNext.Text = "&Next >>";
			this.toolTip1.SetToolTip(this.cmdChartTypeNext, "Go to next\r\nprogram step");
			this.cmdChartTypeNext.Click += new System.EventHandler(this.cmdChartTypeNext_Click);
			this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox7.BackColor = System.Drawing.Color.Gainsboro;
			this.groupBox7.Controls.Add(this.numLightOrientationY);
			this.groupBox7.Controls.Add(this.label28);
			this.groupBox7.Location = new System.Drawing.Point(18, 276);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(180, 64);
			this.groupBox7.TabIndex = 1;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "&Light orientation in degress: ";
			this.numLightOrientationY.Increment = new System.Decimal(new int[] {
																			   10,
																			   0,
																			   0,
																			   0});
			this.numLightOrientationY.Location = new System.Drawing.Point(120, 28);
			this.numLightOrientationY.Maximum = new System.Decimal(new int[] {
																			 181,
																			 0,
																			 0,
																			 0});
			this.numLightOrientationY.Minimum = new System.Decimal(new int[] {
																			 181,
																			 0,
																			 0,
																			 -2147483648});
			this.numLightOrientationY.Name = "numLightOrientationY";
			this.numLightOrientationY.Size = new System.Drawing.Size(42, 20);
			this.numLightOrientationY.TabIndex = 1;
			this.numLightOrientationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numLightOrientationY.ThousandsSeparator = true;
			this.numLightOrientationY.Value = new System.Decimal(new int[] {
																			   60,
																			   0,
																			   0,
																			   0});
			this.numLightOrientationY.Enter += new System.EventHandler(this.numLightOrientationY_Enter);
			this.numLightOrientationY.ValueChanged += new System.EventHandler(this.numLightOrientationY_ValueChanged);
			this.numLightOrientationY.Leave += new System.EventHandler(this.numLightOrientationY_Leave);
			this.label28.BackColor = System.Drawing.Color.Gainsboro;
			this.label28.Location = new System.Drawing.Point(12, 28);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(132, 16);
			this.label28.TabIndex = 0;
			this.label28.Text = "Horizontal rotation:";
			this.label28.MouseEnter += new System.EventHandler(this.label28_MouseEnter);
			this.label28.MouseLeave += new System.EventHandler(this.label28_MouseLeave);
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox5.BackColor = System.Drawing.Color.Gainsboro;
			this.groupBox5.Controls.Add(this.panel9);
			this.groupBox5.Controls.Add(this.label16);
			this.groupBox5.Controls.Add(this.panel6);
			this.groupBox5.Controls.Add(this.label31);
			this.groupBox5.Controls.Add(this.label30);
			this.groupBox5.Controls.Add(this.label27);
			this.groupBox5.Controls.Add(this.label25);
			this.groupBox5.Controls.Add(this.numCameraOrientationZ);
			this.groupBox5.Controls.Add(this.label22);
			this.groupBox5.Controls.Add(this.numCameraOrientationY);
			this.groupBox5.Controls.Add(this.label23);
			this.groupBox5.Controls.Add(this.numCameraOrientationX);
			this.groupBox5.Controls.Add(this.label24);
			this.groupBox5.Controls.Add(this.numCameraPositionZ);
			this.groupBox5.Controls.Add(this.label18);
			this.groupBox5.Controls.Add(this.numCameraPositionY);
			this.groupBox5.Controls.Add(this.label19);
			this.groupBox5.Controls.Add(this.numCameraPositionX);
			this.groupBox5.Controls.Add(this.label20);
			this.groupBox5.Controls.Add(this.panel5);
			this.groupBox5.Controls.Add(this.label21);
			this.groupBox5.Controls.Add(this.trackBarFOV);
			this.groupBox5.Location = new System.Drawing.Point(216, 20);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(330, 340);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "&Camera: ";
			this.panel9.BackColor = System.Drawing.Color.Gray;
			this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel9.Controls.Add(this.cmdCamFML);
			this.panel9.Controls.Add(this.cmdCamFMR);
			this.panel9.Controls.Add(this.cmdCamFBR);
			this.panel9.Controls.Add(this.cmdCamFBL);
			this.panel9.Controls.Add(this.cmdCamFBM);
			this.panel9.Controls.Add(this.cmdCamFTR);
			this.panel9.Controls.Add(this.cmdCamFTL);
			this.panel9.Controls.Add(this.cmdCamFTM);
			this.panel9.Controls.Add(this.cmdCamNBR);
			this.panel9.Controls.Add(this.cmdCamNBL);
			this.panel9.Controls.Add(this.cmdCamNBM);
			this.panel9.Controls.Add(this.cmdCamNTR);
			this.panel9.Controls.Add(this.cmdCamNTL);
			this.panel9.Controls.Add(this.cmdCamNTM);
			this.panel9.Controls.Add(this.cmdCamNMR);
			this.panel9.Controls.Add(this.cmdCamNML);
			this.panel9.Controls.Add(this.cmdCamC);
			this.panel9.Location = new System.Drawing.Point(120, 136);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(76, 72);
			this.panel9.TabIndex = 16;
			this.cmdCamFML.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamFML.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.cmdCamFML.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamFML.Location = new System.Drawing.Point(6, 28);
			this.cmdCamFML.Name = "cmdCamFML";
			this.cmdCamFML.Size = new System.Drawing.Size(12, 12);
			this.cmdCamFML.TabIndex = 6;
			this.cmdCamFML.Click += new System.EventHandler(this.cmdCamFML_Click);
			this.cmdCamFML.Enter += new System.EventHandler(this.cmdCamFML_Enter);
			this.cmdCamFML.MouseEnter += new System.EventHandler(this.cmdCamFML_MouseEnter);
			this.cmdCamFML.Leave += new System.EventHandler(this.cmdCamFML_Leave);
			this.cmdCamFML.MouseLeave += new System.EventHandler(this.cmdCamFML_MouseLeave);
			this.cmdCamFMR.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamFMR.Cursor = System.Windows.Forms.Cursors.PanWest;
			this.cmdCamFMR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamFMR.Location = new System.Drawing.Point(54, 28);
			this.cmdCamFMR.Name = "cmdCamFMR";
			this.cmdCamFMR.Size = new System.Drawing.Size(12, 12);
			this.cmdCamFMR.TabIndex = 10;
			this.cmdCamFMR.Click += new System.EventHandler(this.cmdCamFMR_Click);
			this.cmdCamFMR.Enter += new System.EventHandler(this.cmdCamFMR_Enter);
			this.cmdCamFMR.MouseEnter += new System.EventHandler(this.cmdCamFMR_MouseEnter);
			this.cmdCamFMR.Leave += new System.EventHandler(this.cmdCamFMR_Leave);
			this.cmdCamFMR.MouseLeave += new System.EventHandler(this.cmdCamFMR_MouseLeave);
			this.cmdCamFBR.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamFBR.Cursor = System.Windows.Forms.Cursors.PanNW;
			this.cmdCamFBR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamFBR.Location = new System.Drawing.Point(54, 52);
			this.cmdCamFBR.Name = "cmdCamFBR";
			this.cmdCamFBR.Size = new System.Drawing.Size(12, 12);
			this.cmdCamFBR.TabIndex = 16;
			this.cmdCamFBR.Click += new System.EventHandler(this.cmdCamFBR_Click);
			this.cmdCamFBR.Enter += new System.EventHandler(this.cmdCamFBR_Enter);
			this.cmdCamFBR.MouseEnter += new System.EventHandler(this.cmdCamFBR_MouseEnter);
			this.cmdCamFBR.Leave += new System.EventHandler(this.cmdCamFBR_Leave);
			this.cmdCamFBR.MouseLeave += new System.EventHandler(this.cmdCamFBR_MouseLeave);
			this.cmdCamFBL.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamFBL.Cursor = System.Windows.Forms.Cursors.PanNE;
			this.cmdCamFBL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamFBL.Location = new System.Drawing.Point(6, 52);
			this.cmdCamFBL.Name = "cmdCamFBL";
			this.cmdCamFBL.Size = new System.Drawing.Size(12, 12);
			this.cmdCamFBL.TabIndex = 14;
			this.cmdCamFBL.Click += new System.EventHandler(this.cmdCamFBL_Click);
			this.cmdCamFBL.Enter += new System.EventHandler(this.cmdCamFBL_Enter);
			this.cmdCamFBL.MouseEnter += new System.EventHandler(this.cmdCamFBL_MouseEnter);
			this.cmdCamFBL.Leave += new System.EventHandler(this.cmdCamFBL_Leave);
			this.cmdCamFBL.MouseLeave += new System.EventHandler(this.cmdCamFBL_MouseLeave);
			this.cmdCamFBM.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamFBM.Cursor = System.Windows.Forms.Cursors.PanNorth;
			this.cmdCamFBM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamFBM.Location = new System.Drawing.Point(30, 52);
			this.cmdCamFBM.Name = "cmdCamFBM";
			this.cmdCamFBM.Size = new System.Drawing.Size(12, 12);
			this.cmdCamFBM.TabIndex = 15;
			this.cmdCamFBM.Click += new System.EventHandler(this.cmdCamFBM_Click);
			this.cmdCamFBM.Enter += new System.EventHandler(this.cmdCamFBM_Enter);
			this.cmdCamFBM.MouseEnter += new System.EventHandler(this.cmdCamFBM_MouseEnter);
			this.cmdCamFBM.Leave += new System.EventHandler(this.cmdCamFBM_Leave);
			this.cmdCamFBM.MouseLeave += new System.EventHandler(this.cmdCamFBM_MouseLeave);
			this.cmdCamFTR.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamFTR.Cursor = System.Windows.Forms.Cursors.PanSW;
			this.cmdCamFTR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamFTR.Location = new System.Drawing.Point(54, 4);
			this.cmdCamFTR.Name = "cmdCamFTR";
			this.cmdCamFTR.Size = new System.Drawing.Size(12, 12);
			this.cmdCamFTR.TabIndex = 2;
			this.cmdCamFTR.Click += new System.EventHandler(this.cmdCamFTR_Click);
			this.cmdCamFTR.Enter += new System.EventHandler(this.cmdCamFTR_Enter);
			this.cmdCamFTR.MouseEnter += new System.EventHandler(this.cmdCamFTR_MouseEnter);
			this.cmdCamFTR.Leave += new System.EventHandler(this.cmdCamFTR_Leave);
			this.cmdCamFTR.MouseLeave += new System.EventHandler(this.cmdCamFTR_MouseLeave);
			this.cmdCamFTL.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamFTL.Cursor = System.Windows.Forms.Cursors.PanSE;
			this.cmdCamFTL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamFTL.Location = new System.Drawing.Point(6, 4);
			this.cmdCamFTL.Name = "cmdCamFTL";
			this.cmdCamFTL.Size = new System.Drawing.Size(12, 12);
			this.cmdCamFTL.TabIndex = 0;
			this.cmdCamFTL.Click += new System.EventHandler(this.cmdCamFTL_Click);
			this.cmdCamFTL.Enter += new System.EventHandler(this.cmdCamFTL_Enter);
			this.cmdCamFTL.MouseEnter += new System.EventHandler(this.cmdCamFTL_MouseEnter);
			this.cmdCamFTL.Leave += new System.EventHandler(this.cmdCamFTL_Leave);
			this.cmdCamFTL.MouseLeave += new System.EventHandler(this.cmdCamFTL_MouseLeave);
			this.cmdCamFTM.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamFTM.Cursor = System.Windows.Forms.Cursors.PanSouth;
			this.cmdCamFTM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamFTM.Location = new System.Drawing.Point(30, 4);
			this.cmdCamFTM.Name = "cmdCamFTM";
			this.cmdCamFTM.Size = new System.Drawing.Size(12, 12);
			this.cmdCamFTM.TabIndex = 1;
			this.cmdCamFTM.Click += new System.EventHandler(this.cmdCamFTM_Click);
			this.cmdCamFTM.Enter += new System.EventHandler(this.cmdCamFTM_Enter);
			this.cmdCamFTM.MouseEnter += new System.EventHandler(this.cmdCamFTM_MouseEnter);
			this.cmdCamFTM.Leave += new System.EventHandler(this.cmdCamFTM_Leave);
			this.cmdCamFTM.MouseLeave += new System.EventHandler(this.cmdCamFTM_MouseLeave);
			this.cmdCamNBR.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamNBR.Cursor = System.Windows.Forms.Cursors.PanNW;
			this.cmdCamNBR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamNBR.Location = new System.Drawing.Point(42, 40);
			this.cmdCamNBR.Name = "cmdCamNBR";
			this.cmdCamNBR.Size = new System.Drawing.Size(12, 12);
			this.cmdCamNBR.TabIndex = 13;
			this.cmdCamNBR.Click += new System.EventHandler(this.cmdCamNBR_Click);
			this.cmdCamNBR.Enter += new System.EventHandler(this.cmdCamNBR_Enter);
			this.cmdCamNBR.MouseEnter += new System.EventHandler(this.cmdCamNBR_MouseEnter);
			this.cmdCamNBR.Leave += new System.EventHandler(this.cmdCamNBR_Leave);
			this.cmdCamNBR.MouseLeave += new System.EventHandler(this.cmdCamNBR_MouseLeave);
			this.cmdCamNBL.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamNBL.Cursor = System.Windows.Forms.Cursors.PanNE;
			this.cmdCamNBL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamNBL.Location = new System.Drawing.Point(18, 40);
			this.cmdCamNBL.Name = "cmdCamNBL";
			this.cmdCamNBL.Size = new System.Drawing.Size(12, 12);
			this.cmdCamNBL.TabIndex = 11;
			this.cmdCamNBL.Click += new System.EventHandler(this.cmdCamNBL_Click);
			this.cmdCamNBL.Enter += new System.EventHandler(this.cmdCamNBL_Enter);
			this.cmdCamNBL.MouseEnter += new System.EventHandler(this.cmdCamNBL_MouseEnter);
			this.cmdCamNBL.Leave += new System.EventHandler(this.cmdCamNBL_Leave);
			this.cmdCamNBL.MouseLeave += new System.EventHandler(this.cmdCamNBL_MouseLeave);
			this.cmdCamNBM.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamNBM.Cursor = System.Windows.Forms.Cursors.PanNorth;
			this.cmdCamNBM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamNBM.Location = new System.Drawing.Point(30, 40);
			this.cmdCamNBM.Name = "cmdCamNBM";
			this.cmdCamNBM.Size = new System.Drawing.Size(12, 12);
			this.cmdCamNBM.TabIndex = 12;
			this.cmdCamNBM.Click += new System.EventHandler(this.cmdCamNBM_Click);
			this.cmdCamNBM.Enter += new System.EventHandler(this.cmdCamNBM_Enter);
			this.cmdCamNBM.MouseEnter += new System.EventHandler(this.cmdCamNBM_MouseEnter);
			this.cmdCamNBM.Leave += new System.EventHandler(this.cmdCamNBM_Leave);
			this.cmdCamNBM.MouseLeave += new System.EventHandler(this.cmdCamNBM_MouseLeave);
			this.cmdCamNTR.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamNTR.Cursor = System.Windows.Forms.Cursors.PanSW;
			this.cmdCamNTR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamNTR.Location = new System.Drawing.Point(42, 16);
			this.cmdCamNTR.Name = "cmdCamNTR";
			this.cmdCamNTR.Size = new System.Drawing.Size(12, 12);
			this.cmdCamNTR.TabIndex = 5;
			this.cmdCamNTR.Click += new System.EventHandler(this.cmdCamNTR_Click);
			this.cmdCamNTR.Enter += new System.EventHandler(this.cmdCamNTR_Enter);
			this.cmdCamNTR.MouseEnter += new System.EventHandler(this.cmdCamNTR_MouseEnter);
			this.cmdCamNTR.Leave += new System.EventHandler(this.cmdCamNTR_Leave);
			this.cmdCamNTR.MouseLeave += new System.EventHandler(this.cmdCamNTR_MouseLeave);
			this.cmdCamNTL.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamNTL.Cursor = System.Windows.Forms.Cursors.PanSE;
			this.cmdCamNTL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamNTL.Location = new System.Drawing.Point(18, 16);
			this.cmdCamNTL.Name = "cmdCamNTL";
			this.cmdCamNTL.Size = new System.Drawing.Size(12, 12);
			this.cmdCamNTL.TabIndex = 3;
			this.cmdCamNTL.Click += new System.EventHandler(this.cmdCamNTL_Click);
			this.cmdCamNTL.Enter += new System.EventHandler(this.cmdCamNTL_Enter);
			this.cmdCamNTL.MouseEnter += new System.EventHandler(this.cmdCamNTL_MouseEnter);
			this.cmdCamNTL.Leave += new System.EventHandler(this.cmdCamNTL_Leave);
			this.cmdCamNTL.MouseLeave += new System.EventHandler(this.cmdCamNTL_MouseLeave);
			this.cmdCamNTM.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamNTM.Cursor = System.Windows.Forms.Cursors.PanSouth;
			this.cmdCamNTM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamNTM.Location = new System.Drawing.Point(30, 16);
			this.cmdCamNTM.Name = "cmdCamNTM";
			this.cmdCamNTM.Size = new System.Drawing.Size(12, 12);
			this.cmdCamNTM.TabIndex = 4;
			this.cmdCamNTM.Click += new System.EventHandler(this.cmdCamNTM_Click);
			this.cmdCamNTM.Enter += new System.EventHandler(this.cmdCamNTM_Enter);
			this.cmdCamNTM.MouseEnter += new System.EventHandler(this.cmdCamNTM_MouseEnter);
			this.cmdCamNTM.Leave += new System.EventHandler(this.cmdCamNTM_Leave);
			this.cmdCamNTM.MouseLeave += new System.EventHandler(this.cmdCamNTM_MouseLeave);
			this.cmdCamNMR.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamNMR.Cursor = System.Windows.Forms.Cursors.PanWest;
			this.cmdCamNMR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamNMR.Location = new System.Drawing.Point(42, 28);
			this.cmdCamNMR.Name = "cmdCamNMR";
			this.cmdCamNMR.Size = new System.Drawing.Size(12, 12);
			this.cmdCamNMR.TabIndex = 9;
			this.cmdCamNMR.Click += new System.EventHandler(this.cmdCamNMR_Click);
			this.cmdCamNMR.Enter += new System.EventHandler(this.cmdCamNMR_Enter);
			this.cmdCamNMR.MouseEnter += new System.EventHandler(this.cmdCamNMR_MouseEnter);
			this.cmdCamNMR.Leave += new System.EventHandler(this.cmdCamNMR_Leave);
			this.cmdCamNMR.MouseLeave += new System.EventHandler(this.cmdCamNMR_MouseLeave);
			this.cmdCamNML.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamNML.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.cmdCamNML.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamNML.Location = new System.Drawing.Point(18, 28);
			this.cmdCamNML.Name = "cmdCamNML";
			this.cmdCamNML.Size = new System.Drawing.Size(12, 12);
			this.cmdCamNML.TabIndex = 7;
			this.cmdCamNML.Click += new System.EventHandler(this.cmdCamNML_Click);
			this.cmdCamNML.Enter += new System.EventHandler(this.cmdCamNML_Enter);
			this.cmdCamNML.MouseEnter += new System.EventHandler(this.cmdCamNML_MouseEnter);
			this.cmdCamNML.Leave += new System.EventHandler(this.cmdCamNML_Leave);
			this.cmdCamNML.MouseLeave += new System.EventHandler(this.cmdCamNML_MouseLeave);
			this.cmdCamC.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.cmdCamC.Cursor = System.Windows.Forms.Cursors.NoMove2D;
			this.cmdCamC.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCamC.Location = new System.Drawing.Point(30, 28);
			this.cmdCamC.Name = "cmdCamC";
			this.cmdCamC.Size = new System.Drawing.Size(12, 12);
			this.cmdCamC.TabIndex = 8;
			this.cmdCamC.Click += new System.EventHandler(this.cmdCamC_Click);
			this.cmdCamC.Enter += new System.EventHandler(this.cmdCamC_Enter);
			this.cmdCamC.MouseEnter += new System.EventHandler(this.cmdCamC_MouseEnter);
			this.cmdCamC.Leave += new System.EventHandler(this.cmdCamC_Leave);
			this.cmdCamC.MouseLeave += new System.EventHandler(this.cmdCamC_MouseLeave);
			this.label16.Location = new System.Drawing.Point(60, 144);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 48);
			this.label16.TabIndex = 15;
			this.label16.Text = "Standard camera positions";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panel6.Location = new System.Drawing.Point(12, 224);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(312, 4);
			this.panel6.TabIndex = 17;
			this.label31.ForeColor = System.Drawing.Color.DimGray;
			this.label31.Location = new System.Drawing.Point(210, 304);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(100, 20);
			this.label31.TabIndex = 21;
			this.label31.Text = "Out";
			this.label31.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label31.MouseEnter += new System.EventHandler(this.label31_MouseEnter);
			this.label31.MouseLeave += new System.EventHandler(this.label31_MouseLeave);
			this.label30.ForeColor = System.Drawing.Color.DimGray;
			this.label30.Location = new System.Drawing.Point(24, 304);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(100, 20);
			this.label30.TabIndex = 20;
			this.label30.Text = "In";
			this.label30.MouseEnter += new System.EventHandler(this.label30_MouseEnter);
			this.label30.MouseLeave += new System.EventHandler(this.label30_MouseLeave);
			this.label27.BackColor = System.Drawing.Color.Gainsboro;
			this.label27.Location = new System.Drawing.Point(12, 236);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(168, 24);
			this.label27.TabIndex = 18;
			this.label27.Text = "Zoom:";
			this.label27.MouseEnter += new System.EventHandler(this.label27_MouseEnter);
			this.label27.MouseLeave += new System.EventHandler(this.label27_MouseLeave);
			this.label25.Location = new System.Drawing.Point(150, 24);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(162, 20);
			this.label25.TabIndex = 8;
			this.label25.Text = "Orientation (rotation degrees):";
			this.numCameraOrientationZ.DecimalPlaces = 1;
			this.numCameraOrientationZ.Location = new System.Drawing.Point(246, 104);
			this.numCameraOrientationZ.Maximum = new System.Decimal(new int[] {
																				  361,
																				  0,
																				  0,
																				  0});
			this.numCameraOrientationZ.Minimum = new System.Decimal(new int[] {
																				  361,
																				  0,
																				  0,
																				  -2147483648});
			this.numCameraOrientationZ.Name = "numCameraOrientationZ";
			this.numCameraOrientationZ.Size = new System.Drawing.Size(60, 20);
			this.numCameraOrientationZ.TabIndex = 14;
			this.numCameraOrientationZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numCameraOrientationZ.ThousandsSeparator = true;
			this.toolTip1.SetToolTip(this.numCameraOrientationZ, "Unusual\r\ncamera\r\nrotation");
			this.numCameraOrientationZ.Enter += new System.EventHandler(this.numCameraOrientationZ_Enter);
			this.numCameraOrientationZ.ValueChanged += new System.EventHandler(this.numCameraOrientationZ_ValueChanged);
			this.numCameraOrientationZ.Leave += new System.EventHandler(this.numCameraOrientationZ_Leave);
			this.label22.Location = new System.Drawing.Point(156, 104);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(84, 16);
			this.label22.TabIndex = 13;
			this.label22.Text = "Ar&ound Z axis:";
			this.label22.MouseEnter += new System.EventHandler(this.label22_MouseEnter);
			this.label22.MouseLeave += new System.EventHandler(this.label22_MouseLeave);
			this.numCameraOrientationY.DecimalPlaces = 1;
			this.numCameraOrientationY.Location = new System.Drawing.Point(246, 76);
			this.numCameraOrientationY.Maximum = new System.Decimal(new int[] {
																				  361,
																				  0,
																				  0,
																				  0});
			this.numCameraOrientationY.Minimum = new System.Decimal(new int[] {
																				  361,
																				  0,
																				  0,
																				  -2147483648});
			this.numCameraOrientationY.Name = "numCameraOrientationY";
			this.numCameraOrientationY.Size = new System.Drawing.Size(60, 20);
			this.numCameraOrientationY.TabIndex = 12;
			this.numCameraOrientationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numCameraOrientationY.ThousandsSeparator = true;
			this.toolTip1.SetToolTip(this.numCameraOrientationY, "Change camera\r\norientation to\r\nup-down");
			this.numCameraOrientationY.Enter += new System.EventHandler(this.numCameraOrientationY_Enter);
			this.numCameraOrientationY.ValueChanged += new System.EventHandler(this.numCameraOrientationY_ValueChanged);
			this.numCameraOrientationY.Leave += new System.EventHandler(this.numCameraOrientationY_Leave);
			this.label23.Location = new System.Drawing.Point(156, 76);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(84, 16);
			this.label23.TabIndex = 11;
			this.label23.Text = "A&round Y axis:";
			this.label23.MouseEnter += new System.EventHandler(this.label23_MouseEnter);
			this.label23.MouseLeave += new System.EventHandler(this.label23_MouseLeave);
			this.numCameraOrientationX.DecimalPlaces = 1;
			this.numCameraOrientationX.Location = new System.Drawing.Point(246, 48);
			this.numCameraOrientationX.Maximum = new System.Decimal(new int[] {
																				  361,
																				  0,
																				  0,
																				  0});
			this.numCameraOrientationX.Minimum = new System.Decimal(new int[] {
																				  361,
																				  0,
																				  0,
																				  -2147483648});
			this.numCameraOrientationX.Name = "numCameraOrientationX";
			this.numCameraOrientationX.Size = new System.Drawing.Size(60, 20);
			this.numCameraOrientationX.TabIndex = 10;
			this.numCameraOrientationX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numCameraOrientationX.ThousandsSeparator = true;
			this.toolTip1.SetToolTip(this.numCameraOrientationX, "Change camera\r\norientation to\r\nright-left");
			this.numCameraOrientationX.Value = new System.Decimal(new int[] {
																				30,
																				0,
																				0,
																				0});
			this.numCameraOrientationX.Enter += new System.EventHandler(this.numCameraOrientationX_Enter);
			this.numCameraOrientationX.ValueChanged += new System.EventHandler(this.numCameraOrientationX_ValueChanged);
			this.numCameraOrientationX.Leave += new System.EventHandler(this.numCameraOrientationX_Leave);
			this.label24.Location = new System.Drawing.Point(156, 48);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(84, 16);
			this.label24.TabIndex = 9;
			this.label24.Text = "&Around X axis:";
			this.label24.MouseEnter += new System.EventHandler(this.label24_MouseEnter);
			this.label24.MouseLeave += new System.EventHandler(this.label24_MouseLeave);
			this.numCameraPositionZ.Increment = new System.Decimal(new int[] {
																				 100,
																				 0,
																				 0,
																				 0});
			this.numCameraPositionZ.Location = new System.Drawing.Point(72, 104);
			this.numCameraPositionZ.Maximum = new System.Decimal(new int[] {
																			   50000,
																			   0,
																			   0,
																			   0});
			this.numCameraPositionZ.Minimum = new System.Decimal(new int[] {
																			   50000,
																			   0,
																			   0,
																			   -2147483648});
			this.numCameraPositionZ.Name = "numCameraPositionZ";
			this.numCameraPositionZ.Size = new System.Drawing.Size(60, 20);
			this.numCameraPositionZ.TabIndex = 6;
			this.numCameraPositionZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numCameraPositionZ.ThousandsSeparator = true;
			this.toolTip1.SetToolTip(this.numCameraPositionZ, "Forwards-back\r\ncamera position");
			this.numCameraPositionZ.Value = new System.Decimal(new int[] {
																			 2000,
																			 0,
																			 0,
																			 -2147483648});
			this.numCameraPositionZ.Enter += new System.EventHandler(this.numCameraPositionZ_Enter);
			this.numCameraPositionZ.ValueChanged += new System.EventHandler(this.numCameraPositionZ_ValueChanged);
			this.numCameraPositionZ.Leave += new System.EventHandler(this.numCameraPositionZ_Leave);
			this.label18.Location = new System.Drawing.Point(12, 104);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(54, 16);
			this.label18.TabIndex = 5;
			this.label18.Text = "&Z axis:";
			this.label18.MouseEnter += new System.EventHandler(this.label18_MouseEnter);
			this.label18.MouseLeave += new System.EventHandler(this.label18_MouseLeave);
			this.numCameraPositionY.Increment = new System.Decimal(new int[] {
																				 100,
																				 0,
																				 0,
																				 0});
			this.numCameraPositionY.Location = new System.Drawing.Point(72, 76);
			this.numCameraPositionY.Maximum = new System.Decimal(new int[] {
																			   50000,
																			   0,
																			   0,
																			   0});
			this.numCameraPositionY.Minimum = new System.Decimal(new int[] {
																			   50000,
																			   0,
																			   0,
																			   -2147483648});
			this.numCameraPositionY.Name = "numCameraPositionY";
			this.numCameraPositionY.Size = new System.Drawing.Size(60, 20);
			this.numCameraPositionY.TabIndex = 4;
			this.numCameraPositionY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numCameraPositionY.ThousandsSeparator = true;
			this.toolTip1.SetToolTip(this.numCameraPositionY, "Up-down camera\r\nspace position");
			this.numCameraPositionY.Value = new System.Decimal(new int[] {
																			 700,
																			 0,
																			 0,
																			 0});
			this.numCameraPositionY.Enter += new System.EventHandler(this.numCameraPositionY_Enter);
			this.numCameraPositionY.ValueChanged += new System.EventHandler(this.numCameraPositionY_ValueChanged);
			this.numCameraPositionY.Leave += new System.EventHandler(this.numCameraPositionY_Leave);
			this.label19.Location = new System.Drawing.Point(12, 76);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(54, 16);
			this.label19.TabIndex = 3;
			this.label19.Text = "&Y axis:";
			this.label19.MouseEnter += new System.EventHandler(this.label19_MouseEnter);
			this.label19.MouseLeave += new System.EventHandler(this.label19_MouseLeave);
			this.numCameraPositionX.Increment = new System.Decimal(new int[] {
																				 100,
																				 0,
																				 0,
																				 0});
			this.numCameraPositionX.Location = new System.Drawing.Point(72, 48);
			this.numCameraPositionX.Maximum = new System.Decimal(new int[] {
																			   50000,
																			   0,
																			   0,
																			   0});
			this.numCameraPositionX.Minimum = new System.Decimal(new int[] {
																			   50000,
																			   0,
																			   0,
																			   -2147483648});
			this.numCameraPositionX.Name = "numCameraPositionX";
			this.numCameraPositionX.Size = new System.Drawing.Size(60, 20);
			this.numCameraPositionX.TabIndex = 2;
			this.numCameraPositionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numCameraPositionX.ThousandsSeparator = true;
			this.toolTip1.SetToolTip(this.numCameraPositionX, "Right-left camera\r\nspace position");
			this.numCameraPositionX.Enter += new System.EventHandler(this.numCameraPositionX_Enter);
			this.numCameraPositionX.ValueChanged += new System.EventHandler(this.numCameraPositionX_ValueChanged);
			this.numCameraPositionX.Leave += new System.EventHandler(this.numCameraPositionX_Leave);
			this.label20.Location = new System.Drawing.Point(12, 48);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(54, 16);
			this.label20.TabIndex = 1;
			this.label20.Text = "&X axis:";
			this.label20.MouseEnter += new System.EventHandler(this.label20_MouseEnter);
			this.label20.MouseLeave += new System.EventHandler(this.label20_MouseLeave);
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panel5.Location = new System.Drawing.Point(138, 28);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(4, 90);
			this.panel5.TabIndex = 7;
			this.label21.Location = new System.Drawing.Point(6, 24);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(60, 23);
			this.label21.TabIndex = 0;
			this.label21.Text = "Position:";
			this.trackBarFOV.AutoSize = false;
			this.trackBarFOV.Cursor = System.Windows.Forms.Cursors.Hand;
			this.trackBarFOV.LargeChange = 170;
			this.trackBarFOV.Location = new System.Drawing.Point(18, 264);
			this.trackBarFOV.Maximum = 1510;
			this.trackBarFOV.Minimum = 10;
			this.trackBarFOV.Name = "trackBarFOV";
			this.trackBarFOV.Size = new System.Drawing.Size(300, 36);
			this.trackBarFOV.SmallChange = 85;
			this.trackBarFOV.TabIndex = 19;
			this.trackBarFOV.TickFrequency = 34;
			this.toolTip1.SetToolTip(this.trackBarFOV, "Zoom in-out\r\n(Zoom out=more perspective,\r\nZoom in=less perspective)");
			this.trackBarFOV.Value = 520;
			this.trackBarFOV.Enter += new System.EventHandler(this.trackBarFOV_Enter);
			this.trackBarFOV.MouseEnter += new System.EventHandler(this.trackBarFOV_MouseEnter);
			this.trackBarFOV.Leave += new System.EventHandler(this.trackBarFOV_Leave);
			this.trackBarFOV.ValueChanged += new System.EventHandler(this.trackBarFOV_ValueChanged);
			this.trackBarFOV.MouseLeave += new System.EventHandler(this.trackBarFOV_MouseLeave);
			this.trackBarFOV.Scroll += new System.EventHandler(this.trackBarFOV_Scroll);
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox2.BackColor = System.Drawing.Color.Gainsboro;
		}
	}
}
