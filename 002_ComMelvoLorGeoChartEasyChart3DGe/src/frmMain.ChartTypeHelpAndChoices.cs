/*
 * Shows context help on the wizard form and holds several chart settings. Focus and pointer
 * handlers on the chart-shape options, the camera and light inputs, their labels and the camera
 * preset buttons put one imageListHelp2 image into picWizardStepCTMonitor and one sentence into
 * txtWizardSupportCT, or reset them. All of them share these two controls, so the last event fired
 * decides what is shown. Picture clicks forward to radio buttons, and the target choice enables
 * either the file inputs or the email inputs. Tab moves wait on four error checks, and trackbars
 * hold width, depth and Y-scale as tenths, with depth optionally following width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.MelvoLor.GeoChart;
using Com.MelvoLor.GeoChart.Common;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	public partial class frmMain: Form
	{

		/// <summary>
		/// Clears the help image and text when the pointer leaves the cube option. This happens
		/// even while another control holds focus and had set its own help, because the mouse and
		/// focus handlers write the same two controls.
		/// </summary>
		private void radioButtonTypeCube_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		/// <summary>
		/// Focus entering the cube option shows help image 1. The pie handlers below reuse the same
		/// sentence with image 2, so only the picture tells the two shapes apart.
		/// </summary>
		private void radioButtonTypeCube_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[1];
			txtWizardSupportCT.Text = "Shape used to draw chart for every region.";
		}

		private void radioButtonTypeCube_Leave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}
		/// <summary>
		/// The pie picture and the pie radio button show identical help, so hovering over the image
		/// or the option gives the same hint. Changing one of these pairs without the other makes
		/// them disagree.
		/// </summary>
		private void pictureBoxTypePie_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[2];
			txtWizardSupportCT.Text = "Shape used to draw chart for every region.";
		}

		private void pictureBoxTypePie_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void radioButtonTypePie_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[2];
			txtWizardSupportCT.Text = "Shape used to draw chart for every region.";
		}

		private void radioButtonTypePie_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		/// <summary>
		/// Keyboard focus on the pie option mirrors its mouse handler, so tabbing through the form
		/// shows the same help as hovering.
		/// </summary>
		private void radioButtonTypePie_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[2];
			txtWizardSupportCT.Text = "Shape used to draw chart for every region.";
		}

		private void radioButtonTypePie_Leave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		/// <summary>
		/// The camera inputs use images 3 to 8 in X, Y, Z order, position first and orientation
		/// second. The labels further down reuse the same indexes and sentences, so inserting an
		/// image into imageListHelp2 means updating both places.
		/// </summary>
		private void numCameraPositionX_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[3];
			txtWizardSupportCT.Text = "Change position of camera by moving it right-left on X axis.";
		}

		/// <summary>
		/// Leaving a numeric input blanks both help controls by setting the image to null and the
		/// text to an empty string.
		/// </summary>
		private void numCameraPositionX_Leave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void numCameraPositionY_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[4];
			txtWizardSupportCT.Text = "Change position of camera by moving it up-down on Y axis.";
		}

		private void numCameraPositionY_Leave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void numCameraPositionZ_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[5];
			txtWizardSupportCT.Text = "Change position of camera by moving it forwards-backwards on Z axis.";
		}

		private void numCameraPositionZ_Leave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void numCameraOrientationX_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[6];
			txtWizardSupportCT.Text = "Change orientation of camera by rotating it around on X axis.";
		}

		private void numCameraOrientationX_Leave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void numCameraOrientationY_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[7];
			txtWizardSupportCT.Text = "Change orientation of camera by rotating it around on Y axis.";
		}

		private void numCameraOrientationY_Leave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void numCameraOrientationZ_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[8];
			txtWizardSupportCT.Text = "Change orientation of camera by rotating it around on Z axis.";
		}

		private void numCameraOrientationZ_Leave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

        /// <summary>
        /// The zoom trackbar answers both hover and focus with image 9. Labels 27, 30 and 31 show
        /// the same image and text, so all four point at one help entry.
        /// </summary>
        private void trackBarFOV_MouseEnter(object sender, EventArgs e) {
            picWizardStepCTMonitor.Image = imageListHelp2.Images[9];
            txtWizardSupportCT.Text = "Change zoom.";
        }

        private void trackBarFOV_MouseLeave(object sender, EventArgs e)
        {
            picWizardStepCTMonitor.Image = null;
            txtWizardSupportCT.Text = "";
        }

			/// <summary>
			/// The focus version repeats the hover version exactly, so keyboard and mouse users get
			/// the same zoom hint.
			/// </summary>
			private void trackBarFOV_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[9];
			txtWizardSupportCT.Text = "Change zoom.";
		}

		private void trackBarFOV_Leave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		/// <summary>
		/// Light orientation help uses image 10, and label28 uses the same image and sentence.
		/// </summary>
		private void numLightOrientationY_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[10];
			txtWizardSupportCT.Text = "Change light orientation.";
		}

		private void numLightOrientationY_Leave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}


		/// <summary>
		/// Hovering over a label shows the help of the input it names. label20, label19 and label18
		/// repeat the X, Y and Z camera position entries with the same index and sentence each.
		/// Labels get only mouse handlers here, since a WinForms Label does not take focus.
		/// </summary>
		private void label20_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[3];
			txtWizardSupportCT.Text = "Change position of camera by moving it right-left on X axis.";
		}

		private void label20_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void label19_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[4];
			txtWizardSupportCT.Text = "Change position of camera by moving it up-down on Y axis.";
		}

		private void label19_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void label18_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[5];
			txtWizardSupportCT.Text = "Change position of camera by moving it forwards-backwards on Z axis.";
		}

		private void label18_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		/// <summary>
		/// label24, label23 and label22 mirror the X, Y and Z orientation inputs with images 6, 7
		/// and 8.
		/// </summary>
		private void label24_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[6];
			txtWizardSupportCT.Text = "Change orientation of camera by rotating it around on X axis.";
		}

		private void label24_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void label23_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[7];
			txtWizardSupportCT.Text = "Change orientation of camera by rotating it around on Y axis.";
		}

		private void label23_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void label22_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[8];
			txtWizardSupportCT.Text = "Change orientation of camera by rotating it around on Z axis.";
		}

		private void label22_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void label27_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[9];
			txtWizardSupportCT.Text = "Change zoom.";
		}

		private void label27_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void label30_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[9];
			txtWizardSupportCT.Text = "Change zoom.";
		}

		private void label30_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void label31_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[9];
			txtWizardSupportCT.Text = "Change zoom.";
		}

		private void label31_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}

		private void label28_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[10];
			txtWizardSupportCT.Text = "Change light orientation.";
		}

		private void label28_MouseLeave(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = null;
			txtWizardSupportCT.Text = "";
		}




		/// <summary>
		/// Each camera preset button has four handlers. Enter and MouseEnter show the same image
		/// and sentence, while Leave and MouseLeave both call helpCTclear instead of resetting the
		/// two controls inline as the handlers above do.
		/// </summary>
		private void cmdCamFTL_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[17];
			txtWizardSupportCT.Text = "Change position of camera to far left-forward position.";
		}

		private void cmdCamFTL_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[17];
			txtWizardSupportCT.Text = "Change position of camera to far left-forward position.";
		}

		/// <summary>
		/// Called on focus loss and on pointer exit, so the same call runs whichever way the user
		/// moves away from the button.
		/// </summary>
		private void cmdCamFTL_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamFTL_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}




		private void cmdCamFTM_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[18];
			txtWizardSupportCT.Text = "Change position of camera to far center-forward position.";
		}

		private void cmdCamFTM_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[18];
			txtWizardSupportCT.Text = "Change position of camera to far center-forward position.";
		}

		private void cmdCamFTM_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamFTM_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}



		private void cmdCamFTR_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[19];
			txtWizardSupportCT.Text = "Change position of camera to far right-forward position.";
		}

		private void cmdCamFTR_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[19];
			txtWizardSupportCT.Text = "Change position of camera to far right-forward position.";
		}

		private void cmdCamFTR_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamFTR_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}




		private void cmdCamNTL_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[25];
			txtWizardSupportCT.Text = "Change position of camera to near left-forward position.";
		}

		private void cmdCamNTL_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[25];
			txtWizardSupportCT.Text = "Change position of camera to near left-forward position.";
		}

		private void cmdCamNTL_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamNTL_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}



		private void cmdCamNTM_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[26];
			txtWizardSupportCT.Text = "Change position of camera to near center-forward position.";
		}

		private void cmdCamNTM_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[26];
			txtWizardSupportCT.Text = "Change position of camera to near center-forward position.";
		}

		private void cmdCamNTM_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamNTM_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}



		private void cmdCamNTR_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[27];
			txtWizardSupportCT.Text = "Change position of camera to near right-forward position.";
		}

		private void cmdCamNTR_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[27];
			txtWizardSupportCT.Text = "Change position of camera to near right-forward position.";
		}

		private void cmdCamNTR_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamNTR_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}




		private void cmdCamFML_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[15];
			txtWizardSupportCT.Text = "Change position of camera to far left-center position.";
		}

		private void cmdCamFML_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[15];
			txtWizardSupportCT.Text = "Change position of camera to far left-center position.";
		}

		private void cmdCamFML_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamFML_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}



		private void cmdCamNML_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[23];
			txtWizardSupportCT.Text = "Change position of camera to near left-center position.";
		}

		private void cmdCamNML_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[23];
			txtWizardSupportCT.Text = "Change position of camera to near left-center position.";
		}

		private void cmdCamNML_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamNML_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}



		/// <summary>
		/// Preset image indexes run from 11 to 27: 11 for this satellite button, 12 to 19 for the
		/// far buttons and 20 to 27 for the near ones. Within each group the order is back row,
		/// middle row (left and right only), then forward row, each left to right. Reordering
		/// imageListHelp2 shifts all of these.
		/// </summary>
		private void cmdCamC_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[11];
			txtWizardSupportCT.Text = "Change position of camera to satellite position.";
		}

		private void cmdCamC_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[11];
			txtWizardSupportCT.Text = "Change position of camera to satellite position.";
		}

		private void cmdCamC_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamC_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}




		private void cmdCamNMR_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[24];
			txtWizardSupportCT.Text = "Change position of camera to near right-center position.";
		}

		private void cmdCamNMR_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[24];
			txtWizardSupportCT.Text = "Change position of camera to near right-center position.";
		}

		private void cmdCamNMR_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamNMR_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}



		private void cmdCamFMR_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[16];
			txtWizardSupportCT.Text = "Change position of camera to far right-center position.";
		}

		private void cmdCamFMR_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[16];
			txtWizardSupportCT.Text = "Change position of camera to far right-center position.";
		}

		private void cmdCamFMR_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamFMR_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}



		/// <summary>
		/// The near back-row buttons describe their positions only as near left, center or right,
		/// without the word back that the far back-row buttons use.
		/// </summary>
		private void cmdCamNBL_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[20];
			txtWizardSupportCT.Text = "Change position of camera to near left position.";
		}

		private void cmdCamNBL_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[20];
			txtWizardSupportCT.Text = "Change position of camera to near left position.";
		}

		private void cmdCamNBL_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamNBL_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}



		private void cmdCamNBM_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[21];
			txtWizardSupportCT.Text = "Change position of camera to near center position.";
		}

		private void cmdCamNBM_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[21];
			txtWizardSupportCT.Text = "Change position of camera to near center position.";
		}

		private void cmdCamNBM_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamNBM_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}



		private void cmdCamNBR_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[22];
			txtWizardSupportCT.Text = "Change position of camera to near right position.";
		}

		private void cmdCamNBR_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[22];
			txtWizardSupportCT.Text = "Change position of camera to near right position.";
		}

		private void cmdCamNBR_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamNBR_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}



		private void cmdCamFBL_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[12];
			txtWizardSupportCT.Text = "Change position of camera to far left-back position.";
		}

		private void cmdCamFBL_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[12];
			txtWizardSupportCT.Text = "Change position of camera to far left-back position.";
		}

		private void cmdCamFBL_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamFBL_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}




		private void cmdCamFBM_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[13];
			txtWizardSupportCT.Text = "Change position of camera to far center-back position.";
		}

		private void cmdCamFBM_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[13];
			txtWizardSupportCT.Text = "Change position of camera to far center-back position.";
		}

		private void cmdCamFBM_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamFBM_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}



		private void cmdCamFBR_Enter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[14];
			txtWizardSupportCT.Text = "Change position of camera to far right-back position.";
		}

		private void cmdCamFBR_MouseEnter(object sender, EventArgs e) {
			picWizardStepCTMonitor.Image = imageListHelp2.Images[14];
			txtWizardSupportCT.Text = "Change position of camera to far right-back position.";
		}

		private void cmdCamFBR_Leave(object sender, EventArgs e) {
			helpCTclear();
		}

		private void cmdCamFBR_MouseLeave(object sender, EventArgs e) {
			helpCTclear();
		}


		/// <summary>
		/// Clicking a format picture checks the matching radio button, so the picture works as a
		/// second click target for the same choice. Only the radio button's Checked state is set
		/// here.
		/// </summary>
		private void pictureBoxOutputFormatJPG_Click(object sender, EventArgs e) {
			radioButtonOutputFormatJPG.Checked = true;
		}

		private void pictureBoxOutputFormatBMP_Click(object sender, EventArgs e) {
			radioButtonOutputFormatBMP.Checked = true;
		}

		private void pictureBoxOutputFormatSmartChart_Click(object sender, EventArgs e) {
			radioButtonOutputFormatSmartChart.Checked = true;
		}

		private void pictureBoxOutputFormatAVI_Click(object sender, EventArgs e) {
			radioButtonOutputFormatAVI.Checked = true;
		}

		private void pictureBoxOutputFormatTIFF_Click(object sender, EventArgs e) {
			radioButtonOutputFormatTIFF.Checked = true;
		}

		private void pictureBoxOutputFormatPNG_Click(object sender, EventArgs e) {
			radioButtonOutputFormatPNG.Checked = true;
		}

		private void pictureBoxOutputFormatGIF_Click(object sender, EventArgs e) {
			radioButtonOutputFormatGIF.Checked = true;
		}

		private void pictureBoxOutputFormatWMF_Click(object sender, EventArgs e) {
			radioButtonOutputFormatWMF.Checked = true;
		}

		/// <summary>
		/// Enables the path box and its chooser, disables the three email fields, then checks the
		/// file radio button, so after the call the enabled inputs match the selected target. The
		/// picture box and the radio button both route here.
		/// </summary>
		public void SetTargetIsFile() {
			txtTargetEmailToList.Enabled = false;
			txtTargetEmailSubject.Enabled = false;
			txtTargetEmailBody.Enabled = false;
			txtTargetPathFile.Enabled = true;
			cmdChooseTargetPathFile.Enabled = true;

			radioButtonTargetIsFile.Checked = true;
		}

		/// <summary>
		/// Works as the mirror of SetTargetIsFile: disables the path inputs, enables recipients,
		/// subject and body, and checks the email radio button.
		/// </summary>
		public void SetTargetIsEmail() {
			txtTargetPathFile.Enabled = false;
			cmdChooseTargetPathFile.Enabled = false;
			txtTargetEmailToList.Enabled = true;
			txtTargetEmailSubject.Enabled = true;
			txtTargetEmailBody.Enabled = true;

			radioButtonTargetIsEmail.Checked = true;
		}

		private void pictureBoxTargetIsFile_Click(object sender, EventArgs e) {
			SetTargetIsFile();
		}

		private void pictureBoxTargetIsEmail_Click(object sender, EventArgs e) {
			SetTargetIsEmail();
		}

		/// <summary>
		/// Handled on Click rather than CheckedChanged. Clicking an already checked radio just
		/// reassigns the same enabled states and Checked value.
		/// </summary>
		private void radioButtonTargetIsFile_Click(object sender, EventArgs e) {
			SetTargetIsFile();
		}

		private void radioButtonTargetIsEmail_Click(object sender, EventArgs e) {
			SetTargetIsEmail();	
		}

		/// <summary>
		/// Runs all four field checks and sums their counts. Because + evaluates every operand,
		/// each check runs even after an earlier one has reported an error, so each gets its chance
		/// to report. With one check returning 1 and the other three returning 0, the total is 1
		/// and the wizard stays on this tab.
		/// </summary>
		private void cmdChartSettingsPrev_Click(object sender, EventArgs e) {

			int errorCount = 0;

			errorCount += errorCheckColumnGapDepth() + errorCheckColumnGapWidth() + errorCheckCustomResolutionX() + errorCheckCustomResolutionY();
			
			if(errorCount == 0) {
				tabWizard.SelectedIndex--;;
			}


		}

		/// <summary>
		/// Uses the same gate as the Prev button but moves one tab forward. Both buttons must use
		/// the same checks, or one direction could leave the page with values the other rejects.
		/// </summary>
		private void cmdChartSettingsNext_Click(object sender, EventArgs e) {

			int errorCount = 0;

			errorCount += errorCheckColumnGapDepth() + errorCheckColumnGapWidth() + errorCheckCustomResolutionX() + errorCheckCustomResolutionY();
			
			if(errorCount == 0) {
				tabWizard.SelectedIndex++;;
			}

		}

		/// <summary>
		/// The trackbar stores width in tenths of a percent, so a Value of 125 shows the tooltip
		/// "12.5 %". When depth is locked to width, a new depth comes from ProposeLockedDepth,
		/// which is passed whether the pie shape is chosen. SetChartDepth ignores the proposal if
		/// it maps to the current depth.
		/// </summary>
		private void trackBarRegionsChartRelativeWidth_ValueChanged(object sender, EventArgs e) {

			toolTipPaste.SetToolTip(trackBarRegionsChartRelativeWidth, ((float) trackBarRegionsChartRelativeWidth.Value / 10).ToString() + " %");

			if(GetLockDepthToWidth()) {
				SetChartDepth(ProposeLockedDepth(radioButtonTypePie.Checked ? true : false));

			}

			AbortGeneration(false, true);
		}

		/// <summary>
		/// Sets width from a percentage by truncating to tenths: 12.57 becomes Value 125, read back
		/// as 12.5. A scaled value outside the trackbar's Minimum and Maximum makes TrackBar throw
		/// ArgumentOutOfRangeException. When Value actually changes, ValueChanged fires, so the
		/// handler above rewrites the tooltip from the stored value, may re-propose depth and calls
		/// AbortGeneration as well.
		/// </summary>
		internal void SetChartWidth(float val) {
			toolTipPaste.SetToolTip(trackBarRegionsChartRelativeWidth, ((float) val).ToString() + " %");
			trackBarRegionsChartRelativeWidth.Value = (int)(val * 10);
			AbortGeneration(false, true);
		}

		/// <summary>
		/// Reverses the scaling in SetChartWidth. The cast applies to Value first, so the division
		/// happens in floating point and 125 gives 12.5 rather than 12.
		/// </summary>
		internal float  GetChartWidth () {
			return(float) trackBarRegionsChartRelativeWidth.Value / 10;
		}


		/// <summary>
		/// Uses the same tenths encoding as width but shows the result as a factor: Value 15 gives
		/// the tooltip "x 1.5".
		/// </summary>
		private void trackBarYaxisUnitScaleCorrection_ValueChanged(object sender, EventArgs e) {
			toolTipPaste.SetToolTip(trackBarYaxisUnitScaleCorrection, "x " + ((float) trackBarYaxisUnitScaleCorrection.Value / 10).ToString());
			AbortGeneration(false, true);
		}

		/// <summary>
		/// Truncates the same way as SetChartWidth, so 1.25 is stored as 12 and read back as 1.2.
		/// </summary>
		internal void SetChartYaxisUnitScaleCorrection(float val) {
			toolTipPaste.SetToolTip(trackBarYaxisUnitScaleCorrection, "x " + ((float) val).ToString());
			trackBarYaxisUnitScaleCorrection.Value = (int)(val * 10);
			AbortGeneration(false, true);
		}

		internal float GetChartYaxisUnitScaleCorrection() {
			return (float) trackBarYaxisUnitScaleCorrection.Value / 10;
		}


		/// <summary>
		/// Unlike the width and Y-scale handlers, this one passes false as AbortGeneration's second
		/// argument. A change made through SetChartDepth therefore makes two calls: this one first,
		/// then SetChartDepth's own call with true.
		/// </summary>
		private void trackBarRegionsChartRelativeDepth_ValueChanged(object sender, EventArgs e) {
			toolTipPaste.SetToolTip(trackBarRegionsChartRelativeDepth, ((float) trackBarRegionsChartRelativeDepth.Value / 10).ToString() + " %");
			AbortGeneration(false, false);
		}

		/// <summary>
		/// Converts to tenths and clamps to at least 1 so depth never reaches zero. For example,
		/// 0.05 gives (int)0.5 = 0, which is stored as 1 and read back as 0.1, and a negative val
		/// also ends at 1. When the clamped value equals the current one, nothing changes and
		/// AbortGeneration is not called, so repeated identical proposals from width changes have
		/// no effect.
		/// </summary>
		internal void SetChartDepth(float val) {
			if(((int)(val * 10) > 0 ? (int)(val * 10) : 1) != trackBarRegionsChartRelativeDepth.Value) {
				toolTipPaste.SetToolTip(trackBarRegionsChartRelativeDepth, ((float) val).ToString() + " %");
				trackBarRegionsChartRelativeDepth.Value = (int)(val * 10) > 0 ? (int)(val * 10) : 1; //to avoid zero depth
				AbortGeneration(false, true);
			}

		}

		/// <summary>
		/// Reads depth back in percent. Because of the clamp, any depth set through SetChartDepth
		/// reads back as at least 0.1.
		/// </summary>
		internal float GetChartDepth(){
			return (float) trackBarRegionsChartRelativeDepth.Value / 10;
		}


		/// <summary>
		/// Locking disables manual depth edits. Checking the box does not recompute depth by
		/// itself; depth follows width only on the next width change.
		/// </summary>
		private void checkBoxLockDepthToWidth_CheckedChanged(object sender, EventArgs e) {
			trackBarRegionsChartRelativeDepth.Enabled = ! checkBoxLockDepthToWidth.Checked;
			AbortGeneration(false, true);
		}
		
		/// <summary>
		/// Assigning Checked raises CheckedChanged only when the value changes, and that handler
		/// sets Enabled again and calls AbortGeneration. The explicit Enabled assignment here keeps
		/// the trackbar state right even when the value is unchanged and no event fires.
		/// </summary>
		public void SetLockDepthToWidth(bool lockDepth) {
			checkBoxLockDepthToWidth.Checked = lockDepth;
			trackBarRegionsChartRelativeDepth.Enabled = ! lockDepth;
		}

		/// <summary>
		/// The width handler reads this to decide whether depth must follow width.
		/// </summary>
		public bool GetLockDepthToWidth() {
			return checkBoxLockDepthToWidth.Checked;
		}
	}
}
