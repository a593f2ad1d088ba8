using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Com.MelvoLor.GeoChart;
using Com.MelvoLor.GeoChart._2D;
using Com.MelvoLor.GeoChart._4D;
using Com.MelvoLor.GeoChart.Manager;
using Xunit;

namespace EasyChart3DGeo.Tests
{
    /// <summary>
    /// The renderer's rules under every picture: the cut at the camera's near plane and the
    /// lighting of flat and Gouraud faces, on small objects made here.
    /// </summary>
    public class RendererTests
    {
        private const float Near = 5, Far = 100;

        private static FieldInfo Field(string name)
        {
            return typeof(gbObject4D).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        /// <summary>
        /// An object of one group of points and triangles. Each corner carries the texture
        /// coordinates (x, z) and the grey z of where it stands, so that a cut corner can be
        /// checked against its place.
        /// </summary>
        private static gbObject4D Mesh(float[][] points, params int[][] triangles)
        {
            gbObject4D obj = new gbObject4D { StateActive = true, StateVisible = true };
            Func<gbVertex4D[]> vertices = () => points.Select(p => new gbVertex4D { v = new gbPoint4D(p[0], p[1], p[2], 1) }).ToArray();
            Field("PointsORIG").SetValue(obj, new[] { vertices() });
            Field("PointsTRAN").SetValue(obj, new[] { vertices() });
            Field("Triangles").SetValue(obj, new[] { triangles.Select(t => new gbPoly4D(t[0], t[1], t[2])
            {
                IsActive = true,
                ShadeModeIsGouraud = true,
                ShadeModeIsTexture = true,
                smartChartRegionID = 7,
                txrA = new gbPoint2D(points[t[0]][0], points[t[0]][2]),
                txrB = new gbPoint2D(points[t[1]][0], points[t[1]][2]),
                txrC = new gbPoint2D(points[t[2]][0], points[t[2]][2]),
                LitColor = t.Select(i => Color.FromArgb((int)points[i][2], 0, 0)).ToArray(),
            }).ToArray() });
            Field("Lines").SetValue(obj, new gbLine4D[0][]);
            return obj;
        }

        private static float[] Cross(float[] a, float[] b, float[] c)
        {
            float[] u = { b[0] - a[0], b[1] - a[1], b[2] - a[2] }, v = { c[0] - a[0], c[1] - a[1], c[2] - a[2] };
            return new[] { u[1] * v[2] - u[2] * v[1], u[2] * v[0] - u[0] * v[2], u[0] * v[1] - u[1] * v[0] };
        }

        private static float Area(IList<float[]> polygon)
        {
            float[] sum = new float[3];
            for (int i = 1; i + 1 < polygon.Count; i++)
            {
                float[] n = Cross(polygon[0], polygon[i], polygon[i + 1]);
                for (int k = 0; k < 3; k++) sum[k] += n[k];
            }
            return (float)Math.Sqrt(sum[0] * sum[0] + sum[1] * sum[1] + sum[2] * sum[2]) / 2;
        }

        /// <summary>
        /// The part of a triangle at or beyond the near plane, as a polygon.
        /// </summary>
        private static List<float[]> BeyondNear(float[][] triangle)
        {
            List<float[]> kept = new List<float[]>();
            for (int i = 0; i < 3; i++)
            {
                float[] p = triangle[i], q = triangle[(i + 1) % 3];
                if (p[2] >= Near) kept.Add(p);
                if ((p[2] < Near) != (q[2] < Near))
                {
                    float t = (Near - p[2]) / (q[2] - p[2]);
                    kept.Add(new[] { p[0] + (q[0] - p[0]) * t, p[1] + (q[1] - p[1]) * t, Near });
                }
            }
            return kept;
        }

        /// <summary>
        /// Cuts the mesh and checks that what is left covers just the part of each triangle beyond
        /// the near plane, with every corner on its triangle and its texture and colour those of
        /// its place.
        /// </summary>
        private static void AssertCut(float[][] points, params int[][] triangles)
        {
            gbObject4D obj = Mesh(points, triangles);
            gbCamera4D camera = gbCamera4D.InitCamera(CameraModel.Euler, new gbVector4D(0, 0, 0, 1), new gbVector4D(0, 0, 0, 1), new gbVector4D(0, 0, 0, 1), Near, Far, 90, 800, 600);
            RegionHandling.Clip_Polys(obj, camera);

            gbVertex4D[] cut = ((gbVertex4D[][])Field("PointsTRAN").GetValue(obj))[0];
            float area = 0;
            foreach (gbPoly4D poly in ((gbPoly4D[][])Field("Triangles").GetValue(obj))[0])
            {
                int[] corners = { poly.AngleA, poly.AngleB, poly.AngleC };
                gbPoint2D[] textures = { poly.txrA, poly.txrB, poly.txrC };
                float[][] at = corners.Select(i => new[] { cut[i].v.X, cut[i].v.Y, cut[i].v.Z }).ToArray();
                area += Area(at);
                Assert.Equal(7, poly.smartChartRegionID);
                for (int k = 0; k < 3; k++)
                {
                    Assert.True(at[k][2] >= Near - 0.01f, "a corner before the near plane");
                    Assert.True(triangles.Any(t => On(t.Select(i => points[i]).ToArray(), at[k])), "a corner off its triangle");
                    Assert.Equal(at[k][0], textures[k].X, 2);
                    Assert.Equal(at[k][2], textures[k].Y, 2);
                    Assert.InRange(poly.LitColor[k].R, at[k][2] - 1, at[k][2] + 1);
                }
            }
            Assert.Equal(triangles.Sum(t => Area(BeyondNear(t.Select(i => points[i]).ToArray()))), area, 1);
        }

        private static bool On(float[][] triangle, float[] p)
        {
            float whole = Area(triangle);
            return Math.Abs(Area(new[] { p, triangle[1], triangle[2] }) + Area(new[] { triangle[0], p, triangle[2] }) + Area(new[] { triangle[0], triangle[1], p }) - whole) < whole * 1e-3f;
        }

        [Fact]
        public void TrianglesAreCutAtTheNearPlaneKeepingTheirShapeTexturesAndColours()
        {
            // One corner before the plane: the rest is a quad, split in two.
            AssertCut(new[] { new float[] { 0, 0, 1 }, new float[] { 10, 0, 20 }, new float[] { 0, 10, 20 } }, new[] { 0, 1, 2 });
            // Two corners before the plane, one of them shared by two triangles.
            AssertCut(new[] { new float[] { 0, 0, 10 }, new float[] { -2, 0, 1 }, new float[] { 2, 0, 2 }, new float[] { 8, 4, 30 }, new float[] { 6, 1, 1 } },
                new[] { 0, 1, 2 }, new[] { 3, 2, 4 });
            // One corner before the near plane and one beyond the far plane, which is not cut.
            AssertCut(new[] { new float[] { 0, 0, 50 }, new float[] { 1, 1, 1 }, new float[] { 2, 2, 150 } }, new[] { 0, 1, 2 });
        }

        [Fact]
        public void AGouraudFaceIsLitAsTheFlatFaceOfItsNormalWhereverTheCameraTurns()
        {
            // One triangle twice, flat and Gouraud: each vertex normal of the Gouraud one is the
            // face's normal.
            float[][] points = { new float[] { -10, -10, 0 }, new float[] { 0, 10, 0 }, new float[] { 10, -10, 0 } };
            gbObject4D flat = Mesh(points, new[] { 0, 1, 2 }), gouraud = Mesh(points, new[] { 0, 1, 2 });
            foreach (string name in new[] { "PointsORIG", "PointsTRAN", "Triangles" })
            {
                Array first = (Array)Field(name).GetValue(flat), second = (Array)Field(name).GetValue(gouraud);
                Array both = Array.CreateInstance(first.GetType().GetElementType(), 2);
                both.SetValue(first.GetValue(0), 0);
                both.SetValue(second.GetValue(0), 1);
                Field(name).SetValue(flat, both);
            }
            gbPoly4D[][] polys = (gbPoly4D[][])Field("Triangles").GetValue(flat);
            polys[0][0].ShadeModeIsFlat = true;
            polys[0][0].ShadeModeIsGouraud = polys[0][0].ShadeModeIsTexture = polys[1][0].ShadeModeIsTexture = false;
            flat.WorldPosition = flat.CenterPosition = flat.LegendPosition = new gbPoint4D(0, 0, 0, 1);
            flat.MinRadius = 20;

            gbLight[] lights = new gbLight[2];
            gbLight.InitLight(lights, 0, LightState.On, LightType.Ambient, new gbPoint4D(0, 0, 0, 1), new gbVector4D(0, 0, 0, 1), Color.FromArgb(192, 192, 192), Color.Black, Color.Black, 0, 0, 0, 0, 0, 0);
            gbVector4D direction = new gbVector4D(1, 0, -1, 1);
            direction.Normalize();
            gbLight.InitLight(lights, 1, LightState.On, LightType.Infinite, new gbPoint4D(0, 0, 0, 1), direction, Color.Black, Color.FromArgb(64, 64, 64), Color.Black, 0, 0, 0, 0, 0, 0);
            // The camera looks at the triangle from in front, turned 30 degrees to one side.
            gbCamera4D camera = gbCamera4D.InitCamera(CameraModel.Euler, new gbVector4D(0, 0, -100, 1), new gbVector4D(0, 30, 0, 1), new gbVector4D(0, 0, 0, 1), Near, 8000, 90, 800, 600);
            gbCamera4D.BuildEulerCamera(camera, CameraRotationSequence.YXZ);
            RegionHandling.Transform_Lights(lights, camera.mcam, TransformationControlFlags.TransformLocalToTrans);
            new RegionHandling().CreateVirtualWorld(new[] { flat }, camera, lights, 800, 600, false);

            Assert.InRange((int)polys[0][0].LitColor[0].R, 200, 255);
            foreach (Color lit in polys[1][0].LitColor)
            {
                Assert.InRange(lit.R, polys[0][0].LitColor[0].R - 1, polys[0][0].LitColor[0].R + 1);
            }
        }
    }
}
