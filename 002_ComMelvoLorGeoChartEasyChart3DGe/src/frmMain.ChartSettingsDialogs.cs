/*
 * Opens the chart-settings dialogs for regions, per-region charts, category colors and series
 * colors. Each handler copies current chart and AppConfiguration values into a dialog and binds an
 * array of row items to the dialog's DataGrid through a table style built in code. Values are
 * copied back only when the dialog returns OK, after which the handler calls
 * AbortGeneration(false, true). Grid rows are matched to this.regions, the categories or the
 * series by array index, so both sides must keep the same order and length while a dialog is open.
 * RecolorizeRegionsTopAuto sets region top colors by interpolating between two configured colors
 * according to each region's sum. The generate/abort button either flags a running generation to
 * stop or starts a new one.
 */
using System;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds one grid row per entry of this.regions, shows the dialog modally and applies the
		/// edited values only on OK. The dialog is disposed whether or not it was accepted.
		/// </summary>
		private void cmdChartSettingsRegions_Click(object sender, EventArgs e)
		{
			frmRegionsCustomizeRegions frmCustRegions = new frmRegionsCustomizeRegions();
			// The dialog gets the current border color and colorization settings first, so it
			// opens showing the chart's present state.
			frmCustRegions.SetBorderColor(chart.Regions.Border.Color);
			frmCustRegions.SetAutomaticRegionTopColorization(AppConfiguration.AutomaticRegionTopColorization);
			frmCustRegions.SetColorizationMaxColor(AppConfiguration.RegionTopColorizationMax);
			frmCustRegions.SetColorizationMinColor(AppConfiguration.RegionTopColorizationMin);

      // Row i of the dialog's array corresponds to this.regions[i], and the write-back loop below
      // relies on that pairing. The ordinal passed in is i + 1, so the "no." column counts from 1.
      frmCustRegions.regions = new RegionsFormatItem[this.regions.GetLength(0)];
      int i; for (i = 0; i < this.regions.GetLength(0); i++)
      {
				frmCustRegions.regions[i] = new RegionsFormatItem(i + 1, this.regions[i].Name, this.regions[i].key, chart.Region[this.regions[i].key].TopColor,chart.Region[this.regions[i].key].SideColor,chart.Region[this.regions[i].key].Height,chart.Region[this.regions[i].key].BaseAltitude);
      }
			// An empty data member binds the grid to the array itself and not to a property of it.
			frmCustRegions.dataGridRegions.SetDataBinding(frmCustRegions.regions, "");

      System.Windows.Forms.DataGridTableStyle dgRegionsStyle = new System.Windows.Forms.DataGridTableStyle();
      // For a DataGrid bound to an array, a table style is used only if its MappingName equals the
      // array's type name. Any other value leaves the grid with its default columns.
      dgRegionsStyle.MappingName = "RegionsFormatItem[]";
      dgRegionsStyle.RowHeadersVisible = false;

      System.Windows.Forms.DataGridTextBoxColumn dgOrdNo = new System.Windows.Forms.DataGridTextBoxColumn();
      dgOrdNo.MappingName = "OrdinalNumber";
      dgOrdNo.HeaderText = "no.";
      dgOrdNo.ReadOnly = true;
      dgOrdNo.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
      dgOrdNo.Width = 33;

      System.Windows.Forms.DataGridTextBoxColumn dgRegName = new System.Windows.Forms.DataGridTextBoxColumn();
      dgRegName.MappingName = "Name";
      dgRegName.HeaderText = "Name";
      dgRegName.ReadOnly = true;
      dgRegName.NullText = "(not defined)";
      dgRegName.Width = 130;

			// The color columns take a delegate that receives the row object and returns the color
			// to paint. Top and side colors each use their own callback.
			DelegateGetCellColor gcDlg1 = new DelegateGetCellColor(this.GetCellsColorByTop);
			DataGridColorColumn dgRegTopColor = new DataGridColorColumn(gcDlg1);
			dgRegTopColor.MappingName = "TopColor";
			dgRegTopColor.HeaderText = "Top";
			dgRegTopColor.ReadOnly = true;
			dgRegTopColor.NullText = "";
			dgRegTopColor.Width = 40;

			DelegateGetCellColor gcDlg2 = new DelegateGetCellColor(this.GetCellsColorBySide);
			DataGridColorColumn dgRegSideColor = new DataGridColorColumn(gcDlg2);
			dgRegSideColor.MappingName = "SideColor";
			dgRegSideColor.HeaderText = "Side";
			dgRegSideColor.ReadOnly = true;
			dgRegSideColor.NullText = "";
			dgRegSideColor.Width = 40;

      System.Windows.Forms.DataGridTextBoxColumn dgRegHeight = new System.Windows.Forms.DataGridTextBoxColumn();
      dgRegHeight.MappingName = "Height";
      dgRegHeight.HeaderText = "Height";
      dgRegHeight.ReadOnly = true;
			dgRegHeight.NullText = "";
			dgRegHeight.Width = 40;

			System.Windows.Forms.DataGridTextBoxColumn dgRegAlt = new System.Windows.Forms.DataGridTextBoxColumn();
			dgRegAlt.MappingName = "BaseAltitude";
			dgRegAlt.HeaderText = "Altitude";
			dgRegAlt.ReadOnly = true;
			dgRegAlt.NullText = "";
			dgRegAlt.Width = 40; 

			
      // Columns appear in the order in which they are added here.
      dgRegionsStyle.GridColumnStyles.Add(dgOrdNo);
      dgRegionsStyle.GridColumnStyles.Add(dgRegName);
			dgRegionsStyle.GridColumnStyles.Add(dgRegTopColor);
			dgRegionsStyle.GridColumnStyles.Add(dgRegSideColor);
			dgRegionsStyle.GridColumnStyles.Add(dgRegHeight);
			dgRegionsStyle.GridColumnStyles.Add(dgRegAlt);

      // Clearing first leaves the new style as the only one, which avoids adding a second style
      // for the same mapping name.
      frmCustRegions.dataGridRegions.TableStyles.Clear();
      frmCustRegions.dataGridRegions.TableStyles.Add(dgRegionsStyle);

			frmCustRegions.Refresh();





      // Every column above is read-only, so edits come from the dialog's own controls writing into
      // frmCustRegions.regions. This block reads those items back by index.
      if(frmCustRegions.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
				chart.Regions.Border.Color = frmCustRegions.borderColor;
				AppConfiguration.AutomaticRegionTopColorization = frmCustRegions.GetAutomaticRegionTopColorization();
				AppConfiguration.RegionTopColorizationMax = frmCustRegions.GetColorizationMaxColor();
				AppConfiguration.RegionTopColorizationMin = frmCustRegions.GetColorizationMinColor();

        for (i = 0; i < this.regions.GetLength(0); i++)
        {
					// When automatic colorization is on, the dialog's top colors are ignored. Top
					// colors are then produced by RecolorizeRegionsTopAuto from the region sums.
					if(!AppConfiguration.AutomaticRegionTopColorization)
					{
						chart.Region[this.regions[i].key].TopColor = frmCustRegions.regions[i].topColor;
					}
					chart.Region[this.regions[i].key].SideColor = frmCustRegions.regions[i].sideColor;
					chart.Region[this.regions[i].key].Height = frmCustRegions.regions[i].height;
					chart.Region[this.regions[i].key].BaseAltitude = frmCustRegions.regions[i].baseAltitude;
				}

        // Runs only after OK. A cancelled dialog changes nothing in the chart or the
        // configuration.
        AbortGeneration(false, true);
      }
      frmCustRegions.Dispose();
    }

		/// <summary>
		/// Colors each region's top by its Sum(), from RegionTopColorizationMin for the smallest
		/// sum up to RegionTopColorizationMax for the largest. The two colors are interpolated
		/// linearly per channel.
		/// </summary>
		internal void RecolorizeRegionsTopAuto()
		{
			float[] r = new float[this.regions.GetLength(0)];
			float minVal,maxVal,itemVal;
			System.Drawing.Color colMin = AppConfiguration.RegionTopColorizationMin;
			// The deltas can be negative when a max channel is below the min channel. In that case
			// the channel falls as the sum rises.
			float colDeltaR = AppConfiguration.RegionTopColorizationMax.R - AppConfiguration.RegionTopColorizationMin.R; 
			float colDeltaG = AppConfiguration.RegionTopColorizationMax.G - AppConfiguration.RegionTopColorizationMin.G; 
			float colDeltaB = AppConfiguration.RegionTopColorizationMax.B - AppConfiguration.RegionTopColorizationMin.B;

			// The first region seeds min and max, so this.regions must not be empty. Reading
			// element 0 of an empty array throws IndexOutOfRangeException.
			minVal = chart.Region[this.regions[0].key].Sum();
			maxVal = minVal;
			// This first pass caches each sum in r so the second pass does not call Sum() again.
			// It also finds the range of the sums.
			for (int i = 0; i < this.regions.GetLength(0); i++)
			{
				itemVal = chart.Region[this.regions[i].key].Sum();
				if (itemVal > maxVal) {maxVal = itemVal;}
				if (itemVal < minVal) {minVal = itemVal;}
				r[i] = itemVal;
			}
			for(int i = 0; i < this.regions.GetLength(0); i++)
			{
				itemVal = r[i];
				// Example: sums 10, 20 and 30 give min 10 and max 30, so the region with 20 gets a
				// ratio of (20 - 10) / 20 = 0.5. If all sums are equal, the ratio is 0 and every
				// region gets the min color, which also avoids dividing by zero.
				float ratio = (maxVal > minVal) ? (itemVal - minVal) / (maxVal - minVal) : 0;
				// The (int) cast truncates toward zero. With min R = 0, max R = 200 and a ratio of
				// 0.5, R = 0 + 100 = 100; with a ratio of 0.333, R = 66.
				int resR = colMin.R + (int)(colDeltaR * ratio);
				int resG = colMin.G + (int)(colDeltaG * ratio);
				int resB = colMin.B + (int)(colDeltaB * ratio);
				// The ratio stays between 0 and 1, so the result lies between the two channel
				// values. The clamps keep the value in the 0 to 255 range that Color.FromArgb
				// accepts.
				if (resR > 255) { resR=255;}else if(resR < 0){resR = 0;}
				if (resG > 255) { resG=255;}else if(resG < 0){resG = 0;}
				if (resB > 255) { resB=255;}else if(resB < 0){resB = 0;}
				
				// The three-argument FromArgb makes the color fully opaque. Alpha values of the
				// configured colors are not carried over.
				chart.Region[this.regions[i].key].TopColor = System.Drawing.Color.FromArgb(resR,resG,resB);
			}
		}

    /// <summary>
    /// If either gap check returns a nonzero count, the dialog is not opened at all.
    /// </summary>
    private void cmdChartSettingsCharts_Click(object sender, EventArgs e)
    {
      // The dialog's gap boxes take 0 to 49, the range the step's own checks mark.
      if (errorCheckColumnGapDepth() + errorCheckColumnGapWidth() > 0) return;
      frmRegionsCustomizeCharts frmCustCharts = new frmRegionsCustomizeCharts();
      // The title text comes from the txtRegionsTitle textbox on this form, not from the chart. On
      // OK it is written back to that textbox.
      frmCustCharts.Set_Title(txtRegionsTitle.Text);
      frmCustCharts.Set_TitleVisible(chart.Regions.Chart.Title.Visible);
      frmCustCharts.Set_TitleBackgroundColor(chart.Regions.Chart.Title.BackColor);
      frmCustCharts.Set_TitleColor(chart.Regions.Chart.Title.Color);
      frmCustCharts.Set_TitleFont(chart.Regions.Chart.Title.Font);
      frmCustCharts.Set_TitleAreaHeight(chart.Regions.Chart.Title.WidthHeightRatio);
      frmCustCharts.Set_TitleAreaWidth(chart.Regions.Chart.Title.WidthPercentage);
      frmCustCharts.Set_WallWidth(chart.Regions.Chart.Wall.Width);
      frmCustCharts.Set_WallValuesVisible(chart.AxisY.ValuesVisible);
      frmCustCharts.Set_WallValuesColor(chart.AxisY.ValueTextColor);
      frmCustCharts.Set_WallFont(chart.AxisY.ValueTextFont);
      frmCustCharts.Set_BackwallBackground(chart.Regions.Chart.Wall.Back.Color);
      frmCustCharts.Set_BackWallGridlinesVisible(chart.Regions.Chart.Wall.Back.GridVisible);
      frmCustCharts.Set_BackWallValuesLeft(chart.Regions.Chart.Wall.Back.YvalueVisibleOnLeftOrForwards);
      frmCustCharts.Set_BackWallValuesRight(chart.Regions.Chart.Wall.Back.YvalueVisibleOnRightOrBackwards);
      frmCustCharts.Set_LeftwallBackground(chart.Regions.Chart.Wall.Left.Color);
      frmCustCharts.Set_LeftWallGridlinesVisible(chart.Regions.Chart.Wall.Left.GridVisible);
      frmCustCharts.Set_LeftWallValuesBack(chart.Regions.Chart.Wall.Left.YvalueVisibleOnRightOrBackwards);
      frmCustCharts.Set_LeftWallValuesFront(chart.Regions.Chart.Wall.Left.YvalueVisibleOnLeftOrForwards);
      frmCustCharts.Set_RightwallBackground(chart.Regions.Chart.Wall.Right.Color);
      frmCustCharts.Set_RightWallGridlinesVisible(chart.Regions.Chart.Wall.Right.GridVisible);
      frmCustCharts.Set_RightWallValuesBack(chart.Regions.Chart.Wall.Right.YvalueVisibleOnRightOrBackwards);
      frmCustCharts.Set_RightWallValuesFront(chart.Regions.Chart.Wall.Right.YvalueVisibleOnLeftOrForwards);
      frmCustCharts.Set_FloorBackground(chart.Regions.Chart.Wall.Floor.Color);
      frmCustCharts.Set_FloorGridlinesVisible(chart.Regions.Chart.Wall.Floor.GridVisible);
      frmCustCharts.Set_GridlineColor(chart.Regions.Chart.GridColor);
      frmCustCharts.Set_GridlineWidth(chart.Regions.Chart.GridWidth);
			frmCustCharts.Set_AxisXshowGridlines(chart.AxisX.GridIsVisible);
			frmCustCharts.Set_AxisYshowGridlines(chart.AxisY.GridIsVisible);
			frmCustCharts.Set_AxisZshowGridlines(chart.AxisZ.GridIsVisible);
      frmCustCharts.Set_ConnectionsVisible(AppConfiguration.RegionChartConectionVisible);
      frmCustCharts.Set_ConnectionColor(AppConfiguration.RegionChartConectionColor);
      frmCustCharts.Set_RingsVisible(AppConfiguration.RegionChartRingVisible);
      frmCustCharts.Set_RingColor(AppConfiguration.RegionChartRingColor);
      // The gap values live in this form's numeric boxes as decimal. They are passed to the dialog
      // as float and converted back to decimal on OK.
      frmCustCharts.Set_ColumnGapDepth((float)numColumnGapDepth.Value);
      frmCustCharts.Set_ColumnGapWidth((float)numColumnGapWidth.Value);
			frmCustCharts.Set_ChartVerticalOffset(chart.Regions.Chart.VerticalOffset);

      // As with regions, row i is paired with this.regions[i]. Each row's name is the region name
      // followed by " chart".
      frmCustCharts.charts = new ChartsFormatItem[this.regions.GetLength(0)];
      int i; for (i = 0; i < this.regions.GetLength(0); i++)
      {
        // The offset is passed to the row item as forward first and right second.
        frmCustCharts.charts[i] = new ChartsFormatItem(i + 1, this.regions[i].Name + " chart", this.regions[i].key, chart.Region[this.regions[i].key].Chart.Visible, chart.Region[this.regions[i].key].Chart.Offset.moveForward,chart.Region[this.regions[i].key].Chart.Offset.moveRight,chart.Region[this.regions[i].key].Chart.Wall.Left.Visible,chart.Region[this.regions[i].key].Chart.Wall.Back.Visible, chart.Region[this.regions[i].key].Chart.Wall.Right.Visible, chart.Region[this.regions[i].key].Chart.Wall.Floor.Visible);
      }

      frmCustCharts.dataGridCharts.SetDataBinding(frmCustCharts.charts, "");

      System.Windows.Forms.DataGridTableStyle dgChartStyle = new System.Windows.Forms.DataGridTableStyle();
      // This MappingName must match the bound array's type name, or the DataGrid ignores the
      // style.
      dgChartStyle.MappingName = "ChartsFormatItem[]";
      dgChartStyle.RowHeadersVisible = false;

      System.Windows.Forms.DataGridTextBoxColumn dgOrdNo = new System.Windows.Forms.DataGridTextBoxColumn();
      dgOrdNo.MappingName = "OrdinalNumber";
      dgOrdNo.HeaderText = "no.";
      dgOrdNo.ReadOnly = true;
      dgOrdNo.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
      dgOrdNo.Width = 33;

      System.Windows.Forms.DataGridTextBoxColumn dgChartName = new System.Windows.Forms.DataGridTextBoxColumn();
      dgChartName.MappingName = "Name";
      dgChartName.HeaderText = "Name";
      dgChartName.ReadOnly = true;
      dgChartName.NullText = "(not defined)";
      dgChartName.Width = 130;

      // Bool columns without ReadOnly can be toggled in the grid directly. Those clicks change the
      // visible and wall flags in frmCustCharts.charts.
      System.Windows.Forms.DataGridBoolColumn dgChartVisible = new System.Windows.Forms.DataGridBoolColumn();
      dgChartVisible.MappingName = "Visible";
      dgChartVisible.HeaderText = "Visible";
      dgChartVisible.NullText = "";
      dgChartVisible.Width = 40;

      // The offset column is read-only text, so offsets are changed only through the dialog's
      // other controls.
      System.Windows.Forms.DataGridTextBoxColumn dgChartOffset = new System.Windows.Forms.DataGridTextBoxColumn();
      dgChartOffset.MappingName = "Offset";
      dgChartOffset.HeaderText = "Offset";
      dgChartOffset.ReadOnly = true;
      dgChartOffset.NullText = "";
      dgChartOffset.Width = 80;

      System.Windows.Forms.DataGridBoolColumn dgChartLeftwall = new System.Windows.Forms.DataGridBoolColumn();
      dgChartLeftwall.MappingName = "LeftWallVisible";
      dgChartLeftwall.HeaderText = "Left wall";
      dgChartLeftwall.NullText = "";
      dgChartLeftwall.Width = 60;
      
      System.Windows.Forms.DataGridBoolColumn dgChartBackwall = new System.Windows.Forms.DataGridBoolColumn();
      dgChartBackwall.MappingName = "BackWallVisible";
      dgChartBackwall.HeaderText = "Back wall";
      dgChartBackwall.NullText = "";
      dgChartBackwall.Width = 60;

      System.Windows.Forms.DataGridBoolColumn dgChartRightwall = new System.Windows.Forms.DataGridBoolColumn();
      dgChartRightwall.MappingName = "RightWallVisible";
      dgChartRightwall.HeaderText = "Right wall";
      dgChartRightwall.NullText = "";
      dgChartRightwall.Width = 60;
      
      System.Windows.Forms.DataGridBoolColumn dgChartFloorwall = new System.Windows.Forms.DataGridBoolColumn();
      dgChartFloorwall.MappingName = "FloorWallVisible";
      dgChartFloorwall.HeaderText = "Floor";
      dgChartFloorwall.NullText = "";
      dgChartFloorwall.Width = 60;

      dgChartStyle.GridColumnStyles.Add(dgOrdNo);
      dgChartStyle.GridColumnStyles.Add(dgChartName);
      dgChartStyle.GridColumnStyles.Add(dgChartVisible);
      dgChartStyle.GridColumnStyles.Add(dgChartOffset);
      dgChartStyle.GridColumnStyles.Add(dgChartLeftwall);
      dgChartStyle.GridColumnStyles.Add(dgChartBackwall);
      dgChartStyle.GridColumnStyles.Add(dgChartRightwall);
      dgChartStyle.GridColumnStyles.Add(dgChartFloorwall);

      frmCustCharts.dataGridCharts.TableStyles.Clear();
      frmCustCharts.dataGridCharts.TableStyles.Add(dgChartStyle);

      frmCustCharts.Refresh();

      // Everything below runs only on OK. The write-back mirrors the Set_ calls above, getter for
      // setter.
      if(frmCustCharts.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        txtRegionsTitle.Text = frmCustCharts.Get_Title();
        chart.Regions.Chart.Title.Visible = frmCustCharts.Get_TitleVisible();
        chart.Regions.Chart.Title.BackColor = frmCustCharts.Get_TitleBackgroundColor();
        chart.Regions.Chart.Title.Color = frmCustCharts.Get_TitleColor();
        chart.Regions.Chart.Title.Font = frmCustCharts.Get_TitleFont();
        chart.Regions.Chart.Title.WidthHeightRatio = frmCustCharts.Get_TitleAreaHeight();
        chart.Regions.Chart.Title.WidthPercentage = frmCustCharts.Get_TitleAreaWidth();
        chart.Regions.Chart.Wall.Width = frmCustCharts.Get_WallWidth();
        chart.AxisY.ValuesVisible = frmCustCharts.Get_WallValuesVisible();
        chart.AxisY.ValueTextColor = frmCustCharts.Get_WallValuesColor();
        chart.AxisY.ValueTextFont = frmCustCharts.Get_WallFont();
        chart.Regions.Chart.Wall.Back.Color = frmCustCharts.Get_BackwallBackground();
        chart.Regions.Chart.Wall.Back.GridVisible = frmCustCharts.Get_BackWallGridlinesVisible();
        chart.Regions.Chart.Wall.Back.YvalueVisibleOnLeftOrForwards = frmCustCharts.Get_BackWallValuesLeft();
        chart.Regions.Chart.Wall.Back.YvalueVisibleOnRightOrBackwards = frmCustCharts.Get_BackWallValuesRight();
        chart.Regions.Chart.Wall.Left.Color = frmCustCharts.Get_LeftwallBackground();
        chart.Regions.Chart.Wall.Left.GridVisible = frmCustCharts.Get_LeftWallGridlinesVisible();
        chart.Regions.Chart.Wall.Left.YvalueVisibleOnRightOrBackwards  =frmCustCharts.Get_LeftWallValuesBack();
        chart.Regions.Chart.Wall.Left.YvalueVisibleOnLeftOrForwards = frmCustCharts.Get_LeftWallValuesFront();
        chart.Regions.Chart.Wall.Right.Color = frmCustCharts.Get_RightwallBackground();
        chart.Regions.Chart.Wall.Right.GridVisible = frmCustCharts.Get_RightWallGridlinesVisible();
        chart.Regions.Chart.Wall.Right.YvalueVisibleOnRightOrBackwards = frmCustCharts.Get_RightWallValuesBack();
        chart.Regions.Chart.Wall.Right.YvalueVisibleOnLeftOrForwards = frmCustCharts.Get_RightWallValuesFront();
        chart.Regions.Chart.Wall.Floor.Color = frmCustCharts.Get_FloorBackground();
        chart.Regions.Chart.Wall.Floor.GridVisible = frmCustCharts.Get_FloorGridlinesVisible();
        chart.Regions.Chart.GridColor = frmCustCharts.Get_GridlineColor();
        chart.Regions.Chart.GridWidth = frmCustCharts.Get_GridlineWidth();
				chart.AxisX.GridIsVisible = frmCustCharts.Get_AxisXshowGridlines();
				chart.AxisY.GridIsVisible = frmCustCharts.Get_AxisYshowGridlines();
				chart.AxisZ.GridIsVisible = frmCustCharts.Get_AxisZshowGridlines();
        // The connection and ring settings go to AppConfiguration. Connection visibility and color
        // are also pushed to the chart, and ring visibility is stored only in AppConfiguration
        // here.
        AppConfiguration.RegionChartConectionVisible = frmCustCharts.Get_ConnectionsVisible();
        AppConfiguration.RegionChartConectionColor = frmCustCharts.Get_ConnectionColor();
        AppConfiguration.RegionChartRingVisible = frmCustCharts.Get_RingsVisible();
        AppConfiguration.RegionChartRingColor = frmCustCharts.Get_RingColor();
        chart.Regions.Chart.Connection.Visible = frmCustCharts.Get_ConnectionsVisible();
        chart.Regions.Chart.Connection.Color = frmCustCharts.Get_ConnectionColor();
        // One ring color is applied to all three chart types: cylinder, cube and pie.
        chart.ChartTypeProperties.Cylinder.RingColor = frmCustCharts.Get_RingColor();
        chart.ChartTypeProperties.Cube.RingColor = frmCustCharts.Get_RingColor();
        chart.ChartTypeProperties.Pie.RingColor = frmCustCharts.Get_RingColor();
				// Assigning NumericUpDown.Value outside the control's Minimum and Maximum throws
				// ArgumentOutOfRangeException. The returned gap values therefore have to fit those
				// bounds.
				numColumnGapDepth.Value = (decimal)frmCustCharts.Get_ColumnGapDepth();
				numColumnGapWidth.Value = (decimal)frmCustCharts.Get_ColumnGapWidth() ;
				chart.Regions.Chart.VerticalOffset = frmCustCharts.Get_ChartVerticalOffset();

        for (i = 0; i < this.regions.GetLength(0); i++)
        {
          chart.Region[this.regions[i].key].Chart.Visible = frmCustCharts.charts[i].chartVisible;
					// RegionChartMovement takes the right offset first and the forward offset
					// second. This is the reverse of the order used when building the row item
					// above.
					chart.Region[this.regions[i].key].Chart.Offset = new Common.RegionChartMovement(frmCustCharts.charts[i].offsetRight, frmCustCharts.charts[i].offsetForward);
					chart.Region[this.regions[i].key].Chart.Wall.Left.Visible = frmCustCharts.charts[i].leftWallVisible;
					chart.Region[this.regions[i].key].Chart.Wall.Back.Visible =frmCustCharts.charts[i].backWallVisible;
					chart.Region[this.regions[i].key].Chart.Wall.Right.Visible = frmCustCharts.charts[i].rightWallVisible;
					chart.Region[this.regions[i].key].Chart.Wall.Floor.Visible = frmCustCharts.charts[i].floorWallVisible;

        }

        // Runs only after OK. A cancelled dialog leaves the chart, the configuration and the gap
        // boxes unchanged.
        AbortGeneration(false, true);
      }
      frmCustCharts.Dispose();

    }



    /// <summary>
    /// Cell color callback for grids bound to ColorsItem rows; both the category and series dialogs
    /// use it. It casts the row object, so a row of any other type throws InvalidCastException.
    /// </summary>
    public System.Drawing.Color GetCellsColorForCategory(object thisRow)
    {
        return ((ColorsItem)thisRow).topColor;
    }

    /// <summary>
    /// Edits the category colors through frmColorSettingsCS. The rows are paired by index with
    /// this.categories and chart.Categories.Colors.
    /// </summary>
    private void cmdChartSettingsCategories_Click(object sender, EventArgs e)
    {
      frmColorSettingsCS frmColCS = new frmColorSettingsCS();

      // cnt sets both how many rows are built and how many colors are written back.
      // this.categories and chart.Categories.Colors need at least cnt entries.
      int cnt = this.countCategories();
      
      frmColCS.Text = "Categories colors";
      frmColCS.colors = new ColorsItem[cnt];
      int i; for (i = 0; i < cnt ; i++)
      {
        // Ordinals start at 1; the color is taken from chart.Categories.Colors at the same index.
        frmColCS.colors[i] = new ColorsItem(i + 1, this.categories[i].Name, chart.Categories.Colors[i]);
      }
      frmColCS.dataGridColors.SetDataBinding(frmColCS.colors, "");

      System.Windows.Forms.DataGridTableStyle dgRegionsStyle = new System.Windows.Forms.DataGridTableStyle();
      // Must equal the bound array's type name, or the grid ignores the style. The variable name
      // is reused from the regions handler, but this style is for ColorsItem rows.
      dgRegionsStyle.MappingName = "ColorsItem[]";
      dgRegionsStyle.RowHeadersVisible = false;

      System.Windows.Forms.DataGridTextBoxColumn dgOrdNo = new System.Windows.Forms.DataGridTextBoxColumn();
      dgOrdNo.MappingName = "OrdinalNumber";
      dgOrdNo.HeaderText = "no.";
      dgOrdNo.ReadOnly = true;
      dgOrdNo.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
      dgOrdNo.Width = 33;

      System.Windows.Forms.DataGridTextBoxColumn dgColName = new System.Windows.Forms.DataGridTextBoxColumn();
      dgColName.MappingName = "Name";
      dgColName.HeaderText = "Category";
      dgColName.ReadOnly = true;
      dgColName.NullText = "(not defined)";
      dgColName.Width = 100;

      // The column's MappingName is "TopColor", and the painted color comes from the delegate,
      // which reads the row's topColor.
      DelegateGetCellColor gcDlg1 = new DelegateGetCellColor(this.GetCellsColorForCategory);
      DataGridColorColumn dgColTopColor = new DataGridColorColumn(gcDlg1);
      dgColTopColor.MappingName = "TopColor";
      dgColTopColor.HeaderText = "Color";
      dgColTopColor.ReadOnly = true;
      dgColTopColor.NullText = "";
      dgColTopColor.Width = 40;

    
      dgRegionsStyle.GridColumnStyles.Add(dgOrdNo);
      dgRegionsStyle.GridColumnStyles.Add(dgColName);
      dgRegionsStyle.GridColumnStyles.Add(dgColTopColor);      

      frmColCS.dataGridColors.TableStyles.Clear();
      frmColCS.dataGridColors.TableStyles.Add(dgRegionsStyle);

      frmColCS.Refresh();





      if(frmColCS.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        // Writes back every row, changed or not, in index order.
        for (i = 0; i < cnt; i++)
        {
          // Color is a struct, so a plain copy of the element would not change the chart. The ref
          // local writes into the element of chart.Categories.Colors itself.
          ref System.Drawing.Color curItem = ref chart.Categories.Colors[i];
          curItem = frmColCS.colors[i].topColor;
				}

        AbortGeneration(false, true);
      }
      frmColCS.Dispose();
    }

    /// <summary>
    /// Same flow as the categories handler, but over this.series and chart.Series.Colors, with cnt
    /// taken from countSeriesFaked().
    /// </summary>
    private void cmdChartSettingsSeries_Click(object sender, EventArgs e)
    {
      frmColorSettingsCS frmColCS = new frmColorSettingsCS();

      // cnt bounds both the rows built and the colors written back. this.series and
      // chart.Series.Colors must each have at least cnt entries.
      int cnt = this.countSeriesFaked();
      
      frmColCS.Text = "Series colors";
      frmColCS.colors = new ColorsItem[cnt];
      int i; for (i = 0; i < cnt ; i++)
      {
        frmColCS.colors[i] = new ColorsItem(i + 1, this.series[i].Name, chart.Series.Colors[i]);
      }
      frmColCS.dataGridColors.SetDataBinding(frmColCS.colors, "");

      System.Windows.Forms.DataGridTableStyle dgSeriesStyle = new System.Windows.Forms.DataGridTableStyle();
      dgSeriesStyle.MappingName = "ColorsItem[]";
      dgSeriesStyle.RowHeadersVisible = false;

      System.Windows.Forms.DataGridTextBoxColumn dgOrdNo = new System.Windows.Forms.DataGridTextBoxColumn();
      dgOrdNo.MappingName = "OrdinalNumber";
      dgOrdNo.HeaderText = "no.";
      dgOrdNo.ReadOnly = true;
      dgOrdNo.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
      dgOrdNo.Width = 33;

      System.Windows.Forms.DataGridTextBoxColumn dgColName = new System.Windows.Forms.DataGridTextBoxColumn();
      dgColName.MappingName = "Name";
      dgColName.HeaderText = "Series";
      dgColName.ReadOnly = true;
      dgColName.NullText = "(not defined)";
      dgColName.Width = 100;

      // Reuses the category callback, which works because these rows are also ColorsItem.
      DelegateGetCellColor gcDlg1 = new DelegateGetCellColor(this.GetCellsColorForCategory);
      DataGridColorColumn dgColTopColor = new DataGridColorColumn(gcDlg1);
      dgColTopColor.MappingName = "TopColor";
      dgColTopColor.HeaderText = "Color";
      dgColTopColor.ReadOnly = true;
      dgColTopColor.NullText = "";
      dgColTopColor.Width = 40;

    
      dgSeriesStyle.GridColumnStyles.Add(dgOrdNo);
      dgSeriesStyle.GridColumnStyles.Add(dgColName);
      dgSeriesStyle.GridColumnStyles.Add(dgColTopColor);      

      frmColCS.dataGridColors.TableStyles.Clear();
      frmColCS.dataGridColors.TableStyles.Add(dgSeriesStyle);

      frmColCS.Refresh();





      if(frmColCS.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        for (i = 0; i < cnt; i++)
        {
          // As for categories, the ref local assigns into the series color element itself, not
          // into a copy of the struct.
          ref System.Drawing.Color curItem = ref chart.Series.Colors[i];
          curItem = frmColCS.colors[i].topColor;
				}

        AbortGeneration(false, true);
      }
      frmColCS.Dispose();
    }

    /// <summary>
    /// One button serves two purposes, chosen by blnResultGenerating. During a generation it
    /// requests an abort; otherwise it starts a new generation.
    /// </summary>
    private void cmdGenerateAbort_Click(object sender, EventArgs e)
    {
      // While generating, only the abort flag is set and a progress line is added. Stopping is
      // left to whatever code reads blnResultAbort.
      if(this.blnResultGenerating == true)
      {
        this.blnResultAbort = true;
				this.listBoxProgress.Items.Add("Aborting...");
      }
      else if(this.blnResultGenerating == false) 
      {
        // The progress list is cleared before a new run so it shows only that run's messages.
        this.listBoxProgress.Items.Clear();
        prepareParametersAndGenerateResult(true);
        // blnResultPersist is set to false only after prepareParametersAndGenerateResult(true) has
        // returned.
        this.blnResultPersist = false;
      }
    }
  }
}
