using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
    /// <summary>見於http://www.syncfusion.com/resources/FAQ/265.aspx </summary>
    public class DataGridColorColumn : DataGridTextBoxColumn
    {
        DelegateGetCellColor    fncPtr;
        public DataGridColorColumn(DelegateGetCellColor fncPtr)
        {
            this.fncPtr = fncPtr;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            // White stays the colour when the source isn't an object array or the delegate throws.
            Color rowData = Color.White;
            try
            {
                object[] list = (Object[])source.List;
                Object obj = list[ rowNum ];

                rowData = fncPtr(obj);    //    Use the delegate to get the current row's color
            }
            catch(Exception)
            {
            }
            finally
            {
                // The base text is painted first and then fully covered by the solid colour below.
                base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);    //    Paint the cell onto the graphics

                Brush coloredBrush = new SolidBrush( rowData );
                g.FillRectangle(coloredBrush, bounds);    //  Paint over the cell with one of the required solid brushes.
            }
        }
    }
}
