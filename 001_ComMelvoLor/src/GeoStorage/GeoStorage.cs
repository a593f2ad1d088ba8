/*
 * Stores float values in a three-level grid of region, series and category, where each region owns
 * one GeoStorageSegment holding a table of lines indexed first by series and then by category.
 * Parallel ID and name arrays hold each dimension's entries by position, and three sorted ID
 * caches map an ID string to that position so that Set, Get and the sum methods can find a cell by
 * IDs. Adding a region, category or series grows the arrays by one and resizes or rebuilds the
 * segments so that every region keeps the same number of series and categories. A segment only
 * gets real cells once at least one category and one series exist. The aggregate methods refuse to
 * run until all three dimensions are non-empty.
 */
using System;
using System.Drawing;
using System.Collections;

namespace Com.MelvoLor.GeoStorage
{
	/// <summary>
	/// This class implements a geo-categorial datastorage;
	///    - 1st dimension: Regions
	///    - 2th dimension: Series
	///    - 3th dimension: Categories which belong to the according Series
	///    
	/// - Each Region can be considered as a single 2-dimensional table of 
	///   Series and their corresponding Category values.
	/// - Each table, however, has the same dimensional layout or structure, 
	///   that is to say each region has the same number of Series and Categories.
	/// </summary>
	public class GeoStorage
	{
		internal const int maxCategoriesCount = 128;
		internal const int maxSeriesCount	= 128;
		
		/// <summary>
		/// Parallel with RegionNames: position i here, Segment[i] and the value stored under this
		/// ID in RegionIDsCACHE all refer to the same region.
		/// </summary>
		internal string[] RegionIDs;
		internal string[] RegionNames;
		
		/// <summary>
		/// A category's position in these arrays is the last index used in
		/// Segment[region].Data[series].Data[category].
		/// </summary>
		internal string[] CategoryIDs;
		internal string[] CategoryNames;

        /// <summary>
        /// A series' position in these arrays selects the line within a segment, Data[series].
        /// </summary>
        internal string[] SeriesIDs;
        internal string[] SeriesNames;
		
		/// <summary>
		/// One entry per region, in the same order as RegionIDs; an entry is replaced, not resized,
		/// when a dimension goes from zero to one entry.
		/// </summary>
		private GeoStorageSegment[] Segment;
		
		/// <summary>
		/// Each cache maps an ID string to its boxed int position. Assigning through the indexer
		/// overwrites, so a repeated ID points to the newest position while the older slot stays in
		/// the arrays but can no longer be reached by ID.
		/// </summary>
		private	SortedList	RegionIDsCACHE;
		private	SortedList	CategoryIDsCACHE;
		private	SortedList	SeriesIDsCACHE;
		
		/// <summary>
		/// Fixed color palette kept beside the category arrays.
		/// </summary>
		internal Color[] colorsCategories = {Color.MediumSlateBlue, Color.Crimson, Color.Chartreuse, Color.Gold, 
																			   Color.Blue, Color.GreenYellow, Color.LightSkyBlue, Color.HotPink, 
																			   Color.CadetBlue, Color.Chocolate, Color.PaleGreen, Color.OrangeRed, 
																			   Color.Orchid, Color.PaleGoldenrod, Color.PaleTurquoise, Color.PaleVioletRed, 
																			   Color.GhostWhite, Color.Goldenrod, Color.DarkViolet, Color.DeepPink, 
																			   Color.DeepSkyBlue, Color.Gray, Color.DarkOliveGreen, Color.LightGreen, 
																			   Color.LightGray, Color.LightPink, Color.LightSalmon, Color.LightSeaGreen, 
																			   Color.LightSlateGray, Color.LightSteelBlue, Color.DarkOrange, Color.DarkOrchid, 
																			   Color.Blue, Color.BlueViolet, Color.Brown, Color.BurlyWood, 
																			   Color.Coral, Color.CornflowerBlue, Color.Cornsilk, Color.Cyan, 
																			   Color.DarkBlue, Color.DarkCyan, Color.DarkGoldenrod, Color.DarkGray, 
																			   Color.DarkGreen, Color.DarkKhaki, Color.DarkMagenta, Color.DarkRed, 
																			   Color.DarkSalmon, Color.DarkSeaGreen, Color.DarkSlateBlue, Color.DarkSlateGray, 
																			   Color.DarkTurquoise, Color.DimGray, Color.AliceBlue, Color.AntiqueWhite, 
																			   Color.Aqua, Color.Aquamarine, Color.Azure, Color.Beige, 
																			   Color.Bisque, Color.Black, Color.BlanchedAlmond, Color.DodgerBlue, 
																			   Color.Firebrick, Color.FloralWhite, Color.ForestGreen, Color.Fuchsia, 
																			   Color.Gainsboro, Color.Green, Color.Honeydew, Color.IndianRed, 
																			   Color.Indigo, Color.Ivory, Color.Khaki, Color.Lavender, 
																			   Color.LavenderBlush, Color.LawnGreen, Color.LemonChiffon, Color.LightBlue, 
																			   Color.LightCoral, Color.LightCyan, Color.LightGoldenrodYellow, Color.LightYellow, 
																			   Color.Lime, Color.LimeGreen, Color.Linen, Color.Magenta, 
																			   Color.Maroon, Color.MediumAquamarine, Color.MediumBlue, Color.MediumOrchid, 
																			   Color.MediumPurple, Color.MediumSeaGreen, Color.MediumSpringGreen,
																			   Color.MediumTurquoise, Color.MediumVioletRed, Color.MidnightBlue, Color.MintCream, 
																			   Color.MistyRose, Color.Moccasin, Color.NavajoWhite, Color.Navy, 
																		 	   Color.OldLace, Color.Olive, Color.OliveDrab, Color.Orange, 
																			   Color.PapayaWhip, Color.PeachPuff, Color.Peru, Color.Pink, 
																			   Color.Plum, Color.PowderBlue, Color.Purple, Color.Red, 
																			   Color.RosyBrown, Color.RoyalBlue, Color.SaddleBrown, Color.Salmon, 
																			   Color.SandyBrown, Color.SeaGreen, Color.SeaShell, Color.Sienna, 
																			   Color.Silver, Color.SkyBlue, Color.SlateBlue, Color.SlateGray, 
																			   Color.Snow, Color.SpringGreen, Color.SteelBlue, Color.Tan, 
																			   Color.Teal, Color.Thistle, Color.Tomato, Color.Turquoise, 
																			   Color.Violet, Color.Wheat, Color.White, Color.WhiteSmoke, 
																			   Color.Yellow, Color.YellowGreen};
		/// <summary>
		/// Fixed color palette kept beside the series arrays.
		/// </summary>
		internal Color[] colorsSeries = {Color.Khaki, Color.PaleGreen, Color.LightBlue, Color.Violet,
																		Color.BlueViolet, Color.Brown, Color.BurlyWood, Color.CadetBlue,
																		Color.Chartreuse, Color.Chocolate, Color.Coral, Color.CornflowerBlue,
																		Color.LemonChiffon, Color.LightGreen, Color.LightGray, Color.LightPink,
																		Color.LightSalmon, Color.LightSeaGreen, Color.DarkOliveGreen, Color.DarkOrange,
																		Color.DarkOrchid, Color.DarkRed, Color.DarkSalmon, Color.DarkSeaGreen,
																		Color.DarkSlateBlue, Color.DarkSlateGray, Color.LightSkyBlue, Color.LightSlateGray,
																		Color.LightSteelBlue, Color.Cornsilk, Color.Crimson, Color.Cyan,
																		Color.DarkBlue, Color.DarkCyan, Color.DarkGoldenrod, Color.DarkGray,
																		Color.DarkGreen, Color.DarkKhaki, Color.DarkMagenta, Color.DarkTurquoise,
																		Color.DarkViolet, Color.LightPink, Color.DeepPink, Color.DeepSkyBlue,
																		Color.DimGray, Color.DodgerBlue, Color.Firebrick, Color.FloralWhite,
																		Color.ForestGreen, Color.Fuchsia, Color.Gainsboro, Color.AliceBlue, 
																		Color.AntiqueWhite, Color.Aqua, Color.Aquamarine, Color.Azure, 
																		Color.Beige, Color.Bisque, Color.Black, Color.BlanchedAlmond,
																		Color.Blue, Color.GhostWhite, Color.Gold, Color.Goldenrod,
																		Color.Gray, Color.Green, Color.GreenYellow, Color.Honeydew,
																		Color.HotPink, Color.IndianRed, Color.Indigo, Color.Ivory,
																		Color.Lavender, Color.LavenderBlush, Color.LawnGreen,Color.LightBlue,
																		Color.LightCoral, Color.LightCyan, Color.LightGoldenrodYellow, Color.LightYellow,
																		Color.Lime, Color.LimeGreen, Color.Linen, Color.Magenta,
																		Color.Maroon, Color.MediumAquamarine, Color.MediumBlue, Color.MediumOrchid,
																		Color.MediumPurple, Color.MediumSeaGreen, Color.MediumSlateBlue, Color.MediumSpringGreen,
																		Color.MediumTurquoise, Color.MediumVioletRed, Color.MidnightBlue, Color.MintCream,
																		Color.MistyRose, Color.Moccasin, Color.NavajoWhite, Color.Navy,
																		Color.OldLace, Color.Olive, Color.OliveDrab, Color.Orange,
																		Color.OrangeRed, Color.Orchid, Color.PaleGoldenrod, Color.PaleGreen,
																		Color.PaleTurquoise, Color.PaleVioletRed, Color.PapayaWhip, Color.PeachPuff, 
																		Color.Peru, Color.Pink, Color.Plum, Color.PowderBlue,
																		Color.Purple, Color.Red, Color.RosyBrown, Color.RoyalBlue,
																		Color.SaddleBrown, Color.Salmon, Color.SandyBrown, Color.SeaGreen,
																		Color.SeaShell, Color.Sienna, Color.Silver, Color.SkyBlue,
																		Color.SlateBlue, Color.SlateGray, Color.Snow, Color.SpringGreen,
																		Color.SteelBlue, Color.Tan, Color.Teal, Color.Thistle,
																		Color.Tomato, Color.Turquoise, Color.Violet, Color.Wheat,
																		Color.White, Color.WhiteSmoke, Color.Yellow, Color.YellowGreen};
		
		/// <summary>
		/// Each count equals the length of its ID and name arrays and is also the position that the
		/// next added entry receives.
		/// </summary>
		internal int RegionCount;
		internal int CategoryCount;
		internal int SeriesCount;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public GeoStorage()
		{
			// These are only starting capacities; SortedList grows as keys are added.
			RegionIDsCACHE 			= new SortedList(50);
			CategoryIDsCACHE 		= new SortedList(10);
			SeriesIDsCACHE 			= new SortedList(5);
			
			RegionCount 			= 0;
			CategoryCount			= 0;
			SeriesCount				= 0;
			
			// Arrays start empty rather than null, so that Clone in the Add methods and the loops
			// over Segment work before anything has been added.
			RegionIDs				= new string[0];
			RegionNames  			= new string[0];
			
			CategoryIDs  			= new string[0];
			CategoryNames  			= new string[0];
			
			SeriesIDs				= new string[0];
			SeriesNames				= new string[0];
			
			Segment 				= new GeoStorageSegment[0];
		}
		
		/// <summary>
		/// This method adds a new category to the geo-categorial datastorage
		/// </summary>
		public void AddCategory( string ID, string Name )
		{
			// A snapshot is taken before the fields are replaced by arrays one longer, so each add
			// copies the whole array; the old entries keep their positions.
			string[] ni 	= (string[])CategoryIDs.Clone();
			string[] nn 	= (string[])CategoryNames.Clone();
			
			CategoryIDs		= new string[CategoryCount+1];
			CategoryNames	= new string[CategoryCount+1];
			
			int i = 0;
			for ( ; i < CategoryCount; i++ )
			{
				CategoryIDs[i]	= ni[i];
				CategoryNames[i] = nn[i];
			}
			
			// The new entry goes at the old count, and the cache stores that same value, because
			// CategoryCount is only incremented at the end.
			CategoryIDs[CategoryCount]   = ID;
			CategoryNames[CategoryCount] = Name;
			
			CategoryIDsCACHE[ID]	= CategoryCount;
			
			// Traced example: AddRegion R1 gives a 0x0 segment; AddCategory C1 with no series
			// changes no segment; AddSeries S1 then rebuilds segments as (1 category, 1 series);
			// AddCategory C2 then takes this first branch and asks each segment to grow by one
			// category.
			if ( CategoryCount > 0 && SeriesCount > 0 )
			{
				foreach (GeoStorageSegment gse in Segment)
				{
					gse.AddCategory();
				}
			}
			else if ( CategoryCount == 0 && SeriesCount > 0 )
			{
				for ( i=0; i < RegionCount; i++ )
				{
					// With no categories so far, the segments hold no cells, so they are rebuilt
					// sized for one category and the current series count instead of being grown.
					Segment[i] =  new GeoStorageSegment(1, SeriesCount);
				}
			}
			
			// The count is raised last, so the branch tests above see the state from before this
			// category was added.
			CategoryCount++;
		}
		
		
		/// <summary>
		/// This method adds a new series to the geo-categorial datastorage
		/// </summary>
		public void AddSeries( string ID, string Name )
		{
			// Same snapshot-and-grow pattern as AddCategory, applied to the series arrays.
			string[] ni   	= (string[])SeriesIDs.Clone();
			string[] nn 	= (string[])SeriesNames.Clone();
			
			SeriesIDs		= new string[SeriesCount+1];
			SeriesNames     = new string[SeriesCount+1];
			
			int i = 0;
			for ( ; i < SeriesCount; i++ )
			{
				SeriesIDs[i]     = ni[i];
				SeriesNames[i]   = nn[i];
			}
			
			SeriesIDs[SeriesCount]       = ID;
			SeriesNames[SeriesCount]     = Name;
			
			// SeriesCount still equals the new entry's position here, because it is only
			// incremented at the end.
			SeriesIDsCACHE[ID]	= SeriesCount;
			
			// Mirrors AddCategory: existing tables grow by one series, and if no series existed
			// yet each segment is rebuilt as (CategoryCount, 1); with no categories at all, the
			// segments are left unchanged.
			if (SeriesCount > 0 && CategoryCount > 0)
			{
				foreach (GeoStorageSegment gse in Segment)
				{
					gse.AddSeries();
				}
			}
			else if ( SeriesCount == 0 && CategoryCount > 0 )
			{
				for ( i=0; i < RegionCount; i++ )
				{
					Segment[i] =  new GeoStorageSegment(CategoryCount, 1);
				}
			}
			
			// Incremented last so the tests above compare against the count from before this
			// series was added.
			SeriesCount++;
		}
		
		
		/// <summary>
		/// This method adds a new region to the geo-categorial datastorage
		/// </summary>
		public void AddRegion( string ID, string Name )
		{
			string[] ni 		= (string[])RegionIDs.Clone();
			string[] nn   		= (string[])RegionNames.Clone();
			
			// The segment array cannot grow in place, so the existing segments are first copied
			// into a longer array and then carried into the final one with the same positions.
			GeoStorageSegment[] so 	= new GeoStorageSegment[RegionCount+1];
			GeoStorageSegment[] sn 	= new GeoStorageSegment[RegionCount+1];
			
			System.Array.Copy( Segment, so, RegionCount );
			
			RegionIDs		= new string[RegionCount+1];
			RegionNames 	= new string[RegionCount+1];
			
			for ( int i = 0; i < RegionCount; i++ )
			{
				RegionIDs[i]   = ni[i];
				RegionNames[i] = nn[i];
				sn[i]		   = so[i];
			}
			
			RegionIDs[RegionCount]   = ID;
			RegionNames[RegionCount] = Name;
			
			// A new region gets a table already sized to the current categories and series, so it
			// matches the layout of every other region; with either count at zero it has no cells.
			sn[RegionCount]          = new GeoStorageSegment( CategoryCount,SeriesCount );
			
			// The segment array is swapped only after every old entry has been copied, so earlier
			// regions keep their tables and values.
			Segment = sn;
			
			// The cache and RegionCount are updated last, so the new region's position equals the
			// old count.
			RegionIDsCACHE[ID]	 = RegionCount;
			
			RegionCount++;
		}
	
		
		/// <summary>
		/// This method sets the CellValue of a specified geo-categorial cell within the geo-categorial datastorage
		/// </summary>
		public void Set( string RegionID, string CategoryID, string SeriesID, float CellValue )
		{
			// These guards ensure every segment has real cells before any lookup indexes into
			// them.
			if ( RegionCount < 1 )
			{
				throw new Exception("There are no regions defined in GeoStorage");
			}
			if ( CategoryCount < 1 )
			{
				throw new Exception("There are no category defined in GeoStorage");
			}
			if ( SeriesCount < 1 )
			{
				throw new Exception("There are no series defined in GeoStorage");
			}
			
			int regionIndex;
			int seriesIndex;
			int categoryIndex;
			
			// SortedList returns null for an unknown key, and unboxing null to int throws; a null
			// key throws as well. Both cases are rethrown as a single mapping error.
			try
			{
				regionIndex	  		= (int)RegionIDsCACHE[RegionID];
				seriesIndex			= (int)SeriesIDsCACHE[SeriesID];
				categoryIndex		= (int)CategoryIDsCACHE[CategoryID];
			}
			catch
			{
				throw new Exception("Mapping from ID (string) to INDEX (int) not possible");
			}
			
			// Segments are indexed by series first and then by category, the reverse of this
			// method's parameter order.
			Segment[regionIndex].Data[seriesIndex].Data[categoryIndex] = CellValue;
		}
		
		
		/// <summary>
		/// This method returns the actual value of the geo-categorial cell within the geo-categorial datastorage
		/// </summary>
		public float Get( string RegionID, string CategoryID, string SeriesID )
		{
			// Unlike Set, this method checks no counts, so any failed ID lookup shows up only as
			// the mapping error below.
			int regionIndex;
			int seriesIndex;
			int categoryIndex;
			
			try
			{
				regionIndex	  		= (int)RegionIDsCACHE[RegionID];
				seriesIndex			= (int)SeriesIDsCACHE[SeriesID];
				categoryIndex		= (int)CategoryIDsCACHE[CategoryID];
			}
			catch
			{
				throw new Exception("Mapping from ID (string) to INDEX (int) not possible");
			}
			
			return Segment[regionIndex].Data[seriesIndex].Data[categoryIndex];
		}
		
		
		/// <summary>
		/// This method returns the minimum value of all cells within the geo-categorial datastorage
		/// </summary>
		public float MinimumValue()
		{
			float ret = 0.0F;
			float reg = 0.0F;
	
			if ( RegionCount < 1 )
			{
				throw new Exception("There are no regions defined in GeoStorage");
			}
			if ( CategoryCount < 1 )
			{
				throw new Exception("There are no category defined in GeoStorage");
			}
			if ( SeriesCount < 1 )
			{
				throw new Exception("There are no series defined in GeoStorage");
			}
			
			// The first region's minimum is the starting value, which the count guards make safe;
			// each later region replaces it only when smaller. For example, region minimums of 3,
			// -1 and 2 give -1.
			ret = Segment[0].MinimumValue();
			
			for ( int i = 1; i < RegionCount; i++ )
			{
				reg = Segment[i].MinimumValue();
				
				if ( reg < ret )
				{ 
					ret = reg; 
				}
			}
			
			return ret;
		}
		
		
		/// <summary>
		/// This method returns the maximum value of all cells within the geo-categorial datastorage
		/// </summary>
		public float MaximumValue()
		{
			float ret = 0.0F;
			float reg = 0.0F;
	
			if ( RegionCount < 1 )
			{
				throw new Exception("There are no regions defined in GeoStorage");
			}
			if ( CategoryCount < 1 )
			{
				throw new Exception("There are no category defined in GeoStorage");
			}
			if ( SeriesCount < 1 )
			{
				throw new Exception("There are no series defined in GeoStorage");
			}
			
			// Same seeding as MinimumValue, but a later region replaces the result only when its
			// maximum is larger.
			ret = Segment[0].MaximumValue();
			
			for ( int i = 1; i < RegionCount; i++ )
			{
				reg = Segment[i].MaximumValue();
				
				if ( reg > ret )
				{ 
					ret = reg; 
				}
			}
			
			return ret;
		}
		
		/// <summary>
		/// This method returns the sum of all values within the geo-categorial datastorage
		/// </summary>
		public float SumValue()
		{
			float ret = 0.0F;
			
			if ( RegionCount < 1 )
			{
				throw new Exception("There are no regions defined in GeoStorage");
			}
			if ( CategoryCount < 1 )
			{
				throw new Exception("There are no category defined in GeoStorage");
			}
			if ( SeriesCount < 1 )
			{
				throw new Exception("There are no series defined in GeoStorage");
			}
			
			// Region totals are added into one float, so a very large or very mixed total can lose
			// precision.
			for ( int i = 0; i < RegionCount; i++ )
			{
				ret += Segment[i].SumValue();
			}
			
			return ret;
		}
		
		
		/// <summary>
		/// This method returns the overall sum of all values of the given region within the geo-categorial datastorage
		/// </summary>
		public float SumValue(String regionID)
		{
			float ret = 0.0F;
			
			if ( RegionCount < 1 )
			{
				throw new Exception("There are no regions defined in GeoStorage");
			}
			if ( CategoryCount < 1 )
			{
				throw new Exception("There are no category defined in GeoStorage");
			}
			if ( SeriesCount < 1 )
			{
				throw new Exception("There are no series defined in GeoStorage");
			}
			
			int regionIndex;
			
			try
			{
				// Only the region ID is looked up, and the whole table of that region is summed.
				regionIndex	  		= (int)RegionIDsCACHE[regionID];
			}
			catch
			{
				throw new Exception("Mapping from regionID (string) to regionINDEX (int) not possible");
			}
			
			ret = Segment[regionIndex].SumValue();
			
			return ret;
		}
		
		/// <summary>
		/// This method returns the sum of all values filtered by region and series
		/// </summary>
		public float SumValue(String regionID, String seriesID)
		{
			float ret = 0.0F;
			
			if ( RegionCount < 1 )
			{
				throw new Exception("There are no regions defined in GeoStorage");
			}
			if ( CategoryCount < 1 )
			{
				throw new Exception("There are no category defined in GeoStorage");
			}
			if ( SeriesCount < 1 )
			{
				throw new Exception("There are no series defined in GeoStorage");
			}
			
			int regionIndex;
			
			try
			{
				regionIndex	  		= (int)RegionIDsCACHE[regionID];
			}
			catch
			{
				throw new Exception("Mapping from regionID (string) to regionINDEX (int) not possible");
			}
			
			int seriesIndex;
			
			try
			{
				seriesIndex	  		= (int)SeriesIDsCACHE[seriesID];
			}
			catch
			{
				throw new Exception("Mapping from seriesID (string) to seriesINDEX (int) not possible");
			}
			
			// The segment sums the single line for this series, which covers every category in
			// that line.
			ret = Segment[regionIndex].SumValue(seriesIndex);
			
			return ret;
		}
		
		/// <summary>
		/// This method returns the sum of all values of the given category and region within the geo-categorial datastorage
		/// </summary>
		public float SumValueByCategory(String regionID,String categoryID)
		{
			float ret = 0.0F;
			
			if ( RegionCount < 1 )
			{
				throw new Exception("There are no regions defined in GeoStorage");
			}
			if ( CategoryCount < 1 )
			{
				throw new Exception("There are no category defined in GeoStorage");
			}
			if ( SeriesCount < 1 )
			{
				throw new Exception("There are no series defined in GeoStorage");
			}

			int regionIndex;
			
			try
			{
				regionIndex	  		= (int)RegionIDsCACHE[regionID];
				
			}
			catch
			{
				throw new Exception("Mapping from regionID (string) to regionINDEX (int) not possible");
			}
				
			int categoryIndex;
			
			try
			{
				categoryIndex 		= (int)CategoryIDsCACHE[categoryID];
			}
			catch
			{
				throw new Exception("Mapping from categoryID (string) to categoryINDEX (int) not possible");
			}
						
			// Sums one column: the category stays fixed while every series line is visited. For
			// example, with two series holding 4 and 6 in this category, the result is 10.
			for ( int j = 0; j < SeriesCount; j++ )
			{
				ret += Segment[regionIndex].Data[j].Data[categoryIndex];
			}
			
			return ret;
		}
		
		
		/// <summary>
		/// This method returns the specified region ID at the given index position within the geo-categorial datastorage
		/// </summary>
		public string FetchRegionKeyAtGivenIndexPosition( int pos )
		{
			// An index outside the array is caught, and an empty string is returned instead of an
			// exception.
			try
			{
				return RegionIDs[pos];
			}
			catch ( Exception )
			{
				return "";
			}	
		}
		
		
		/// <summary>
		/// This method returns the specified category name at the given index position within the geo-categorial datastorage
		/// </summary>
		public string FetchCategoryNameAtGivenIndexPosition( int pos )
		{
			// Same lookup-with-fallback as FetchRegionKeyAtGivenIndexPosition, applied to category
			// names.
			try
			{
				return CategoryNames[pos];
			}
			catch ( Exception )
			{
				return "";
			}	
		}
		
		/// <summary>
		/// This method returns the specified series name at the given index position within the geo-categorial datastorage
		/// </summary>
		public string FetchSeriesNameAtGivenIndexPosition( int pos )
		{
			// Same lookup-with-fallback, applied to series names.
			try
			{
				return SeriesNames[pos];
			}
			catch ( Exception )
			{
				return "";
			}	
		}
		
		
		/// <summary>
		/// This method resets all cell values of the geo-categorial datastorage to 0
		/// </summary>
		public void ResetValues()
		{
			// The loops use each segment's own line and cell lengths, so they visit exactly the
			// cells that exist, whatever size the segments have.
			foreach ( GeoStorageSegment gse in Segment )
			{
				for ( int i = 0; i < gse.Data.GetLength(0); i++ )
				{
					GeoStorageSegmentLine gsl = gse.Data[i];
					for ( int j = 0; j < gsl.Data.GetLength(0); j++ )
					{
						gsl.Data[j] = 0;
					}
				}
			}
		}
		
		
		/// <summary>
		/// This method removes all categories, series and cells of the geo-categorial datastorage, keeping the regions
		/// </summary>
		public void PurgeStructure()
		{
			// Regions and their ID cache are kept. The category and series caches are left as they
			// are, so re-adding an ID overwrites its stored position.
			CategoryCount		= 0;
			SeriesCount		= 0;
			
			CategoryIDs  		= new string[0];
			CategoryNames  		= new string[0];
			
			SeriesIDs			= new string[0];
			SeriesNames			= new string[0];
				
			// The new array holds null entries; they are filled again by the first AddSeries after
			// a category, or by the first AddCategory after a series, whichever completes the
			// structure.
			Segment 			= new GeoStorageSegment[RegionCount];
		}
		
	}
}
