using Com.MelvoLor.GeoChart._2D;
using Com.MelvoLor.GeoChart._4D;
using System.Drawing;

namespace Com.MelvoLor.GeoChart
{
	/// <summary>
	/// A triangle given by three vertex indices, with per-face shading, texture and smart-chart
	/// tags.
	/// </summary>
	public class gbPoly4D
	{

		/// <summary>
		/// AngleA, AngleB and AngleC are vertex indices, not angles.
		/// </summary>
		public int AngleA;                          // VERTEX INDICES 
		public int AngleB;                          // into vertex list
		public int AngleC;

		public string debugInfo = "";

		public bool         Is2sided = false;

		// EX
		public bool         IsTransparent = false;		// if face is transparent (meaningful when phisical transparency is used!)
		/// <summary>
		/// A value of -1 means the face belongs to no region, category or series. sbyte limits
		/// category and series ids to 127.
		/// </summary>
		public short        smartChartRegionID = -1;	// if face belong to smart-chart mode - store it
		public sbyte        smartChartCategoryID = -1;	// if face belong to smart-chart mode - store it
		public sbyte        smartChartSeriesID = -1;	// if face belong to smart-chart mode - store it

		public bool         ShadeModeIsEmissive = false;
		public bool         ShadeModeIsFlat = false;
		public bool         ShadeModeIsGouraud = false;
		public bool         ShadeModeIsPhong = false;
		public bool         ShadeModeIsTexture = false;
		
		public Color[]  LitColor;					// colors after lighting
		public Bitmap   texture;					// the bitmap of the texture
		public gbPoint2D      txrA;						// texture coordinates
		public gbPoint2D      txrB;
		public gbPoint2D      txrC;
		
		public gbVector4D     normal;                   // the normal to this face
		/// <summary>
		/// The normal's length is kept next to the normal so lighting can use it without
		/// recomputing it.
		/// </summary>
		public float          nLength;                  // pre-computed normal length

		public Color color = Color.Gold;                // constant color
		public Color BorderColor = Color.Green;			// the color of the borders
		
		public gbVertex4D[]   vlist;                   // the vertex list itself
		public gbVertex4D[]   tvlist;                  // the transformed vertex list
		
		
		/// <summary>
		/// The render list is sorted on this value.
		/// </summary>
		public float          AverageZ = 0.0f;              // average z of vertices

		public bool IsNULL = false;
		public bool IsActive = false;
		public bool IsClipped = false;				// has the polygon be clipped?
		public bool IsBackFace = false;				// has this polygon been recently backface removed?
		public bool IsLit = false;					// has the polygon be illuminated

		public int MaterialIndex = -1;

		/// <summary>
		/// Each flag marks the matching triangle edge as a border line.
		/// </summary>
		public bool lineABisBorderLine = false;
		public bool lineBCisBorderLine = false;
		public bool lineCAisBorderLine = false;
		public bool isBorderStrip = false;

		public bool isTopFace = false;
		public bool isBottomFace = false;

		public gbPoly4D(int AngleA, int AngleB, int AngleC)
		{
			this.AngleA = AngleA;
			this.AngleB = AngleB;
			this.AngleC = AngleC;
		}
		
		public gbPoly4D(int AngleA, int AngleB, int AngleC, bool isBorderStrip)
		{
			this.AngleA = AngleA;
			this.AngleB = AngleB;
			this.AngleC = AngleC;
			this.isBorderStrip = isBorderStrip;
		}

		
		public gbPoly4D(int AngleA, int AngleB, int AngleC, bool ABisBorder, bool BCisBorder, bool CAisBorder, bool isBorderStrip)
		{
			this.AngleA = AngleA;
			this.AngleB = AngleB;
			this.AngleC = AngleC;

			this.lineABisBorderLine = ABisBorder;
			this.lineBCisBorderLine = BCisBorder;
			this.lineCAisBorderLine = CAisBorder;

			this.isBorderStrip = isBorderStrip;

		}

		public gbPoly4D(int AngleA, int AngleB, int AngleC, bool ABisBorder, bool BCisBorder, bool CAisBorder, bool isBorderStrip,
			bool isTopFace, bool isBottomFace)
		{
			this.AngleA = AngleA;
			this.AngleB = AngleB;
			this.AngleC = AngleC;

			this.lineABisBorderLine = ABisBorder;
			this.lineBCisBorderLine = BCisBorder;
			this.lineCAisBorderLine = CAisBorder;

			this.isBorderStrip = isBorderStrip;

			this.isTopFace = isTopFace;
			this.isBottomFace = isBottomFace;
		}


	}
}
