using System.Collections;
using Com.MelvoLor.GeoChart._2D;
using Com.MelvoLor.GeoChart._4D;

namespace Com.MelvoLor.GeoChart
{
	/// <summary>
	/// a sorted list
	/// </summary>
	public class gbRenderlist : SortedListEXT
	{
		#region "Constructor Block"
		/// <summary>
		/// The list is set up with a comparer that orders items by z_value.
		/// </summary>
		public gbRenderlist() : base()
		{
			InitProperties( new gbRenderListComparer(), 0 );
		}
		#endregion
	}
	
	
	/// <summary>
	/// The comparison to re-sort the elements
	/// </summary>
	class gbRenderListComparer : IComparer  
	{
		#region IComparer Members
		/// <summary>
		/// Larger z values sort first, so the farthest items are drawn first and nearer items are
		/// painted over them. Equal values compare as 0.
		/// </summary>
		public int Compare(object O1, object O2)
		{
			float z1 = ((gbRenderlistItem)O1).z_value;
			float z2 = ((gbRenderlistItem)O2).z_value;
            
			if( z1 > z2 ) return -1;
			if( z1 < z2 ) return +1;
			return 0;
		}
		#endregion
	}


	/// <summary>
	/// each entry contains the projected polygon and a pointer to its original foster
	/// this is needed to have a material associated with the polygon
	/// also, we need access to the polygon AngleA, AngleB, AngleC indices to look up the
	/// points into the overall transformed vertex list of the object
	/// </summary>
	enum RenderListItemType
	{
		Polygon = 1,
		Line = 2,
		Point = 3
	}

	/// <summary>
	/// Only one of poly or line is set, and ItemType tells which one.
	/// </summary>
	class gbRenderlistItem
	{
		public RenderListItemType ItemType  = RenderListItemType.Polygon;
		
		public gbPoly4D poly;                   // the polygon to rasterize
		public gbLine4D line;
		
		/// <summary>
		/// A z of 1000 is the default depth when no value is given.
		/// </summary>
		public float z_value = 1000;               // average z of vertices
		
		public gbRenderlistItem(gbPoly4D poly, float z_value)
		{
			ItemType = RenderListItemType.Polygon;
			this.poly = poly;
			this.z_value = z_value;
		}

		public gbRenderlistItem(gbLine4D line, float z_value)
		{
			ItemType = RenderListItemType.Line;
			this.line = line;
			this.z_value = z_value;
		}

		
	}
}
