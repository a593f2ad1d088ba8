/*
 * Runs the chart wizard and backs its Titles and Worksheet tabs. Main loads the user configuration
 * and shows the welcome form first. It builds the chart metadata and chart object and opens the
 * main form only if the runtime state is not Finishing afterwards. Category and series names are
 * kept in fixed 100-slot arrays, and regions in an alphabetically sorted array built from the
 * chart's region IDs. The worksheet is an ArrayList of WorksheetItem rows laid out region by
 * region, with countSeriesFaked() rows per region. WorksheetPrepare keeps the worksheet rows and
 * columns in step with the current counts.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Com.MelvoLor.GeoChart.Common;
using Com.MelvoLor.GeoChart.GENERIC;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			//	Load app config from file and initialize it
			AppConfiguration myAppCfg = new AppConfiguration();
			// The loaded configuration is kept in static AppConfiguration members, so the instance
			// is dropped straight after loading.
			myAppCfg.LoadUserConfiguration(AppConfiguration.ConfigurationFilesPath + @"\AppCfgL.MelvoLor");
			myAppCfg = null;
			AppRuntime.ApplicationWorkingState = ApplicationWorkingState.Initialazing;
			
			//	Show login frame
			frmWelcome frmW = new frmWelcome();
			// Application.Run blocks until the welcome form closes, and that form can set the
			// runtime state checked just below.
			Application.Run( frmW );
			
			//	Check if application should sop loading (if app runtimestate is set to "Finishing")
			if (AppRuntime.appWorkingState == ApplicationWorkingState.Finishing)
				return;

			//
			// FINALY LOAD THE APPLICATION .. 
			//

			//	Inicijalizacija podataka i ostalih stvari za samu aplikaciju
			mdc = new GeoChartMetadata();
			// The metadata and chart are created before frmMain is constructed, because the form's
			// Load handler subscribes to chart.Progress and the data-access methods read mdc.
			mdc.InitGeoChartMetadata(AppRuntime.ActiveChartInfo.FilePath);
			chart = new CommonGeoChart( (IGeoChartMetadata)mdc, 800, 600 );
			Application.Run ( new frmMain() );
		}


		#region Global form events
		/// <summary>
		/// Saves the user configuration when the main form closes. Any exception is caught and
		/// shown as a message box, so a failed save does not stop the close.
		/// </summary>
		private void frmMain_Closed(object sender, EventArgs e)
		{
			try
			{
				//	Preservver ovdje stvari prije zatvaranja aplikacije
				AppConfiguration myAppCfg = new AppConfiguration();
				myAppCfg.SaveUserConfiguration(AppConfiguration.ConfigurationFilesPath + @"\AppCfgL.resources");
				myAppCfg = null;
			}
			catch (Exception)
			{
				MessageBox.Show( "Application config data could not be saved (code: 9)" ,"Application error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		private void frmMain_Resize(object sender, EventArgs e)
		{
			// Keeps the wizard panel filling the client area on every resize.
			PreferencesAdjustFormElementsSize();
		}
		private void frmMain_Load(object sender, EventArgs e)
		{
			// ProgressCallback is attached here, after Main has created the chart.
			chart.Progress += new ProgressEventHandler(ProgressCallback);
		}
		#endregion

		#region Menu procedures
		/// <summary>
		/// Fills the options dialog from the current configuration and writes the values back only
		/// when the dialog returns OK. The two mode radio buttons are always set to opposite
		/// values.
		/// </summary>
		private void cmdProgramOptions_Click(object sender, EventArgs e)
		{
			frmProgramOptions frmPO = new frmProgramOptions();
			if ( AppConfiguration.DemoMode == true )
			{
				frmPO.radioButtonDemoMode.Checked = true;
				frmPO.radioButtonNormalMode.Checked = !frmPO.radioButtonDemoMode.Checked;
			}
			else
			{
				frmPO.radioButtonDemoMode.Checked = false;
				frmPO.radioButtonNormalMode.Checked = !frmPO.radioButtonDemoMode.Checked;
			}
			frmPO.checkBoxPreviewProgress.Checked = AppConfiguration.PreviewResultGenerationProgress;
			frmPO.checkBoxRotateChartsTowardsCamera.Checked = AppConfiguration.RotateChartsTowardsCamera;

			if ( frmPO.ShowDialog() == DialogResult.OK )
			{
				// The countdown is reset only on a change from normal to demo mode; staying in
				// demo mode leaves the countdown as it is.
				if ( frmPO.radioButtonDemoMode.Checked == true && AppConfiguration.DemoMode == false )
				{
					//	switched from normal to demo mode
					AppConfiguration.DemoModeCountDown = 6;
				}
				AppConfiguration.PreviewResultGenerationProgress = frmPO.checkBoxPreviewProgress.Checked;
				AppConfiguration.DemoMode = frmPO.radioButtonDemoMode.Checked;
				AppConfiguration.RotateChartsTowardsCamera = frmPO.checkBoxRotateChartsTowardsCamera.Checked;
			}
		}
		#endregion


		#region Form's A L I V E ..
		private void PreferencesAdjustFormElementsSize()
		{
			// The panel height is the client height minus the status bar height, so the panel
			// never covers the status bar.
			pnlWizard.Height = this.ClientSize.Height - this.statusBar.Bounds.Height;
			pnlWizard.Width = this.ClientSize.Width;
		}
		#endregion

		#region Methods for form support
		private void tabWizard_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Focuses the newly selected page and turns validation on for it, so its Validating
			// handler runs when focus leaves it.
			tabWizard.TabPages[ tabWizard.SelectedIndex ].Focus();
			tabWizard.TabPages[ tabWizard.SelectedIndex ].CausesValidation = true;
		}
		#endregion

		#region Data access methods

		internal string getChartName()
		{
			return AppRuntime.ActiveChartInfo.Name;
		}

		internal int countRegions()
		{
			return mdc.RegionsCount;
		}
		/// <summary>
		/// Converts a boxed region index into its display name. The index is a position in the
		/// sorted regions array, not the chart's own order. A non-int argument or an index outside
		/// the array falls into the catch and gives "&lt;n/a&gt;".
		/// </summary>
		public string LookupRegion(object objRegionIDX)
		{
			string lookupResult = "";
			try
			{
				int RegionIDX = (int)objRegionIDX;
				lookupResult = regions[RegionIDX].Name;
				return lookupResult;
			}
			catch
			{
				//	ovdje se moze izbaciti greska da nije integer
				return "<n/a>";
			}
		}
		/// <summary>
		/// Linear search with a case-sensitive exact match. The first match wins and its sorted
		/// position is returned. For example, with sorted names A, B, C, the name "B" gives 1 and
		/// "b" gives -1.
		/// </summary>
		public int RegionGetIDXfromName(string regionName)
		{
			//	Convert region mame to region IDX . Returns -1 in case region name is invalid
			for ( int i=0; i < regions.GetLength(0); i++ )
			{
				if ( regions[i].Name.Equals(regionName) == true )
				{
					return i;
				}
			}
			return -1;
		}
		
		public string LookupPosition(object objPosition)
		{
			string lookupResult = "";
			try
			{
				// A boxed 3 becomes "3."; anything not a boxed int gives "<n/a>".
				lookupResult = ((int)objPosition).ToString() +".";
				return lookupResult;
			}
			catch
			{
				//	ovdje se moze izbaciti greska da nije integer
				return "<n/a>";
			}
		}
		
		public string LookupSeries(object objSeriesIDX)
		{
			string lookupResult = "";
			try
			{
				int SeriesIDX = (int)objSeriesIDX;
				lookupResult = series[SeriesIDX].Name;
				return lookupResult;
			}
			catch
			{
				//	ovdje se moze izbaciti greska da nije integer
				return "<n/a>";
			}
		}

		/// <summary>
		/// Used as the merge callback for the Show and Region columns of the worksheet. Two rows
		/// may share a merged cell only when both belong to the same region, for example two series
		/// rows of region 4. Both arguments must be WorksheetItem or the cast throws.
		/// </summary>
		public bool ConfirmCellsMergeShowRegion(object topRow, Object bottomRow)
		{
			int topRegionIDX = Convert.ToInt32( ((WorksheetItem)topRow).RegionIDX );
			int bottomRegionIDX = Convert.ToInt32( ((WorksheetItem)bottomRow).RegionIDX );

			if ( topRegionIDX != bottomRegionIDX )
				//	izbacil korisnik iz merganja... ne treba prikazivati
				return false;

			//	u svim ostalim slucajevima .. dozvoljavamo merganje celija ... 
			return true;
		}

		/// <summary>
		/// The row must be a RegionsFormatItem or the cast throws InvalidCastException.
		/// </summary>
		public System.Drawing.Color GetCellsColorByTop(object thisRow)
		{
			return ((RegionsFormatItem)thisRow).topColor;
		}

		public System.Drawing.Color GetCellsColorBySide(object thisRow)
		{
			return ((RegionsFormatItem)thisRow).sideColor;
		}
		/// <summary>
		/// Counts up to the last named slot, not just the named slots, so blank slots before it are
		/// included. For example, names at slots 0 and 2 with slot 1 blank give 3; all-blank or
		/// whitespace-only names give 0.
		/// </summary>
		internal int countCategories()
		{
			//	Returns total number of categories (for group of bars)
			for (int i=categories.GetLength(0)-1; i >= 0; i--)
			{
				if ( (categories[i].Name != null) && (categories[i].Name.Trim().Length > 0) )
				{
					return i+1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Uses the same rule as countCategories: the index of the last non-blank series name plus
		/// one, or 0 if none is named.
		/// </summary>
		internal int countSeries()
		{
			//	Returns total number of series (for single bar)
			for (int i=series.GetLength(0)-1; i >= 0; i--)
			{
				if ( (series[i].Name != null) && (series[i].Name.Trim().Length > 0) )
				{
					return i+1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Never returns less than 1, so a region still gets one worksheet row when no series is
		/// named. Both 0 and 1 named series give 1 row per region.
		/// </summary>
		internal int countSeriesFaked()
		{
			//	Returns total number of series (for single bar), tis functions is used for array size calculations and when this functions
			//		returns 0 it means that in data contaner there will be array with size=0 .. 
			int result = countSeries();
			if ( result <= 0 )
				//	do it to be sure that we 
				return 1;
			else 
				return result;
		}

		/// <summary>
		/// Relies on the region-major layout. For example, with 3 series per region, region 2
		/// starts at row 2*3 = 6.
		/// </summary>
		internal bool IsRegionVisible(int regionIDX)
		{
			//	Visibility of a region is kept in the first worksheet row of that region
			WorksheetItem item = (WorksheetItem)dsWorksheet[regionIDX * countSeriesFaked()];
			return item.visible;
		}

		internal bool IsChartVisible(int regionIDX)
		{
			// The key stored with the sorted region entry maps it back to the chart's own region
			// ID.
			return chart.Region[regions[regionIDX].key].Chart.Visible;
		}

		#endregion

		#region Metode za postavljanje raznih parametara - samo kozmetika - nema funkcionalnog znacaja
		/// <summary>
		/// The three manual range inputs are enabled only while the automatic option is unchecked.
		/// </summary>
		private void PreferencesAdjustYaxisRangesEnabledness()
		{
			bool setToEnabled;
			if ( rdbYaxisRangeAutomatic.Checked == true )
				setToEnabled = false;
			else 
				setToEnabled = true;
			numYaxisRangeManualMaximum.Enabled = setToEnabled;
			numYaxisRangeManualMinimum.Enabled = setToEnabled;
			numYaxisRangeManualStep.Enabled = setToEnabled;
		}

		/// <summary>
		/// The title suffix is built by XORing, character by character, the bracketed application
		/// path with a fixed string, over the shorter of the two lengths.
		/// </summary>
		private string PreferencesMainFormTitle()
		{
			string myData20 = "[" + AppConfiguration.ApplicationFilesPath+ "]";
			string myData46 = "Copyright © Ivan Horvat";
			string result = "";
			for ( int i=0; i < Math.Min(myData20.Length, myData46.Length); i++ )
			{
				result += ( (char)(myData20.Substring(i,1).ToCharArray()[0] ^ myData46.Substring(i,1).ToCharArray()[0]) ).ToString();
			}
			return "Easy Chart 3D Geo (" + getChartName() + ") - " + result;
		}
		private string PreferencesInitialChartTitle()
		{
			//	Postavi property-e za grafik na neke početne vrijednosti
			string retVal = getChartName() + " on " + System.DateTime.Now.ToShortDateString();
			if ( AppConfiguration.DemoMode == true )
			{
				retVal = "Example: Marketing plan for drinks in year 2004 (" + getChartName() + ")" ; 
			}
			return retVal;
		}
		#endregion


		#region Populate data fields OPERATIONS
		/// <summary>
		/// This methods initializes CATEGORIES, REGIONS, SERIES from defined chart
		/// </summary>
		private void PreferencesPopulateCategories()
		{
			// Creates 100 numbered slots (1 to 100) with null names; the grid shows null names as
			// "(not defined)".
			categories = new DataGridNumberedItem[100];
			for (int i = 0; i < 100; i++ )
			{
				categories[i]= new DataGridNumberedItem(i+1, null);
			}
			if ( AppConfiguration.DemoMode == true )
			{
				categories[0].Name = "Water";
				categories[1].Name = "Milk";
				categories[2].Name = "Juice";
			}
			dataGridCategories.SetDataBinding(categories, "");

			DataGridTableStyle tsDgCategories = new DataGridTableStyle();
			// A DataGrid table style for an array source must be mapped to the array's type name,
			// or the column styles are ignored.
			tsDgCategories.MappingName = "DataGridNumberedItem[]";
			tsDgCategories.RowHeadersVisible = false; 
			
			DataGridTextBoxColumn tbcOrdinalNumber = new DataGridTextBoxColumn();
			tbcOrdinalNumber.MappingName = "OrdinalNumber";
			tbcOrdinalNumber.HeaderText = "no.";
			tbcOrdinalNumber.ReadOnly = true;
			tbcOrdinalNumber.Alignment = HorizontalAlignment.Center;
			tbcOrdinalNumber.Width = 33;
			
			DataGridTextBoxColumn cs0 = new DataGridTextBoxColumn();
			cs0.MappingName = "Name";
			cs0.HeaderText = "Name";
			cs0.NullText = "(not defined)";
			cs0.Width = 160;
			
			tsDgCategories.GridColumnStyles.Add( tbcOrdinalNumber );
			tsDgCategories.GridColumnStyles.Add( cs0 );
	
			dataGridCategories.TableStyles.Clear();
			dataGridCategories.TableStyles.Add( tsDgCategories );
		}
		private void PreferencesPopulateSeries()
		{
			// Series use the same 100-slot layout as categories; demo mode names only the first
			// slot with the current year.
			series = new DataGridNumberedItem[100];
			for (int i = 0; i < 100; i++ )
			{
				series[i]= new DataGridNumberedItem(i+1, null);
			}
			if ( AppConfiguration.DemoMode == true )
			{
				series[0].Name= System.DateTime.Now.Year.ToString();
			}
			dataGridSeries.SetDataBinding(series, "");

			// The style local reuses the categories name but is built for the series grid.
			DataGridTableStyle tsDgCategories = new DataGridTableStyle();
			tsDgCategories.MappingName = "DataGridNumberedItem[]";
			tsDgCategories.RowHeadersVisible = false; 
			
			DataGridTextBoxColumn tbcOrdinalNumber = new DataGridTextBoxColumn();
			tbcOrdinalNumber.MappingName = "OrdinalNumber";
			tbcOrdinalNumber.HeaderText = "no.";
			tbcOrdinalNumber.ReadOnly = true;
			tbcOrdinalNumber.Alignment = HorizontalAlignment.Center;
			tbcOrdinalNumber.Width = 33;
			
			DataGridTextBoxColumn cs0 = new DataGridTextBoxColumn();
			cs0.MappingName = "Name";
			cs0.HeaderText = "Name";
			cs0.NullText = "(not defined)";
			cs0.Width = 160;
			
			tsDgCategories.GridColumnStyles.Add( tbcOrdinalNumber );
			tsDgCategories.GridColumnStyles.Add( cs0 );
	
			dataGridSeries.TableStyles.Clear();
			dataGridSeries.TableStyles.Add( tsDgCategories );
		}
		private void PreferencesPopulateRegions()
		{
			// The region IDs are read once and indexed in step with the loop, so the ID array
			// length is assumed to match countRegions().
			string[] regionsIDs = chart.Regions.IDs;
			regions = new DataGridNumberedItem[countRegions()];
			for (int i=0; i < countRegions() ; i++ )
			{
				// Each entry keeps its pre-sort index as its ordinal and its chart region ID as
				// its key, so the chart region can still be found after sorting.
				regions[i]					= new DataGridNumberedItem(i, chart.Region[regionsIDs[i]].Name, regionsIDs[i]);
			}

			//	sort UP: 
			DataGridNumberedItem exchange, temp;
			// For each position i, from the end downward, every earlier entry is compared and
			// swapped whenever it sorts after position i. This leaves the largest of 0..i at i,
			// giving a case-insensitive ascending order. For example, B, A, C becomes A, B, C
			// after the single swap at i = 1.
			for(int i=regions.GetLength(0)-1; i >=0; i--)
			{
				for(int j=i-1; j >=0; j--)
				{
					if( regions[i].original_name.ToUpper().CompareTo(regions[j].original_name.ToUpper()) < 0 )
					{
						exchange = regions[i];
						temp = regions[j];
						regions[i] = temp;
						regions[j] = exchange;
					}
				}
			}
		}
		#endregion


		#region Event Handlers
		//	Sve promjene u bilo kojem od elemenata ove forme ... navode na (brisanje) formiranog grafikona (odnosno se ta akcija dogodila, u AbrtoGeneration se izvrsavaju dodatni testovi)
		#region Y Axis Range
		private void rdbYaxisRangeManual_CheckedChanged(object sender, EventArgs e)
		{
			// Every change to a title, axis option or manual axis value goes through
			// AbortGeneration(false, false) after the enabled state and range errors are updated.
			PreferencesAdjustYaxisRangesEnabledness();
			errorCheckNumYaxisRangeManualValues();
			AbortGeneration(false, false);
		}
		
		private void rdbYaxisRangeAutomatic_CheckedChanged(object sender, EventArgs e)
		{
			PreferencesAdjustYaxisRangesEnabledness();
			errorCheckNumYaxisRangeManualValues();
			AbortGeneration(false, false);
		}
		#endregion

		#region Titles
		private void txtChartTitle_TextChanged(object sender, EventArgs e)
		{
			AbortGeneration(false, false);
		}
		private void txtRegionsTitle_TextChanged(object sender, EventArgs e)
		{
			AbortGeneration(false, false);
		}
		private void txtCategoriesTitle_TextChanged(object sender, EventArgs e)
		{
			AbortGeneration(false, false);
		}
		private void txtValuesTitle_TextChanged(object sender, EventArgs e)
		{
			AbortGeneration(false, false);
		}
		private void txtLegendTitle_TextChanged(object sender, EventArgs e)
		{
			AbortGeneration(false, false);
		}
		private void txtSeriesTitle_TextChanged(object sender, EventArgs e)
		{
			AbortGeneration(false, false);
		}
		#endregion
		
		#region Y axis manual
		private void numYaxisRangeManualMaximum_ValueChanged(object sender, EventArgs e)
		{
			AbortGeneration(false, false);
		}
		
		private void numYaxisRangeManualMinimum_ValueChanged(object sender, EventArgs e)
		{
			AbortGeneration(false, false);
		}
		
		private void numYaxisRangeManualStep_ValueChanged(object sender, EventArgs e)
		{
			AbortGeneration(false, false);
		}
		#endregion
		
		#region Enter events
		private void txtChartTitle_Enter(object sender, EventArgs e)
		{
			// Each Enter handler shows a help image and text for the focused field, and the
			// matching Leave handler clears both.
			picWizardStepTitleMonitor.Image = imageListHelp.Images[0];
			txtWizardSupport.Text = "Enter text that will be displayed in TITLE area";
		}

		private void txtChartTitle_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = null;
			txtWizardSupport.Text = "";
		}

		private void groupTitlesRegions_Enter(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = imageListHelp.Images[1];
			txtWizardSupport.Text = "Enter text format or choose predefined format that will be used to display each regions heading title. Also it is possible to customize each regions name.";
		}

		private void groupTitlesRegions_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = null;
			txtWizardSupport.Text = "";
		}

		private void txtCategoriesTitle_Enter(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = imageListHelp.Images[2];
			txtWizardSupport.Text = "Enter text that will be displayed as categories subheading.";
		}

		private void txtCategoriesTitle_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = null;
			txtWizardSupport.Text = "";
		}

		private void dataGridCategories_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image=null;
			txtWizardSupport.Text = "";
		}

		private void dataGridSeries_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image=null;
			txtWizardSupport.Text = "";
		}

		private void txtSeriesTitle_Enter(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = imageListHelp.Images[4];
			txtWizardSupport.Text = "Enter text that will be displayed as series subheading.";
		}

		private void txtSeriesTitle_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = null;
			txtWizardSupport.Text = "";
		}

		private void txtValuesTitle_Enter(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = imageListHelp.Images[6];
			txtWizardSupport.Text = "Enter text that will be displayed after or infront of values displayed on chart walls (usually this is Unit name used to mueasure quantity).";
		}

		private void txtValuesTitle_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = null;
			txtWizardSupport.Text = "";
		}

		private void rdbYaxisRangeAutomatic_Enter(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = imageListHelp.Images[7];
			txtWizardSupport.Text = "Let computer decide optimal values for chart vertical dimensioning and gridline positions.";
		}

		private void rdbYaxisRangeAutomatic_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = null;
			txtWizardSupport.Text = "";
		}

		private void rdbYaxisRangeManual_Enter(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = imageListHelp.Images[8];
			txtWizardSupport.Text = "Customize vertical chart dimensions and gridline positions to your own needs.";
		}

		private void rdbYaxisRangeManual_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = null;
			txtWizardSupport.Text = "";
		}

		private void numYaxisRangeManualMaximum_Enter(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = imageListHelp.Images[9];
			txtWizardSupport.Text = "Maximum value displayed on vertical chart axis.";
		}

		private void numYaxisRangeManualMaximum_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = null;
			txtWizardSupport.Text = "";
		}

		private void numYaxisRangeManualMinimum_Enter(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = imageListHelp.Images[10];
			txtWizardSupport.Text = "Minimum value displayed on vertical chart axis.";
		}

		private void numYaxisRangeManualMinimum_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = null;
			txtWizardSupport.Text = "";
		}

		private void numYaxisRangeManualStep_Enter(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = imageListHelp.Images[11];
			txtWizardSupport.Text = "Difference between vertical gridlines.";
		}

		private void numYaxisRangeManualStep_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = null;
			txtWizardSupport.Text = "";
		}

		private void txtLegendTitle_Enter(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = imageListHelp.Images[12];
			txtWizardSupport.Text = "Text displayed as legend heading.";
		}

		private void txtLegendTitle_Leave(object sender, EventArgs e)
		{
			picWizardStepTitleMonitor.Image = null;
			txtWizardSupport.Text = "";
		}
		#endregion

		#region Validation events
		/// <summary>
		/// Returns 0 when the manual inputs are disabled or the range is valid, and 2 when the
		/// maximum is not above the minimum. For example, min 10 and max 10 fail. The step value is
		/// never compared, and only its error text is cleared.
		/// </summary>
		private int errorCheckNumYaxisRangeManualValues()
		{
			if (! (numYaxisRangeManualMaximum.Enabled && numYaxisRangeManualMinimum.Enabled && numYaxisRangeManualStep.Enabled))
			{
				errorProviderYvalues.SetError(numYaxisRangeManualMinimum, "");
				errorProviderYvalues.SetError(numYaxisRangeManualMaximum, "");
				errorProviderYvalues.SetError(numYaxisRangeManualStep, "");
				// While the automatic range is selected, any earlier manual-range error marks are
				// removed.
				return 0;
			}

			if (numYaxisRangeManualMaximum.Value <= numYaxisRangeManualMinimum.Value)
			{
				errorProviderYvalues.SetError(numYaxisRangeManualMaximum, "Maximum value must be greater than minimum value.");
				errorProviderYvalues.SetError(numYaxisRangeManualMinimum, "Maximum value must be greater than minimum value.");
				return 2;
			}
			//	All test OK
			else
			{
				errorProviderYvalues.SetError(numYaxisRangeManualMaximum, "");
				errorProviderYvalues.SetError(numYaxisRangeManualMinimum, "");
				return 0;
			}
		}


		/// <summary>
		/// Checks the cell at row 0, column 1, which is the first category's Name column, since
		/// column 0 holds the ordinal. A null or blank value returns 1 and marks the categories
		/// group.
		/// </summary>
		private int errorCheckDataGridCategories()
		{
			//	Proveravamo da li je popunjeno prvih nekoliko kategorija...
			if ( 
				(dataGridCategories[new System.Windows.Forms.DataGridCell(0,1)] == null ) ||		//1
				(dataGridCategories[new System.Windows.Forms.DataGridCell(0,1)].ToString().Trim().Length < 1 )	//2
				)
			{
				errorProviderCategoriesList.SetError(groupTitlesCategories, "First category should be defined.");
				return 1;
			}
			else
			{	
				errorProviderCategoriesList.SetError(groupTitlesCategories, "");
				return 0;
			}
		}

		private void numYaxisRangeManualMaximum_Validating(object sender, CancelEventArgs e)
		{
			errorCheckNumYaxisRangeManualValues();
		}

		private void numYaxisRangeManualMinimum_Validating(object sender, CancelEventArgs e)
		{
			errorCheckNumYaxisRangeManualValues();
		}

		private void tabTitles_Validating(object sender, CancelEventArgs e)
		{
			//	This is quick hack to ensure that edit ove any cell which is not yet confirmed routes to columns mapping array...
			dataGridCategories.EndEdit(dataGridCategories.TableStyles[0].GridColumnStyles[dataGridCategories.CurrentCell.ColumnNumber], dataGridCategories.CurrentRowIndex, false);
			dataGridSeries.EndEdit(dataGridSeries.TableStyles[0].GridColumnStyles[dataGridSeries.CurrentCell.ColumnNumber], dataGridSeries.CurrentRowIndex, false);
			// The tab change is cancelled on errors only while the mouse pointer is over the
			// form's client area; otherwise the tab is left even with errors.
			if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
			{ 
				if( errorCheckDataGridCategories() > 0 ||
					errorCheckNumYaxisRangeManualValues() > 0)
				{
					e.Cancel = true;
				}
			}
		}
		#endregion

		#region Click events
		private void cmdTitlesNext_Click(object sender, EventArgs e)
		{
			// Moves to the next tab only when both checks return 0.
			if ( errorCheckDataGridCategories() == 0 &&
				errorCheckNumYaxisRangeManualValues() == 0)
				tabWizard.SelectedIndex += 1;
		}

		private void cmdWorksheetPrev_Click(object sender, EventArgs e)
		{
			tabWizard.SelectedIndex -= 1;
		}

		private void cmdWorksheetNext_Click(object sender, EventArgs e)
		{
			tabWizard.SelectedIndex += 1;
		}
		#endregion

		#region Enter events
		private void tabWorksheet_Enter(object sender, EventArgs e)
		{
			// The worksheet is rebuilt from the current titles data each time its tab is entered.
			WorksheetPrepare();
		}
		#endregion
		#endregion


		#region tabWorksheetOperations
		/// <summary>
		/// Brings the worksheet in line with the current category, series and region counts,
		/// keeping the last seen counts in the dgBroj fields. With no categories or no regions it
		/// clears the grid columns and rows and stops. Series changes between 0 and 1 are skipped
		/// because both give one row per region.
		/// </summary>
		internal void WorksheetPrepare()
		{
			//	If form isn't really ready (discovering by having 0 rows or colums) return from function
			if ( countCategories() == 0 || countRegions() == 0 )
			{
				if ( dataGridWorksheet != null && dataGridWorksheet.TableStyles != null && dataGridWorksheet.TableStyles.Count > 0  && 
					dataGridWorksheet != null && dataGridWorksheet.TableStyles[0] != null && dataGridWorksheet.TableStyles[0].GridColumnStyles != null	)
				dataGridWorksheet.TableStyles[0].GridColumnStyles.Clear();

				if ( dsWorksheet != null )
				dsWorksheet.Clear();
				return;
			}

			
			//	prvi put kad dzc se nismo prosli kroz prvi set podataka ... (first entrance)
			if ( dgBrojKategorija == 0 || dgBrojRegija == 0 )
			{
				// The first full pass builds the rows and records the counts; a zero recorded
				// count sends the next call through here again.
				WorksheetInit();
				dgBrojKategorija= countCategories();
				dgBrojSerija	= countSeries();
				dgBrojRegija	= countRegions();
			}
			
			//	ako se broj kategorija promjenio ... 
			if ( dgBrojKategorija != countCategories() )
			{
				WorksheetSetupColumnHeadings();
				dgBrojKategorija= countCategories();
			}

			//	It works (to add or delete series, change series headings or values, delete or add categories)
			if (! (dgBrojSerija == 0 && countSeries()==1 || dgBrojSerija == 1 && countSeries()==0) )
			{
				//	if number of series has changed, remap the worksheet data
				if ( dgBrojSerija != countSeries() )
				{
					int prevSeries = dgBrojSerija;
					// A previous count of 0 is treated as 1, matching the rows that exist. For
					// example, going from 0 to 3 series gives 3 - 1 = 2, so rows are added; going
					// from 3 to 0 gives 0 - 3, so rows are removed.
					if ( countSeries() - (prevSeries==0?1:prevSeries) > 0 )
					{
						WorksheetAddSeries();
					}
					else
					{
						WorksheetRemoveSeries();
					}
					dgBrojSerija = countSeries();
				}
			}

			//Pristup cmbd sa bilo kojim greškama radi popunjavanja workSHeetData polja... radi se samo kod prvog pristupa .. Workheet-We
			if (DemoModeDoFirstRandomFill == true )
			{
				//	Do the random fill for all views, but just once...
				int items = dsWorksheet.Count;
				int categs = countCategories();
				WorksheetItem item;
				System.Random rand = new Random();
				for( int i = 0; i < items; i++)
				{
					item = (WorksheetItem)dsWorksheet[i];
					for ( int j = 0; j < categs; j ++)
					{
						// Values grow with the series index: value = ceil(300*s +
						// (s+1)*rand*1000). For example, series 1 with rand 0.5 gives 300 + 1000 =
						// 1300.
						item.val[j] = (Math.Ceiling(300*item.seriesIDX + (item.seriesIDX+1) * rand.NextDouble()*1000));
					}
				}
				DemoModeDoFirstRandomFill=false;
			}
			// Headings, row numbers, regions and the position label are refreshed on every call,
			// even when no count changed.
			WorksheetSetupColumnHeadings();
			WorksheetUpdateRowNumbersAndSeries();
			WorksheetUpdateRegions();
			WorksheetUpdatePositionLabel();

			WorksheetAutosizeCells();
		}
		
		/// <summary>
		/// Builds one row per region and series slot in region-major order. For example, with 2
		/// regions and 3 series, rows 0-2 are region 0 and rows 3-5 are region 1. Ordinals are
		/// 1-based.
		/// </summary>
		private void WorksheetInit()
		{
			int categories = countCategories();
			int series = countSeriesFaked();
			int regions = countRegions();
			dsWorksheet = new ArrayList(regions * series);
			for( int r=0; r<regions; r++)
			{
				for( int s = 0 ; s < series; s++ )
				{
					WorksheetItem item = new WorksheetItem((r*series)+ s+1, true, r, this.regions[r].Name, s, this.series[s].Name);
					dsWorksheet.Insert((r*series)+s, item);
				}
			}
			// The CurrencyManager is kept so later row inserts and removals can be pushed to the
			// grid with Refresh.
			cmWorksheet = (CurrencyManager)dataGridWorksheet.BindingContext[dsWorksheet];
			dataGridWorksheet.DataSource = dsWorksheet;
		}

		/// <summary>
		/// Rebuilds the worksheet's whole column layout from the current counts. The fixed columns
		/// are ordinal, merged Show, merged Region and an optional Series column, followed by one
		/// value column per category.
		/// </summary>
		private void WorksheetSetupColumnHeadings()
		{
			int categories = countCategories();
			int series = countSeries();
			int seriesFaked = countSeriesFaked();
			int regions = countRegions();
			DataGridTableStyle dgts;
			DataGridColumnStyle dgcsOrdinalNumber, dgcsRegionName, dgcsSeriesName, dgcsVisible;
			DataGridColumnStyle[] dgcsVal = new DataGridColumnStyle[categories];


			//	Reset control and clean up previously aquired resources..
			WorksheetClear(categories);

			//	Create new worksheet  table style
			dgts = new DataGridTableStyle();
			// The mapping name must equal the data source's type name, ArrayList, for the DataGrid
			// to apply this style.
			dgts.MappingName = "ArrayList";
	
			//	Missing: first cell to show indexes
			dgcsOrdinalNumber = new DataGridTextBoxColumn();
			dgcsOrdinalNumber.Width = 35;
			dgcsOrdinalNumber.MappingName = "OrdinalNumber";
			dgcsOrdinalNumber.HeaderText = @"#";
			dgcsOrdinalNumber.Alignment = HorizontalAlignment.Right;
			dgcsOrdinalNumber.ReadOnly = true;  
			dgts.GridColumnStyles.Add(dgcsOrdinalNumber);

			//	Add Boolean column style
			dgcsVisible = new DataGridBoolColumnMERGED(ConfirmCellsMergeShowRegion, true);
			dgcsVisible.Width = 40;
			dgcsVisible.MappingName = "Visible";
			dgcsVisible.HeaderText = @"Show";
			dgcsVisible.Alignment = HorizontalAlignment.Center;

			dgts.GridColumnStyles.Add(dgcsVisible);

			//	Add REGION NAME column style, WIDTH: 100px
			dgcsRegionName = new DataGridTextBoxColumnMERGED(ConfirmCellsMergeShowRegion, true);
			dgcsRegionName.Width = 100;
			dgcsRegionName.MappingName = "RegionName";
			dgcsRegionName.HeaderText = @"Region";
			dgcsRegionName.ReadOnly = true;  
			dgts.GridColumnStyles.Add(dgcsRegionName);



			//	Add SERIES column style, if there are at least two series ... 
			if ( series > 1 )
			{
				dgcsSeriesName = new DataGridTextBoxColumn();
				dgcsSeriesName.Width = 80;
				dgcsSeriesName.MappingName = "SeriesName";
				dgcsSeriesName.HeaderText = @"Series";
				dgcsSeriesName.ReadOnly = true;  
				dgts.GridColumnStyles.Add(dgcsSeriesName);
			}

			//	Add VALUES columns, width: 60px, number of columns equals to number of categories, heading of single column is per category
			for ( int i = 0; i < categories; i++)
			{
				// A blank category slot below the last named one still gets a column, headed by
				// its number, for example "2 <n/a>".
				string heading = (this.categories[i].Name == null || this.categories[i].Name.Trim().Length == 0) ? (i+1).ToString()+" <n/a>"  : this.categories[i].Name;  
				dgcsVal[i] = new DataGridTextBoxColumn();
				dgcsVal[i].Width = 60;
				((DataGridTextBoxColumn)dgcsVal[i]).Format = "#,##0.00";
				// Value columns are bound by name as Val0, Val1 and so on, so column i holds
				// category i.
				dgcsVal[i].MappingName = "Val"+i.ToString();
				dgcsVal[i].HeaderText = heading;
				dgcsVal[i].Alignment = HorizontalAlignment.Right;
				dgts.GridColumnStyles.Add(dgcsVal[i]);
			}

			dgts.AllowSorting = false;
			dgts.ColumnHeadersVisible = true;
			dgts.RowHeadersVisible = false; 
			//Add new table style into list of availeble styles... 
			dataGridWorksheet.TableStyles.Clear();
			dataGridWorksheet.TableStyles.Add(dgts);

			//	Deal with control options..
			dataGridWorksheet.CaptionVisible = false;
			
			dataGridWorksheet.ColumnHeadersVisible = true;
			cmWorksheet.Refresh();
			dataGridWorksheet.Refresh();
		}

		/// <summary>
		/// Inserts the new series rows into each region's block. dgBrojSerija still holds the old
		/// count here, and 0 is treated as 1 existing row. The inserts go region by region, so
		/// r*seriesFaked+s lands right after region r's current rows. For example, going from 1 to
		/// 3 series with 2 regions fills positions 1, 2, 4 and 5.
		/// </summary>
		private void WorksheetAddSeries()
		{
			int categories = countCategories();
			int series = countSeries();	//	possible if prevSeries==0 (1)
			int seriesFaked = countSeriesFaked();
			int regions = countRegions();
			for( int r = 0; r < regions; r++)
			{
				for ( int s = (dgBrojSerija>0?dgBrojSerija:1); s < seriesFaked; s++)
				{
					// The ordinals set here are temporary; WorksheetUpdateRowNumbersAndSeries
					// renumbers every row afterwards.
					WorksheetItem item = new WorksheetItem((r*seriesFaked)+ s+1, true, r, this.regions[r].Name, s, this.series[s].Name);
					dsWorksheet.Insert((r*seriesFaked)+s, item);
				}
			}
			cmWorksheet.Refresh();
			dataGridWorksheet.Refresh();
		}

		/// <summary>
		/// Removes every row whose series index is at or above the new count, keeping at least
		/// series 0. For example, going from 3 to 0 named series keeps only the series 0 rows.
		/// </summary>
		private void WorksheetRemoveSeries()
		{
			int categories = countCategories();
			int series = countSeries();	//	possible if ( series==0 ) (0)
			int seriesFaked = countSeriesFaked();
			int regions = countRegions();

			int removeUpToSeries = (series > 0 ? series : 1);
			int dsCount = dsWorksheet.Count-1;
			WorksheetItem item;
			// The loop walks backwards so that RemoveAt does not shift rows that have not been
			// checked yet.
			for ( int i = dsCount; i >= 0; i-- )
			{
				item = (WorksheetItem)dsWorksheet[i];
				if ( item.seriesIDX >= removeUpToSeries )
				{
					dsWorksheet.RemoveAt(i);
				}
			}
			cmWorksheet.Refresh();
			dataGridWorksheet.Refresh();
		}
		#endregion


		#region tabWorksheetUpdateItems
		/// <summary>
		/// Renumbers rows 1..n in list order and copies each row's current series name, or
		/// "&lt;n/a&gt;" when the slot is blank. This is needed after rows are inserted, removed or
		/// renamed.
		/// </summary>
		private void WorksheetUpdateRowNumbersAndSeries()
		{
			int dsCnt = dsWorksheet.Count;
			WorksheetItem item;
			for ( int i = 0; i < dsCnt; i++ )
			{
				item = (WorksheetItem)dsWorksheet[i];
				item.ordinalNumber = i+1;
				string seriesName = series[item.seriesIDX].Name;
				item.series = (seriesName == null || seriesName.Trim().Length == 0) ? "<n/a>"  : seriesName;
			}
			cmWorksheet.Refresh();
			dataGridWorksheet.Refresh();
		}
		#endregion
	}

}
