using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Class that handles GeoGridSimple events.
	/// </summary>
	public class GeoGridSimple : System.Windows.Forms.DataGrid
	{
	}
}
