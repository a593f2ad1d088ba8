using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Com.MelvoLor.GeoChart;
using Com.MelvoLor.GeoChart.Common;
using Com.MelvoLor.GeoChart.GENERIC;
using Xunit;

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
            chart.Camera.Position = chart.Camera.DefaultPosition;
            chart.Camera.Orientation = chart.Camera.DefaultOrientation;
            chart.Camera.FieldOfView = chart.Camera.DefaultFieldOfView;
            chart.RenderingQuality = RenderingQualityTypes.NormalQuality;
            return chart;
        }

        internal static Bitmap Render(CommonGeoChart chart, string name)
        {
            Bitmap bitmap = chart.GetBitmap(() => false, false);
            string folder = Environment.GetEnvironmentVariable("EASYCHART_TEST_PNG");
            if (!string.IsNullOrEmpty(folder))
            {
                bitmap.Save(Path.Combine(folder, name + ".png"), ImageFormat.Png);
            }
            return bitmap;
        }

        [Fact]
        public void TheThreeChartTypesDraw()
        {
            Render(Chart(ChartTypes.Cubes), "cubes");
            Render(Chart(ChartTypes.Cylinders), "cylinders");
            Render(Chart(ChartTypes.Pie), "pie");
        }
    }
}
