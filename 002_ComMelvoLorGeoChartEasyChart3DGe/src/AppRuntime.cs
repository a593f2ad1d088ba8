/*
 * Holds shared static state for the application: its current working state and the fetched chart
 * file-list entry treated as active.
 */
using System.Windows.Forms;

using Com.MelvoLor.Metadata;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
    /// <summary> 
    /// AppRuntime internal static data
    /// </summary>
    internal class AppRuntime
    {
        /// <summary>
        /// Starts as Initialazing; the static property below reads and writes this same field.
        /// </summary>
        internal static ApplicationWorkingState appWorkingState = ApplicationWorkingState.Initialazing;
        internal static ApplicationWorkingState ApplicationWorkingState { 
            get { 
                return appWorkingState; 
            } 
            set { 
                appWorkingState = value; 
            } 
        }
        internal static Com.MelvoLor.Metadata.FetchChartFileList ActiveChartInfo;
    }
}
