/*
 * Holds the chart-settings tab logic of the main form. It proposes a depth value from the 3D
 * output proportions and the relative-width track bar. It checks the gap and custom-resolution
 * inputs through four error providers, and it restarts chart generation through
 * AbortGeneration(false, true) after each settings change. Focus and mouse events on the settings
 * controls fill a shared help picture and help text box, and a shared routine clears both again.
 * The title and legend dialogs are first filled from the current chart object, and on OK their
 * values are written back to the chart, then generation restarts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Imaging;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Gets the ratio as (trackbar value / 10) / (height / width). When categories and series
		/// are tied together, it also multiplies by series count over category count. Example:
		/// Dimensions3D 800x600 gives a proportion of 0.75, and a track bar value of 20 gives 2.0 /
		/// 0.75 ≈ 2.667. With 4 series and 2 categories the dependent result is ≈ 5.333.
		/// </summary>
		public float ProposeLockedDepth(bool categoriesAndSeriesIndependent)
		{
			// Always overwritten by one of the two branches below; the zero is only the declared
			// starting value.
			float result = 0;

			// Both counts are ints cast to float before dividing, so the ratio keeps its fraction.
			// A category count of zero gives float infinity or NaN rather than an exception.
			int categoryCount = countCategories();
			int seriesCount = countSeriesFaked();

			int resWidth;
			int resHeight;
			float tempProportion;

			resWidth = mdc.Dimensions3D.Width;
			resHeight = mdc.Dimensions3D.Height;
			// Height over width, so a landscape output has a proportion below 1. The casts make
			// the division floating point instead of integer division, which would give 0 for
			// 600/800.
			tempProportion = (float)resHeight / (float)resWidth;

			if(!categoriesAndSeriesIndependent)
			{
				// Dividing by the proportion scales the relative width to the output's aspect
				// ratio. The series/category factor then stretches or shrinks depth by how many
				// series stand behind each category.
				result = ((float)trackBarRegionsChartRelativeWidth.Value / 10f) / tempProportion * ((float)seriesCount / (float)categoryCount);
			}
			else
			{
				// Independent mode drops the series/category factor, so the result depends only on
				// the track bar and the output aspect ratio.
				result = ((float)trackBarRegionsChartRelativeWidth.Value / 10f) / tempProportion;
			}

			return result;
		}

		/// <summary>
		/// Runs when focus tries to leave the chart-properties tab. Setting e.Cancel keeps focus
		/// there while any of the four checked inputs is out of range.
		/// </summary>
		private void tabChartProperties_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{

			// Checks only run when the mouse is over the form's client area. When the pointer is
			// outside it, focus may leave the tab without any range check.
			if(this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
			{
				int errCount = 0;

				// Uses plain addition, not a short-circuit test, so all four checks always run and
				// each error provider is updated, even after an earlier one has failed.
				errCount += errorCheckColumnGapDepth() + errorCheckColumnGapWidth() +
					errorCheckCustomResolutionX() + errorCheckCustomResolutionY();

				if (errCount > 0) e.Cancel = true;
			}
		}

		/// <summary>
		/// Returns 1 when the width gap is outside 0 to 49 and 0 otherwise, so callers can add
		/// results to count failures. Both bounds are inclusive: 49 passes, 50 fails.
		/// </summary>
		private int errorCheckColumnGapWidth()
		{
			if (numColumnGapWidth.Value > 49 || numColumnGapWidth.Value < 0)
			{
				errorProvider1.SetError(numColumnGapWidth,
					"Value must be between 0 and 49%");
				return 1;
			}
			else
			{
				// An empty error string makes the ErrorProvider remove its icon, so a value that
				// was fixed no longer shows the old error.
				errorProvider1.SetError(numColumnGapWidth, "");
				return 0;
			}
		}
		/// <summary>
		/// Same inclusive 0 to 49 rule as the width gap, but it reports through its own provider,
		/// errorProvider2, so both errors can show at once.
		/// </summary>
		private int errorCheckColumnGapDepth()
		{
			if (numColumnGapDepth.Value > 49 || numColumnGapDepth.Value < 0)
			{
				errorProvider2.SetError(numColumnGapDepth,
					"Value must be between 0 and 49%");
				return 1;
			}
			else
			{
				errorProvider2.SetError(numColumnGapDepth, "");
				return 0;
			}
		}
		/// <summary>
		/// Accepts 200 to 2000 inclusive for the custom horizontal size; 199 and 2001 both fail and
		/// set the message on errorProvider3.
		/// </summary>
		private int errorCheckCustomResolutionX()
		{
			if (numResolutionCustomX.Value > 2000 || numResolutionCustomX.Value < 200)
			{
				errorProvider3.SetError(numResolutionCustomX,
					"Value must be between 200 and 2000");
				return 1;
			}
			else
			{
				errorProvider3.SetError(numResolutionCustomX, "");
				return 0;
			}
		}
		/// <summary>
		/// Vertical counterpart of the X check, with the same 200 to 2000 inclusive range,
		/// reporting through errorProvider4.
		/// </summary>
		private int errorCheckCustomResolutionY()
		{
			if (numResolutionCustomY.Value > 2000 || numResolutionCustomY.Value < 200)
			{
				errorProvider4.SetError(numResolutionCustomY,
					"Value must be between 200 and 2000");
				return 1;
			}
			else
			{
				errorProvider4.SetError(numResolutionCustomY, "");
				return 0;
			}
		}



		#region Disabled Controls
		/// <summary>
		/// CheckedChanged fires both for the button being checked and for the one being unchecked.
		/// The Checked test makes one switch show the message once instead of twice.
		/// </summary>
		private void radioButtonRes640_480_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only shows the notice. The chosen resolution is not applied anywhere in this
			// handler, and the other preset and custom buttons below behave the same way.
			if(((RadioButton)sender).Checked) 
			MessageBox.Show("Customizing picture dimensions is not available in DEMO version.", "DEMO Limited functionality", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void radioButtonRes800_600_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked)
				MessageBox.Show("Customizing picture dimensions is not available in DEMO version.", "DEMO Limited functionality", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void radioButtonRes1024_768_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked)
				MessageBox.Show("Customizing picture dimensions is not available in DEMO version.", "DEMO Limited functionality", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void radioButtonRes1280_1024_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked)
				MessageBox.Show("Customizing picture dimensions is not available in DEMO version.", "DEMO Limited functionality", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void radioButtonRes1400_1050_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked)
				MessageBox.Show("Customizing picture dimensions is not available in DEMO version.", "DEMO Limited functionality", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void radioButtonRes1600_1200_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked)
				MessageBox.Show("Customizing picture dimensions is not available in DEMO version.", "DEMO Limited functionality", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void radioButtonRes2000_1500_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked)
				MessageBox.Show("Customizing picture dimensions is not available in DEMO version.", "DEMO Limited functionality", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void radioButtonResCustom_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked)
				MessageBox.Show("Customizing picture dimensions is not available in DEMO version.", "DEMO Limited functionality", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Runs the range check as the value changes, so the error icon updates without waiting for
		/// the tab's Validating event. Generation then restarts with the edited setting.
		/// </summary>
		private void numResolutionCustomX_ValueChanged(object sender, System.EventArgs e)
		{
			this.errorCheckCustomResolutionX();
			AbortGeneration(false, true);
		}

		private void numResolutionCustomY_ValueChanged(object sender, System.EventArgs e)
		{
			// Same pattern as the X value: update errorProvider4 first, then restart generation.
			this.errorCheckCustomResolutionY();
			AbortGeneration(false, true);

		}
		#endregion Disabled Controls

		/// <summary>
		/// Each of the three quality-mode buttons only restarts generation. Because CheckedChanged
		/// also fires on the button being unchecked, a single mode switch calls AbortGeneration
		/// twice.
		/// </summary>
		private void radioButtonModeDraft_CheckedChanged(object sender, System.EventArgs e)
		{
			AbortGeneration(false, true);
		}

		private void radioButtonModeNormal_CheckedChanged(object sender, System.EventArgs e)
		{
			AbortGeneration(false, true);
		}

		private void radioButtonModePremium_CheckedChanged(object sender, System.EventArgs e)
		{
			AbortGeneration(false, true);
		}

		/// <summary>
		/// Updates the error icon before restarting generation; the restart happens whether or not
		/// the value passed the check.
		/// </summary>
		private void numColumnGapWidth_ValueChanged(object sender, System.EventArgs e)
		{
			this.errorCheckColumnGapWidth();
			AbortGeneration(false, true);

		}

		/// <summary>
		/// Mirrors the width-gap handler, using the depth-gap check and errorProvider2.
		/// </summary>
		private void numColumnGapDepth_ValueChanged(object sender, System.EventArgs e)
		{
			this.errorCheckColumnGapDepth();
			AbortGeneration(false, true);
		}

		/// <summary>
		/// Scroll fires for each track bar step, so dragging restarts generation once per step
		/// passed.
		/// </summary>
		private void trackBarYaxisUnitScaleCorrection_Scroll(object sender, System.EventArgs e)
		{
			AbortGeneration(false, true);
		}

		/// <summary>
		/// The value of this track bar is also read by ProposeLockedDepth, so moving it changes the
		/// proposed depth as well as restarting generation.
		/// </summary>
		private void trackBarRegionsChartRelativeWidth_Scroll(object sender, System.EventArgs e)
		{
			AbortGeneration(false, true);
		}

		/// <summary>
		/// Only restarts generation; this track bar's value is not read in any handler here.
		/// </summary>
		private void trackBarRegionsChartRelativeDepth_Scroll(object sender, System.EventArgs e)
		{
			AbortGeneration(false, true);
		}

		#region Help-System control events

		/// <summary>
		/// Shared reset for the help monitor. Each Leave and MouseLeave handler below calls it, so
		/// the help panel is blank when no described control is active.
		/// </summary>
		private void helpCSclear()
		{
			this.picWizardStepCSMonitor.Image = null;
			this.txtWizardSupportCS.Text = "";
		}
	
		/// <summary>
		/// The enter handlers pick an image from imageListHelp3 by fixed index and set matching
		/// text. The indices run 0 to 6 across height, width, depth, the lock check box, width gap,
		/// depth gap and picture dimensions.
		/// </summary>
		private void numColumnGapWidth_Enter(object sender, System.EventArgs e)
		{
			// Uses index 4, the same image and text as label13's mouse-over, so hovering the label
			// and focusing the field look the same.
			picWizardStepCSMonitor.Image = imageListHelp3.Images[4];
			txtWizardSupportCS.Text = "Width space between two chart cells.";
		}

		private void numColumnGapWidth_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		/// <summary>
		/// Index 5 goes with the depth gap here and in label12's mouse-over.
		/// </summary>
		private void numColumnGapDepth_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[5];
			txtWizardSupportCS.Text = "Depth space between two chart cells.";
		}

		private void numColumnGapDepth_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		/// <summary>
		/// Label mouse-over shows the same help as focusing the width-gap field.
		/// </summary>
		private void label13_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[4];
			txtWizardSupportCS.Text = "Width space between two chart cells.";
		}

		private void label13_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		/// <summary>
		/// Label mouse-over shows the same help as focusing the depth-gap field.
		/// </summary>
		private void label12_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[5];
			txtWizardSupportCS.Text = "Depth space between two chart cells.";
		}

		private void label12_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		/// <summary>
		/// Focus and mouse entry both feed the same monitor. A MouseLeave clears the text even
		/// while this control still has keyboard focus.
		/// </summary>
		private void trackBarYaxisUnitScaleCorrection_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[0];
			txtWizardSupportCS.Text = "Total height of region-chart";
		}

		private void trackBarYaxisUnitScaleCorrection_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[0];
			txtWizardSupportCS.Text = "Total height of region-chart";
		}

		private void trackBarYaxisUnitScaleCorrection_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void trackBarYaxisUnitScaleCorrection_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		/// <summary>
		/// Index 1 goes with width; the depth track bar below uses 2 and the height one above uses
		/// 0.
		/// </summary>
		private void trackBarRegionsChartRelativeWidth_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[1];
			txtWizardSupportCS.Text = "Total width of region-chart";
		}

		private void trackBarRegionsChartRelativeWidth_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[1];
			txtWizardSupportCS.Text = "Total width of region-chart";
		}

		private void trackBarRegionsChartRelativeWidth_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void trackBarRegionsChartRelativeWidth_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void trackBarRegionsChartRelativeDepth_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[2];
			txtWizardSupportCS.Text = "Total depth of region-chart";
		}

		private void trackBarRegionsChartRelativeDepth_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[2];
			txtWizardSupportCS.Text = "Total depth of region-chart";
		}

		private void trackBarRegionsChartRelativeDepth_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void trackBarRegionsChartRelativeDepth_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		/// <summary>
		/// Help for the lock check box uses index 3 and is shown on both focus and mouse entry.
		/// </summary>
		private void checkBoxLockDepthToWidth_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[3];
			txtWizardSupportCS.Text = "Lock region-chart width/depth ratio to 1:1";
		}

		private void checkBoxLockDepthToWidth_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[3];
			txtWizardSupportCS.Text = "Lock region-chart width/depth ratio to 1:1";
		}

		private void checkBoxLockDepthToWidth_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void checkBoxLockDepthToWidth_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		/// <summary>
		/// The group box shows the picture-dimensions help (index 6) on focus and on a mouse hover
		/// instead of MouseEnter, so the text appears only after the pointer rests there.
		/// </summary>
		private void groupBox8_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void groupBox8_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void groupBox8_MouseHover(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		/// <summary>
		/// All resolution buttons and both custom fields share index 6 and the same text, so moving
		/// between them keeps the help the same.
		/// </summary>
		private void radioButtonRes640_480_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes640_480_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes640_480_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes640_480_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes800_600_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes800_600_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes800_600_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes800_600_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes1024_768_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes1024_768_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes1024_768_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes1024_768_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes1280_1024_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes1280_1024_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes1280_1024_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes1280_1024_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes1400_1050_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes1400_1050_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes1400_1050_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes1400_1050_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes1600_1200_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes1600_1200_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes1600_1200_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes1600_1200_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes2000_1500_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes2000_1500_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonRes2000_1500_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonRes2000_1500_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonResCustom_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonResCustom_MouseEnter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void radioButtonResCustom_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void radioButtonResCustom_MouseLeave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		/// <summary>
		/// The custom X and Y fields set the help on focus only; no mouse handlers for them are
		/// shown here.
		/// </summary>
		private void numResolutionCustomX_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";
		}

		private void numResolutionCustomY_Enter(object sender, System.EventArgs e)
		{
			picWizardStepCSMonitor.Image = imageListHelp3.Images[6];
			txtWizardSupportCS.Text = "Output picture dimensions";

		}

		/// <summary>
		/// Clears the shared monitor on leaving either custom field.
		/// </summary>
		private void numResolutionCustomY_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		private void numResolutionCustomX_Leave(object sender, System.EventArgs e)
		{
			this.helpCSclear();
		}

		#endregion Help-System control events

		/// <summary>
		/// Opens the region-title template dialog and sets it to match the current title text.
		/// </summary>
		private void cmdRegionsTitleChooseTemplate_Click(object sender, System.EventArgs e)
		{
			frmRegionsTitleChooseTemplate f = new frmRegionsTitleChooseTemplate();

			// Matching uses the trimmed text, so a token with stray spaces still selects its radio
			// button.
			switch (this.txtRegionsTitle.Text.Trim())
			{
				// The region-name token checks the button named radioButtonRegionCustomName. The
				// reverse mapping after the dialog closes pairs the two the same way.
				case "#REGION_NAME#":
					f.radioButtonRegionCustomName.Checked = true;
					// For both token cases the custom text box is prefilled with a sample so it is
					// not empty if the user switches to it.
					f.txtRegionTitleCustom.Text = "#REGION_NAME# area";
					break;
			
				case "#REGION_ORIGINAL_NAME#":
					f.radioButtonRegionOriginalName.Checked = true;
					f.txtRegionTitleCustom.Text = "#REGION_NAME# area";
					break;
			
				default:
					f.radioButtonRegionTitleCustom.Checked = true;
					// Default keeps the untrimmed original text, so leading or trailing spaces
					// survive an OK without changes.
					f.txtRegionTitleCustom.Text = this.txtRegionsTitle.Text;
					break;
			}

			DialogResult df = f.ShowDialog();

			if (df == DialogResult.OK)
			{
				// The checks run in the same order as the prefill. If no button is checked, the
				// title falls back to the original-name token.
				if(f.radioButtonRegionCustomName.Checked) this.txtRegionsTitle.Text = "#REGION_NAME#";
				else if(f.radioButtonRegionOriginalName.Checked) this.txtRegionsTitle.Text = "#REGION_ORIGINAL_NAME#";
				else if(f.radioButtonRegionTitleCustom.Checked) this.txtRegionsTitle.Text = f.txtRegionTitleCustom.Text;
				else this.txtRegionsTitle.Text = "#REGION_ORIGINAL_NAME#";
			}

			// A form shown with ShowDialog is not disposed when it closes, so the dialog is
			// disposed here whether the user pressed OK or cancelled.
			f.Dispose();
		}

		private void cmdChartSettingsTitle_Click(object sender, System.EventArgs e)
		{
			// Copies every title property from the chart into the dialog, then writes back only on
			// OK. Cancel leaves the chart untouched and does not restart generation.
			frmChartSettingsTitle f = new frmChartSettingsTitle();

			// The casts assume the title brushes are SolidBrush instances; any other brush type
			// throws InvalidCastException before the dialog opens.
			f.SetBackgroundColor(((SolidBrush)chart.Title.Brush).Color);
			f.SetBorderColor(chart.Title.Pen.Color);
			f.SetTextColor(((SolidBrush)chart.Title.TextBrush).Color);
			f.SetText(this.txtChartTitle.Text);
			f.radioButtonTitleVisible.Checked = chart.Title.Visible;
			// Sets the hidden button as the opposite of the visible one, so exactly one of the
			// pair starts checked.
			f.radioButtonTitleHiden.Checked = !f.radioButtonTitleVisible.Checked;
			f.SetFont(chart.Title.Font);
			f.SetHeight(chart.Title.SizePercentage.Height);
			f.SetWidth(chart.Title.SizePercentage.Width);
			f.SetHpos(chart.Title.PositionPercentage.X);
			f.SetVpos(chart.Title.PositionPercentage.Y);

			if (f.ShowDialog() == DialogResult.OK)
			{
				// New brush and pen objects are built from the chosen colours instead of changing
				// the existing ones.
				chart.Title.Brush = new SolidBrush(f.backgroundColor);
				chart.Title.Pen = new Pen(f.borderColor);
				chart.Title.TextBrush = new SolidBrush(f.textColor);

				// The title text is kept in the form's text box, not written to chart.Title in
				// this handler.
				this.txtChartTitle.Text = f.txtTitle.Text;
				chart.Title.Visible = f.radioButtonTitleVisible.Checked;
				chart.Title.Font = f.textFont;
				// The getter results are cast to int for Size, so any fractional part is dropped,
				// e.g. 12.7 becomes 12. Position uses PointF and keeps fractions.
				chart.Title.SizePercentage = new Size((int)f.GetWidth(), (int)f.GetHeight());
				chart.Title.PositionPercentage = new PointF(f.GetHpos(), f.GetVpos());

				// Generation restarts only after every title property has been updated, so the
				// next render sees the complete new settings.
				AbortGeneration(false, true);
			}

			f.Dispose();

		}

		private void cmdChartSettingsLegend_Click(object sender, System.EventArgs e)
		{
			// Same fill-then-write-back flow as the title dialog, extended with column count,
			// separate heading and body fonts, and three text labels.
			frmChartSettingsLegend f = new frmChartSettingsLegend();

			// Like the title, the legend brushes must be SolidBrush instances or the cast throws.
			f.SetBackgroundColor(((SolidBrush)chart.Legend.Brush).Color);
			f.SetBorderColor(chart.Legend.Pen.Color);
			f.SetTextColor(((SolidBrush)chart.Legend.TextBrush).Color);

			// The three legend texts come from the form's text boxes, not from the chart object,
			// and are stored back into them on OK.
			f.SetTextHeading(this.txtLegendTitle.Text);
			f.SetTextCategories(this.txtCategoriesTitle.Text);
			f.SetTextSeries(this.txtSeriesTitle.Text);

			f.radioButtonLegendVisible.Checked = chart.Legend.Visible;
			f.radioButtonLegendHiden.Checked = !f.radioButtonLegendVisible.Checked;
			f.SetFontHeading(chart.Legend.HeaderFont);
			f.SetFontBody(chart.Legend.BodyFont);
			f.SetColumns(chart.Legend.ColumnCount);
			f.SetHeight(chart.Legend.SizePercentage.Height);
			f.SetWidth(chart.Legend.SizePercentage.Width);
			f.SetHpos(chart.Legend.PositionPercentage.X);
			f.SetVpos(chart.Legend.PositionPercentage.Y);

			if (f.ShowDialog() == DialogResult.OK)
			{
				chart.Legend.Brush = new SolidBrush(f.backgroundColor);
				chart.Legend.Pen = new Pen(f.borderColor);
				chart.Legend.TextBrush = new SolidBrush(f.textColor);

				this.txtLegendTitle.Text = f.txtHeading.Text;
				this.txtCategoriesTitle.Text = f.txtCategories.Text;
				this.txtSeriesTitle.Text = f.txtSeries.Text;

				chart.Legend.Visible = f.radioButtonLegendVisible.Checked;
				chart.Legend.HeaderFont = f.textFontHeading;
				chart.Legend.BodyFont = f.textFontBody;
				// Column count goes straight from the dialog to the chart; no range check is done
				// in this handler.
				chart.Legend.ColumnCount = f.GetColumns();
				// Size is cast to int the same way as for the title; position keeps its float
				// values.
				chart.Legend.SizePercentage = new Size((int)f.GetWidth(), (int)f.GetHeight());
				chart.Legend.PositionPercentage = new PointF(f.GetHpos(), f.GetVpos());

				AbortGeneration(false, true);
			}

			// Disposed in both the OK and cancel cases, as with the other dialogs.
			f.Dispose();
		}

		private void cmdChartSettingsBackground_Click(object sender, System.EventArgs e)
		{
			// Shows the same demo notice as the resolution buttons and changes no chart setting.
			MessageBox.Show("Chart background customization is not available in DEMO version.", "DEMO Limited functionality", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
