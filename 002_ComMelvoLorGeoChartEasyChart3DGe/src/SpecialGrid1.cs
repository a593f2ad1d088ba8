/*
 * Lets the Space key flip five boolean columns of a ChartsFormatItem grid: on a key-down, columns
 * 2, 4, 5, 6 and 7 map to chartVisible, leftWallVisible, backWallVisible, rightWallVisible and
 * floorWallVisible. The current cell's boolean decides the new value, which is written to both the
 * bound item and the cell before the binding is refreshed. Keys always continue to the base
 * DataGrid handling.
 */
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	/// <summary>
	/// Class that handles SpecialGrid1 events.
	/// </summary>
	public class SpecialGrid1 : System.Windows.Forms.DataGrid
	{
		/// <summary>
		/// Windows message codes for a key press, the second for one made with Alt held or with
		/// F10.
		/// </summary>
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
						CurrencyManager cm = (CurrencyManager)this.BindingContext[this.DataSource];
						// Example: Space in column 5 of row 2 reads the cell, say true, and sets
						// cm.List[2].backWallVisible and the cell to false.
						if(colIdx == 2)
						{
							if((bool)this[rowIdx, colIdx])
							{
								((ChartsFormatItem)cm.List[rowIdx]).chartVisible = false;
								this[rowIdx, colIdx] = false;
							}
							else
							{
								((ChartsFormatItem)cm.List[rowIdx]).chartVisible = true;
								this[rowIdx, colIdx] = true;
							}
							// Refresh lets bound controls show the changed item.
							cm.Refresh();
						}
						else if(colIdx == 4)
						{
							if((bool)this[rowIdx, colIdx])
							{
								((ChartsFormatItem)cm.List[rowIdx]).leftWallVisible = false;
								this[rowIdx, colIdx] = false;
							}
							else
							{
								((ChartsFormatItem)cm.List[rowIdx]).leftWallVisible = true;
								this[rowIdx, colIdx] = true;
							}
							cm.Refresh();
						}
						else if(colIdx == 5)
						{
							if((bool)this[rowIdx, colIdx])
							{
								((ChartsFormatItem)cm.List[rowIdx]).backWallVisible = false;
								this[rowIdx, colIdx] = false;
							}
							else
							{
								((ChartsFormatItem)cm.List[rowIdx]).backWallVisible = true;
								this[rowIdx, colIdx] = true;
							}
							cm.Refresh();
						}
						else if(colIdx == 6)
						{
							if((bool)this[rowIdx, colIdx])
							{
								((ChartsFormatItem)cm.List[rowIdx]).rightWallVisible = false;
								this[rowIdx, colIdx] = false;
							}
							else
							{
								((ChartsFormatItem)cm.List[rowIdx]).rightWallVisible = true;
								this[rowIdx, colIdx] = true;
							}
							cm.Refresh();
						}
						else if(colIdx == 7)
						{
							if((bool)this[rowIdx, colIdx])
							{
								((ChartsFormatItem)cm.List[rowIdx]).floorWallVisible = false;
								this[rowIdx, colIdx] = false;
							}
							else
							{
								((ChartsFormatItem)cm.List[rowIdx]).floorWallVisible = true;
								this[rowIdx, colIdx] = true;
							}
							cm.Refresh();
						}
						// Columns 0, 1, 3 and above 7 reach here unchanged.
						break;
					default:
						break;
				}
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
	}
}
