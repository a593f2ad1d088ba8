using System;
using System.Drawing;
using System.Windows.Forms;
using Com.MelvoLor.GeoChart.Common;
using Com.MelvoLor.GeoChart.EasyChart3DGeo;
using Com.MelvoLor.GeoChart.GENERIC;
using Xunit;

namespace EasyChart3DGeo.Tests
{
    public class AppTests : IDisposable
    {
        private frmMain form;

        /// <summary>
        /// The wizard as Main builds it: the user's settings, the map chosen in frmWelcome, the
        /// chart of that map and frmMain, shown.
        /// </summary>
        public AppTests()
        {
            AppConfiguration config = new AppConfiguration();
            config.LoadUserConfiguration(AppConfiguration.ConfigurationFilesPath + @"\AppCfgL.MelvoLor");
            frmWelcome welcome = new frmWelcome();
            welcome.Show();
            Application.DoEvents();
            welcome.cmdOK.PerformClick();
            frmMain.mdc = new GeoChartMetadata();
            frmMain.mdc.InitGeoChartMetadata(AppRuntime.ActiveChartInfo.FilePath);
            frmMain.chart = new CommonGeoChart(frmMain.mdc, 800, 600);
            form = new frmMain();
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private void WaitForPicture()
        {
            DateTime end = DateTime.Now.AddMinutes(2);
            while (form.blnResultGenerating && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        [Fact]
        public void ThePreviewStepDrawsTheChart()
        {
            form.tabWizard.SelectedIndex = 4;
            WaitForPicture();
            Bitmap picture = (Bitmap)form.bmpResult.Image;
            Assert.Equal(new Size(1024, 768), picture.Size);
        }
    }
}
