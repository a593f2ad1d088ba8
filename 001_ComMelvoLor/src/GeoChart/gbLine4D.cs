using Com.MelvoLor.GeoChart._4D;
using System.Drawing;

namespace Com.MelvoLor.GeoChart
{
	/// <summary>
	/// A line segment between two vertices, referenced by index into vlist and tvlist.
	/// </summary>
	public class gbLine4D
	{

		/// <summary>
		/// AngleA and AngleB are indices, not angles.
		/// </summary>
		public int AngleA;                          // VERTEX INDICES 
		public int AngleB;                          // into vertex list
		
		public string debugInfo = "";
		
		/// <summary>
		/// At most one shade-mode flag is expected to be true; all four start false.
		/// </summary>
		public bool         ShadeModeIsEmissive = false;
		public bool         ShadeModeIsFlat = false;
		public bool         ShadeModeIsGouraud = false;
		public bool         ShadeModeIsPhong = false;
		
		public Color[]  LitColor;					// colors after lighting

		public Color color = Color.Gold;                // constant color
		
		public gbVertex4D[]   vlist;                   // the vertex list itself
		public gbVertex4D[]   tvlist;                  // the transformed vertex list
		
		
		public float          AverageZ = 0.0f;              // average z of vertices

		public bool IsNULL = false;
		public bool IsActive = false;
		public bool IsClipped = false;				// has the polygon be clipped?
		public bool IsLit = false;					// has the polygon be illuminated

		public bool isBorder = false;

		public gbLine4D(int AngleA, int AngleB)
		{
			this.AngleA = AngleA;
			this.AngleB = AngleB;

		}

		public gbLine4D(int AngleA, int AngleB, bool isBorder)
		{
			this.AngleA = AngleA;
			this.AngleB = AngleB;
			this.isBorder = isBorder;
		}
		
	}
}
