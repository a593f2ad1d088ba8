/*
 * Defines read access to a chart's stored description. This covers identity and dates, original
 * size and translation, credits, its points and regions, and camera placement. It also covers a
 * vertical unit scale and default values for light, region-chart size, title and legend boxes,
 * wall width and chart placement.
 */
using System;
using System.Drawing;

namespace Com.MelvoLor.GeoChart
{

	/// <summary>
	/// Summary description for IGeoChartMetadata.
	/// </summary>
	public interface IGeoChartMetadata
	{
		string GetID();
		string GetName();
		string GetDescription();

		DateTime GetDateCreated();
		DateTime GetDateUpdated();
		
		Size GetOriginalSize();
		Size GetOriginalTranslation();

		string GetChartDesigner();
		string GetChartProgrammer();
		string GetChartCopyright();

		int GetCount();

		PointF[] GetPoints();

		/// <summary>
		/// Takes a region ID string and returns an int. The implementation decides what comes back
		/// for an unknown ID.
		/// </summary>
		int RegionIDtoArrayINDEX(string ID);

		IGeoChartRegion[] GetRegions();
		
		float[] GetCameraPositionXYZ();
		float[] GetCameraRotationXYZ();
		float GetCameraFOV();

		float GetYaxisUnitScale();

		float GetDefaultLightDegrees();
		float GetDefaultRegionChartRelativeWidth();
		float GetDefaultRegionChartRelativeDepth();

		float GetDefaultTitleLocationX();
		float GetDefaultTitleLocationY();
		float GetDefaultTitleSizeW();
		float GetDefaultTitleSizeH();

		float GetDefaultLegendLocationX();
		float GetDefaultLegendLocationY();
		float GetDefaultLegendSizeW();
		float GetDefaultLegendSizeH();

		float GetDefaultWallWidth();

		bool GetDefaultHideRegionCharts();
		float GetDefaultChartVerticalDisposition();
		
	}
}
