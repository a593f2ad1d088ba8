using System;
using Com.MelvoLor.GeoChart.Common;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Data container class for Worksheet.
	/// Worksheet contains values, visibility, and additionaly connection, of all Regions / Series multiplets. 
	/// </summary>
	public class WorksheetItem
	{
		/// <summary>
		/// Index of Regiona inside of Worksheet
		/// </summary>
		public int RegionIDX=0;

		/// <summary>
		/// Index of Series inside of Worksheet
		/// </summary>
		public int SeriesIDX=0;

		/// <summary>
		/// Values for one pair of Region/Series. Each value is assigned to appropriate Category automatically.
		/// </summary>
		public double[] val;
		
		/// <summary>
		/// Visibility property for one pair of Region/Series.
		/// </summary>
		public bool visible=true;
	}
}
