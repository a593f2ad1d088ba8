/*
 * Paints a DataGrid text box column whose cells can merge into the row above, so a repeated value
 * shows only at the top of its run. When merging is on, each row object and the one above it are
 * passed to the supplied delegate. A true result leaves the cell painted normally but then covered
 * in white. With merging off, painting is the stock text box column painting.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
    /// <summary> DataGridTextBoxColumnMERGED:
    /// Text box column that merges a cell with the upper cell when the delegate confirms it.
    /// </summary>    
    public class DataGridTextBoxColumnMERGED : DataGridTextBoxColumn
    {
        DelegateConfirmCellsMerge    fncPtr;
        bool    mergeWithUpperCellIfSameToken;

        /// <summary>
        /// The delegate and the flag are stored for Paint; the delegate runs only when
        /// MergeWithUpperCellIfSameToken is true.
        /// </summary>
        public DataGridTextBoxColumnMERGED(DelegateConfirmCellsMerge fncPtr, bool MergeWithUpperCellIfSameToken)
        {
            this.fncPtr = fncPtr;
            mergeWithUpperCellIfSameToken = MergeWithUpperCellIfSameToken;
        }

        protected override void Paint(Graphics g
                            , Rectangle bounds
                            , CurrencyManager source
                            , int rowNum
                            , Brush backBrush
                            , Brush foreBrush
                            , bool alignToRight
                            )
        {
            if (mergeWithUpperCellIfSameToken == true)
            {
                bool    normalPaint = true;
                try
                {
                    // An exception here, such as a bound list that is not an ArrayList, is
                    // swallowed below, leaving normalPaint true so the cell paints unmerged.
                    ArrayList list = (ArrayList)source.List;
                    // rowNum比0少是一個optimization來使它不會去compare不屬於List範圍內的row
                    if (rowNum > 0)
                    {
                        // 獲得目前列與前一列的值
                        Object upperRowData = list[ rowNum - 1 ];
                        Object currentRowData = list[ rowNum ];

                        // For rowNum 5, list[4] and list[5] are compared; a true result means this
                        // cell joins the one above. Row 0 has no upper row and is never merged.
                        normalPaint = !fncPtr(upperRowData, currentRowData);
                    }
                }
                catch(Exception)
                {
                }
                finally
                {
                    // Placed in finally so painting happens even after an exception, and first so
                    // the later white fill covers the text.
                    base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);

                    if (normalPaint == false)
                    {
                        // The cell is filled white, and so is its separator with the row above, so
                        // it reads as one cell with that row.
                        g.FillRectangle(Brushes.White, bounds);
                        g.DrawLine(Pens.White, bounds.Left, bounds.Top - 1, bounds.Right - 1, bounds.Top - 1);
                    }
                }
            }
            else
            {
                base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
            }
        }
    }
}
