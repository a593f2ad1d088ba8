using System;
using Com.MelvoLor.GeoChart._2D;
using Com.MelvoLor.GeoChart._4D;
using System.Drawing;

namespace Com.MelvoLor.GeoChart.Manager
{
	/// <summary>
	/// A chart object: world placement, its original and transformed vertex arrays, and per-object
	/// style settings.
	/// </summary>
	public class gbObject4D
	{
	    // Identification
        public string			ID;			// Object ID
        public string			Name;		// Name
        
        // State of the polygon
		public bool				StateNull;               		// is the object null?
		public bool				StateActive;               		// is the object active?
		public bool				StateVisible;				// is the object visible?
		public bool				StateCulled;				// has the object been culled?

		// Shading
		private bool ShadeModeIsEmissive;
		private bool ShadeModeIsFlat;
		private bool ShadeModeIsGouraud;
		private bool ShadeModeIsPhong;
		private bool ShadeModeIsTexture;
		
		// PROETO AREA START

		public gbPoint4D WorldPosition;
		/// <summary>
		/// Each TRAN field holds the transformed copy of the field above it. The original stays
		/// untouched so it can be re-transformed.
		/// </summary>
		public gbPoint4D WorldPositionTRAN;

		public gbPoint4D CenterPosition;
		public gbPoint4D CenterPositionTRAN;

		public gbPoint4D LegendPosition;
		public gbPoint4D LegendPositionTRAN;

		public gbVector4D Direction;
		
		public float CenterHeightOffset;

		// Affine transformations
		public gbVector4D ux;  // local axis of the object
		public gbVector4D uy;
		public gbVector4D uz;
		
		
		// Points of the world space of object4D and the viewing space
		internal gbVertex4D[][] PointsORIG;
		internal gbVertex4D[][] PointsTRAN;

		// Table for Triangles and Lines
		public int CountPolygons;
		public int CountVertices;

		public bool UseSameBaseAltitude;
		public float BaseAltitude;

		public bool UseSameHeight;
		public float Height;

		public bool UseSameTopColor;
		public Color FaceColor;
		public Color FaceColorBottom;

		public bool UseSameStripColor;
		public Color StripColor;
		public Color BorderColor;

		public float BorderWidth;

		public float MinRadius;
		public float AvgRadius;

		/// <summary>
		/// This is the hypotenuse of MinRadius and the total top height. For example, MinRadius 3
		/// with BaseAltitude + Height of 4 gives 5.
		/// </summary>
		public float GetMaxRadius()
		{
			return (float)System.Math.Sqrt( 
				System.Math.Pow(MinRadius, 2)  
				+ 
				System.Math.Pow(BaseAltitude + Height, 2)  
				);
		}

		public float GetAvgRadius()
		{
			return (float)System.Math.Sqrt( 
				System.Math.Pow(AvgRadius, 2)  
				+ 
				System.Math.Pow(BaseAltitude + Height, 2)  
				);
		}

		/// <summary>
		/// These are indexed by part, like PointsORIG.
		/// </summary>
		internal gbPoly4D[][] Triangles;
		internal gbLine4D[][] Lines;

		// PROTO AREA END

	}
}
