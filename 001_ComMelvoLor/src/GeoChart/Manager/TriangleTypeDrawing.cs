/*
 * Internal enum that classifies a triangle as none, flat-top, flat-bottom or general.
 */
namespace Com.MelvoLor.GeoChart.Manager
{
	enum TriangleTypeDrawing
	{
		None        = 0,
		FlatTop     = 1,
		FlatBottom  = 2,
		General     = 3
	}
	
}
