/*
 * Holds program-wide settings as static members and moves them to and from disk in two formats.
 * User preferences go through a .resources file: SaveUserConfiguration writes a few statics with
 * ResourceWriter, and LoadUserConfiguration reads them back, with a fallback for each value. A
 * chart document (.geo) is one Hashtable serialized with BinaryFormatter. SaveDataFile fills it
 * from the main form's controls, the shared chart object, per-region entries keyed by region key
 * plus a tab suffix, and worksheet values; LoadDataFile reads it back through a type-restricting
 * binder. Loading needs a matching chart ID and format version, restores names before
 * WorksheetPrepare and fills worksheet values after it. piracyEmail stays null until the
 * constructor runs.
 */
using System;
using System.Collections;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Main Easy Chart 3D Geo configuration and collection of application wide used variables are stored in class AppConfiguration.
	/// Class AppConfiguration is populated with default values.
	/// </summary>
	[Serializable()]
	class AppConfiguration
	{
		#region Program meta data
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		static internal string ChartsPath
		{
			// Computed on every read, so it follows the current domain's base directory.
			get
			{
				// The folder name is appended with no separator in between, so the result is a
				// subfolder of the base only when BaseDirectory already ends in a separator.
				return AppDomain.CurrentDomain.BaseDirectory + "Data";
			}
		}
		
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		static internal string MyDocumentsPath
		{
			// Resolved on each access from the user's Personal special folder.
			get
			{
				// TargetPathFile is built from this value when the class's statics are first
				// initialised, not on each later read.
				return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); 
			}
		}

		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		static internal string StartPath
		{
			// Plain base directory of the running domain, with no subfolder added.
			get
			{
				// ApplicationFilesPath returns this same string.
				return AppDomain.CurrentDomain.BaseDirectory;
			}
		}
				
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		static internal string ProgramFilesPath
		{
			// Same text as ConfigurationFilesPath below; both join the base directory and the
			// folder name directly.
			get
			{
				// As with ChartsPath, no separator is inserted between the base directory and the
				// folder name.
				return AppDomain.CurrentDomain.BaseDirectory + "Easy Chart 3D GEO";
			}
		}
		
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		static internal string ConfigurationFilesPath
		{
			// Resolves to the same folder as ProgramFilesPath.
			get
			{
				// Built by direct concatenation, like the other folder paths here.
				return AppDomain.CurrentDomain.BaseDirectory + "Easy Chart 3D GEO";
			}
		}
						
		/// <summary>
		/// Easy Chart 3D Geo constant, the folder of the program's files
		/// </summary>
		static internal string ApplicationFilesPath
		{
			// Returns the base directory itself, the same value as StartPath.
			get
			{
				// Whatever trailing separator BaseDirectory carries is returned unchanged.
				return AppDomain.CurrentDomain.BaseDirectory;
			}
		}

		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		static internal string SmartChartIconFilePath
		{
			// Builds the icon path from the base directory, the program folder and the file name.
			get
			{
				// An explicit backslash is placed only between the folder and the file name; the
				// base directory must supply its own trailing separator.
				return AppDomain.CurrentDomain.BaseDirectory + "Easy Chart 3D GEO" + "\\" + "Pen2.ico";
			}
		}

		 /// <summary>
         /// Easy Chart 3D Geo constant, runtime framework directory
         /// </summary>
         static internal string FrameworkDirectory()
             {
                 // key
                 string location = @"Software\Microsoft\.NetFramework";

                 // get key
                 Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(location , false);

                 // value
                 String frameworkLocation = key.GetValue("InstallRoot").ToString();

                 // version
                 string frameworkVersion = String.Format("v{0}.{1}.{2}\\", Environment.Version.Major, Environment.Version.Minor, Environment.Version.Build);

                 // combine
                 return System.IO.Path.Combine(frameworkLocation, frameworkVersion);
             }
		
		/// <summary>
		/// Easy Chart 3D Geo variable
		/// </summary>
		static internal int DemoModeCountDown = 5;
		
		#region Constants and static variables
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal const string neutralProgramName = "Easy Chart 3D Geo";

		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal const string longProgramName    = "Easy Chart 3D Geo ('#REGION#' edition)";

		/// <summary>
		/// Easy Chart 3D Geo constant (content is changed in description)
		/// </summary>
		internal const string shortProgramName   = "Easy Chart #REGION#";

		/// <summary>
		/// Easy Chart 3D Geo constant (content is changed in description)
		/// </summary>
		internal const string programVersion ="1.0.0.0";
		
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal static string RunningChartID = "";
		
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal static bool DemoMode = true;

		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal const string productID = "8B2855A6-FFA2-43F1-B717-FA5DDD2C4D9D";

		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal static bool PreviewResultGenerationProgress = true;

		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal static string TargetPathFile = MyDocumentsPath + "\\MapReport";
		
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal const string companyURL     = "http://www.chartvendor.example";
		
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal const string productURL     = "http://www.chartvendor.example/EasyChart3D.html";
		
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal const string orderURL       = "http://www.chartvendor.example/Order.html?id=8B2855A6-FFA2-43F1-B717-FA5DDD2C4D9D";
		
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal const string orderChartURL  = "http://www.chartvendor.example/Order_Chart.html";
		
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal const string orderEmail     = "order@chartvendor.example";

		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal const string infoEmail      = "info@chartvendor.example";
		
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal const string supportEmail   = "support@chartvendor.example";
		
		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal const string supportPhone   = "+1 (555) 0100 000";

		/// <summary>
		/// Easy Chart 3D Geo constant
		/// </summary>
		internal static string piracyEmail;
		
	
		
		#endregion
		#endregion

		#region User and other mode dependent variables
		/// <summary>
		/// Easy Chart 3D Geo variable
		/// </summary>
		internal static bool RotateChartsTowardsCamera = true;

		/// <summary>
		/// Easy Chart 3D Geo variable
		/// </summary>
		internal static bool RegionChartConectionVisible = true;

		/// <summary>
		/// Easy Chart 3D Geo variable
		/// </summary>
		internal static System.Drawing.Color RegionChartConectionColor = System.Drawing.Color.Gray;
		
		/// <summary>
		/// Easy Chart 3D Geo variable
		/// </summary>
		internal static bool RegionChartRingVisible = true;

		/// <summary>
		/// Easy Chart 3D Geo variable
		/// </summary>
		internal static System.Drawing.Color RegionChartRingColor = System.Drawing.Color.Black;
		
		/// <summary>
		/// Easy Chart 3D Geo variable
		/// </summary>
		internal static bool RegionChart_LockChartDepthToChartWidth = true;

		/// <summary>
		/// Easy Chart 3D Geo variable
		/// </summary>
		internal static bool AutomaticRegionTopColorization=false;

		/// <summary>
		/// Easy Chart 3D Geo variable
		/// </summary>
		internal static System.Drawing.Color RegionTopColorizationMax = System.Drawing.Color.LightBlue; //HeatedObjectRegions

		/// <summary>
		/// Easy Chart 3D Geo variable
		/// </summary>
		internal static System.Drawing.Color RegionTopColorizationMin = System.Drawing.Color.DarkBlue; //FrozenObjectRegions
		#endregion

		#region Methods
		/// <summary>
		/// Class AppConfiguration is populated with default values.
		/// Constructor builds the address stored in piracyEmail.
		/// </summary>
		public AppConfiguration()
		{	
			
			// The constructor combines these two strings character by character; neither string is
			// meant to be read on its own.
			string key_hi = @"æ¶³æ´±æ¯¼£";
			// Only the first Math.Min(key_hi.Length, key_le.Length) characters of either string
			// take part, so extra characters in the longer one are ignored.
			string key_le = @"ä°ÿÿ™±ŽŠ";
			// The result is built up one character at a time, starting from an empty string.
			string key_res = "";
			// If either string were empty the loop would not run and piracyEmail would be set to
			// an empty string.
			for (int i = 0; i < Math.Min(key_hi.Length, key_le.Length); i++)
			{
				// Each output character is the bitwise XOR of the two characters at the same
				// index, cast back to char; for example, characters with codes 0x41 and 0x20 give
				// 0x61.
				key_res += ((char)((key_hi.Substring(i,1).ToCharArray())[0]^(key_le.Substring(i,1).ToCharArray())[0])).ToString() ;
			}
			// Sets a static field from an instance constructor, so every new AppConfiguration
			// overwrites the shared value with the same result.
			piracyEmail = key_res;
						
			}
		#endregion


		#region User and other mode dependent methods
		/// <summary>
        /// Easy Chart 3D Geo method
        /// </summary>

		internal void SaveUserConfiguration(string filePath)
		{
			//delete old file
			System.IO.File.Delete(filePath);		
			
			//create file
			System.IO.FileStream fs = new System.IO.FileStream(filePath,System.IO.FileMode.CreateNew,System.IO.FileAccess.Write);
				// The writer wraps the FileStream, and closing the writer at the end also closes
				// the stream.
				System.Resources.IResourceWriter rw = new System.Resources.ResourceWriter(fs);

			#region Store user dependent variables
			// RunningChartID is stored as a string resource; LoadUserConfiguration reads it back
			// with GetString.
			rw.AddResource("RunningChartID", AppConfiguration.RunningChartID);
			// Stores one less than the current count, so each save and later load lowers it by
			// one: 5 is saved as 4, 1 as 0, and 0 stays 0 because it never goes below zero.
			rw.AddResource("DemoModeCountDown", AppConfiguration.DemoModeCountDown>0?AppConfiguration.DemoModeCountDown-1:0);
				//if countdown has reached zero do not care, it is not important for future use)
			
			rw.AddResource("PreviewResultGenerationProgress", AppConfiguration.PreviewResultGenerationProgress);
						
			// Bool values are stored boxed, and the load side unboxes them with a (bool) cast.
			rw.AddResource("RotateChartsTowardsCamera", AppConfiguration.RotateChartsTowardsCamera);

			// Only the connection visibility and colour go into this file; ring and top-colour
			// settings are not written here.
			rw.AddResource("RegionChartConectionVisible", AppConfiguration.RegionChartConectionVisible);
			// A Color is not a primitive resource type, so ResourceWriter serializes it as an
			// object; the load side casts it straight back to Color.
			rw.AddResource("RegionChartConectionColor", AppConfiguration.RegionChartConectionColor);
						
			// This is the last value written; Close must follow, or the resource file is left
			// incomplete.
			rw.AddResource("RegionChart_LockChartDepthToChartWidth", AppConfiguration.RegionChart_LockChartDepthToChartWidth);
			#endregion

			//close files
			rw.Close();
		}

		/// <summary>
        /// Easy Chart 3D Geo method
        /// </summary>
		internal void LoadUserConfiguration(string filePath)
		{
			// open ResourceManager from file
			System.Resources.ResourceManager rm =  System.Resources.ResourceManager.CreateFileBasedResourceManager(System.IO.Path.GetFileNameWithoutExtension(filePath), System.IO.Path.GetDirectoryName(filePath), null);
			
			#region retrieve user dependent variables
			//ChartID
			try
			{
				// GetString returns null for a key that is absent, so a file without this entry
				// sets RunningChartID to null rather than reaching the catch. The catch is reached
				// only when the lookup itself fails, such as when no resource file is found.
				AppConfiguration.RunningChartID = rm.GetString("RunningChartID");
			}
			catch (Exception ) 
			{
				// Falls back to an empty ID when the resource set cannot be read.
				AppConfiguration.RunningChartID = ""; 
			}
			
			//DemoMode
			try
			{
				// DemoMode is set to true without reading anything from the file, so every load
				// leaves the program in demo mode.
				AppConfiguration.DemoMode = true;
			}
			catch (Exception ) 
			{
				// The fallback is the same value the try block assigns.
				AppConfiguration.DemoMode = true; 
			}

			//DemoModeCountDown
			try
			{
				// A missing key makes GetObject return null, and unboxing null into int throws.
				// The catch then sets the countdown to 0, so a file without this entry ends the
				// countdown.
				AppConfiguration.DemoModeCountDown = (int)rm.GetObject("DemoModeCountDown");
			}
			catch (Exception) 
			{
				// Zero is also the lowest value SaveUserConfiguration ever writes.
				AppConfiguration.DemoModeCountDown=0; 
			}
			
			//PreviewResultGenerationProgress
			try
			{
				// Unboxing requires the stored object to be a bool; a missing or differently typed
				// value falls to the default true.
				AppConfiguration.PreviewResultGenerationProgress = (bool)rm.GetObject("PreviewResultGenerationProgress");
			}
			catch (Exception ) 
			{
				// True matches the field's initial value.
				AppConfiguration.PreviewResultGenerationProgress = true; 
			}
			
			//RotateChartsTowardsCamera
			try
			{
				// Same pattern: a missing key gives null, the unbox throws, and the default true
				// is used.
				AppConfiguration.RotateChartsTowardsCamera = (bool)rm.GetObject("RotateChartsTowardsCamera");
			}
			catch (Exception) 
			{
				// Default matches the field initializer.
				AppConfiguration.RotateChartsTowardsCamera = true; 
			}

			//RegionChartConectionVisible
			try
			{
				// Missing or wrong-typed entries leave connections visible.
				AppConfiguration.RegionChartConectionVisible = (bool)rm.GetObject("RegionChartConectionVisible");
			}
			catch (Exception) 
			{
				// Default matches the field initializer.
				AppConfiguration.RegionChartConectionVisible = true; 
			}

			//RegionChartConectionColor
			try
			{
				// The Color written by SaveUserConfiguration is unboxed here; any other type or a
				// missing key restores Gray.
				AppConfiguration.RegionChartConectionColor = (System.Drawing.Color)rm.GetObject("RegionChartConectionColor");
			}
			catch (Exception) 
			{
				// Gray is the same value the field starts with.
				AppConfiguration.RegionChartConectionColor = System.Drawing.Color.Gray;
			}
			
			//RegionChart_LockChartDepthToChartWidth
			try
			{
				// The lock defaults to on when the file has no usable entry.
				AppConfiguration.RegionChart_LockChartDepthToChartWidth = (bool)rm.GetObject("RegionChart_LockChartDepthToChartWidth");
			}
			catch (Exception) 
			{
				// Default matches the field initializer.
				AppConfiguration.RegionChart_LockChartDepthToChartWidth = true; 
			}
			#endregion

			//close ResourceManager
			rm.ReleaseAllResources();
			// Only the local reference is cleared; ReleaseAllResources above has already closed
			// the resource sets.
			rm=null;				
		}
		#endregion
		
		#region User and other mode dependent methods to store/retrieve DATA in .geo file
		/// <summary>
		/// Snapshots the form x and the static frmMain.chart into one Hashtable and writes it with
		/// BinaryFormatter. Every Add throws on a duplicate key, and any exception inside the try,
		/// including an invalid cast, replaces the original error with one generic message.
		/// </summary>
		internal static void SaveDataFile(string filePath,frmMain x)
		{
			//DATA containers
			try
			{
				// All data goes into this one table; nested Hashtables and ArrayLists hold the
				// grouped sections.
				System.Collections.Hashtable h = new System.Collections.Hashtable();


				#region header and config data;
				// LoadDataFile refuses a file whose ChartID differs from the RunningChartID
				// current at load time.
				h.Add("ChartID",AppConfiguration.RunningChartID);
				// Only shown to the user when a load fails on a chart ID mismatch; it is built as
				// FriendlyName(Description).
				h.Add("ChartDescription", AppRuntime.ActiveChartInfo.FriendlyName + "(" + AppRuntime.ActiveChartInfo.Description + ")");
				
				// Load does not read this entry back.
				h.Add("Created",DateTime.Now);
				h.Add("FormatVersion", AppConfiguration.programVersion);
				#endregion

				#region Chart and Legend Title related stuff
				// Text values are read back with Convert.ToString, so a missing key loads as an
				// empty string.
				h.Add("ChartTitle",x.txtChartTitle.Text);
				h.Add("RegionsTitle",x.txtRegionsTitle.Text);
				h.Add("CategoriesTitle",x.txtCategoriesTitle.Text);
				h.Add("ValuesTitle",x.txtValuesTitle.Text);
				h.Add("SeriesTitle",x.txtSeriesTitle.Text);
				h.Add("LegendTitle",x.txtLegendTitle.Text);
				#endregion

				#region Y scale related stuff
				// Both radio states are stored so load can set each one explicitly.
				h.Add("YaxisRangeAutomatic", x.rdbYaxisRangeAutomatic.Checked);
				h.Add("YaxisRangeManual", x.rdbYaxisRangeManual.Checked);
				// The NumericUpDown-style Value is stored as is and read back through
				// Convert.ToDecimal.
				h.Add("YaxisRangeManualMaximum", x.numYaxisRangeManualMaximum.Value);
				h.Add("YaxisRangeManualMinimum", x.numYaxisRangeManualMinimum.Value);
				h.Add("YaxisRangeManualStep", x.numYaxisRangeManualStep.Value);
				#endregion

				#region misc;
				// The static setting is copied into the chart file as well as into the user
				// configuration file.
				h.Add("RotateChartsTowardsCamera", AppConfiguration.RotateChartsTowardsCamera);
				#endregion

				#region OUTPUT.Settings containers;

				#region OUTPUT.Settings.Type,Camera settings;
				// Each chart-type radio button is stored as its own bool rather than as one
				// selected index.
				h.Add("TypeCylinder", x.radioButtonTypeCylinder.Checked);
				h.Add("TypeCube", x.radioButtonTypeCube.Checked);
				h.Add("TypePie", x.radioButtonTypePie.Checked);
				

				// The camera position is stored as three separate values; load restores each
				// independently and ignores failures one by one.
				h.Add("CameraPositionX", x.numCameraPositionX.Value);
				h.Add("CameraPositionY", x.numCameraPositionY.Value);
				h.Add("CameraPositionZ", x.numCameraPositionZ.Value);

				h.Add("CameraOrientationX", x.numCameraOrientationX.Value);
				h.Add("CameraOrientationY", x.numCameraOrientationY.Value);
				h.Add("CameraOrientationZ", x.numCameraOrientationZ.Value);

				// The field of view comes from a form method, not a control, and is restored
				// through SetFOVvalue as a float.
				h.Add("CameraFOV", x.GetFOVvalue());

				// Only the Y component of the light orientation is stored.
				h.Add("LightOrientationY", x.numLightOrientationY.Value);
				#endregion

				#region OUTPUT.Settings.Resolution settings;
				// Every resolution option is stored as its own checked flag, and load replays them
				// in the same order.
				h.Add("OutputResolution640_480",x.radioButtonRes640_480.Checked);
				h.Add("OutputResolution800_600",x.radioButtonRes800_600.Checked);
				h.Add("OutputResolution1024_768",x.radioButtonRes1024_768.Checked);
				h.Add("OutputResolution1280_1024", x.radioButtonRes1280_1024.Checked);
				h.Add("OutputResolution1400_1050", x.radioButtonRes1400_1050.Checked);
				h.Add("OutputResolution1600_1200", x.radioButtonRes1600_1200.Checked);
				h.Add("OutputResolution2000_1500", x.radioButtonRes2000_1500.Checked);
				h.Add("OutputResolutionCustom", x.radioButtonResCustom.Checked);
				// The custom width and height are stored even when the custom option is not
				// selected.
				h.Add("OutputResolutionCustomWIDTH", x.numResolutionCustomX.Value);
				h.Add("OutputResolutionCustomHEIGHT", x.numResolutionCustomY.Value);
				#endregion

				#region OUTPUT.Settings.Quality settings;
				// The quality mode is stored as three flags.
				h.Add("ModeDraft",x.radioButtonModeDraft.Checked);
				h.Add("ModeNormal", x.radioButtonModeNormal.Checked);
				h.Add("ModePremium", x.radioButtonModePremium.Checked);
				#endregion

				#region OUTPUT.Settings.Proportions settings;
				// Gap values come from controls, while the proportions below come from form
				// accessor methods.
				h.Add("ColumnGapWidth", x.numColumnGapWidth.Value);
				h.Add("ColumnGapDepth", x.numColumnGapDepth.Value);

				// Restored through the matching Set method as a float on load.
				h.Add("ChartsProportionsYaxisUnitScaleCorrection", x.GetChartYaxisUnitScaleCorrection());
				h.Add("ChartsProportionsWidth", x.GetChartWidth());
				h.Add("ChartsProportionsDepth", x.GetChartDepth());
				// Load restores this flag before it applies depth and width.
				h.Add("LockDepthToWidth",x.checkBoxLockDepthToWidth.Checked); 
				#endregion
		
				#region OUTPUT.Settings.Frame settings;
				// Casts the brush to SolidBrush to read its colour; any other brush type makes the
				// cast throw and aborts the whole save. Load rebuilds a new SolidBrush from this
				// colour.
				h.Add("Title.Brush!COLOR", ((System.Drawing.SolidBrush)(frmMain.chart.Title.Brush)).Color );
				// The pen is saved as its colour only, so width and style are not kept; load
				// creates a new Pen from the colour.
				h.Add("Title.Pen!COLOR", frmMain.chart.Title.Pen.Color );
				h.Add("Title.TextBrush!COLOR", ((System.Drawing.SolidBrush)(frmMain.chart.Title.TextBrush)).Color );
				h.Add("Title.Visible", frmMain.chart.Title.Visible);
				// The Font object itself is serialized; the binder on load allows Font, FontStyle
				// and GraphicsUnit for this.
				h.Add("Title.Font", frmMain.chart.Title.Font);
									
				// Load unboxes these with (int), so they come back only when the stored values are
				// ints; otherwise the failure is swallowed and the current size is kept.
				h.Add("Title.SizePercentage.Height", frmMain.chart.Title.SizePercentage.Height );
				h.Add("Title.SizePercentage.Width", frmMain.chart.Title.SizePercentage.Width );
				// Load unboxes these as float to rebuild a PointF.
				h.Add("Title.PositionPercentage.X", frmMain.chart.Title.PositionPercentage.X);
				h.Add("Title.PositionPercentage.Y", frmMain.chart.Title.PositionPercentage.Y);
									
				// Same SolidBrush requirement as the title brush.
				h.Add("Legend.Brush!COLOR", ((System.Drawing.SolidBrush)(frmMain.chart.Legend.Brush)).Color );
				h.Add("Legend.Pen!COLOR", frmMain.chart.Legend.Pen.Color );
				h.Add("Legend.TextBrush!COLOR", ((System.Drawing.SolidBrush)(frmMain.chart.Legend.TextBrush)).Color );
				h.Add("Legend.Visible", frmMain.chart.Legend.Visible);
				// Stored as the negation of Visible; load reads only Legend.Visible.
				h.Add("Legend.Hiden", !frmMain.chart.Legend.Visible);
				h.Add("Legend.HeaderFont", frmMain.chart.Legend.HeaderFont);
				h.Add("Legend.BodyFont", frmMain.chart.Legend.BodyFont);
				// Restored with an (int) unbox.
				h.Add("Legend.ColumnCount", frmMain.chart.Legend.ColumnCount);

				// Stored height first, then width; load reads them by key, so the order here does
				// not matter.
				h.Add("Legend.SizePercentage.Height", frmMain.chart.Legend.SizePercentage.Height );
				h.Add("Legend.SizePercentage.Width", frmMain.chart.Legend.SizePercentage.Width );
				h.Add("Legend.PositionPercentage.X", frmMain.chart.Legend.PositionPercentage.X);
				h.Add("Legend.PositionPercentage.Y", frmMain.chart.Legend.PositionPercentage.Y);

				// The background brush must also be a SolidBrush for the save to succeed.
				h.Add("Background!COLOR",((System.Drawing.SolidBrush)(frmMain.chart.Background.Brush)).Color );

				// The mode enum is stored as an int, and load casts the int back to
				// BackgroundModes.
				h.Add("Background.Mode",(int)frmMain.chart.Background.Mode );
				// The image is stored only in Image mode, so other modes produce files without
				// this key.
				if(frmMain.chart.Background.Mode==Com.MelvoLor.GeoChart.Common.BackgroundModes.Image)
				{
					// Load casts this value back to Bitmap.
					h.Add("Background.Image", frmMain.chart.Background.Image);
				}
				#endregion
				#endregion

				#region Worksheet

				#region REGIONS: names and order
				// Maps each region key to its display name; a Hashtable keeps no order, but load
				// looks names up by key, so order is not needed.
				System.Collections.Hashtable tmp = new System.Collections.Hashtable();
				// GetLength(0) is the first dimension of the regions array, the number of regions.
				for(int i=0;i<x.regions.GetLength(0);i++)
				{
					// Two regions sharing a key would make this Add throw and fail the save.
					tmp.Add(x.regions[i].key, x.regions[i].Name);
				} 
				// Nested Hashtable stored under "regions".
				h.Add("regions", tmp);
				#endregion

				#region CATEGORIES: names and order
				// Category names are stored as a list in array order; load assigns them back by
				// position.
				System.Collections.ArrayList tmp_a = new System.Collections.ArrayList();
				for(int i=0;i<x.categories.GetLength(0);i++)
				{
					// Null names are added as null entries and keep their positions.
					tmp_a.Add(x.categories[i].Name);
				} 
				// Load restores these by index into x.categories.
				h.Add("categories", tmp_a);

				//color

				tmp_a = new System.Collections.ArrayList();
				// Colors are saved for every slot in the chart's category colour array, which need
				// not match the number of category names.
				for(int i=0;i<frmMain.chart.Categories.Colors.Length ;i++)
				{
					// Stored as ARGB ints, so alpha is kept; load rebuilds each one with
					// Color.FromArgb.
					tmp_a.Add(frmMain.chart.Categories.Colors[i].ToArgb());
				}
				// Load copies back only as many colours as fit in the chart's current array.
				h.Add("categories-colors", tmp_a);
				#endregion

				#region SERIES: names and order
				// Series names are stored by position, like categories.
				tmp_a = new System.Collections.ArrayList();
				for(int i=0;i<x.series.GetLength(0);i++)
				{
					// Each name is stored in array order.
					tmp_a.Add(x.series[i].Name);
				} 
				// Load assigns these back by index into x.series.
				h.Add("series", tmp_a);

				//color
				tmp_a = new System.Collections.ArrayList();
				// Loops over the chart's series colour array, not over x.series.
				for(int i=0;i<frmMain.chart.Series.Colors.Length ;i++)
				{
					// Stored as ARGB ints, like the category colours.
					tmp_a.Add(frmMain.chart.Series.Colors[i].ToArgb());
				}
				// Load stops at the shorter of this list and the current colour array.
				h.Add("series-colors", tmp_a);
				#endregion

				#region REGIONS-Settings: names and order
				// Fresh table holding both chart-wide region settings and per-region entries.
				tmp = new System.Collections.Hashtable();

				#region General settings wall and frame colors
				// Border colour shared by all regions.
				tmp.Add("Regions.Border.Color", frmMain.chart.Regions.Border.Color); 
				#endregion

				#region inannimate objects top color: manual Top color from chart frame colors, and automatic region colors (gradient): colors may be stored because they are in effect for entire chart
				//additional settings is storing automatic region colors haracteristics (gradient, min, max)
				tmp.Add("AutomaticRegionTopColorization", AppConfiguration.AutomaticRegionTopColorization);
				// The gradient endpoints are saved even when automatic colorization is off.
				tmp.Add("RegionTopColorizationMax", AppConfiguration.RegionTopColorizationMax);
				// The lower gradient colour, restored alongside the flag and the upper colour.
				tmp.Add("RegionTopColorizationMin", AppConfiguration.RegionTopColorizationMin);
				#endregion

				#region and earlier are stored in regions separately for each region;
				// Per-region keys join the region key, a tab and a property name; for key "R1"
				// this loop adds "R1\tTopColor", "R1\tSideColor", "R1\tHeight" and
				// "R1\tBaseAltitude".
				for(int i=0;i<x.regions.GetLength(0);i++)
				{
					// Looks the region up in the chart by the same key the worksheet uses.
					tmp.Add(x.regions[i].key+"\tTopColor",frmMain.chart.Region[x.regions[i].key].TopColor); 
					tmp.Add(x.regions[i].key+"\tSideColor",frmMain.chart.Region[x.regions[i].key].SideColor); 
					// Load unboxes Height and BaseAltitude as int.
					tmp.Add(x.regions[i].key+"\tHeight",frmMain.chart.Region[x.regions[i].key].Height); 
					// Same key pattern, restored as an int.
					tmp.Add(x.regions[i].key+"\tBaseAltitude",frmMain.chart.Region[x.regions[i].key].BaseAltitude); 
				}
				#endregion

				// Load reads this table without a per-value try, so a missing entry fails the
				// whole load.
				h.Add("regions-settings", tmp);
				#endregion

				#region REGIONS-CHARTs-Settings: 
				// New table for settings of the small charts drawn over regions.
				tmp = new System.Collections.Hashtable();

				#region General settings wall and frame colors
				// Shared title settings for every region chart.
				tmp.Add("Regions.Chart.Title.Visible",frmMain.chart.Regions.Chart.Title.Visible); 
				tmp.Add("Regions.Chart.Title.BackColor",frmMain.chart.Regions.Chart.Title.BackColor); 

				tmp.Add("Regions.Chart.Title.Color",frmMain.chart.Regions.Chart.Title.Color); 
				tmp.Add("Regions.Chart.Title.Font",frmMain.chart.Regions.Chart.Title.Font); 

				// Both ratio values are restored by float unboxing.
				tmp.Add("Regions.Chart.Title.WidthHeightRatio",frmMain.chart.Regions.Chart.Title.WidthHeightRatio); 
				tmp.Add("Regions.Chart.Title.WidthPercentage",frmMain.chart.Regions.Chart.Title.WidthPercentage); 

				// Restored with an (int) unbox.
				tmp.Add("Regions.Chart.Wall.Width",frmMain.chart.Regions.Chart.Wall.Width); 

				// Axis values live on frmMain.chart.AxisY but are stored in this region-chart
				// table under Regions.Chart.* keys.
				tmp.Add("Regions.Chart.AxisY.ValuesVisible",frmMain.chart.AxisY.ValuesVisible); 
				tmp.Add("Regions.Chart.AxisY.ValueTextColor",frmMain.chart.AxisY.ValueTextColor); 
				tmp.Add("Regions.Chart.AxisY.ValueTextFont",frmMain.chart.AxisY.ValueTextFont); 

				// Each wall's colour, grid flag and Y-value label sides are stored separately.
				tmp.Add("Regions.Chart.Wall.Back.Color",frmMain.chart.Regions.Chart.Wall.Back.Color); 

				tmp.Add("Regions.Chart.Wall.Back.GridVisible",frmMain.chart.Regions.Chart.Wall.Back.GridVisible); 

				// The two label-side flags on each wall are independent and both are kept.
				tmp.Add("Regions.Chart.Wall.Back.YvalueVisibleOnLeftOrForwards",frmMain.chart.Regions.Chart.Wall.Back.YvalueVisibleOnLeftOrForwards); 
				tmp.Add("Regions.Chart.Wall.Back.YvalueVisibleOnRightOrBackwards",frmMain.chart.Regions.Chart.Wall.Back.YvalueVisibleOnRightOrBackwards); 

				// Left wall colour, restored by the matching key on load.
				tmp.Add("Regions.Chart.Wall.Left.Color",frmMain.chart.Regions.Chart.Wall.Left.Color); 

				tmp.Add("Regions.Chart.Wall.Left.GridVisible",frmMain.chart.Regions.Chart.Wall.Left.GridVisible); 

				// Left wall label-side flags, stored in the opposite order to the back wall; load
				// reads them by key.
				tmp.Add("Regions.Chart.Wall.Left.YvalueVisibleOnRightOrBackwards",frmMain.chart.Regions.Chart.Wall.Left.YvalueVisibleOnRightOrBackwards); 
				tmp.Add("Regions.Chart.Wall.Left.YvalueVisibleOnLeftOrForwards",frmMain.chart.Regions.Chart.Wall.Left.YvalueVisibleOnLeftOrForwards); 

				// Right wall colour.
				tmp.Add("Regions.Chart.Wall.Right.Color",frmMain.chart.Regions.Chart.Wall.Right.Color); 

				tmp.Add("Regions.Chart.Wall.Right.GridVisible",frmMain.chart.Regions.Chart.Wall.Right.GridVisible); 

				// Right wall label-side flags.
				tmp.Add("Regions.Chart.Wall.Right.YvalueVisibleOnRightOrBackwards",frmMain.chart.Regions.Chart.Wall.Right.YvalueVisibleOnRightOrBackwards); 
				tmp.Add("Regions.Chart.Wall.Right.YvalueVisibleOnLeftOrForwards",frmMain.chart.Regions.Chart.Wall.Right.YvalueVisibleOnLeftOrForwards); 

				// The floor has a colour and grid flag but no label-side flags.
				tmp.Add("Regions.Chart.Wall.Floor.Color",frmMain.chart.Regions.Chart.Wall.Floor.Color); 
				tmp.Add("Regions.Chart.Wall.Floor.GridVisible",frmMain.chart.Regions.Chart.Wall.Floor.GridVisible); 

				// Restored by float unboxing for the width and Color unboxing for the colour.
				tmp.Add("Regions.Chart.GridColor",frmMain.chart.Regions.Chart.GridColor); 
				tmp.Add("Regions.Chart.GridWidth",frmMain.chart.Regions.Chart.GridWidth); 

				// Grid visibility comes from the chart's three axes.
				tmp.Add("Regions.Chart.AxisX.GridIsVisible",frmMain.chart.AxisX.GridIsVisible); 
				tmp.Add("Regions.Chart.AxisY.GridIsVisible",frmMain.chart.AxisY.GridIsVisible); 
				tmp.Add("Regions.Chart.AxisZ.GridIsVisible",frmMain.chart.AxisZ.GridIsVisible); 

				// Load writes these two values both into the AppConfiguration statics and into the
				// chart's Regions.Chart.Connection.
				tmp.Add("Regions.Chart.RegionChartConectionVisible", AppConfiguration.RegionChartConectionVisible);
				tmp.Add("Regions.Chart.RegionChartConectionColor", AppConfiguration.RegionChartConectionColor);
				// Restored as a float.
				tmp.Add("Regions.Chart.VerticalOffset", frmMain.chart.Regions.Chart.VerticalOffset);


				#endregion

				#region inannimate objects Regions-Chart visibility and offset
				// Per-region chart entries follow the same key-plus-tab pattern, e.g.
				// "R1\tChart.Visible".
				for(int i=0;i<x.regions.GetLength(0);i++)
				{
					// Each region's own connection overrides the shared setting stored above.
					tmp.Add(x.regions[i].key+"\tChart.Connection.Visible",frmMain.chart.Region[x.regions[i].key].Chart.Connection.Visible); 
					tmp.Add(x.regions[i].key+"\tChart.Connection.Color",frmMain.chart.Region[x.regions[i].key].Chart.Connection.Color); 
					tmp.Add(x.regions[i].key+"\tChart.Visible",frmMain.chart.Region[x.regions[i].key].Chart.Visible); 
					// moveRight is stored as OffsetX and moveForward as OffsetY; load passes them
					// to RegionChartMovement in that same order.
					tmp.Add(x.regions[i].key+"\tChart.OffsetX",frmMain.chart.Region[x.regions[i].key].Chart.Offset.moveRight); 
					tmp.Add(x.regions[i].key+"\tChart.OffsetY",frmMain.chart.Region[x.regions[i].key].Chart.Offset.moveForward); 

					// Visibility of each wall is per region, while wall colours are shared.
					tmp.Add(x.regions[i].key+"\tChart.Wall.Left.Visible",frmMain.chart.Region[x.regions[i].key].Chart.Wall.Left.Visible); 
					tmp.Add(x.regions[i].key+"\tChart.Wall.Back.Visible",frmMain.chart.Region[x.regions[i].key].Chart.Wall.Back.Visible); 
					tmp.Add(x.regions[i].key+"\tChart.Wall.Right.Visible",frmMain.chart.Region[x.regions[i].key].Chart.Wall.Right.Visible); 
				}
				#endregion


				// Stored as the "regionsCharts-settings" table.
				h.Add("regionsCharts-settings", tmp);
				#endregion

				#region Worksheet contents
				// When there is no worksheet the "worksheet" key is left out, and load skips the
				// values because the lookup returns null.
				if(x.dsWorksheet!=null)
				{
					// Keys are region key, a tab and the series index; for region "R1" and series
					// 2 the values go under "R1\t2" and visibility under "R1\t2\tSHOW".
					tmp = new System.Collections.Hashtable();
					// Walks every worksheet item in dataset order.
					for(int i=0;i<x.dsWorksheet.Count;i++)
					{
						// Items must be WorksheetItem; any other element makes the cast throw and
						// aborts the save.
						WorksheetItem wsi = (WorksheetItem)x.dsWorksheet[i];
						// RegionIDX indexes into x.regions, so it must be within that array's
						// bounds.
						tmp.Add(x.regions[wsi.RegionIDX].key+"\t"+wsi.SeriesIDX.ToString(), wsi.val);
						// Visibility is stored next to the values under the extra SHOW suffix.
						tmp.Add(x.regions[wsi.RegionIDX].key+"\t"+wsi.SeriesIDX.ToString()+"\tSHOW", wsi.visible);
					}
					// Nested worksheet table added to the root.
					h.Add("worksheet", tmp);
				}
				#endregion

				#endregion

				#region Output panel containers
				// Output format radio buttons are stored as independent flags.
				h.Add("radioButtonOutputFormatAVI", x.radioButtonOutputFormatAVI.Checked);
				h.Add("radioButtonOutputFormatBMP", x.radioButtonOutputFormatBMP.Checked);
				h.Add("radioButtonOutputFormatGIF", x.radioButtonOutputFormatGIF.Checked);
				h.Add("radioButtonOutputFormatJPG", x.radioButtonOutputFormatJPG.Checked);
				h.Add("radioButtonOutputFormatPNG", x.radioButtonOutputFormatPNG.Checked);
				h.Add("radioButtonOutputFormatSmartChart", x.radioButtonOutputFormatSmartChart.Checked);
				h.Add("radioButtonOutputFormatTIFF", x.radioButtonOutputFormatTIFF.Checked);
				h.Add("radioButtonOutputFormatWMF", x.radioButtonOutputFormatWMF.Checked);

				// Load uses the presence of this key to recognise files written without the
				// output-panel entries.
				h.Add("radioButtonTargetIsFile", x.radioButtonTargetIsFile.Checked);
				h.Add("radioButtonTargetIsEmail", x.radioButtonTargetIsEmail.Checked);
				// ZIP option flag for generated output.
				h.Add("checkBoxZIPoutput", x.checkBoxZIPoutput.Checked);

				// The target path is kept as the text currently in the box.
				h.Add("txtTargetPathFile", x.txtTargetPathFile.Text);

				// Email target text fields are stored verbatim.
				h.Add("txtTargetEmailToList", x.txtTargetEmailToList.Text);
				// Subject line text.
				h.Add("txtTargetEmailSubject", x.txtTargetEmailSubject.Text);
				// Body text, including any line breaks the user typed.
				h.Add("txtTargetEmailBody", x.txtTargetEmailBody.Text);
				#endregion

				#region Animator settings containers
				// Animator values are plain form fields; load unboxes them as int, except
				// animatorCameraZoom as float.
				h.Add("animatorCameraHeight", x.animatorCameraHeight);
				// Restored with a default of 100 when missing.
				h.Add("animatorCameraDistance", x.animatorCameraDistance);
				// Restored with a default of 100 when missing.
				h.Add("animatorJumpHeight", x.animatorJumpHeight);
				// Restored with a default of 100 when missing.
				h.Add("animatorFocusHeight", x.animatorFocusHeight);
				// Restored with a default of 150 when missing.
				h.Add("animatorRegionHighlightHeight", x.animatorRegionHighlightHeight);
				// Restored as a float, with a default of 90 when missing.
				h.Add("animatorCameraZoom", x.animatorCameraZoom);
				// Restored with a default of 15 when missing.
				h.Add("animatorMinimumHopsBetweenRegions", x.animatorMinimumHopsBetweenRegions);
				// Restored with a default of 2000 when missing.
				h.Add("animatorPauseLength", x.animatorPauseLength);
				// Last entry added before the table is written.
				h.Add("animatorSpeed", x.animatorSpeed);
				#endregion
				
				
							
	
				//open file
				System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
	
				//Create Binary formater
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

				//serialize the object graph to the stream
				f.Serialize(fs,(object)h);

				// Closing flushes the serialized graph to disk.
				fs.Close();

			}
			catch(Exception)
			{
				// Any failure above surfaces only as this message; the original exception is not
				// attached.
				throw new Exception("Failed to save .geo file");
			}
			
		} 

		/// <summary>
		/// Restricts types read from .geo file to those written by SaveDataFile
		/// </summary>
		private sealed class GeoFileBinder : System.Runtime.Serialization.SerializationBinder
		{
			/// <summary>
			/// Lists every type the load path accepts: the containers, primitives, decimal and
			/// DateTime, the three array types, and the System.Drawing types for colours, fonts and
			/// bitmaps.
			/// </summary>
			private static readonly Type[] allowedTypes = {
				typeof(System.Collections.Hashtable), typeof(System.Collections.ArrayList),
				typeof(string), typeof(bool), typeof(short), typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal), typeof(DateTime),
				typeof(object[]), typeof(double[]), typeof(byte[]),
				typeof(System.Drawing.Color), typeof(System.Drawing.Font), typeof(System.Drawing.FontStyle), typeof(System.Drawing.GraphicsUnit), typeof(System.Drawing.Bitmap) };

			/// <summary>
			/// Called by BinaryFormatter for each type named in the stream; the type is matched on
			/// FullName alone and assemblyName is ignored.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Linear search over the short list; the first type whose FullName equals typeName
				// is returned.
				foreach(Type t in allowedTypes)
				{
					// For example, "System.Drawing.Color" returns typeof(Color), while any name
					// not listed falls through.
					if(t.FullName == typeName) return t;
				}
				// Throwing here stops deserialization; LoadDataFile turns this into its generic
				// failure message.
				throw new System.Runtime.Serialization.SerializationException("Type not allowed in .geo file: " + typeName);
			}
		}

		/// <summary>
		/// Restores everything SaveDataFile wrote into the form x and frmMain.chart. Chart-ID and
		/// version checks run first, then sections in a set order. Some sections ignore a failure
		/// per value; others let it end the whole load.
		/// </summary>
		internal static void LoadDataFile(string filePath,frmMain x)
		{
			//DATA containers
			string ChartDescription=""; int officialResult=0;
			
			// officialResult stays 0 for ordinary failures and is set to 100 or 101 for the two
			// checks whose messages should reach the caller unchanged.
			try
			{
				// Replaced by the deserialized table below.
				System.Collections.Hashtable h = new System.Collections.Hashtable();

				//open file
				System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
	
				//Create Binary formater
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				// With the binder set, any type in the file that is not in allowedTypes makes
				// Deserialize throw.
				f.Binder = new GeoFileBinder();

				//deserialize the object graph from the stream
				h = (System.Collections.Hashtable) f.Deserialize(fs);                
            
				#region header and config data;
				

				//ChartTypeId Validate for chart in use // if mismatch: yes: skip/cancel loading, no: OK
				if(AppConfiguration.RunningChartID.CompareTo(Convert.ToString(h["ChartID"]))!=0)
				{
					// The description saved with the file is put into the message so the user can
					// tell which chart it belongs to.
					ChartDescription = Convert.ToString(h["ChartDescription"]);
					// 100 marks this error as one whose own message is rethrown.
					officialResult = 100; 
					// The catch below rethrows this message unchanged because officialResult is
					// non-zero.
					throw new Exception("Chart stored in .geo file is not same as instanced chart. Start Easy Chart 3D Geo and choose proper chart. (File stores '" + ChartDescription + "')"); 
				}
				
				//Format version: must match EXACTLY!
				if(AppConfiguration.programVersion.CompareTo(Convert.ToString(h["FormatVersion"]))!=0)
				{					
					// 101 lets the version message pass through the catch.
					officialResult = 101; 
					// Any difference in the version string, older or newer, leads here.
					throw new Exception("Data stored in .geo file was created by new version of Easy Chart 3D GEO and current version does can not read this file. Purchase newer version of Easy Chart 3D GEO.");
				}
				#endregion

				#region Chart and Legend Title related stuff
				// This section has no per-line try; Convert.ToString gives an empty string for a
				// missing key, and a control that rejects a value ends the whole load.
				x.txtChartTitle.Text = Convert.ToString(h["ChartTitle"]);
				x.txtRegionsTitle.Text = Convert.ToString(h["RegionsTitle"]);
				x.txtCategoriesTitle.Text = Convert.ToString(h["CategoriesTitle"]);
				x.txtValuesTitle.Text = Convert.ToString(h["ValuesTitle"]);
				x.txtSeriesTitle.Text = Convert.ToString(h["SeriesTitle"]);
				x.txtLegendTitle.Text = Convert.ToString(h["LegendTitle"]);
				#endregion

				#region Y scale related stuff
				// Convert.ToBoolean of a missing key yields false, so both radio buttons can end
				// up cleared.
				x.rdbYaxisRangeAutomatic.Checked = Convert.ToBoolean(h["YaxisRangeAutomatic"]);
				x.rdbYaxisRangeManual.Checked = Convert.ToBoolean(h["YaxisRangeManual"]);
				// A missing value converts to 0 and is assigned directly; if the control refuses
				// it, the exception aborts the load.
				x.numYaxisRangeManualMaximum.Value = Convert.ToDecimal(h["YaxisRangeManualMaximum"]);
				x.numYaxisRangeManualMinimum.Value = Convert.ToDecimal(h["YaxisRangeManualMinimum"]);
				x.numYaxisRangeManualStep.Value = Convert.ToDecimal(h["YaxisRangeManualStep"]);
				#endregion

				#region misc;
				// Overwrites the user-level setting with the one saved in this chart file.
				AppConfiguration.RotateChartsTowardsCamera = Convert.ToBoolean(h["RotateChartsTowardsCamera"]);
				#endregion

				#region OUTPUT.Settings containers;

				#region OUTPUT.Settings.Type settings;
				// From here each assignment has its own try, so a missing or bad value leaves that
				// control as it was and the load goes on.
				try{x.radioButtonTypeCylinder.Checked = Convert.ToBoolean(h["TypeCylinder"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonTypeCube.Checked = Convert.ToBoolean(h["TypeCube"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonTypePie.Checked = Convert.ToBoolean(h["TypePie"]);}catch(Exception ec){ec.ToString();}
				#endregion
								
				#region OUTPUT.Settings.Camera settings;
				// Camera values are restored independently, so one bad value does not block the
				// others.
				try{x.numCameraPositionX.Value = Convert.ToDecimal(h["CameraPositionX"]);}catch(Exception ec){ec.ToString();}
				try{x.numCameraPositionY.Value = Convert.ToDecimal(h["CameraPositionY"]);}catch(Exception ec){ec.ToString();}
				try{x.numCameraPositionZ.Value = Convert.ToDecimal(h["CameraPositionZ"]);}catch(Exception ec){ec.ToString();}

				try{x.numCameraOrientationX.Value = Convert.ToDecimal(h["CameraOrientationX"]);}catch(Exception ec){ec.ToString();}
				try{x.numCameraOrientationY.Value = Convert.ToDecimal(h["CameraOrientationY"]);}catch(Exception ec){ec.ToString();}
				try{x.numCameraOrientationZ.Value = Convert.ToDecimal(h["CameraOrientationZ"]);}catch(Exception ec){ec.ToString();}

				// The field of view is passed through as a float.
				try{x.SetFOVvalue(Convert.ToSingle(h["CameraFOV"]));}catch(Exception ec){ec.ToString();}

				// Only the Y light orientation exists in the file.
				try{x.numLightOrientationY.Value = Convert.ToDecimal(h["LightOrientationY"]);}catch(Exception ec){ec.ToString();}
				#endregion

				#region OUTPUT.Settings.Resolution settings;
				// The flags are replayed in the order saved; if radio buttons share a group,
				// setting one may change the others.
				try{x.radioButtonRes640_480.Checked = Convert.ToBoolean(h["OutputResolution640_480"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonRes800_600.Checked = Convert.ToBoolean(h["OutputResolution800_600"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonRes1024_768.Checked = Convert.ToBoolean(h["OutputResolution1024_768"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonRes1280_1024.Checked = Convert.ToBoolean(h["OutputResolution1280_1024"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonRes1400_1050.Checked = Convert.ToBoolean(h["OutputResolution1400_1050"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonRes1600_1200.Checked = Convert.ToBoolean(h["OutputResolution1600_1200"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonRes2000_1500.Checked = Convert.ToBoolean(h["OutputResolution2000_1500"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonResCustom.Checked = Convert.ToBoolean(h["OutputResolutionCustom"]);}catch(Exception ec){ec.ToString();}
				// Custom width and height are restored even if the custom option is not selected.
				try{x.numResolutionCustomX.Value = Convert.ToDecimal(h["OutputResolutionCustomWIDTH"]);}catch(Exception ec){ec.ToString();}
				try{x.numResolutionCustomY.Value = Convert.ToDecimal(h["OutputResolutionCustomHEIGHT"]);}catch(Exception ec){ec.ToString();}
				#endregion

				#region OUTPUT.Settings.Quality settings;
				// Quality mode flags, each in its own try.
				try{x.radioButtonModeDraft.Checked = Convert.ToBoolean(h["ModeDraft"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonModeNormal.Checked = Convert.ToBoolean(h["ModeNormal"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonModePremium.Checked = Convert.ToBoolean(h["ModePremium"]);}catch(Exception ec){ec.ToString();}
				#endregion

				#region OUTPUT.Settings.Proportions settings;
				// Gap values as decimals.
				try{x.numColumnGapWidth.Value = Convert.ToDecimal(h["ColumnGapWidth"]);}catch(Exception ec){ec.ToString();}
				try{x.numColumnGapDepth.Value = Convert.ToDecimal(h["ColumnGapDepth"]);}catch(Exception ec){ec.ToString();}

				// The lock flag is restored first, then the Y-scale correction, depth and width in
				// that order.
				try{x.checkBoxLockDepthToWidth.Checked = Convert.ToBoolean(h["LockDepthToWidth"]);}catch(Exception ec){ec.ToString();}
				// Values go through form setter methods rather than controls.
				try{x.SetChartYaxisUnitScaleCorrection(Convert.ToSingle(h["ChartsProportionsYaxisUnitScaleCorrection"]));}catch(Exception ec){ec.ToString();}
				try{x.SetChartDepth(Convert.ToSingle(h["ChartsProportionsDepth"]));}catch(Exception ec){ec.ToString();}
				try{x.SetChartWidth(Convert.ToSingle(h["ChartsProportionsWidth"]));}catch(Exception ec){ec.ToString();}
				#endregion

				#region OUTPUT.Settings.Frame settings;
				
				// A new SolidBrush is built from the saved colour; unboxing a missing key throws
				// and is ignored, keeping the old brush.
				try{ frmMain.chart.Title.Brush = new System.Drawing.SolidBrush((System.Drawing.Color)h["Title.Brush!COLOR"]);}catch(Exception ec){ec.ToString();}
				// New Pen from the saved colour, so any earlier pen width or style is replaced by
				// the defaults.
				try{ frmMain.chart.Title.Pen = new System.Drawing.Pen((System.Drawing.Color)h["Title.Pen!COLOR"]) ;}catch(Exception ec){ec.ToString();}
				try{ frmMain.chart.Title.TextBrush = new System.Drawing.SolidBrush((System.Drawing.Color)h["Title.TextBrush!COLOR"]) ;}catch(Exception ec){ec.ToString();}
				// Direct (bool) unbox; a missing key leaves visibility as it was.
				try{ frmMain.chart.Title.Visible = (bool)h["Title.Visible"];}catch(Exception ec){ec.ToString();}
				// The deserialized Font instance is assigned directly.
				try{ frmMain.chart.Title.Font = (System.Drawing.Font)h["Title.Font"] ; }catch(Exception ec){ec.ToString();}

				// Both parts must unbox as int for the size to be set; if either fails, the whole
				// size keeps its current value.
				try{ frmMain.chart.Title.SizePercentage = new System.Drawing.Size( (int)h["Title.SizePercentage.Width"], (int)h["Title.SizePercentage.Height"] ); }catch(Exception ec){ec.ToString();}
				// Both coordinates must unbox as float.
				try{ frmMain.chart.Title.PositionPercentage = new System.Drawing.PointF((float)h["Title.PositionPercentage.X"],(float)h["Title.PositionPercentage.Y"]); }catch(Exception ec){ec.ToString();}

				// Legend colours are restored the same way as the title's.
				try{ frmMain.chart.Legend.Brush = new System.Drawing.SolidBrush((System.Drawing.Color)h["Legend.Brush!COLOR"]);}catch(Exception ec){ec.ToString();}
				try{ frmMain.chart.Legend.Pen = new System.Drawing.Pen((System.Drawing.Color)h["Legend.Pen!COLOR"]) ;}catch(Exception ec){ec.ToString();}
				try{ frmMain.chart.Legend.TextBrush = new System.Drawing.SolidBrush((System.Drawing.Color)h["Legend.TextBrush!COLOR"]) ;}catch(Exception ec){ec.ToString();}
				// Only Visible is read; the saved Legend.Hiden value is not consulted.
				try{ frmMain.chart.Legend.Visible = (bool)h["Legend.Visible"];}catch(Exception ec){ec.ToString();}
				try{ frmMain.chart.Legend.HeaderFont = (System.Drawing.Font)h["Legend.HeaderFont"] ; }catch(Exception ec){ec.ToString();}
				try{ frmMain.chart.Legend.BodyFont = (System.Drawing.Font)h["Legend.BodyFont"] ; }catch(Exception ec){ec.ToString();}
				// Column count as int.
				try{ frmMain.chart.Legend.ColumnCount = (int)h["Legend.ColumnCount"] ; }catch(Exception ec){ec.ToString();}

				// Same int requirement as the title size.
				try{ frmMain.chart.Legend.SizePercentage = new System.Drawing.Size( (int)h["Legend.SizePercentage.Width"], (int)h["Legend.SizePercentage.Height"] ); }catch(Exception ec){ec.ToString();}
				// Same float requirement as the title position.
				try{ frmMain.chart.Legend.PositionPercentage = new System.Drawing.PointF((float)h["Legend.PositionPercentage.X"],(float)h["Legend.PositionPercentage.Y"]); }catch(Exception ec){ec.ToString();}

				// Background colour becomes a new SolidBrush.
				try{ frmMain.chart.Background.Brush = new System.Drawing.SolidBrush((System.Drawing.Color)h["Background!COLOR"]); }catch(Exception ec){ec.ToString();}

				// The stored int is cast back to the enum; if this fails, the previous mode is
				// kept.
				try{ frmMain.chart.Background.Mode = (Com.MelvoLor.GeoChart.Common.BackgroundModes)((int)h["Background.Mode"]) ; }catch(Exception ec){ec.ToString();}
				// Checks the mode now on the chart, which is the restored one unless restoring it
				// failed above.
				if(frmMain.chart.Background.Mode == Com.MelvoLor.GeoChart.Common.BackgroundModes.Image)
				{
					// Files saved in another mode have no image key, and the swallowed exception
					// leaves the current image.
					try
					{
						// The binder admits Bitmap, so the saved image comes back as a Bitmap.
						frmMain.chart.Background.Image = ((System.Drawing.Bitmap)h["Background.Image"]) ;
					}
					catch(Exception ec){ec.ToString();}
				}

				#endregion

				#endregion

				#region Worksheet

				#region CATEGORIES: names and order
				{
					// Clears every category name first, so slots beyond the saved list end up
					// null; with five slots and three saved names, slots 3 and 4 become null.
					for(int i=0;i<x.categories.GetLength(0);i++)
					{
						// Resets each category name before the saved list is applied.
						x.categories[i].Name=null;
					}

					// A missing "categories" key gives null, and the foreach then throws and ends
					// the load.
					System.Collections.ArrayList tmp = (System.Collections.ArrayList)h["categories"];
					int n = 0;
					// Each element is cast to string; more saved names than x.categories slots
					// throws an index error and ends the load.
					foreach(string s in tmp)
					{
						// Names fill slots from index 0 in saved order.
						x.categories[n].Name = s;
						n++;
					}
					// Redraws the grid after the names change.
					x.dataGridCategories.Refresh();
				}

				//color
                
				{
					// Colours are copied only while both the saved list and the chart array have
					// entries; with 4 saved and 6 slots, slots 4 and 5 keep their current colours.
					System.Collections.ArrayList tmp = (System.Collections.ArrayList)h["categories-colors"];
					for(int i=0;i<tmp.Count && i<frmMain.chart.Categories.Colors.GetLength(0);i++)
					{
						// Each stored int must unbox as int before FromArgb rebuilds the colour.
						frmMain.chart.Categories.Colors[i] = System.Drawing.Color.FromArgb((int)tmp[i]);
					}
				}
				#endregion

				#region SERIES: names and order
				{
					// Series names are cleared and refilled the same way as categories.
					for(int i=0;i<x.series.GetLength(0);i++)
					{
						// Clears each slot so unused ones end as null.
						x.series[i].Name=null;
					}

					// A missing key or extra names end the load, as with categories.
					System.Collections.ArrayList tmp = (System.Collections.ArrayList)h["series"];
					int n = 0;
					foreach(string s in tmp)
					{
						// Assigns saved names by position.
						x.series[n].Name = s;
						n++;
					}

					// Redraws the series grid.
					x.dataGridSeries.Refresh();
				}
				
				//color
				{
					// Bounded by both lengths, as with category colours.
					System.Collections.ArrayList tmp = (System.Collections.ArrayList)h["series-colors"];
					for(int i=0;i<tmp.Count && i<frmMain.chart.Series.Colors.GetLength(0);i++)
					{
						// Rebuilds each colour from its ARGB int.
						frmMain.chart.Series.Colors[i] = System.Drawing.Color.FromArgb((int)tmp[i]);
					}
				}
				#endregion

				#region REGIONS-Settings: names and order
				{
				// Region names are looked up by key, so regions missing from the file get a null
				// name.
				System.Collections.Hashtable tmp = (System.Collections.Hashtable)h["regions"];
				for(int i=0;i<x.regions.GetLength(0);i++)
				{
					// Keys that are in the file but not in x.regions are ignored.
					x.regions[i].Name = (string)tmp[x.regions[i].key];
				}
				
				// Switches to the region settings table; this block has no per-value try, so any
				// missing entry ends the load.
				tmp = (System.Collections.Hashtable)h["regions-settings"];
				#region General settings wall and frame colors
				// Unboxing a missing value throws and aborts with the generic message.
				frmMain.chart.Regions.Border.Color = (System.Drawing.Color)tmp["Regions.Border.Color"] ; 
				#endregion

				#region inannimate objects top color: manual Top color from chart frame colors, and automatic region colors (gradient): colors may be stored because they are in effect for entire chart
				//additional settings is storing automatic region colors haracteristics (gradient, min, max)
				AppConfiguration.AutomaticRegionTopColorization=(bool)tmp["AutomaticRegionTopColorization"];
				// The gradient endpoints are loaded into the static settings.
				AppConfiguration.RegionTopColorizationMax = (System.Drawing.Color)tmp["RegionTopColorizationMax"];
				// Lower gradient colour.
				AppConfiguration.RegionTopColorizationMin = (System.Drawing.Color)tmp["RegionTopColorizationMin"];
				#endregion

				#region and earlier are stored in regions separately for each region;
				// Every region currently in x.regions must have all four entries in the file, or
				// the unbox fails and the load stops.
				for(int i=0;i<x.regions.GetLength(0);i++)
				{
					// Keys are built exactly as in SaveDataFile, such as "R1\tTopColor".
					frmMain.chart.Region[x.regions[i].key].TopColor=(System.Drawing.Color)tmp[x.regions[i].key+"\tTopColor"]; 
					frmMain.chart.Region[x.regions[i].key].SideColor=(System.Drawing.Color)tmp[x.regions[i].key+"\tSideColor"]; 
					// Height and BaseAltitude must be stored as int to unbox.
					frmMain.chart.Region[x.regions[i].key].Height=(int)tmp[x.regions[i].key+"\tHeight"]; 
					// Base altitude as int.
					frmMain.chart.Region[x.regions[i].key].BaseAltitude=(int)tmp[x.regions[i].key+"\tBaseAltitude"]; 
				}
				#endregion
				}
				#endregion

				#region REGIONS-CHARTs-Settings: 
				{
				// Region chart settings, again without per-value tries.
				System.Collections.Hashtable tmp = (System.Collections.Hashtable)h["regionsCharts-settings"];

				#region General settings wall and frame colors
				// Each shared setting is unboxed to its exact stored type.
				frmMain.chart.Regions.Chart.Title.Visible = (bool)tmp["Regions.Chart.Title.Visible"] ; 
				frmMain.chart.Regions.Chart.Title.BackColor = (System.Drawing.Color)tmp["Regions.Chart.Title.BackColor"] ;
				frmMain.chart.Regions.Chart.Title.Color = (System.Drawing.Color)tmp["Regions.Chart.Title.Color"] ;

				// The saved Font object is assigned directly.
				frmMain.chart.Regions.Chart.Title.Font = (System.Drawing.Font)tmp["Regions.Chart.Title.Font"] ;

				// Both title ratios must be floats.
				frmMain.chart.Regions.Chart.Title.WidthHeightRatio = (float)tmp["Regions.Chart.Title.WidthHeightRatio"] ;
				frmMain.chart.Regions.Chart.Title.WidthPercentage = (float)tmp["Regions.Chart.Title.WidthPercentage"] ;

				// Wall width as int.
				frmMain.chart.Regions.Chart.Wall.Width = (int)tmp["Regions.Chart.Wall.Width"] ;

				// Axis settings are read from this table and written to the chart's axes.
				frmMain.chart.AxisY.ValuesVisible = (bool)tmp["Regions.Chart.AxisY.ValuesVisible"] ; 
				frmMain.chart.AxisY.ValueTextColor = (System.Drawing.Color)tmp["Regions.Chart.AxisY.ValueTextColor"] ; 
				frmMain.chart.AxisY.ValueTextFont = (System.Drawing.Font)tmp["Regions.Chart.AxisY.ValueTextFont"] ; 

				// Back wall colour, grid flag and label sides follow.
				frmMain.chart.Regions.Chart.Wall.Back.Color = (System.Drawing.Color)tmp["Regions.Chart.Wall.Back.Color"] ;

				frmMain.chart.Regions.Chart.Wall.Back.GridVisible = (bool)tmp["Regions.Chart.Wall.Back.GridVisible"] ;

				frmMain.chart.Regions.Chart.Wall.Back.YvalueVisibleOnLeftOrForwards = (bool)tmp["Regions.Chart.Wall.Back.YvalueVisibleOnLeftOrForwards"] ;
				frmMain.chart.Regions.Chart.Wall.Back.YvalueVisibleOnRightOrBackwards = (bool)tmp["Regions.Chart.Wall.Back.YvalueVisibleOnRightOrBackwards"] ;

				// Left wall settings.
				frmMain.chart.Regions.Chart.Wall.Left.Color = (System.Drawing.Color)tmp["Regions.Chart.Wall.Left.Color"] ;

				frmMain.chart.Regions.Chart.Wall.Left.GridVisible = (bool)tmp["Regions.Chart.Wall.Left.GridVisible"] ;

				frmMain.chart.Regions.Chart.Wall.Left.YvalueVisibleOnRightOrBackwards = (bool)tmp["Regions.Chart.Wall.Left.YvalueVisibleOnRightOrBackwards"] ;
				frmMain.chart.Regions.Chart.Wall.Left.YvalueVisibleOnLeftOrForwards = (bool)tmp["Regions.Chart.Wall.Left.YvalueVisibleOnLeftOrForwards"] ;

				// Right wall settings.
				frmMain.chart.Regions.Chart.Wall.Right.Color = (System.Drawing.Color)tmp["Regions.Chart.Wall.Right.Color"] ;

				frmMain.chart.Regions.Chart.Wall.Right.GridVisible = (bool)tmp["Regions.Chart.Wall.Right.GridVisible"] ;

				frmMain.chart.Regions.Chart.Wall.Right.YvalueVisibleOnRightOrBackwards = (bool)tmp["Regions.Chart.Wall.Right.YvalueVisibleOnRightOrBackwards"] ;
				frmMain.chart.Regions.Chart.Wall.Right.YvalueVisibleOnLeftOrForwards = (bool)tmp["Regions.Chart.Wall.Right.YvalueVisibleOnLeftOrForwards"] ;

				// Floor colour and grid flag.
				frmMain.chart.Regions.Chart.Wall.Floor.Color = (System.Drawing.Color)tmp["Regions.Chart.Wall.Floor.Color"] ;
				frmMain.chart.Regions.Chart.Wall.Floor.GridVisible = (bool)tmp["Regions.Chart.Wall.Floor.GridVisible"] ;

				// Grid width is unboxed as float.
				frmMain.chart.Regions.Chart.GridColor = (System.Drawing.Color)tmp["Regions.Chart.GridColor"] ;
				frmMain.chart.Regions.Chart.GridWidth = (float)tmp["Regions.Chart.GridWidth"] ;

				// Grid visibility of each axis.
				frmMain.chart.AxisX.GridIsVisible = (bool)tmp["Regions.Chart.AxisX.GridIsVisible"] ; 
				frmMain.chart.AxisY.GridIsVisible = (bool)tmp["Regions.Chart.AxisY.GridIsVisible"] ; 
				frmMain.chart.AxisZ.GridIsVisible = (bool)tmp["Regions.Chart.AxisZ.GridIsVisible"] ; 

				// The same two stored values set both the static settings and the chart's shared
				// connection below.
				AppConfiguration.RegionChartConectionVisible = (bool)tmp["Regions.Chart.RegionChartConectionVisible"];
				AppConfiguration.RegionChartConectionColor = (System.Drawing.Color)tmp["Regions.Chart.RegionChartConectionColor"];
				// The chart's shared connection takes the same visibility as the static.
				frmMain.chart.Regions.Chart.Connection.Visible = (bool)tmp["Regions.Chart.RegionChartConectionVisible"];
				frmMain.chart.Regions.Chart.Connection.Color = (System.Drawing.Color)tmp["Regions.Chart.RegionChartConectionColor"];

				// Vertical offset as float.
				frmMain.chart.Regions.Chart.VerticalOffset = (float)tmp["Regions.Chart.VerticalOffset"];
				#endregion

				#region inannimate objects Regions-Chart visibility and offset
				// Per-region chart entries, read with the keys SaveDataFile built; a region
				// missing from the file ends the load.
				for(int i=0;i<x.regions.GetLength(0);i++)
				{
					// Each region's own connection state.
					frmMain.chart.Region[x.regions[i].key].Chart.Connection.Visible=(bool)tmp[x.regions[i].key+"\tChart.Connection.Visible"]; 
					frmMain.chart.Region[x.regions[i].key].Chart.Connection.Color=(System.Drawing.Color)tmp[x.regions[i].key+"\tChart.Connection.Color"]; 
					frmMain.chart.Region[x.regions[i].key].Chart.Visible=(bool)tmp[x.regions[i].key+"\tChart.Visible"]; 
					// Offsets are unboxed as ints and passed as OffsetX then OffsetY, the order in
					// which moveRight and moveForward were saved.
					frmMain.chart.Region[x.regions[i].key].Chart.Offset=new Com.MelvoLor.GeoChart.Common.RegionChartMovement((int)tmp[x.regions[i].key+"\tChart.OffsetX"], (int)tmp[x.regions[i].key+"\tChart.OffsetY"]); 

					// Wall visibility per region.
					frmMain.chart.Region[x.regions[i].key].Chart.Wall.Left.Visible=(bool)tmp[x.regions[i].key+"\tChart.Wall.Left.Visible"]; 
					frmMain.chart.Region[x.regions[i].key].Chart.Wall.Back.Visible=(bool)tmp[x.regions[i].key+"\tChart.Wall.Back.Visible"]; 
					frmMain.chart.Region[x.regions[i].key].Chart.Wall.Right.Visible=(bool)tmp[x.regions[i].key+"\tChart.Wall.Right.Visible"]; 
				}
				}

				#endregion
				#endregion
				#endregion

				#region Output panel containers
				// Each output option has its own try; a missing key converts to false or empty
				// text rather than throwing.
				try{x.radioButtonOutputFormatAVI.Checked = Convert.ToBoolean(h["radioButtonOutputFormatAVI"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonOutputFormatBMP.Checked = Convert.ToBoolean(h["radioButtonOutputFormatBMP"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonOutputFormatGIF.Checked = Convert.ToBoolean(h["radioButtonOutputFormatGIF"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonOutputFormatJPG.Checked = Convert.ToBoolean(h["radioButtonOutputFormatJPG"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonOutputFormatPNG.Checked = Convert.ToBoolean(h["radioButtonOutputFormatPNG"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonOutputFormatSmartChart.Checked = Convert.ToBoolean(h["radioButtonOutputFormatSmartChart"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonOutputFormatTIFF.Checked = Convert.ToBoolean(h["radioButtonOutputFormatTIFF"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonOutputFormatWMF.Checked = Convert.ToBoolean(h["radioButtonOutputFormatWMF"]);}catch(Exception ec){ec.ToString();}

				// Target selection flags.
				try{x.radioButtonTargetIsFile.Checked = Convert.ToBoolean(h["radioButtonTargetIsFile"]);}catch(Exception ec){ec.ToString();}
				try{x.radioButtonTargetIsEmail.Checked = Convert.ToBoolean(h["radioButtonTargetIsEmail"]);}catch(Exception ec){ec.ToString();}
				try{x.checkBoxZIPoutput.Checked = Convert.ToBoolean(h["checkBoxZIPoutput"]);}catch(Exception ec){ec.ToString();}

				// A missing path becomes an empty string here and may be replaced below.
				try{x.txtTargetPathFile.Text = Convert.ToString(h["txtTargetPathFile"]);}catch(Exception ec){ec.ToString();}

				// Email fields.
				try{x.txtTargetEmailToList.Text = Convert.ToString(h["txtTargetEmailToList"]);}catch(Exception ec){ec.ToString();}
				try{x.txtTargetEmailSubject.Text = Convert.ToString(h["txtTargetEmailSubject"]);}catch(Exception ec){ec.ToString();}
				try{x.txtTargetEmailBody.Text = Convert.ToString(h["txtTargetEmailBody"]);}catch(Exception ec){ec.ToString();}

				//new values setup: prior to version 1_0_0_0
				if(!h.ContainsKey("radioButtonTargetIsFile")) //==>> not on hash as result of new field addition
				{
					// For files without the output-panel keys, the lines above have set everything
					// false or empty, so these defaults replace them: JPG output, file target, ZIP
					// on, and the default report path.
					x.radioButtonOutputFormatJPG.Checked = true;
					// File target is picked so the branch below calls SetTargetIsFile.
					x.radioButtonTargetIsFile.Checked = true;
					// ZIP output is on by default.
					x.checkBoxZIPoutput.Checked = true;
					// Uses the static default path built from the Personal folder.
					x.txtTargetPathFile.Text = AppConfiguration.TargetPathFile;
					// Default subject text for the email target.
					x.txtTargetEmailSubject.Text = "Chart (provided by www.chartvendor.example)";
					// Default body with a blank line before the closing.
					x.txtTargetEmailBody.Text = "Attachment contains chart with data.\r\n\r\nBest regards.";
				}

				// When neither target flag is set, the email setup is applied.
				if(x.radioButtonTargetIsFile.Checked) x.SetTargetIsFile();
				else x.SetTargetIsEmail();

				#endregion

				// Worksheet values are applied only after this call, using the items in
				// x.dsWorksheet that exist once it returns; names and regions are restored before
				// it.
				x.WorksheetPrepare(); //list of all regions and all series, worksheet sizing

				//WORKSHEET VALS and VISIBLE
				#region Worksheet VALs and SHOW
				{
				// Null when the file was saved without a worksheet, in which case no values are
				// applied.
				System.Collections.Hashtable tmp = (System.Collections.Hashtable)h["worksheet"];

				// Skips the value restore when the saved file had no worksheet.
				if(tmp!=null)
				{
					// Walks the current worksheet items rather than the saved keys.
					for(int i=0;i<x.dsWorksheet.Count;i++)
					{
						// Each item must be a WorksheetItem, or the cast ends the load.
						WorksheetItem wsi = (WorksheetItem)x.dsWorksheet[i];
						// A region/series pair absent from the file gets a null value array; for
						// region "R1", series 2 the key is "R1\t2".
						wsi.val = (double[])tmp[x.regions[wsi.RegionIDX].key+"\t"+wsi.SeriesIDX.ToString()] ;
						// Unboxing a missing SHOW entry throws and ends the load, so every current
						// pair needs a saved visibility.
						wsi.visible = (bool)tmp[x.regions[wsi.RegionIDX].key+"\t"+wsi.SeriesIDX.ToString()+"\tSHOW"] ;
					}
				}

				}
				#endregion

				#region Animator settings containers
				// Each animator value has its own fallback: a missing key unboxes null, throws,
				// and the default is used instead.
				try
				{
				// Must be an int in the file.
				x.animatorCameraHeight = (int)h["animatorCameraHeight"];
				}
				catch(Exception)
				{
					// Default camera height.
					x.animatorCameraHeight=150;
				}

				// Camera distance, same pattern.
				try
				{
				// Must be an int.
				x.animatorCameraDistance = (int)h["animatorCameraDistance"];
				}
				catch(Exception)
				{
					// Default camera distance.
					x.animatorCameraDistance=100;
				}

				// Jump height, same pattern.
				try
				{
				// Must be an int.
				x.animatorJumpHeight = (int)h["animatorJumpHeight"];
				}
				catch(Exception)
				{
					// Default jump height.
					x.animatorJumpHeight=100;
				}

				// Focus height, same pattern.
				try
				{
				// Must be an int.
				x.animatorFocusHeight = (int)h["animatorFocusHeight"];
				}
				catch(Exception)
				{
					// Default focus height.
					x.animatorFocusHeight=100;
				}

				// Highlight height, same pattern.
				try
				{
				// Must be an int.
				x.animatorRegionHighlightHeight = (int)h["animatorRegionHighlightHeight"];
				}
				catch(Exception)
				{
					// Default highlight height.
					x.animatorRegionHighlightHeight=150;
				}

				// Zoom is the only animator value unboxed as float.
				try
				{
				// An int or double here fails the unbox and falls back to 90.
				x.animatorCameraZoom = (float)h["animatorCameraZoom"];
				}
				catch(Exception)
				{
					// Default zoom.
					x.animatorCameraZoom=90.0f;
				}

				// Minimum hops, same pattern.
				try
				{
				// Must be an int.
				x.animatorMinimumHopsBetweenRegions = (int)h["animatorMinimumHopsBetweenRegions"];
				}
				catch(Exception)
				{
					// Default minimum hops.
					x.animatorMinimumHopsBetweenRegions=15;
				}

				// Pause length, same pattern.
				try
				{
					// Must be an int.
					x.animatorPauseLength = (int)h["animatorPauseLength"];
				}
				catch(Exception)
				{
					// Default pause length.
					x.animatorPauseLength=2000;
				}

				// Speed, same pattern.
				try
				{
					// Must be an int.
					x.animatorSpeed = (int)h["animatorSpeed"];
				}
				catch(Exception)
				{
					// Default speed.
					x.animatorSpeed=8;
				}

				#endregion

				// Reached only when every step above has succeeded.
				fs.Close();

			}
			catch(Exception ex)
			{
				// Ordinary failures become the generic message; the chart ID and version checks
				// keep their own text.
				if(officialResult==0)
				{
					// Covers binder rejections, bad casts, missing sections and file errors alike.
					throw new Exception("Failed to load .geo file");
				}
				else
				{
					// Only the message is carried over; the stack and inner exception of the
					// original are not.
					throw new Exception(ex.Message);
				}
			}
			
		}
		#endregion
	}
}
