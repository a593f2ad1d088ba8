using Com.MelvoLor.GeoChart._2D;
using Com.MelvoLor.GeoChart._4D;

namespace Com.MelvoLor.GeoChart
{
	/// <summary>
	/// Summary description for IGeoChartRegion.
	/// </summary>
	public interface IGeoChartRegion
	{
		
		string GetID();
		string GetName();

		/// <summary>
		/// The layer value is a long.
		/// </summary>
		long GetLayer();

		int GetCenter();
		int GetLegend();

		float GetMaxRadius();
		
		/// <summary>
		/// Jagged arrays: one inner array per polygon part.
		/// </summary>
		int[][] GetParts(); // PROTO NO PROPERTIES!

		/// <summary>
		/// One correction translation is applied per part before choosing the chart base point.
		/// </summary>
		int[][] GetCorrectionOffsets();	// contains the correction translations to be applied
										// in order to use a good base point even for complicated polygonal structures
										// gbChart.correctRegionParts do it by chart-by-chart logic

		bool[][] GetSticks();
		
		gbPoly4D[][] GetTriangles();  // PROTO NO PROPERTIES!
		gbPoly4D[][] GetTrianglesIDX();

	}
}
