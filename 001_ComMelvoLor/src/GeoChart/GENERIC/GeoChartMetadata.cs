/*
 * Loads one XML map file in InitGeoChartMetadata, which must run before any getter because the map
 * root, points and regions stay null until then. Loading parses the Points list and builds every
 * GeoChartRegion up front. Every other value (sizes, camera, defaults, dates, attributes) is read
 * again from the kept root element on each call. So a missing or malformed value throws only when
 * it is asked for. The helpers throw exceptions that name the file and the element at fault, and
 * each region is given this object when it is built.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Com.MelvoLor.GeoChart.GENERIC
{
	/// <summary>
	/// The description of one map, read from its map file (XML, see the Data folder): the map's
	/// own values, its points and its regions.
	/// </summary>
	public class GeoChartMetadata : IGeoChartMetadata
	{
		/// <summary>
		/// Kept after loading so that the getters can read values on demand.
		/// </summary>
		private XmlElement map;
		private string fileName;
		private PointF[] points;
		private GeoChartRegion[] regions;

		/// <summary>
		/// Reads the map file; a file that is not a complete map throws, naming what is wrong.
		/// </summary>
		public void InitGeoChartMetadata(string path)
		{
			// Set before anything else so that errors raised while loading can name the file.
			fileName = path;
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(path);
			}
			catch (XmlException e)
			{
				// Only XML syntax errors are wrapped; a missing file or an access error passes
				// through unchanged.
				throw new Exception("Map file " + path + " is not valid XML: " + e.Message, e);
			}
			map = doc.DocumentElement;
			if (map.Name != "GeoChartMap")
			{
				throw new Exception("Map file " + path + " does not hold a GeoChartMap");
			}

			// Pairs are separated by whitespace, e.g. "1,2 3.5,4" gives "1,2" and "3.5,4"; an
			// empty Points element gives zero points.
			string[] pairs = Text(Child(map, "Points")).Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			points = new PointF[pairs.Length];
			for (int i = 0; i < pairs.Length; i++)
			{
				// "3.5,4" gives [3.5, 4]; "1,2,3" gives three values and throws.
				float[] xy = Numbers(pairs[i].Replace(',', ' '), "Points");
				if (xy.Length != 2)
				{
					throw new Exception("Map file " + path + ": point " + i + " is not a pair x,y");
				}
				points[i] = new PointF(xy[0], xy[1]);
			}

			// Finds Region elements at any depth under the root, in document order; that order
			// fixes the index used by RegionIDtoArrayINDEX.
			XmlNodeList regionNodes = map.GetElementsByTagName("Region");
			regions = new GeoChartRegion[regionNodes.Count];
			for (int i = 0; i < regions.Length; i++)
			{
				regions[i] = new GeoChartRegion(this, (XmlElement)regionNodes[i]);
			}
		}

		public int RegionsCount
		{
			get { return regions.Length; }
		}

		public Size Dimensions3D
		{
			get { return SizeOf("Dimensions3D"); }
		}

		#region Reading the file
		internal int PointCount
		{
			get { return points.Length; }
		}

		internal XmlElement Child(XmlElement parent, string name)
		{
			// Takes the first child element with this name and throws if there is none.
			XmlElement child = parent[name];
			if (child == null)
			{
				throw new Exception("Map file " + fileName + ": <" + parent.Name + "> has no <" + name + ">");
			}
			return child;
		}

		internal string Text(XmlElement element)
		{
			return element.InnerText;
		}

		internal string Attribute(XmlElement element, string name)
		{
			// A missing attribute throws, but one that is present and empty is returned as "".
			if (!element.HasAttribute(name))
			{
				throw new Exception("Map file " + fileName + ": <" + element.Name + "> has no " + name);
			}
			return element.GetAttribute(name);
		}

		internal float Number(XmlElement element, string name)
		{
			float value;
			// The invariant culture makes "1.5" parse the same on every system locale; a sign and
			// an exponent are allowed, thousands separators are not.
			if (!float.TryParse(Attribute(element, name), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				throw new Exception("Map file " + fileName + ": " + name + " of <" + element.Name + "> is not a number");
			}
			return value;
		}

		internal float[] Numbers(string list, string what)
		{
			// Splits on spaces, commas, tabs and line breaks and drops empty items, so "1,,2"
			// gives two values.
			string[] items = list.Split(new char[] { ' ', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			float[] values = new float[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				if (!float.TryParse(items[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
				{
					throw new Exception("Map file " + fileName + ": " + what + " holds '" + items[i] + "', which is not a number");
				}
			}
			return values;
		}

		private Size SizeOf(string name)
		{
			XmlElement e = Child(map, name);
			// The int cast truncates toward zero, so a width of "640.9" becomes 640.
			return new Size((int)Number(e, "width"), (int)Number(e, "height"));
		}

		private float Default(string name)
		{
			return Number(Child(map, "Defaults"), name);
		}

		private float[] Camera(string x, string y, string z)
		{
			XmlElement camera = Child(map, "Camera");
			return new float[] { Number(camera, x), Number(camera, y), Number(camera, z) };
		}

		private DateTime Date(string name)
		{
			// A date that cannot be parsed throws FormatException, which is not wrapped with the
			// file name.
			return DateTime.Parse(Attribute(map, name), CultureInfo.InvariantCulture);
		}
		#endregion

		#region IGeoChartMetadata Members
		public string GetID() { return Attribute(map, "id"); }
		public string GetName() { return Attribute(map, "name"); }
		public string GetDescription() { return Attribute(map, "description"); }

		public DateTime GetDateCreated() { return Date("created"); }
		public DateTime GetDateUpdated() { return Date("updated"); }

		public Size GetOriginalSize() { return SizeOf("OriginalSize"); }
		public Size GetOriginalTranslation() { return SizeOf("OriginalTranslation"); }

		public string GetChartDesigner() { return Attribute(map, "designer"); }
		public string GetChartProgrammer() { return Attribute(map, "programmer"); }
		public string GetChartCopyright() { return Attribute(map, "copyright"); }

		public int GetCount() { return regions.Length; }

		/// <summary>
		/// Returns the array held by this object, so changes made by the caller show here.
		/// </summary>
		public PointF[] GetPoints() { return points; }

		public int RegionIDtoArrayINDEX(string ID)
		{
			// Returns -1 when no region has this ID; with duplicate IDs the first region in
			// document order wins.
			return Array.FindIndex(regions, r => r.GetID() == ID);
		}

		public IGeoChartRegion[] GetRegions() { return regions; }

		public float[] GetCameraPositionXYZ() { return Camera("positionX", "positionY", "positionZ"); }
		public float[] GetCameraRotationXYZ() { return Camera("rotationX", "rotationY", "rotationZ"); }
		public float GetCameraFOV() { return Number(Child(map, "Camera"), "fov"); }

		public float GetYaxisUnitScale() { return Default("YaxisUnitScale"); }

		public float GetDefaultLightDegrees() { return Default("LightDegrees"); }
		public float GetDefaultRegionChartRelativeWidth() { return Default("RegionChartRelativeWidth"); }
		public float GetDefaultRegionChartRelativeDepth() { return Default("RegionChartRelativeDepth"); }

		public float GetDefaultTitleLocationX() { return Default("TitleLocationX"); }
		public float GetDefaultTitleLocationY() { return Default("TitleLocationY"); }
		public float GetDefaultTitleSizeW() { return Default("TitleSizeW"); }
		public float GetDefaultTitleSizeH() { return Default("TitleSizeH"); }

		public float GetDefaultLegendLocationX() { return Default("LegendLocationX"); }
		public float GetDefaultLegendLocationY() { return Default("LegendLocationY"); }
		public float GetDefaultLegendSizeW() { return Default("LegendSizeW"); }
		public float GetDefaultLegendSizeH() { return Default("LegendSizeH"); }

		public float GetDefaultWallWidth() { return Default("WallWidth"); }

		/// <summary>
		/// True only for the exact text "true"; "True" or "1" give false.
		/// </summary>
		public bool GetDefaultHideRegionCharts() { return Attribute(Child(map, "Defaults"), "HideRegionCharts") == "true"; }
		public float GetDefaultChartVerticalDisposition() { return Default("ChartVerticalDisposition"); }
		#endregion
	}
}
