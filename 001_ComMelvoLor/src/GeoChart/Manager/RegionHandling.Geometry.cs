using System;
using System.Collections.Generic;
using System.Drawing;
using Com.MelvoLor.GeoChart._2D;
using Com.MelvoLor.GeoChart._4D;
using Com.MelvoLor.GeoChart.Common;
using Com.MelvoLor.PieSlicer;

namespace Com.MelvoLor.GeoChart.Manager
{
    /// <summary>
    /// Builds the solids: a map region extruded from its outline, and the chart that stands on
    /// each region. Points of an object are kept relative to its WorldPosition; faces wind so that
    /// their normal, (B - A) x (C - A), points out of the solid.
    /// </summary>
    public sealed partial class RegionHandling
    {
        /// <summary>
        /// Extrudes a region of the map: the top at BaseAltitude + Height, the bottom at
        /// BaseAltitude and a side strip along every border edge, one point group per part.
        /// </summary>
        internal gbObject4D Create3Dregion(IGeoChartMetadata myChart, CommonGeoChart objChart, int regionID, gbObject4D newG)
        {
            IGeoChartRegion region = myChart.GetRegions()[regionID];
            PointF[] points = myChart.GetPoints();
            Size translation = myChart.GetOriginalTranslation();
            int[][] parts = region.GetParts();
            gbPoly4D[][] triangles = region.GetTriangles();
            bool[][] sticks = region.GetSticks();
            float top = newG.BaseAltitude + newG.Height;
            float bottom = newG.BaseAltitude;

            newG.ID = region.GetID();
            newG.Name = region.GetName();
            newG.CenterPosition = MapToWorld(points[region.GetCenter()], translation, top);
            newG.LegendPosition = MapToWorld(points[region.GetLegend()], translation, top);
            newG.WorldPosition = new gbPoint4D(newG.CenterPosition.X, 0, newG.CenterPosition.Z, 1);
            newG.MinRadius = region.GetMaxRadius() + Math.Max(Math.Abs(top), Math.Abs(bottom));
            SetBasis(newG);

            newG.PointsORIG = new gbVertex4D[parts.Length][];
            newG.PointsTRAN = new gbVertex4D[parts.Length][];
            newG.Triangles = new gbPoly4D[parts.Length][];
            newG.Lines = new gbLine4D[0][];

            for (int p = 0; p < parts.Length; p++)
            {
                int n = parts[p].Length;
                gbVertex4D[] orig = new gbVertex4D[2 * n];
                for (int k = 0; k < n; k++)
                {
                    gbPoint4D w = MapToWorld(points[parts[p][k]], translation, 0);
                    orig[k] = new gbVertex4D();
                    orig[k].v = new gbPoint4D(w.X - newG.WorldPosition.X, top, w.Z - newG.WorldPosition.Z, 1);
                    orig[k + n] = new gbVertex4D();
                    orig[k + n].v = new gbPoint4D(orig[k].v.X, bottom, orig[k].v.Z, 1);
                }
                newG.PointsORIG[p] = orig;
                newG.PointsTRAN[p] = CopyVertices(orig);

                // Twice the signed area of the outline in the x-z plane: positive when it runs
                // counter-clockwise seen from above, which puts the outside on the right.
                float area = 0;
                for (int k = 0; k < n; k++)
                {
                    gbPoint4D a = orig[k].v, b = orig[(k + 1) % n].v;
                    area += a.X * b.Z - b.X * a.Z;
                }

                List<gbPoly4D> faces = new List<gbPoly4D>();
                foreach (gbPoly4D t in triangles[p])
                {
                    int a = t.AngleA, b = t.AngleB, c = t.AngleC;
                    gbVector4D normal = gbVector4D.CrossProduct(gbPoint4D.Build(orig[a].v, orig[b].v), gbPoint4D.Build(orig[a].v, orig[c].v));
                    if (normal.Y < 0)
                    {
                        gcUtil.SWAP(ref b, ref c);
                    }
                    gbPoly4D topFace = new gbPoly4D(a, b, c, IsStick(sticks[p], a, b), IsStick(sticks[p], b, c), IsStick(sticks[p], c, a), false, true, false);
                    faces.Add(RegionFace(topFace, newG.FaceColor, newG, p, regionID));
                    faces.Add(RegionFace(new gbPoly4D(a + n, c + n, b + n, false, false, false, false, false, true), newG.FaceColorBottom, newG, p, regionID));
                }
                for (int k = 0; k < n; k++)
                {
                    int pt = k, qt = (k + 1) % n, qb = qt + n, pb = k + n;
                    bool border = sticks[p][k];
                    if (area > 0)
                    {
                        faces.Add(RegionFace(new gbPoly4D(pt, qt, qb, border, false, false, true), newG.StripColor, newG, p, regionID));
                        faces.Add(RegionFace(new gbPoly4D(pt, qb, pb, false, false, false, true), newG.StripColor, newG, p, regionID));
                    }
                    else
                    {
                        faces.Add(RegionFace(new gbPoly4D(pt, qb, qt, false, false, border, true), newG.StripColor, newG, p, regionID));
                        faces.Add(RegionFace(new gbPoly4D(pt, pb, qb, false, false, false, true), newG.StripColor, newG, p, regionID));
                    }
                }
                newG.Triangles[p] = faces.ToArray();
                newG.CountVertices += 2 * n;
                newG.CountPolygons += faces.Count;
            }

            newG.StateActive = true;
            return newG;
        }

        /// <summary>
        /// A point of the map in the world: x to the right, the map's y (which grows downwards)
        /// turned into z growing away from the viewer.
        /// </summary>
        private static gbPoint4D MapToWorld(PointF p, Size translation, float y)
        {
            return new gbPoint4D(p.X + translation.Width, y, -(p.Y + translation.Height), 1);
        }

        /// <summary>
        /// An edge of a part's triangle is a border edge when it joins two neighbouring points of
        /// the outline; the stick of its first point says whether it is drawn.
        /// </summary>
        private static bool IsStick(bool[] sticks, int a, int b)
        {
            int n = sticks.Length;
            if ((a + 1) % n == b) return sticks[a];
            if ((b + 1) % n == a) return sticks[b];
            return false;
        }

        private static gbPoly4D RegionFace(gbPoly4D face, Color color, gbObject4D obj, int part, int regionID)
        {
            face.color = color;
            face.BorderColor = obj.BorderColor;
            face.ShadeModeIsFlat = true;
            face.LitColor = new Color[3];
            face.vlist = obj.PointsORIG[part];
            face.tvlist = obj.PointsTRAN[part];
            face.IsActive = true;
            face.smartChartRegionID = (short)regionID;
            return face;
        }

        private static void SetBasis(gbObject4D obj)
        {
            obj.Direction = new gbVector4D(0, 0, 1, 1);
            obj.ux = new gbVector4D(1, 0, 0, 1);
            obj.uy = new gbVector4D(0, 1, 0, 1);
            obj.uz = new gbVector4D(0, 0, 1, 1);
        }

        private static gbVertex4D[] CopyVertices(gbVertex4D[] vertices)
        {
            gbVertex4D[] copy = new gbVertex4D[vertices.Length];
            for (int i = 0; i < vertices.Length; i++)
            {
                copy[i] = new gbVertex4D(vertices[i]);
            }
            return copy;
        }

        #region Region charts
        /// <summary>
        /// The points and faces of one region chart while it is being built: the floor, the walls,
        /// the columns or slices and the title in one point group, the connection line in a second.
        /// </summary>
        private sealed class ChartMesh
        {
            internal List<gbVertex4D> Points = new List<gbVertex4D>();
            internal List<gbPoly4D> Faces = new List<gbPoly4D>();
            internal short RegionID;
            internal sbyte CategoryID = -1;
            internal sbyte SeriesID = -1;

            internal int Point(float x, float y, float z)
            {
                gbVertex4D vertex = new gbVertex4D();
                vertex.v = new gbPoint4D(x, y, z, 1);
                Points.Add(vertex);
                return Points.Count - 1;
            }

            internal gbPoly4D Face(int a, int b, int c, Color color)
            {
                gbPoly4D face = new gbPoly4D(a, b, c);
                face.color = color;
                face.ShadeModeIsFlat = true;
                face.LitColor = new Color[3];
                face.IsActive = true;
                face.smartChartRegionID = RegionID;
                face.smartChartCategoryID = CategoryID;
                face.smartChartSeriesID = SeriesID;
                Faces.Add(face);
                return face;
            }

            /// <summary>
            /// Two faces a-b-c and a-c-d; with a border colour, the quad's four outer edges are
            /// drawn in it.
            /// </summary>
            internal void Quad(int a, int b, int c, int d, Color color, Color border, bool withBorder)
            {
                gbPoly4D first = Face(a, b, c, color);
                gbPoly4D second = Face(a, c, d, color);
                first.BorderColor = second.BorderColor = border;
                first.lineABisBorderLine = first.lineBCisBorderLine = withBorder;
                second.lineBCisBorderLine = second.lineCAisBorderLine = withBorder;
            }

            /// <summary>
            /// A quad a-b-c-d showing the bitmap, a at its bottom left, b top left, c top right and
            /// d bottom right; flipped turns the faces round while the picture stays the same.
            /// Without a bitmap the quad is filled with the colour.
            /// </summary>
            internal void Picture(int a, int b, int c, int d, Bitmap picture, Color color, bool flipped)
            {
                if (picture == null)
                {
                    if (flipped) Quad(a, d, c, b, color, color, false);
                    else Quad(a, b, c, d, color, color, false);
                    return;
                }
                float w = picture.Width - 1, h = picture.Height - 1;
                gbPoint2D ta = new gbPoint2D(0, h), tb = new gbPoint2D(0, 0), tc = new gbPoint2D(w, 0), td = new gbPoint2D(w, h);
                if (flipped)
                {
                    Textured(a, c, b, ta, tc, tb, picture);
                    Textured(a, d, c, ta, td, tc, picture);
                }
                else
                {
                    Textured(a, b, c, ta, tb, tc, picture);
                    Textured(a, c, d, ta, tc, td, picture);
                }
            }

            private gbPoly4D Textured(int a, int b, int c, gbPoint2D ta, gbPoint2D tb, gbPoint2D tc, Bitmap picture)
            {
                gbPoly4D face = Face(a, b, c, Color.White);
                face.ShadeModeIsFlat = false;
                face.ShadeModeIsTexture = true;
                face.texture = picture;
                face.txrA = ta;
                face.txrB = tb;
                face.txrC = tc;
                return face;
            }

            /// <summary>
            /// A box standing on y0, without a bottom: sides in one colour, top in another.
            /// </summary>
            internal void Box(float x0, float x1, float y0, float y1, float z0, float z1, Color side, Color top, Color ring)
            {
                int a = Point(x0, y0, z0), b = Point(x0, y1, z0), c = Point(x1, y1, z0), d = Point(x1, y0, z0);
                int e = Point(x0, y0, z1), f = Point(x0, y1, z1), g = Point(x1, y1, z1), h = Point(x1, y0, z1);
                Quad(a, b, c, d, side, ring, true);
                Quad(h, g, f, e, side, ring, true);
                Quad(e, f, b, a, side, ring, true);
                Quad(d, c, g, h, side, ring, true);
                Quad(b, f, g, c, top, ring, true);
            }

            /// <summary>
            /// A point of an ellipse of radii rx and rz round (cx, cz), at angle degrees counted
            /// counter-clockwise from the x axis as seen from above.
            /// </summary>
            internal int Round(float cx, float cz, float rx, float rz, double angle, float y)
            {
                double rad = angle * Math.PI / 180;
                return Point(cx + rx * (float)Math.Cos(rad), y, cz + rz * (float)Math.Sin(rad));
            }

            /// <summary>
            /// The part of an elliptic cylinder between two angles: a flat top in one colour, a
            /// smooth round side and, unless it goes all the way round, two flat cut faces in the
            /// other; the top's outer edges are drawn in the ring colour.
            /// </summary>
            internal void Wedge(float cx, float cz, float rx, float rz, float y0, float y1, double from, double to, Color side, Color top, Color ring)
            {
                int steps = Math.Max(1, (int)Math.Ceiling((to - from) / 15));
                int centerTop = Point(cx, y1, cz);
                // The round side has points of its own, so that the vertex normals that smooth it
                // are not bent by the flat top and cut faces at the same places.
                int[] upper = new int[steps + 1], rim = new int[steps + 1], rimLow = new int[steps + 1];
                for (int j = 0; j <= steps; j++)
                {
                    double angle = from + (to - from) * j / steps;
                    upper[j] = Round(cx, cz, rx, rz, angle, y1);
                    rim[j] = Round(cx, cz, rx, rz, angle, y1);
                    rimLow[j] = Round(cx, cz, rx, rz, angle, y0);
                }
                for (int j = 0; j < steps; j++)
                {
                    gbPoly4D cap = Face(centerTop, upper[j + 1], upper[j], top);
                    cap.BorderColor = ring;
                    cap.lineBCisBorderLine = true;
                    gbPoly4D first = Face(rim[j], rim[j + 1], rimLow[j + 1], side);
                    gbPoly4D second = Face(rim[j], rimLow[j + 1], rimLow[j], side);
                    first.ShadeModeIsFlat = second.ShadeModeIsFlat = false;
                    first.ShadeModeIsGouraud = second.ShadeModeIsGouraud = true;
                }
                if (to - from < 360)
                {
                    int centerBottom = Point(cx, y0, cz);
                    Quad(centerTop, upper[0], Round(cx, cz, rx, rz, from, y0), centerBottom, side, ring, true);
                    Quad(upper[steps], centerTop, centerBottom, Round(cx, cz, rx, rz, to, y0), side, ring, true);
                }
            }

            /// <summary>
            /// Hands the mesh to obj: the faces in group 0, and in group 1 a line from the chart's
            /// base down to the region when the connection is shown.
            /// </summary>
            internal gbObject4D Build(gbObject4D obj, float connectionLength, bool connectionVisible, Color connectionColor)
            {
                gbVertex4D[] orig = Points.ToArray();
                gbVertex4D[] line = new gbVertex4D[] { new gbVertex4D(), new gbVertex4D() };
                line[1].v = new gbPoint4D(0, -connectionLength, 0, 1);
                obj.PointsORIG = new gbVertex4D[][] { orig, line };
                obj.PointsTRAN = new gbVertex4D[][] { CopyVertices(orig), CopyVertices(line) };
                foreach (gbPoly4D face in Faces)
                {
                    face.vlist = obj.PointsORIG[0];
                    face.tvlist = obj.PointsTRAN[0];
                }
                obj.Triangles = new gbPoly4D[][] { Faces.ToArray(), new gbPoly4D[0] };
                gbLine4D connection = new gbLine4D(0, 1);
                connection.color = connectionColor;
                connection.IsActive = connectionVisible && connectionLength > 0;
                connection.vlist = obj.PointsORIG[1];
                connection.tvlist = obj.PointsTRAN[1];
                obj.Lines = new gbLine4D[][] { new gbLine4D[0], new gbLine4D[] { connection } };
                obj.CountVertices = orig.Length + 2;
                obj.CountPolygons = Faces.Count;
                obj.StateActive = true;
                return obj;
            }
        }

        /// <summary>
        /// The frame every region chart shares: a new object at position, its mesh tagged with the
        /// region, and the floor, the shown walls and the title.
        /// </summary>
        private static gbObject4D StartChart(int regionIndex, string regionID, gbPoint4D position, float width, float depth, float height,
            bool titleVisible, float titleWidthPercentage, float titleRatio, CommonGeoChart objChart,
            bool showFloor, Color floorColor, bool showBack, Color backColor, bool showLeft, Color leftColor, bool showRight, Color rightColor,
            bool sideWalls, RegionChartTextures rct, ChartMesh mesh)
        {
            gbObject4D obj = new gbObject4D();
            obj.ID = regionID;
            obj.Name = objChart.regions[regionIndex].Name;
            obj.WorldPosition = new gbPoint4D(position);
            obj.CenterPosition = new gbPoint4D(position);
            obj.LegendPosition = new gbPoint4D(position);
            obj.MinRadius = (float)Math.Sqrt(width * width + depth * depth) / 2;
            obj.Height = height;
            SetBasis(obj);
            mesh.RegionID = (short)regionIndex;

            float x0 = -width / 2, x1 = width / 2, z0 = -depth / 2, z1 = depth / 2;
            if (showFloor)
            {
                mesh.Picture(mesh.Point(x0, 0, z0), mesh.Point(x0, 0, z1), mesh.Point(x1, 0, z1), mesh.Point(x1, 0, z0), rct.bottomWall, floorColor, false);
            }
            if (sideWalls && showBack)
            {
                mesh.Picture(mesh.Point(x0, 0, z1), mesh.Point(x0, height, z1), mesh.Point(x1, height, z1), mesh.Point(x1, 0, z1), rct.backWall, backColor, false);
            }
            if (sideWalls && showLeft)
            {
                mesh.Picture(mesh.Point(x0, 0, z1), mesh.Point(x0, height, z1), mesh.Point(x0, height, z0), mesh.Point(x0, 0, z0), rct.leftWall, leftColor, true);
            }
            if (sideWalls && showRight)
            {
                mesh.Picture(mesh.Point(x1, 0, z0), mesh.Point(x1, height, z0), mesh.Point(x1, height, z1), mesh.Point(x1, 0, z1), rct.rightWall, rightColor, true);
            }
            if (titleVisible && rct.RegionTitle != null)
            {
                // The title stands above the back of the chart, as wide as the share of the
                // chart's width it is given.
                float titleWidth = width * titleWidthPercentage / 100;
                float titleHeight = titleWidth / titleRatio;
                float bottom = sideWalls ? height + 2 : 2;
                mesh.Picture(mesh.Point(-titleWidth / 2, bottom, z1), mesh.Point(-titleWidth / 2, bottom + titleHeight, z1),
                    mesh.Point(titleWidth / 2, bottom + titleHeight, z1), mesh.Point(titleWidth / 2, bottom, z1), rct.RegionTitle[regionIndex], Color.White, false);
                obj.Height = bottom + titleHeight;
            }
            return obj;
        }

        private static gbObject4D FinishChart(gbObject4D obj, ChartMesh mesh, int regionIndex, float basePositionDisplacement, CommonGeoChart objChart)
        {
            RegionProperties.RegionChartProperties.RegionChartConnectionProperties connection = objChart.regionsProperties[regionIndex].Chart.Connection;
            return mesh.Build(obj, basePositionDisplacement, connection.Visible, connection.Color);
        }

        /// <summary>
        /// A chart of boxes: one column of cells per category along x, one row per series along z,
        /// each box as tall as its value above the bottom of the Y axis.
        /// </summary>
        public static gbObject4D CreateCube3Dchart(int regionIndex, string regionID, GeoStorage.GeoStorage storage,
            bool titleVisible, string titleText, float titleWidthPercentage, float titleRatio,
            bool axisXVisible, string axisXTitle, bool axisYTitleVisible, string axisYTitle, bool axisZVisible, string axisZTitle,
            gbPoint4D position, float basePositionDisplacement, float yMin, float yMax, float yStep,
            float scaleX, float scaleZ, float scaleY, float gapWidth, float gapDepth, CommonGeoChart objChart, Color gridLineColor,
            bool showFloor, Color floorColor, bool showBack, Color backColor, bool showLeft, Color leftColor, bool showRight, Color rightColor,
            RegionChartTextures rct)
        {
            return CreateColumns3Dchart(false, regionIndex, regionID, storage, titleVisible, titleWidthPercentage, titleRatio, position, basePositionDisplacement,
                yMin, yMax, scaleX, scaleZ, scaleY, gapWidth, gapDepth, objChart,
                showFloor, floorColor, showBack, backColor, showLeft, leftColor, showRight, rightColor, rct, objChart.ChartTypeProperties.Cube.RingColor);
        }

        /// <summary>
        /// A chart of cylinders, laid out as CreateCube3Dchart lays out its boxes.
        /// </summary>
        public static gbObject4D CreateCylinder3Dchart(int regionIndex, string regionID, GeoStorage.GeoStorage storage,
            bool titleVisible, string titleText, float titleWidthPercentage, float titleRatio,
            bool axisXVisible, string axisXTitle, bool axisYTitleVisible, string axisYTitle, bool axisZVisible, string axisZTitle,
            gbPoint4D position, float basePositionDisplacement, float yMin, float yMax, float yStep,
            float scaleX, float scaleZ, float scaleY, float gapWidth, float gapDepth, CommonGeoChart objChart, Color gridLineColor,
            bool showFloor, Color floorColor, bool showBack, Color backColor, bool showLeft, Color leftColor, bool showRight, Color rightColor,
            RegionChartTextures rct)
        {
            return CreateColumns3Dchart(true, regionIndex, regionID, storage, titleVisible, titleWidthPercentage, titleRatio, position, basePositionDisplacement,
                yMin, yMax, scaleX, scaleZ, scaleY, gapWidth, gapDepth, objChart,
                showFloor, floorColor, showBack, backColor, showLeft, leftColor, showRight, rightColor, rct, objChart.ChartTypeProperties.Cylinder.RingColor);
        }

        private static gbObject4D CreateColumns3Dchart(bool cylinders, int regionIndex, string regionID, GeoStorage.GeoStorage storage,
            bool titleVisible, float titleWidthPercentage, float titleRatio, gbPoint4D position, float basePositionDisplacement,
            float yMin, float yMax, float scaleX, float scaleZ, float scaleY, float gapWidth, float gapDepth, CommonGeoChart objChart,
            bool showFloor, Color floorColor, bool showBack, Color backColor, bool showLeft, Color leftColor, bool showRight, Color rightColor,
            RegionChartTextures rct, Color ring)
        {
            // The chart covers the share of the map's size that the X and Z axes give it.
            Size mapSize = objChart.ChartMetadata.GetOriginalSize();
            float width = mapSize.Width / scaleX, depth = mapSize.Height / scaleZ;
            float height = Math.Abs(yMax - yMin) * scaleY;
            ChartMesh mesh = new ChartMesh();
            gbObject4D obj = StartChart(regionIndex, regionID, position, width, depth, height, titleVisible, titleWidthPercentage, titleRatio, objChart,
                showFloor, floorColor, showBack, backColor, showLeft, leftColor, showRight, rightColor, true, rct, mesh);

            int categories = storage.CategoryCount, series = storage.SeriesCount;
            float cellWidth = width / Math.Max(1, categories), cellDepth = depth / Math.Max(1, series);
            // The gaps are the share of a cell left empty between neighbouring columns.
            float columnWidth = cellWidth * (1 - gapWidth), columnDepth = cellDepth * (1 - gapDepth);
            for (int s = 0; s < series; s++)
            {
                for (int c = 0; c < categories; c++)
                {
                    float value = storage.Get(regionID, storage.CategoryIDs[c], storage.SeriesIDs[s]);
                    float top = Math.Max(0, (value - yMin) * scaleY);
                    float cx = -width / 2 + (c + 0.5f) * cellWidth, cz = -depth / 2 + (s + 0.5f) * cellDepth;
                    mesh.CategoryID = (sbyte)c;
                    mesh.SeriesID = (sbyte)s;
                    if (cylinders)
                    {
                        mesh.Wedge(cx, cz, columnWidth / 2, columnDepth / 2, 0, top, 0, 360, storage.colorsCategories[c], storage.colorsSeries[s], ring);
                    }
                    else
                    {
                        mesh.Box(cx - columnWidth / 2, cx + columnWidth / 2, 0, top, cz - columnDepth / 2, cz + columnDepth / 2, storage.colorsCategories[c], storage.colorsSeries[s], ring);
                    }
                }
            }
            return FinishChart(obj, mesh, regionIndex, basePositionDisplacement, objChart);
        }

        /// <summary>
        /// A pie of the region's categories on a floor, each slice as wide as its share of the
        /// region's sum; the pie's radius grows with the region's sum against the largest one.
        /// </summary>
        public static gbObject4D CreatePie3Dchart(int regionIndex, string regionID, GeoStorage.GeoStorage storage,
            bool titleVisible, string titleText, float titleWidthPercentage, float titleRatio,
            bool axisXVisible, string axisXTitle, bool axisYTitleVisible, string axisYTitle, bool axisZVisible, string axisZTitle,
            gbPoint4D position, float basePositionDisplacement, float yMax,
            float scaleX, float scaleZ, float scaleY, float gapWidth, float gapDepth, CommonGeoChart objChart,
            bool showFloor, Color floorColor, bool showBack, Color backColor, bool showLeft, Color leftColor, bool showRight, Color rightColor,
            RegionChartTextures rct, float regionSum, float sumMaxValue)
        {
            Size mapSize = objChart.ChartMetadata.GetOriginalSize();
            float width = mapSize.Width / scaleX, depth = mapSize.Height / scaleZ;
            float height = Math.Abs(yMax) * scaleY;
            ChartMesh mesh = new ChartMesh();
            gbObject4D obj = StartChart(regionIndex, regionID, position, width, depth, height, titleVisible, titleWidthPercentage, titleRatio, objChart,
                showFloor, floorColor, showBack, backColor, showLeft, leftColor, showRight, rightColor, false, rct, mesh);

            if (regionSum > 0 && sumMaxValue > 0)
            {
                float share = regionSum / sumMaxValue;
                float rx = width / 2 * (1 - gapWidth) * share, rz = depth / 2 * (1 - gapDepth) * share;
                PieSliceData[] slices = new PieSliceData[storage.CategoryCount];
                float angle = 90;
                for (int c = 0; c < slices.Length; c++)
                {
                    slices[c].pos = c;
                    slices[c].angleStart = angle;
                    angle += 360 * Math.Max(0, storage.SumValueByCategory(regionID, storage.CategoryIDs[c])) / regionSum;
                    slices[c].angleEnd = angle;
                }
                foreach (PieSliceData slice in slices)
                {
                    if (slice.angleEnd > slice.angleStart)
                    {
                        mesh.CategoryID = (sbyte)slice.pos;
                        mesh.Wedge(0, 0, rx, rz, 0, height, slice.angleStart, Math.Min(slice.angleEnd, slice.angleStart + 360),
                            storage.colorsCategories[slice.pos], storage.colorsCategories[slice.pos], objChart.ChartTypeProperties.Pie.RingColor);
                    }
                }
            }
            return FinishChart(obj, mesh, regionIndex, basePositionDisplacement, objChart);
        }
        #endregion
    }
}
