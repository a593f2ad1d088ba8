/*
 * A StatusBar that hosts a hidden ProgressBar and shows it inside one panel. Setting
 * setProgressBarPanel makes that panel owner-drawn, so the status bar raises DrawItem when it
 * paints that panel. Reposition then moves the bar onto the drawn bounds and shows it. The panel
 * must already exist when the property is set.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
    public class ProgressStatus : StatusBar
    {
        public StatusBarPanelCollection PanelsB() { return this.Panels; }
        private int _progressBarPanel = -1;
        public ProgressBar progressBar = new ProgressBar();
        public ProgressStatus()
        {
            progressBar.Hide();
            this.Controls.Add(progressBar);
            this.DrawItem += new StatusBarDrawItemEventHandler(Reposition);
        }
        public int setProgressBarPanel
        {
            get { return _progressBarPanel; }
            set { _progressBarPanel = value; Panels[_progressBarPanel].Style = StatusBarPanelStyle.OwnerDraw; }
        }
        private void Reposition(object sender, StatusBarDrawItemEventArgs sbdevent)
        {
            progressBar.Location = new Point(sbdevent.Bounds.X, sbdevent.Bounds.Y);
            progressBar.Size = new Size(sbdevent.Bounds.Width, sbdevent.Bounds.Height);
            progressBar.Show();
        }
    }
}
