/*
 * On a Space key-down in column 1, flips the bound WorksheetItem's visible flag and the cell's
 * boolean together when the row's seriesIDX is 0, then refreshes the binding; every key still
 * reaches the base DataGrid handling.
 */
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Class that handles GeoGrid events.
	/// </summary>
	public class GeoGrid : System.Windows.Forms.DataGrid
	{
		private const int WM_KEYDOWN = 0x100;
		private const int WM_SYSKEYDOWN = 0x104;

		//
		// Override the ProcessCmdKey() method to respond to keypad or keyboard events.
		//
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
			{
				switch(keyData)
				{
					case Keys.Space:
						int colIdx = base.CurrentCell.ColumnNumber;
						int rowIdx = base.CurrentCell.RowNumber;
						// The grid row number indexes the bound list directly, so Space on row 3
						// flips cm.List[3].
						CurrencyManager cm = (CurrencyManager)this.BindingContext[this.DataSource];

						//-----------------------------------------------------------
						// updating "visible"
						//-----------------------------------------------------------
						if(colIdx == 1 && ((WorksheetItem)cm.List[rowIdx]).seriesIDX == 0)
						{
							if((bool)this[rowIdx, colIdx])
							{
								((WorksheetItem)cm.List[rowIdx]).visible = false;
								this[rowIdx, colIdx] = false;
							}
							else
							{
								((WorksheetItem)cm.List[rowIdx]).visible = true;
								this[rowIdx, colIdx] = true;
							}
							cm.Refresh();
						}
						break;
					default:
						break;
				}
			}
			// Space is passed on even after a toggle, so the grid's default Space handling still
			// runs.
			return base.ProcessCmdKey (ref msg, keyData);
		}
	}
}
