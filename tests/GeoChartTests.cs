/*
 * Renders the shipped Demoland map with CommonGeoChart and checks the result mostly through the
 * per-pixel region, category and series tags rather than through exact colours. Chart builds a
 * filled chart, Render draws it without aborting and can save a PNG, and Count scans the tags. The
 * tests cover region placement and colour, column height, tagging for each chart type, aborting,
 * and rejected map files.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Com.MelvoLor.GeoChart;
using Com.MelvoLor.GeoChart.Common;
using Com.MelvoLor.GeoChart.GENERIC;
using Xunit;

// libgdiplus and Windows Forms under Mono are not safe to drive from several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyChart3DGeo.Tests
{
    public class GeoChartTests
    {
        internal static string MapFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Demoland.xml"); }
        }

        /// <summary>
        /// The shipped map with two categories and two series, as the wizard fills a chart.
        /// </summary>
        internal static CommonGeoChart Chart(ChartTypes type)
        {
            GeoChartMetadata map = new GeoChartMetadata();
            map.InitGeoChartMetadata(MapFile);
            CommonGeoChart chart = new CommonGeoChart(map, 800, 600);
            chart.AddSeries("0", "2025");
            chart.AddSeries("1", "2026");
            chart.AddCategory("0", "Tea");
            chart.AddCategory("1", "Coffee");
            // Region n in IDs order gets 10 + 5n, doubled, tripled and quadrupled across the four
            // category and series pairs. With the map's five regions the largest value, 4 × 30 =
            // 120, meets the axis maximum set below.
            float value = 10;
            foreach (string region in chart.Regions.IDs)
            {
                chart.SetData(region, "0", "0", value);
                chart.SetData(region, "1", "0", value * 2);
                chart.SetData(region, "0", "1", value * 3);
                chart.SetData(region, "1", "1", value * 4);
                value += 5;
            }
            chart.ChartType = type;
            chart.AxisY.GridMinimumValue = 0;
            chart.AxisY.GridMaximumValue = 120;
            chart.AxisY.GridStep = 20;
            chart.AxisY.Scale = 1;
            // Default camera, fixed axis and normal quality keep every render comparable.
            chart.Camera.Position = chart.Camera.DefaultPosition;
            chart.Camera.Orientation = chart.Camera.DefaultOrientation;
            chart.Camera.FieldOfView = chart.Camera.DefaultFieldOfView;
            chart.RenderingQuality = RenderingQualityTypes.NormalQuality;
            return chart;
        }

        internal static Bitmap Render(CommonGeoChart chart, string name)
        {
            // The abort callback always answers false, so the picture is drawn in full.
            Bitmap bitmap = chart.GetBitmap(() => false, false);
            // Setting EASYCHART_TEST_PNG to a folder saves each render there for viewing.
            string folder = Environment.GetEnvironmentVariable("EASYCHART_TEST_PNG");
            if (!string.IsNullOrEmpty(folder))
            {
                bitmap.Save(Path.Combine(folder, name + ".png"), ImageFormat.Png);
            }
            return bitmap;
        }

        /// <summary>
        /// Counts the pixels whose region, category and series tags match (-2 matches any), and
        /// gives their mean, the middle one of them in reading order and their top row.
        /// </summary>
        private static int Count(CommonGeoChart chart, int region, int category, int series, out Point mean, out Point middle, out int topRow)
        {
            System.Collections.Generic.List<Point> found = new System.Collections.Generic.List<Point>();
            for (int y = 0; y < chart.Height; y++)
            {
                for (int x = 0; x < chart.Width; x++)
                {
                    int[] info = chart.GetPixelInfoINDEX(x, y);
                    if ((region == -2 || info[0] == region) && (category == -2 || info[1] == category) && (series == -2 || info[2] == series))
                    {
                        found.Add(new Point(x, y));
                    }
                }
            }
            mean = middle = Point.Empty;
            // The scan runs in reading order, so the first hit lies on the top row. With no hits,
            // int.MaxValue makes any drawn top compare smaller.
            topRow = found.Count == 0 ? int.MaxValue : found[0].Y;
            if (found.Count > 0)
            {
                mean = new Point((int)found.Average(p => p.X), (int)found.Average(p => p.Y));
                // The middle hit is surely inside the shape, unlike the mean, which can fall
                // outside a non-convex region.
                middle = found[found.Count / 2];
            }
            return found.Count;
        }

        [Fact]
        public void RegionsLieWhereTheMapPutsThemInTheirOwnColour()
        {
            CommonGeoChart chart = Chart(ChartTypes.Cubes);
            chart.Region["NOR"].TopColor = Color.Red;
            chart.Region["SOU"].TopColor = Color.Blue;
            foreach (string region in chart.Regions.IDs)
            {
                // With every region's columns hidden only the map surface is drawn, and its pixels
                // are tagged category -1 and series -1.
                chart.Region[region].Chart.Visible = false;
            }
            Bitmap bitmap = Render(chart, "regions");

            Point north, south, inNorth, inSouth;
            int topRow;
            Assert.True(Count(chart, 0, -1, -1, out north, out inNorth, out topRow) > 1000);
            Assert.True(Count(chart, 3, -1, -1, out south, out inSouth, out topRow) > 1000);
            // Northland lies up and left on the map, Southport down and right.
            Assert.True(north.X < south.X && north.Y < south.Y);

            Color red = bitmap.GetPixel(inNorth.X, inNorth.Y), blue = bitmap.GetPixel(inSouth.X, inSouth.Y);
            // The colour checks allow for shading: the dominant channel need only be more than
            // twice each of the others.
            Assert.True(red.R > 2 * red.G && red.R > 2 * red.B);
            Assert.True(blue.B > 2 * blue.R && blue.B > 2 * blue.G);
        }

        [Fact]
        public void ATallerValueDrawsATallerColumn()
        {
            Point mean, middle;
            int lowTop, highTop;
            CommonGeoChart chart = Chart(ChartTypes.Cubes);
            Render(chart, "low");
            int low = Count(chart, 1, 1, 1, out mean, out middle, out lowTop);

            // Raising EAS's category 1, series 1 value to 110, still within the axis maximum of
            // 120, must give more tagged pixels and a higher top row.
            chart.SetData("EAS", "1", "1", 110);
            Render(chart, "high");
            int high = Count(chart, 1, 1, 1, out mean, out middle, out highTop);

            Assert.True(high > low);
            Assert.True(highTop < lowTop);
        }

        [Theory]
        [InlineData(ChartTypes.Cubes)]
        [InlineData(ChartTypes.Cylinders)]
        [InlineData(ChartTypes.Pie)]
        public void EachChartTypeTagsItsPixelsWithRegionCategoryAndSeries(ChartTypes type)
        {
            CommonGeoChart chart = Chart(type);
            Render(chart, type.ToString());
            Point mean, coffee;
            int topRow;
            // Pie pixels carry no series tag, so they are matched with -1, and their series name
            // comes back empty.
            int series = type == ChartTypes.Pie ? -1 : 0;
            Assert.True(Count(chart, 4, 1, series, out mean, out coffee, out topRow) > 50);

            Assert.Equal("ISL", chart.FetchRegionKeyAtGivenIndexPosition(chart.GetPixelInfoRegionINDEX(coffee.X, coffee.Y)));
            Assert.Equal("Coffee", chart.FetchCategoryNameAtGivenIndexPosition(chart.GetPixelInfoCategoryINDEX(coffee.X, coffee.Y)));
            Assert.Equal(type == ChartTypes.Pie ? "" : "2025", chart.FetchSeriesNameAtGivenIndexPosition(chart.GetPixelInfoSeriesINDEX(coffee.X, coffee.Y)));
        }

        [Fact]
        public void AnAbortedPictureDrawsNothingAndStaysToBeDrawn()
        {
            CommonGeoChart chart = Chart(ChartTypes.Cubes);
            int asked = 0;
            // The callback answers true at its single check. The count of all pixels minus the
            // count of untagged pixels is then 0, so nothing was tagged, and the chart stays
            // marked dirty.
            chart.GetBitmap(() => { asked++; return true; }, false);
            Point mean, middle;
            int topRow;

            Assert.Equal(1, asked);
            Assert.Equal(0, Count(chart, -2, -2, -2, out mean, out middle, out topRow) - Count(chart, -1, -1, -1, out mean, out middle, out topRow));
            Assert.True(chart.DirtyVisualy);
        }

        [Fact]
        public void ABrokenMapFileIsRefusedWithTheReason()
        {
            string file = Path.GetTempFileName();
            // Pointing a region's legend at a point number that does not exist must fail with a
            // message naming both the region and the point.
            File.WriteAllText(file, File.ReadAllText(MapFile).Replace("legend=\"7\"", "legend=\"700\""));
            GeoChartMetadata map = new GeoChartMetadata();
            Exception e = Assert.Throws<Exception>(() => map.InitGeoChartMetadata(file));
            Assert.Contains("legend of region NOR names point 700", e.Message);

            // An unclosed root element is rejected as invalid XML.
            File.WriteAllText(file, "<GeoChartMap>");
            Assert.Contains("is not valid XML", Assert.Throws<Exception>(() => map.InitGeoChartMetadata(file)).Message);
            File.Delete(file);
        }
    }
}
