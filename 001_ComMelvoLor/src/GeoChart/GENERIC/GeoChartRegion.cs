/*
 * Reads one region element of a map file into per-part arrays, checking every index as it goes.
 * The constructor takes the region's attributes, then each Part element: indices into the map's
 * points, one stick flag per point, correction offsets, and triangles given as corner triples.
 * Each triangle is stored twice, by position within its part and by map point index. The getters
 * return the arrays themselves, not copies.
 */
using System;
using System.Xml;

namespace Com.MelvoLor.GeoChart.GENERIC
{
	/// <summary>
	/// One region of a map file: its parts, their triangles, and the points its chart stands on.
	/// </summary>
	public class GeoChartRegion : IGeoChartRegion
	{
		private string id;
		private string name;
		private long layer;
		private int center;
		private int legend;
		private float maxRadius;
		private int[][] parts;
		private int[][] correctionOffsets;
		private bool[][] sticks;
		private gbPoly4D[][] triangles;
		private gbPoly4D[][] trianglesIDX;

		internal GeoChartRegion(GeoChartMetadata map, XmlElement region)
		{
			id = map.Attribute(region, "id");
			name = map.Attribute(region, "name");
			layer = (long)map.Number(region, "layer");
			center = Index(map.Number(region, "center"), map.PointCount, "center");
			legend = Index(map.Number(region, "legend"), map.PointCount, "legend");
			maxRadius = map.Number(region, "maxRadius");

			// GetElementsByTagName also finds Part elements nested deeper inside the region, not
			// only its direct children.
			XmlNodeList partNodes = region.GetElementsByTagName("Part");
			if (partNodes.Count == 0)
			{
				throw new Exception("Map file: region " + id + " has no <Part>");
			}
			parts = new int[partNodes.Count][];
			correctionOffsets = new int[partNodes.Count][];
			sticks = new bool[partNodes.Count][];
			triangles = new gbPoly4D[partNodes.Count][];
			trianglesIDX = new gbPoly4D[partNodes.Count][];
			for (int p = 0; p < partNodes.Count; p++)
			{
				XmlElement part = (XmlElement)partNodes[p];
				float[] indices = map.Numbers(map.Attribute(part, "points"), "points of region " + id);
				parts[p] = new int[indices.Length];
				for (int i = 0; i < indices.Length; i++)
				{
					parts[p][i] = Index(indices[i], map.PointCount, "points");
				}

				float[] flags = map.Numbers(map.Attribute(part, "sticks"), "sticks of region " + id);
				// Stick flags pair with points by position, so the two counts must match.
				if (flags.Length != parts[p].Length)
				{
					throw new Exception("Map file: region " + id + " needs one stick flag per point of each part");
				}
				sticks[p] = Array.ConvertAll(flags, f => f != 0);

				// The number of corrections is not checked against the points, and the cast drops
				// any fraction.
				correctionOffsets[p] = Array.ConvertAll(map.Numbers(map.Attribute(part, "correction"), "correction of region " + id), f => (int)f);

				float[] corners = map.Numbers(map.Attribute(part, "triangles"), "triangles of region " + id);
				// For example, "0 1 2 2 3 0" gives two triangles.
				if (corners.Length % 3 != 0)
				{
					throw new Exception("Map file: the triangles of region " + id + " are not triples");
				}
				triangles[p] = new gbPoly4D[corners.Length / 3];
				trianglesIDX[p] = new gbPoly4D[corners.Length / 3];
				for (int t = 0; t < triangles[p].Length; t++)
				{
					// Corners are positions within this part, not map points, so they are checked
					// against the part's length.
					int a = Index(corners[3 * t], parts[p].Length, "triangles");
					int b = Index(corners[3 * t + 1], parts[p].Length, "triangles");
					int c = Index(corners[3 * t + 2], parts[p].Length, "triangles");
					triangles[p][t] = new gbPoly4D(a, b, c);
					// If the part's points are 7, 9, 4, the corners 0, 1, 2 become 7, 9, 4 here.
					trianglesIDX[p][t] = new gbPoly4D(parts[p][a], parts[p][b], parts[p][c]);
				}
			}
		}

		private int Index(float value, int count, string what)
		{
			// Rejects negatives, values past the end and fractions: 2.5 fails because (int)2.5 is
			// 2. A count of zero rejects every value.
			if (value < 0 || value >= count || value != (int)value)
			{
				throw new Exception("Map file: " + what + " of region " + id + " names point " + value + ", which does not exist");
			}
			return (int)value;
		}

		public string GetID() { return id; }
		public string GetName() { return name; }
		public long GetLayer() { return layer; }
		public int GetCenter() { return center; }
		public int GetLegend() { return legend; }
		public float GetMaxRadius() { return maxRadius; }
		public int[][] GetParts() { return parts; }
		public int[][] GetCorrectionOffsets() { return correctionOffsets; }
		public bool[][] GetSticks() { return sticks; }
		public gbPoly4D[][] GetTriangles() { return triangles; }
		public gbPoly4D[][] GetTrianglesIDX() { return trianglesIDX; }
	}
}
