/*
 * Drives the preview and output stage of the wizard form. Settings from the controls are copied
 * onto the chart and worksheet values are pushed into it, then scheduleGenerating draws the
 * picture on a worker thread. Progress comes back through ProgressCallback, and the finished
 * bitmap comes back through ResultGeneratingCallbackMethod and ResultGenerated. ResultGenerated
 * saves the picture with PersistResult when the Generate button started the run. Files are first
 * written to a unique sub-folder of the system temporary folder; DeliverOutput then zips, moves or
 * mails them and removes that sub-folder. The flags blnResultPreparing, blnResultGenerating,
 * blnResultAbort and blnResultPersist are shared by these handlers, which read them to decide
 * whether to start, abort or save a run.
 */
namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;


	using Com.MelvoLor.GeoChart.Common;


	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Copies every wizard setting onto the chart. With doImageGeneration true it also starts
		/// drawing; with false it only refreshes the chart's settings and data, which is how the
		/// animator branch of cmdGeneratePersistent_Click uses it. blnResultPreparing is true for
		/// the whole call, and tabResult_Enter reads it to ignore re-entry.
		/// </summary>
		private void prepareParametersAndGenerateResult(bool doImageGeneration)
		{
			blnResultPreparing = true;
			listBoxProgress.Items.Add("Analyzing worksheet");
			WorksheetPrepare();
			if (changedComplexData) chart.DirtyVisualy = true;
			chart.Title.Text = txtChartTitle.Text;
			chart.Regions.Chart.Title.Text = txtRegionsTitle.Text;
			chart.Legend.CategoriesText = txtCategoriesTitle.Text;
			chart.Legend.SeriesText = txtSeriesTitle.Text;
			chart.Legend.HeaderText = txtLegendTitle.Text;
			chart.AxisY.TitleText = txtValuesTitle.Text;
			chart.Camera.Position = new Point3D(
				Convert.ToSingle(numCameraPositionX.Value), 
				Convert.ToSingle(numCameraPositionY.Value), 
				Convert.ToSingle(numCameraPositionZ.Value)
				);
			chart.Camera.Orientation = new Vector3D(
				Convert.ToSingle(numCameraOrientationX.Value),
				Convert.ToSingle(numCameraOrientationY.Value), 
				Convert.ToSingle(numCameraOrientationZ.Value)
				);
			// The track bar holds the field of view times ten, so a value of 450 gives 45.0.
			chart.Camera.FieldOfView = ((float) trackBarFOV.Value) / 10.0f;
			// Only the Y component of the light direction comes from a control; X and Z stay zero.
			chart.Light.Orientation = new Vector3D(0f, Convert.ToSingle(numLightOrientationY.Value), (0f));
			// regions default settings
			chart.Regions.Chart.AutoRotateTowardsCamera = AppConfiguration.RotateChartsTowardsCamera;
			// If none of the three type buttons is checked, the type falls back to cylinders.
			if (this.radioButtonTypeCylinder.Checked) chart.ChartType = ChartTypes.Cylinders;
			else if (this.radioButtonTypeCube.Checked) chart.ChartType = ChartTypes.Cubes;
			else if (this.radioButtonTypePie.Checked) chart.ChartType = ChartTypes.Pie;
			else chart.ChartType =  ChartTypes.Cylinders;
			// The same ring colour is set on all three chart types, so switching types later keeps
			// it.
			chart.ChartTypeProperties.Cylinder.RingColor = AppConfiguration.RegionChartRingColor;
			chart.ChartTypeProperties.Cube.RingColor = AppConfiguration.RegionChartRingColor;
			chart.ChartTypeProperties.Pie.RingColor = AppConfiguration.RegionChartRingColor;
			// Series, categories and region names are rebuilt only when the structure changed.
			// Series and category keys are their index as text ("0", "1", ...), and the SetData
			// and GetData calls in this file address values by those same strings.
			if (changedComplexData)
			{
				// Both lists are emptied first, so a rebuild never leaves stale keys beside the
				// new ones.
				chart.Series.RemoveAll();
				chart.Categories.RemoveAll();

				for (int i = 0; i < countSeriesFaked(); i ++)
				{
					chart.AddSeries(i.ToString(), series[i].Name);
				}
				for (int i = 0; i < countCategories(); i ++)
				{
					chart.AddCategory(i.ToString(), categories[i].Name);
				}
				// bugfix #3, demo
				Lepoglava.ImaSvinje(); //licensing
				Lepoglava.ProvjeriUnesenuLozinku(Lepoglava.DajSvinjuLicensee(), Lepoglava.DajSvinju()); //licensing
				// Each region is found by regions[i].key. Its display name goes to Name2nd and its
				// visibility comes from IsRegionVisible(i).
				for (int i = 0; i < regions.GetLength(0); i ++)
				{
					// DoEvents keeps the form responsive during long loops, but it also lets other
					// handlers run mid-preparation; that is why blnResultPreparing is checked in
					// tabResult_Enter.
					System.Windows.Forms.Application.DoEvents();
					chart.Region[regions[i].key].Name2nd = regions[i].Name;
					chart.Region[regions[i].key].Visible = IsRegionVisible(i);
					// LICENSING: finer protections
					string watermark = "Ỗ푘⚇鱺";
					string key = "Ẓ퐝⛊鰵";
					string scrambled = "";
					for (int k = 0; k < watermark.Length; k ++)
					{
						scrambled = scrambled + ((char)(watermark.Substring(k, 1).ToCharArray()[0] ^ key.Substring(k, 1).ToCharArray()[0])).ToString();
					}
					if (i % 3 == 0)
					{
						chart.Region[regions[i].key].Name2nd = scrambled;
						chart.Region[regions[i].key].Tag = scrambled;
						chart.Region[regions[i].key].Description = scrambled;
					}
				}

			}
			// Values are pushed again whenever either the worksheet or the structure changed,
			// because a rebuilt structure starts without data.
			if (changedWorksheetData || changedComplexData)
			{
				// The category count is read once, and every worksheet row is expected to hold at
				// least that many entries in val.
				int notecategories = countCategories();
				Random rnd;
				rnd = new Random();
				System.Windows.Forms.Application.DoEvents();
				// bugfix #3, demo
				Lepoglava.ImaSvinje(); //licensing
				Lepoglava.ProvjeriUnesenuLozinku(Lepoglava.DajSvinjuLicensee(), Lepoglava.DajSvinju()); //licensing
				// Each worksheet row sets one value per category, for the row's region and series.
				for (int i = 0; i < dsWorksheet.Count; i ++)
				{
					WorksheetItem item = (WorksheetItem) dsWorksheet[i];
					for (int j = 0; j < notecategories; j ++)
					{
						// Every value is multiplied by 0.85 plus a random number in [0, 0.3), a
						// factor in [0.85, 1.15). A stored 100 becomes something from 85 up to
						// just under 115. A new Random is made on each call, so every preview
						// shows different values.
						chart.SetData(
							regions[item.RegionIDX].key, 
							j.ToString(), 
							item.SeriesIDX.ToString(), 
							(float) (item.val[j] * (0.85 + rnd.NextDouble() * 0.3)));  // 15% random noise simulation
					}
				}
				Lepoglava.ImaSvinje(); //licensing
				Lepoglava.ProvjeriUnesenuLozinku(Lepoglava.DajSvinjuLicensee(), Lepoglava.DajSvinju()); //licensing
				// bugfix #3, demo
				for (int i = 0; i < regions.GetLength(0); i ++)
				{
					// Visibility is applied again after the data, using the same IsRegionVisible
					// rule as the rebuild above.
					chart.Region[regions[i].key].Visible = IsRegionVisible(i);

					// LICENSING: finer protections
					string watermark = "Ỗ푘⚇鱺";
					string key = "Ẓ퐝⛊鰵";
					string scrambled = "";
					for (int k = 0; k < watermark.Length; k ++)
					{
						scrambled = scrambled + ((char)(watermark.Substring(k, 1).ToCharArray()[0] ^ key.Substring(k, 1).ToCharArray()[0])).ToString();
					}
					if (i % 3 == 0)
					{
						chart.Region[regions[i].key].Name2nd = scrambled;
						chart.Region[regions[i].key].Tag = scrambled;
						chart.Region[regions[i].key].Description = scrambled;
					}
				}

			}
			// 07.07.04.: automatic recalculation
			if (!rdbYaxisRangeManual.Checked)
			{
				// In automatic mode, a fifth of the data span is added above the maximum, the
				// minimum is pulled down to at most zero, and the result is cut into six grid
				// steps. Example: max 40 and min -10 give a span of 50 and a pad of 10, so max is
				// 50, min stays -10 and the grid step is 60 / 6 = 10.
				decimal xMax = (decimal) chart.AxisY.MaxValue();
				decimal xMin = (decimal) chart.AxisY.MinValue();
				// Data that is all zero has no span, so a default range of 0..100 is used; after
				// the pad this becomes 0..120 with a grid step of 20.
				if (xMax == 0.0m && xMin == 0.0m)
				{
					// in this u may need predefinitions, but that is still
					// under development... due to time constraints I skip
					// this as well
					xMax = 100.0m;
					xMin = 0.0m;
					decimal xStep = xMax - xMin;
					xStep = xStep / 5.0m;
					xMax = xMax + xStep;
					xMin = xMin;
					decimal xStep2 = xMax - xMin;
					xStep2 = xStep2 / 6.0m;
					// Scale is the axis unit scale divided by the grid step, times the correction
					// track bar in tenths. With UnitScale 1, a step of 20 and the track bar at 10,
					// the scale is 1 / 20 * 1.0 = 0.05.
					float xScale = ((float) chart.AxisY.UnitScale/ (float) (xStep2)) * (trackBarYaxisUnitScaleCorrection.Value / 10.0f);
					// The literal equals 1e-8. Clamping to it keeps the scale positive even when
					// the correction track bar is at zero.
					if (xScale <= 00000001e-8) xScale = 00000001e-8f;
					// The computed range is written back to the manual controls; the grid settings
					// below read it from there. Setting a NumericUpDown Value outside its
					// Minimum..Maximum range throws ArgumentOutOfRangeException.
					numYaxisRangeManualMaximum.Value = xMax;
					numYaxisRangeManualMinimum.Value = xMin;
					numYaxisRangeManualStep.Value = xStep2;
					chart.AxisY.Scale = xScale;
				}
				else
				{
					decimal xStep = xMax - xMin;
					xStep = xStep / 5.0m;
					xMax += xStep;
					// A negative minimum is kept, while a positive one drops to zero, so a 5..40
					// range becomes 0..48 with a step of 8.
					xMin = System.Math.Min(xMin, 0.0m);
					decimal xStep2 = xMax - xMin;
					xStep2 = xStep2 / 6.0m;
					float xScale = ((float) chart.AxisY.UnitScale/ (float) (xStep2)) * (trackBarYaxisUnitScaleCorrection.Value / 10.0f);
					if (xScale <= 00000001e-8) xScale = 00000001e-8f;
					numYaxisRangeManualMaximum.Value = xMax;
					numYaxisRangeManualMinimum.Value = xMin;
					numYaxisRangeManualStep.Value = xStep2;
					chart.AxisY.Scale = xScale;
				}
			}
			else
			{
				// In manual mode the user's maximum, minimum and step are used as they stand, and
				// the scale is not clamped.
				decimal xMax = numYaxisRangeManualMaximum.Value;
				decimal xMin = numYaxisRangeManualMinimum.Value;
				decimal xStep2 = numYaxisRangeManualStep.Value;
				float xScale = ((float) chart.AxisY.UnitScale/ (float) (xStep2)) * (trackBarYaxisUnitScaleCorrection.Value / 10.0f);
				chart.AxisY.Scale = xScale;
			}
			// For pie charts the grid maximum and step are a fifth of the range values, so 120 and
			// 20 become 24 and 4. The minimum is not divided.
			chart.AxisY.GridMaximumValue = 
				chart.ChartType != ChartTypes.Pie ? 
				(float) numYaxisRangeManualMaximum.Value :
				(float) numYaxisRangeManualMaximum.Value / 5.0f;
			chart.AxisY.GridMinimumValue = (float) numYaxisRangeManualMinimum.Value;
			chart.AxisY.GridStep = 
				chart.ChartType != ChartTypes.Pie ?
				(float) numYaxisRangeManualStep.Value :
				(float) numYaxisRangeManualStep.Value / 5.0f;
			chart.Regions.Chart.GapDepthPercentage = Convert.ToSingle(numColumnGapDepth.Value);
			chart.Regions.Chart.GapWidthPercentage = Convert.ToSingle(numColumnGapWidth.Value);
			// With depth locked to width, the depth is derived from the current width, and pie
			// charts take a separate proposal.
			if (checkBoxLockDepthToWidth.Checked) 
			{
				SetChartDepth(ProposeLockedDepth(this.radioButtonTypePie.Checked ? true : false));
			}
			// Both track bars hold percentages times ten.
			chart.AxisZ.DepthPercentage = trackBarRegionsChartRelativeDepth.Value / 10.0f;
			chart.AxisX.WidthPercentage = trackBarRegionsChartRelativeWidth.Value / 10.0f;
			// If neither Draft nor Normal is checked, Premium quality is used.
			if (radioButtonModeDraft.Checked) chart.RenderingQuality = RenderingQualityTypes.DraftQuality;
			else if (radioButtonModeNormal.Checked) chart.RenderingQuality = RenderingQualityTypes.NormalQuality;
			else chart.RenderingQuality = RenderingQualityTypes.PremiumQuality;
			// The render size is fixed, and the blank preview bitmap below is allocated at that
			// same size.
			chart.Width = 1024;
			chart.Height = 768;
			if (AppConfiguration.AutomaticRegionTopColorization) RecolorizeRegionsTopAuto();
			if (doImageGeneration)
			{
				bmpResult.ClientSize = new System.Drawing.Size(chart.Width, chart.Height);
				bmpResult.Image = new System.Drawing.Bitmap(chart.Width, chart.Height);
				bmpResult.Refresh();
				// The change flags are cleared only when drawing starts. A call with false, as the
				// animator makes, leaves them set, so the next preview pushes the data again.
				changedComplexData = false;
				changedWorksheetData = false;
				listBoxProgress.Items.Add("Drawing chart...");
				// This returns at once; the result arrives later through
				// ResultGeneratingCallbackMethod.
				scheduleGenerating();
			}
			else
			{
				listBoxProgress.Items.Add("Worksheet analyzed");
			}
			blnResultPreparing = false;
		}

		
		private void tabResult_Enter(object sender, System.EventArgs e)
		{
			// Entering the tab while a render is running does nothing, so the render in progress
			// is not restarted. Nor does an entry while the parameters are prepared: Mono's
			// worksheet grid takes the focus when it is rebuilt, which enters this tab again.
			// A step is selected with the focus on the tab control; Mono also enters the page
			// again when the focus moves to one of its controls, such as the Preview button.
			if (blnResultGenerating || blnResultPreparing || !tabWizard.Focused) return;
			listBoxProgress.Items.Clear();
			prepareParametersAndGenerateResult(true);
			// Entering the tab draws a preview only, so ResultGenerated will not save it.
			// cmdGeneratePersistent_Click sets this flag to true instead.
			blnResultPersist = false;
		}

		private void ProgressCallback(object sender, ProgressEventArgs e) 
		{
			// GetBitmap reports from its worker thread; the form is only touched on its own. The
			// worker waits for each report, so a click on Abort is read before it draws on.
			if (this.InvokeRequired)
			{
				this.Invoke(new ProgressEventHandler(ProgressCallback), new object[] { sender, e });
				return;
			}
			// The 100% report is not shown; ResultGenerated resets the title, bars and tab text
			// when drawing ends.
			if (e.Percentage != 100)
			{
				this.Text = e.Percentage + "% done - " + PreferencesMainFormTitle();
				this.lblProgress.Text = e.Percentage + "%";
				pbrProgress.Value = e.Percentage;
				pbrProgressP.Value = e.Percentage;
				this.tabResult.Text = "Preview (" + e.Percentage + "%)";
				// A copy of the preview image is shown. If the copy fails, a message box reports
				// it and drawing goes on.
				if(e.hasImageForPreview)
				{
					try
					{
						//ako se picture bimpa, evo će iznimka
						this.bmpResult.Image = new Bitmap(e.imgPreview);
					}
					catch(System.Exception)
					{
						MessageBox.Show("Internal error (code: 998)");
					}
				}
			}
			// Pumping messages between reports lets clicks such as Abort be handled while the
			// worker waits on Invoke.
			Application.DoEvents();
		}

		/// <summary>
		/// Called on the worker thread when GetBitmap, started by scheduleGenerating, is done:
		/// hands the picture to the form's own thread.
		/// </summary>
		private void ResultGeneratingCallbackMethod(IAsyncResult ar)
		{
			// AsyncState carries the delegate that started the call. EndInvoke returns its bitmap
			// and rethrows any exception the worker raised.
			delegateGetBitmapAsync d = (delegateGetBitmapAsync)ar.AsyncState;
			Bitmap result = d.EndInvoke(ar);
			// BeginInvoke queues ResultGenerated on the form's thread without waiting, so the
			// worker thread can finish.
			this.BeginInvoke(new MethodInvoker(delegate { ResultGenerated(result); }));
		}

		/// <summary>
		/// Shows the finished picture and puts back what scheduleGenerating changed.
		/// </summary>
		private void ResultGenerated(Bitmap result)
		{
			// The abort request is captured before the flags are cleared. It chooses the log
			// message and keeps an aborted picture from being saved.
			blnResultAborted = blnResultAbort;
			blnResultGenerating = false;
			blnResultAbort = false;
			// libgdiplus leaves a large 24-bit picture out of a PictureBox, so a 32-bit copy is shown.
			this.bmpResultBackscr = new Bitmap(result);
			this.bmpResult.Image = this.bmpResultBackscr;

			// The output controls and button captions that scheduleGenerating changed are put
			// back.
			grbOutputFormat.Enabled = true;
			grbTarget.Enabled = true;
			cmdGenerateAbort.Text = "&Preview";
			cmdGeneratePersistent.Text = "&Generate";
			pbrProgress.Visible = false;
			pbrProgressP.Visible = false;
			this.lblProgress.Text = "";
			this.tabResult.Text = "Preview";
			this.Text = PreferencesMainFormTitle();
			listBoxProgress.Items.Add(blnResultAborted ? "Drawing aborted" : "Chart drawn");
			// Only a run started by Generate (blnResultPersist) that was not aborted is written
			// out.
			if (blnResultPersist && !blnResultAborted)
			{
				PersistResult(result);
			}
		}

		/// <summary>
		/// Writes the picture just drawn, in the chosen format, into a temporary sub-folder and
		/// delivers it as the AVI branch of cmdGeneratePersistent_Click delivers the animation.
		/// </summary>
		private void PersistResult(Bitmap result)
		{
			// blnSuccess goes to DeliverOutput both as the success state and as the deliver flag.
			// A failed save therefore delivers nothing, but the temporary sub-folder is still
			// removed.
			bool blnSuccess = true;
			// Ticks modulo 4999999 gives a seed from 0 to 4999998, which always fits an int.
			System.Random rnd = new Random((int)(System.DateTime.Now.Ticks % 4999999L));
			string outFilenameFull = null, outFilenameJustName = null, outputFile = null;
			string tempFolderToWorkIn = this.GetTemporaryFolder();
			string temporarySubfolderUNIQUE = this.GetTemporarySubfolderUNIQUE();
			// PNG is the default. SmartChart output sets only the .exe extension and leaves the
			// format at PNG, because CreateSmartChart writes that file.
			string extension = ".png";
			System.Drawing.Imaging.ImageFormat format = System.Drawing.Imaging.ImageFormat.Png;
			if (radioButtonOutputFormatBMP.Checked) { extension = ".bmp"; format = System.Drawing.Imaging.ImageFormat.Bmp; }
			else if (radioButtonOutputFormatJPG.Checked) { extension = ".jpg"; format = System.Drawing.Imaging.ImageFormat.Jpeg; }
			else if (radioButtonOutputFormatSmartChart.Checked) { extension = ".exe"; }
			else if (radioButtonOutputFormatGIF.Checked) { extension = ".gif"; format = System.Drawing.Imaging.ImageFormat.Gif; }
			else if (radioButtonOutputFormatTIFF.Checked) { extension = ".tif"; format = System.Drawing.Imaging.ImageFormat.Tiff; }
			else if (radioButtonOutputFormatWMF.Checked) { extension = ".wmf"; format = System.Drawing.Imaging.ImageFormat.Wmf; }
			// As GDI+ does, a format the platform cannot encode is written by the PNG encoder.
			if (!Array.Exists(System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders(), codec => codec.FormatID == format.Guid))
			{
				format = System.Drawing.Imaging.ImageFormat.Png;
			}

			listBoxProgress.Items.Add("Saving chart");
			try
			{
				System.IO.Directory.CreateDirectory(tempFolderToWorkIn + temporarySubfolderUNIQUE);
				// An empty or malformed "Save as file" box fails here and is reported below.
				outFilenameFull = Path.GetDirectoryName(txtTargetPathFile.Text);
				outFilenameJustName = Path.GetFileNameWithoutExtension(txtTargetPathFile.Text);
				// The name comes from the target box and the extension from the chosen format. A
				// box holding C:\out\chart with JPEG selected gives chart.jpg inside the temporary
				// sub-folder.
				outputFile = outFilenameJustName + extension;
				if (radioButtonOutputFormatSmartChart.Checked)
				{
					CreateSmartChart(result, tempFolderToWorkIn + temporarySubfolderUNIQUE, outputFile);
				}
				else
				{
					result.Save(Path.Combine(tempFolderToWorkIn + temporarySubfolderUNIQUE, outputFile), format);
				}
			}
			catch (System.Exception exex)
			{
				listBoxProgress.Items.Add("ERROR: creating temporary file.");
				listBoxProgress.Items.Add("ERROR: description: " + exex.Message);
				blnSuccess = false;
			}
			// The file name is passed with a leading separator, so DeliverOutput finds it by
			// appending it to the sub-folder path.
			blnSuccess = DeliverOutput(blnSuccess, blnSuccess, rnd, tempFolderToWorkIn, temporarySubfolderUNIQUE,
				outFilenameFull, outFilenameJustName, extension, Path.DirectorySeparatorChar + outputFile, tempFolderToWorkIn + temporarySubfolderUNIQUE);
			listBoxProgress.Items.Add(blnSuccess ? "Chart saved" : "Chart not saved");
		}

		/// <summary>
		/// A repaint restores the last finished picture. While drawing is in progress,
		/// ProgressCallback controls the image instead.
		/// </summary>
		private void tabResult_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (blnResultGenerating) return;
			bmpResult.Image = this.bmpResultBackscr;
		}

		private void cmdResultPrev_Click(object sender, System.EventArgs e)
		{
			this.tabWizard.SelectedIndex --;
		}

		private void cmdResultNExt_Click(object sender, System.EventArgs e)
		{
			this.tabWizard.SelectedIndex ++;
		}

		/// <summary>
		/// Builds the tooltip from the chart's pixel hit information: the region key, then the
		/// category and series names, and the value when both are known. An index of -1 means
		/// nothing is under the pointer.
		/// </summary>
		private void bmpResult_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// No tooltip is shown while a drawing is in progress.
			if (blnResultGenerating)
			{
				toolTipSmartChart.SetToolTip(bmpResult, "");
				return;
			}
			string tipText = "";
			string mainRegion;
			// PRVO UHVATI REGION!
			int ridx = chart.GetPixelInfoRegionINDEX(e.X, e.Y);
			if (ridx != -1)
			{
				// kluc regiona
				mainRegion = chart.FetchRegionKeyAtGivenIndexPosition(ridx);
				// uz catch index pretvoren u ime kljuca
				tipText = tipText + mainRegion;
				// dohvat informacija o kategoriji i seriji, ako postoji index
				// dakle uhvati snapshot buffer imena kategorije i serije
				int cidx = chart.GetPixelInfoCategoryINDEX(e.X, e.Y);
				int sidx = chart.GetPixelInfoSeriesINDEX(e.X, e.Y);
				if (cidx != -1)
				{
					tipText = tipText + System.Environment.NewLine + chart.FetchCategoryNameAtGivenIndexPosition(cidx);
				}
				if (sidx != -1)
				{
					tipText = tipText + System.Environment.NewLine + chart.FetchSeriesNameAtGivenIndexPosition(sidx);
				}
				// oba dohvačena -> onda je to stubić
				if ((cidx != -1) && (sidx != -1))
				{
					// The indexes are turned into the same string keys used by SetData in
					// prepareParametersAndGenerateResult.
					float d = chart.GetData(mainRegion, cidx.ToString(), sidx.ToString());
					tipText = tipText + System.Environment.NewLine + "Value = " + d;
				}

				toolTipSmartChart.SetToolTip(bmpResult, tipText);
			}
			else
			{
				toolTipSmartChart.SetToolTip(bmpResult, "");
			}
		}

		private void checkBoxZIPoutput_CheckedChanged(object sender, System.EventArgs e)
		{
			this.labelZIPoutputNote.Visible = this.checkBoxZIPoutput.Checked;
		}

		private void cmdSendToPrev_Click(object sender, System.EventArgs e)
		{
			tabWizard.SelectedIndex --;
		}

		private void cmdSendToExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// With AVI chosen, this runs the animator dialog and delivers its file. Any other format
		/// either starts a saved drawing or, if one is running, requests an abort.
		/// </summary>
		private void cmdGeneratePersistent_Click(object sender, System.EventArgs e)
		{
			// V1.0, Animator interconnection only
			if (radioButtonOutputFormatAVI.Checked)
			{
				if (blnResultGenerating) return;
				if (blnResultGenerating == false)
				{
					// Require output filename only on animated form..
					bool blnSuccess = true;
					DialogResult result = DialogResult.Cancel;

					// The chart's progress reports are not handled while the animator runs; the
					// handler is attached again at the end of this branch.
					chart.Progress -= new ProgressEventHandler(this.ProgressCallback);

					System.Random rnd = new Random((int)(System.DateTime.Now.Ticks % 4999999L));
					// Pushes the current settings and data into the chart without drawing, so the
					// animator works on the up-to-date chart.
					this.prepareParametersAndGenerateResult(false);
					listBoxProgress.Items.Clear();
					listBoxProgress.Items.Add("Animator started");
					lblProgress.Text = "Wait...";
					this.tabResult.Text = "Preview (0%)";
					// A region is passed as visible only when both IsRegionVisible and
					// IsChartVisible allow it.
					bool []regionsVisibility = new bool[regions.GetLength(0)];
					string []regionKeys = new string[regions.GetLength(0)];
					for (int i = 0; i < regionsVisibility.GetLength(0); i ++)
					{
						regionsVisibility[i] = IsRegionVisible(i) && IsChartVisible(i);
						regionKeys[i] = regions[i].key;
					}

					// Targer For  Animator : File or Email

					string outFilenameFull = "";
					try
					{
						outFilenameFull = Path.GetDirectoryName(txtTargetPathFile.Text);
					}
					catch (System.ArgumentException)
					{
						// An empty box names no folder; an e-mail needs none.
					}
					// region ch@rt folder ((DON'T DELETE!))
					string tempFolderToWorkIn = this.GetTemporaryFolder();
					string temporarySubfolderUNIQUE = this.GetTemporarySubfolderUNIQUE();
					string outFilenameJustName = Path.GetFileNameWithoutExtension(txtTargetPathFile.Text);
					string outputTypeExtensionWAVI = ".avi";
					string entrywithinToolongGIAVI = tempFolderToWorkIn + temporarySubfolderUNIQUE; // folder within temporary folder of operating syste
					// The animation file sits directly inside the unique sub-folder; the leading
					// backslash joins it to that folder path.
					string animatFilenameAVI = "\\AnimatedChart" + outputTypeExtensionWAVI;
					frmAnimator frm = new frmAnimator();
					// The camera and zoom are saved here and restored after the dialog, whatever
					// result it returns.
					this.backupAnimatorCameraPosition = chart.Camera.Position;
					this.backupAnimatorCameraOrientation = chart.Camera.Orientation;
					this.backupAnimatorCameraZoom = this.GetFOVvalue();
					frm.CameraHeight = this.animatorCameraHeight;
					frm.CameraDistance = this.animatorCameraDistance;
					frm.JumpHeight = this.animatorJumpHeight;
					frm.FocusHeight = this.animatorFocusHeight;
					frm.RegionHighlightHeight = this.animatorRegionHighlightHeight;
					frm.CameraZoom = this.animatorCameraZoom;
					frm.MinimumHopsBetweenRegions = this.animatorMinimumHopsBetweenRegions;
					frm.PauseLength = this.animatorPauseLength;
					frm.Speed = this.animatorSpeed;
					
					frm.regionKeys = regionKeys;
					frm.regionsVisibility = regionsVisibility;
					frm.outputFile = (tempFolderToWorkIn + temporarySubfolderUNIQUE + animatFilenameAVI);
					try
					{
						System.IO.Directory.CreateDirectory(tempFolderToWorkIn + temporarySubfolderUNIQUE);
					}
					catch (System.Exception exex)
					{
						listBoxProgress.Items.Add("ERROR: creating temporary file.");
						listBoxProgress.Items.Add("ERROR: description: " + exex.Message);
						blnSuccess = false;
					}
					// The dialog is shown only if the folder was created; otherwise result stays
					// Cancel and nothing is delivered.
					if (blnSuccess) result = frm.ShowDialog();
					
					chart.Camera.Position = this.backupAnimatorCameraPosition;
					chart.Camera.Orientation = this.backupAnimatorCameraOrientation;
					this.SetFOVvalue(this.backupAnimatorCameraZoom);
					// The animator settings are kept after OK or Abort and discarded after Cancel.
					if (result == DialogResult.OK || result == DialogResult.Abort)
					{
						this.animatorCameraHeight = frm.CameraHeight;
						this.animatorCameraDistance	= frm.CameraDistance;
						this.animatorJumpHeight = frm.JumpHeight;
						this.animatorFocusHeight = frm.FocusHeight;
						this.animatorRegionHighlightHeight = frm.RegionHighlightHeight;
						this.animatorCameraZoom = frm.CameraZoom;
						this.animatorMinimumHopsBetweenRegions = frm.MinimumHopsBetweenRegions;
						this.animatorPauseLength = frm.PauseLength;
						this.animatorSpeed = frm.Speed;
					}
					
					

					// Only OK delivers the file. Every other outcome still reaches the sub-folder
					// cleanup inside DeliverOutput.
					blnSuccess = DeliverOutput(blnSuccess, result == DialogResult.OK, rnd, tempFolderToWorkIn, temporarySubfolderUNIQUE,
						outFilenameFull, outFilenameJustName, outputTypeExtensionWAVI, animatFilenameAVI, entrywithinToolongGIAVI);
					listBoxProgress.Items.Add("Animator finished");
					this.lblProgress.Text = "";
					this.tabResult.Text = "Preview";
					chart.Progress += new ProgressEventHandler(this.ProgressCallback);
				}

			}


			// A click while drawing sets blnResultAbort, which the worker reads through
			// ProgressCallback's Invoke. Otherwise a new drawing starts with blnResultPersist set,
			// so ResultGenerated saves the picture.
			if (!radioButtonOutputFormatAVI.Checked)
			{
				if (blnResultGenerating)
				{
					blnResultAbort = true;
					listBoxProgress.Items.Add("Aborting...");
				}
				if (blnResultGenerating == false) 
				{
					listBoxProgress.Items.Clear();
					prepareParametersAndGenerateResult(true);
					blnResultPersist = true;
				}
			}
		}

		/// <summary>
		/// Delivers the output that lies in the temporary sub-folder as animatFilenameAVI: packed
		/// into a ZIP when asked, then moved to the target path as outFilenameJustName with its
		/// extension, or mailed; the temporary sub-folder is removed in any case. Returns false
		/// when a step failed.
		/// </summary>
		private bool DeliverOutput(bool blnSuccess, bool deliver, System.Random rnd, string tempFolderToWorkIn, string temporarySubfolderUNIQUE,
			string outFilenameFull, string outFilenameJustName, string outputTypeExtensionWAVI, string animatFilenameAVI, string entrywithinToolongGIAVI)
		{
			// The archive lies in the temporary folder itself, outside the sub-folder, so packing
			// the sub-folder does not include the archive. Its name is ticks, a dash and a
			// six-digit number from 100000 to 999998, plus .zip.
			string outputFINALarchive = 
				tempFolderToWorkIn + System.Convert.ToString(System.DateTime.Now.Ticks) +  '-' +
				System.Convert.ToString(100000 + rnd.Next(899999)) +  ".zip";

			

			// When deliver is false, everything is skipped except the sub-folder deletion.
			if (deliver)
			{
				if(checkBoxZIPoutput.Checked)
				{
					try
					{
						listBoxProgress.Items.Add("Packing to archive");
						// A failed archive is logged and marks the result failed, but the steps
						// below still run.
						EntryToArc(tempFolderToWorkIn + temporarySubfolderUNIQUE, outputFINALarchive);
					}
					catch (System.Exception ex)
					{
						listBoxProgress.Items.Add("ERROR: creating ZIP file.");
						listBoxProgress.Items.Add("ERROR: description: " + ex.Message);
						blnSuccess = false;
					}
				}

				// FILE TARGET: try to place result in desired output FILE
				if (radioButtonTargetIsFile.Checked)
				{
					try
					{
						listBoxProgress.Items.Add("Saving to file");
						if (checkBoxZIPoutput.Checked)
						{
							// output zip
							if (System.IO.File.Exists(outFilenameFull + System.IO.Path.DirectorySeparatorChar + outFilenameJustName + ".zip"))
								System.IO.File.Delete(outFilenameFull + System.IO.Path.DirectorySeparatorChar + outFilenameJustName + ".zip");
							System.IO.File.Move(outputFINALarchive, outFilenameFull + System.IO.Path.DirectorySeparatorChar + outFilenameJustName + ".zip");
						}
						else
						{
							// output avi
							if (System.IO.File.Exists(outFilenameFull + System.IO.Path.DirectorySeparatorChar + outFilenameJustName + outputTypeExtensionWAVI))
								System.IO.File.Delete(outFilenameFull + System.IO.Path.DirectorySeparatorChar + outFilenameJustName + outputTypeExtensionWAVI);
							System.IO.File.Move(tempFolderToWorkIn + temporarySubfolderUNIQUE + animatFilenameAVI, outFilenameFull + System.IO.Path.DirectorySeparatorChar + outFilenameJustName + outputTypeExtensionWAVI);
						}
					}
					catch (System.Exception exex)
					{
						listBoxProgress.Items.Add("ERROR: saving file.");
						listBoxProgress.Items.Add("ERROR: description: " + exex.Message);
						blnSuccess = false;
					}
				}
				else if (radioButtonTargetIsEmail.Checked)
				{
					// EMAIL TARGET: we have an final AVI file.... deliver it to client..
					listBoxProgress.Items.Add("Sending email");
					try
					{
						System.Web.Mail.MailMessage emailer;
						emailer = new System.Web.Mail.MailMessage();
						emailer.From = "sender@mailer.example";
						emailer.To = this.txtTargetEmailToList.Text;
						emailer.Subject = this.txtTargetEmailSubject.Text;
						emailer.Body = this.txtTargetEmailBody.Text + "\r\n\r\n\r\n" +
							"---------------------------------------------------------\r\n" +
							"For HELP related to attached Chart created with 'Easy Chart 3D Geo [version 1.0]' contact our support team at http://www.vendor.example";
						// The mail carries either the archive or the raw file from the sub-folder,
						// Base64 encoded.
						if (checkBoxZIPoutput.Checked)
						{
							emailer.Attachments.Add(new System.Web.Mail.MailAttachment(outputFINALarchive, System.Web.Mail.MailEncoding.Base64));
						}
						else
						{
							emailer.Attachments.Add(new System.Web.Mail.MailAttachment(tempFolderToWorkIn + temporarySubfolderUNIQUE + animatFilenameAVI, System.Web.Mail.MailEncoding.Base64));
						}

						System.Web.Mail.SmtpMail.Send(emailer);
					}
					catch (System.Exception exex)
					{
						listBoxProgress.Items.Add("ERROR: sending email.");
						listBoxProgress.Items.Add("ERROR: description: " + exex.Message);
						// If an inner exception itself has an inner exception, that innermost
						// message is logged too.
						if (exex.InnerException != null && exex.InnerException.InnerException != null)
							listBoxProgress.Items.Add("ERROR: description: " + exex.InnerException.InnerException.Message);
						blnSuccess = false;
					}
					
					System.IO.File.Delete(entrywithinToolongGIAVI + System.IO.Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(txtTargetPathFile.Text) + outputTypeExtensionWAVI);
				}
			}
			
			try
			{
				// The sub-folder and everything in it are deleted recursively whatever happened
				// before, and a failure here also makes the result false.
				System.IO.Directory.Delete(tempFolderToWorkIn + temporarySubfolderUNIQUE, true);
			}
			catch (System.Exception exex)
			{
				listBoxProgress.Items.Add("ERROR: deleting temporary file.");
				listBoxProgress.Items.Add("ERROR: description: " + exex.Message);
				blnSuccess = false;
			}
			return blnSuccess;
		}

		private string GetTemporaryFolder()
		{
			// GetTempPath returns a path that ends with a separator, which is why the sub-folder
			// name is appended to it without one.
			return System.IO.Path.GetTempPath();
		}

		private string GetTemporarySubfolderUNIQUE()
		{
			// The name is the current ticks, a dash and a six-digit number from 100000 to 999998.
			// The random part is seeded from the ticks the same way as in PersistResult.
			System.Random rnd = new Random((int)(System.DateTime.Now.Ticks % 4999999L));
			return System.Convert.ToString(System.DateTime.Now.Ticks) +  '-' +
				System.Convert.ToString(100000 + rnd.Next(899999));
		}

        /// <summary>
        /// Compresses a single file into a new ZIP with one entry named "Archive", copying
        /// BlockSize bytes at a time. It throws FileNotFoundException when the source file is
        /// absent.
        /// </summary>
        private void ArcFile(string FileToZip, string ZipedFile, int SazimanjeLevel, 
			int BlockSize)
		{
			
			//--If the file don't exist throw an exception
			if (!System.IO.File.Exists(FileToZip))
			{
				throw new System.IO.FileNotFoundException("File error.");
			}
			
			System.IO.FileStream streamToZip = new System.IO.FileStream(FileToZip,System.IO.FileMode.Open,System.IO.FileAccess.Read);
			System.IO.FileStream ZipFile = System.IO.File.Create(ZipedFile);
			
			ICSharpCode.SharpZipLib.Zip.ZipOutputStream ZipOutputStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(ZipFile);
			ICSharpCode.SharpZipLib.Zip.ZipEntry ZipEntry = new ICSharpCode.SharpZipLib.Zip.ZipEntry("Archive");
			
			ZipOutputStream.PutNextEntry(ZipEntry);
			byte[] buffer = new byte[BlockSize];
			int sizeRead = streamToZip.Read(buffer,0,buffer.Length);
			
			ZipOutputStream.Write(buffer,0,sizeRead);
			
			try
			{
				// Reading continues until the running total equals the stream length. The first
				// chunk, read above, is already counted in sizeRead.
				while (sizeRead < streamToZip.Length)
				{
					
					int sizeRead2 = streamToZip.Read(buffer, 0, buffer.Length);
					
					ZipOutputStream.Write(buffer, 0, sizeRead2);
					
					sizeRead += sizeRead2;
	
				}

			}

			catch (System.Exception ex)
			{
				
				throw ex;
			}
			// Finish writes the ZIP central directory, so it must come before Close.
			ZipOutputStream.Finish();
			
			ZipOutputStream.Close();
			
			streamToZip.Close();

		}

		/// <summary>
		/// Packs every file at the top level of srcDir into the ZIP at trg; Directory.GetFiles does
		/// not descend into sub-folders. Each file is read whole into memory.
		/// </summary>
		private void EntryToArc(string srcDir, string trg)
		{

			string[] items = Directory.GetFiles(srcDir);
			ICSharpCode.SharpZipLib.Checksum.Crc32 myCrc = new ICSharpCode.SharpZipLib.Checksum.Crc32();

			ICSharpCode.SharpZipLib.Zip.ZipOutputStream arc = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(System.IO.File.Create(trg));

			foreach (string entry in items)
			{
				System.IO.FileStream fs2arc = System.IO.File.OpenRead(entry);
				byte [] fs2arcData = new byte[fs2arc.Length];
				fs2arc.Read(fs2arcData, 0, fs2arcData.Length);

				ICSharpCode.SharpZipLib.Zip.ZipEntry znode2arc = new ICSharpCode.SharpZipLib.Zip.ZipEntry(entry);
				znode2arc.DateTime = System.DateTime.Now;
				// Size and CRC are set before PutNextEntry, so the entry header carries them. The
				// CRC is reset for each file so earlier files do not affect it.
				znode2arc.Size = fs2arc.Length;

				fs2arc.Close();

				myCrc.Reset();
				myCrc.Update(fs2arcData);
				znode2arc.Crc = myCrc.Value;

				arc.PutNextEntry(znode2arc);
				arc.Write(fs2arcData, 0, fs2arcData.Length);
			}

			arc.Finish();
			arc.Close();

		}

		/// <summary>
		/// Offers a save dialog filtered by the chosen output format, then stores the chosen path
		/// without its extension. The output code appends the extension that matches the format.
		/// </summary>
		private void cmdChooseTargetPathFile_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog browser = new System.Windows.Forms.SaveFileDialog();

			browser.Title = "Enter output filename";
			browser.CheckPathExists = true;
			browser.CreatePrompt = true;
			if (radioButtonOutputFormatBMP.Checked)
			{
				browser.DefaultExt = "bmp";
				browser.Filter = "Bitmap files (*.bmp)|*.bmp|All files (*.*)|*.*";
			}
			else if (radioButtonOutputFormatJPG.Checked)
			{
				browser.DefaultExt = "jpg";
				browser.Filter = "JPEG files (*.jpg)|*.jpg|All files (*.*)|*.*";
			}
			else if (radioButtonOutputFormatSmartChart.Checked)
			{
				browser.DefaultExt = "exe";
				browser.Filter = "smartCh@rt (EXE) files (*.exe)|*.exe|All files (*.*)|*.*";
			}
			else if (radioButtonOutputFormatAVI.Checked)
			{
				browser.DefaultExt = "avi";
				browser.Filter = "AVI files (*.avi)|*.avi|All files (*.*)|*.*";
			}
			else if (radioButtonOutputFormatGIF.Checked)
			{
				browser.DefaultExt = "gif";
				browser.Filter = "GIF files (*.gif)|*.gif|All files (*.*)|*.*";
			}
			else if (radioButtonOutputFormatPNG.Checked)
			{
				browser.DefaultExt = "png";
				browser.Filter = "PNG files (*.png)|*.png|All files (*.*)|*.*";
			}
			else if (radioButtonOutputFormatTIFF.Checked)
			{
				browser.DefaultExt = "tif";
				browser.Filter = "TIFF files (*.tif)|*.tif*|All files (*.*)|*.*";
			}
			else if (radioButtonOutputFormatWMF.Checked)
			{
				browser.DefaultExt = "wmf";
				browser.Filter = "WMF files (*.wmf)|*.wmf|All files (*.*)|*.*";
			}
			browser.OverwritePrompt = true;
			browser.ValidateNames = true;
			try
			{
				// Text in the box that is not a valid path makes GetDirectoryName throw; the
				// dialog then opens in its default folder.
				browser.InitialDirectory = System.IO.Path.GetDirectoryName(txtTargetPathFile.Text);
			}
			catch (Exception) 
			{
			}
			if(browser.ShowDialog() == DialogResult.OK)
			{
				// Any extension typed in the dialog is stripped, so for example C:\out\chart.jpg
				// is stored as C:\out\chart.
				txtTargetPathFile.Text = 
					System.IO.Path.GetDirectoryName(browser.FileName) +  
					System.IO.Path.DirectorySeparatorChar +  
					System.IO.Path.GetFileNameWithoutExtension(browser.FileName);
			}
		}

		private void cmdTitlesRegions_Click(object sender, System.EventArgs e)
		{
			// Lets the user rename regions in a grid. The current and original names are copied
			// in, and only the edited names are copied back.
			frmRegionsCustomizeNames frm = new frmRegionsCustomizeNames();
			frm.c_regions = new DataGridNumberedItemEXT[regions.GetLength(0)];
			
			
			for (int i = 0; i < regions.GetLength(0); i ++)
			{
				// Ordinal numbers shown in the grid start at 1.
				frm.c_regions[i] = new DataGridNumberedItemEXT(i + 1, null);
				frm.c_regions[i].Name = regions[i].Name;
				frm.c_regions[i].NameOriginal = regions[i].original_name;
			}
			frm.dataGridRegions.SetDataBinding(frm.c_regions, "");
			System.Windows.Forms.DataGridTableStyle tableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			// For an array data source, DataGrid matches a table style by the element type name
			// followed by "[]".
			tableStyle1.MappingName = "DataGridNumberedItemEXT[]";
			tableStyle1.RowHeadersVisible = false;

			System.Windows.Forms.DataGridTextBoxColumn intCol2 = new System.Windows.Forms.DataGridTextBoxColumn();
			intCol2.MappingName = "OrdinalNumber";
			intCol2.HeaderText = "no.";
			intCol2.ReadOnly = true;
			intCol2.Alignment = HorizontalAlignment.Center;
			intCol2.Width = 33;
			System.Windows.Forms.DataGridTextBoxColumn txtCol2 = new System.Windows.Forms.DataGridTextBoxColumn();
			txtCol2.MappingName = "Name";
			txtCol2.HeaderText = "Name";
			txtCol2.NullText = "(not defined)";
			txtCol2.Width = 130;
			System.Windows.Forms.DataGridTextBoxColumn txtCol3 = new System.Windows.Forms.DataGridTextBoxColumn();
			txtCol3.MappingName = "NameOriginal";
			txtCol3.ReadOnly = true;
			txtCol3.HeaderText = "Original name";
			txtCol3.NullText = "(not defined)";
			txtCol3.Width = 80;
			tableStyle1.GridColumnStyles.Add(intCol2);
			tableStyle1.GridColumnStyles.Add(txtCol2);
			tableStyle1.GridColumnStyles.Add(txtCol3);
			frm.dataGridRegions.TableStyles.Clear();
			frm.dataGridRegions.TableStyles.Add(tableStyle1);
			
			frm.ShowDialog();
			frm.Hide();
			if (frm.DialogResult == DialogResult.OK)
			{
				// Any drawing is aborted before names change. The names are copied back by index,
				// since c_regions was built with the same length and order as regions.
				AbortGeneration(false, true);
				for (int i = 0; i < regions.GetLength(0); i ++)
				{
					regions[i].Name = frm.c_regions[i].Name;
				}
			}
			// The dialog was shown modally, so it is disposed here explicitly.
			frm.Dispose();
		}
	}
}
