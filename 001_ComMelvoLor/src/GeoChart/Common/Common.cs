/*
 * Declares the chart option enums for rendering quality, chart shape, background mode, and
 * vertical and horizontal alignment. Every value except the quality levels is numbered explicitly.
 */
using System.Drawing;

namespace Com.MelvoLor.GeoChart.Common
{
	
	public enum RenderingQualityTypes
	{
		DraftQuality,
		NormalQuality,
		PremiumQuality,
		PerfectQuality
	}

	public enum ChartTypes
	{
		Cubes = 1,
		Cylinders = 2,
		Pie = 3
	}

	public enum BackgroundModes
	{
		Brush = 0,
		Image = 1
	}

}

namespace Com.MelvoLor.GeoChart
{

	public enum VerticalAlignmentType
	{
		Top    = 0,
		Bottom = 1,
		Middle = 2
	}

	public enum HorizontalAlignmentType
	{
		Left   = 0,
		Right  = 1,
		Center = 2
	}

}
