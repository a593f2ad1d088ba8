/*
 * Builds the 3D scene objects for a map chart and a legend bitmap that goes with it.
 * Create3Dregions styles one solid per region from the per-region properties and passes each to
 * Create3Dregion. CreateRegionsCharts first derives normalized wall proportions and per-region
 * value sums. It then draws the wall textures and title bitmaps into one RegionChartTextures value
 * and hands it to every region's cylinder, cube or pie chart builder. CreateChartLegend checks
 * that the storage holds data, then picks a legend drawer by chart type. CreateCylinderLegend lays
 * out caption, category and series entries top to bottom, wrapping into further columns as each
 * column fills.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.MelvoLor.GeoStorage;
using Com.MelvoLor.GeoChart;
using Com.MelvoLor.GeoChart._4D;
using Com.MelvoLor.GeoChart.Common;

namespace Com.MelvoLor.GeoChart.Manager
{
    public sealed partial class RegionHandling
    {
        /// <summary>
        /// Builds one solid per region, numbered 0 to GetCount()-1, taking height, altitude, top
        /// and side colors from regionsProperties at the same index. The bottom face color and
        /// border color are shared by all regions. regionsProperties must therefore hold at least
        /// GetCount() entries.
        /// </summary>
        internal gbObject4D[] Create3Dregions(IGeoChartMetadata myChart, CommonGeoChart objChart, Color faceBottomColor, Color regionsBorderColor)
        {
            gbObject4D[] objects = new gbObject4D[3];

            for (int i = 0; i < 1; i++)
            {

                int regCount = myChart.GetCount();
                // The result array is sized from the metadata count, so a count of zero returns an
                // empty array.
                objects = new gbObject4D[regCount];

                for (int regionID = 0; regionID < regCount; regionID++)
                {

                    //Apply properties to 3D objects     
                    gbObject4D newG = new gbObject4D();

                    newG.Height = objChart.regionsProperties[regionID].Height;
                    newG.BaseAltitude = objChart.regionsProperties[regionID].BaseAltitude;
                    newG.FaceColor = objChart.regionsProperties[regionID].TopColor;
                    newG.FaceColorBottom = faceBottomColor;
                    newG.StripColor = objChart.regionsProperties[regionID].SideColor;
                    newG.BorderColor = regionsBorderColor;

                    // The styled object is passed to Create3Dregion together with the region
                    // index, and whatever that call returns is what gets stored for the region.
                    objects[regionID] = Create3Dregion(myChart, objChart, regionID, newG);

                    // Visibility is copied onto newG only after Create3Dregion has already been
                    // called with it.
                    newG.StateVisible = objChart.regionsProperties[regionID].Visible;
                }

            }
            return objects;
        }

        /// <summary>
        /// Builds one child chart per region and returns them in the same order as
        /// objChart.regions. Shared settings are read once at the start. Wall textures and
        /// per-region title bitmaps are drawn once into rct, and the chart type then decides which
        /// builder creates each region's chart. When there are no regions, the method returns an
        /// empty array.
        /// </summary>
        public gbObject4D[] CreateRegionsCharts(GeoStorage.GeoStorage storage, float BasePositionDisplacement, CommonGeoChart objChart, Color GridLineColor)
        {
            #region Initializations
            // Special initialization
            //Create solids for drawing strings
            Brush brushTitleBackgound = new SolidBrush(objChart.Regions.Chart.Title.BackColor);
            Brush brushTitleForeground = new SolidBrush(objChart.Regions.Chart.Title.Color);
            Font fontTitleString = objChart.Regions.Chart.Title.Font;
            // Gap percentages become fractions, so a GapWidthPercentage of 25 passes 0.25 to the
            // chart builders.
            float chartWidth = objChart.Regions.Chart.GapWidthPercentage / 100f;
            float chartDepth = objChart.Regions.Chart.GapDepthPercentage / 100f;

            bool chart_title_visible = objChart.Regions.Chart.Title.Visible;
            string chart_title_text = objChart.Regions.Chart.Title.Text;
            float chor_title_width_percentage = objChart.Regions.Chart.Title.WidthPercentage;
            float chart_title_widht2height_ratio = objChart.Regions.Chart.Title.WidthHeightRatio;
            bool AxisX_visible = objChart.AxisX.Visible;
            string AxisX_title = objChart.AxisX.Title;
            bool AxisY_title_visible = objChart.AxisY.TitleVisible;
            string AxisY_title_text = objChart.AxisY.TitleText;
            float AxisY_minValue = objChart.AxisY.GridMinimumValue;
            float AxisY_maxValue = objChart.AxisY.GridMaximumValue;
            float AxisY_gridSep = objChart.AxisY.GridStep;
            bool AxisZ_visible = objChart.AxisZ.Visible;
            string AxisZ_title = objChart.AxisZ.Title;
            Color wallFloorColor = objChart.Regions.Chart.Wall.Floor.Color;
            Color wallBackColor = objChart.Regions.Chart.Wall.Back.Color;
            Color wallLeftColor = objChart.Regions.Chart.Wall.Left.Color;
            Color wallRightColor = objChart.Regions.Chart.Wall.Right.Color;
            bool showBMfloor, showBMback, showBMleft, showBMright;
            float	regionWidth= objChart.Regions.Chart.GridWidth ;
            // The X and Z scales are the inverse of the axis percentage fraction. For example, a
            // WidthPercentage of 50 gives BMscaleX = 1 / 0.5 = 2.
            float BMscaleX = 1f / ((float)objChart.AxisX.WidthPercentage / 100);
            float BMscaleZ = 1f / ((float)objChart.AxisZ.DepthPercentage / 100);
            float BMscaleY = objChart.AxisY.Scale;

            Size chartningTextureSizeRatio = objChart.ChartMetadata.GetOriginalSize();
            // Dividing the original texture size by the scales gives the chart footprint. A 1000 x
            // 500 size with BMscaleX 2 and BMscaleZ 1 gives resultingX 500 and resultingZ 500.
            float resultingX = chartningTextureSizeRatio.Width * (1f / BMscaleX);
            float resultingZ = chartningTextureSizeRatio.Height * (1f / BMscaleZ);
            float resultingY = BMscaleY;
            float rX = resultingX;
            // The local names cross over here. rZ is the vertical extent (Y value range times the
            // Y scale), while rY is the depth taken from resultingZ. With a range of 0..100 and a
            // scale of 2, rZ is 200.
            float rZ = Math.Abs((AxisY_maxValue - AxisY_minValue) * resultingY);
            float rY = resultingZ;
            // All three extents are divided by the largest one, so the largest becomes 1.
            // Continuing the example, rMax = 500 gives rX = 1, rY = 1 and rZ = 0.4. The wall
            // bitmaps below are 256 times these fractions.
            float rMax = Math.Max(rY, Math.Max(rX, rZ));
            rX = rX / rMax;
            rZ = rZ / rMax;
            rY = rY / rMax;

            // When the Y title is flagged as a value suffix, it is appended to every Y value label
            // drawn on the walls.
            string ValueSufix = "";
            if (objChart.AxisY.TitleIsValueSufix == true)
            {
                ValueSufix = objChart.AxisY.TitleText;
            }


            // Only the first dimension of objChart.regions is used. It sets the size of both the
            // sums array and the returned array.
            int regionsCount = objChart.regions.GetLength(0);


            gbObject4D[] regionsCharts = new gbObject4D[regionsCount];
            // A single texture set is built here and passed to every child chart builder. Walls
            // whose grid is hidden, or all walls when there is no data, leave the matching member
            // unassigned.
            RegionChartTextures rct = default(RegionChartTextures);
            #endregion

            #region Child Charts Creation

            // Find sumMaxValue
            System.Drawing.Bitmap tempBitmap;
            System.Drawing.Graphics tempGraphics;
            // Each region's total comes from storage.SumValue with the region ID. sumMaxValue
            // starts at 0, so if every sum is negative it stays 0. Only the pie builder receives
            // these values.
            float[] regionSumsArray = new float[regionsCount];
            float sumMaxValue = 0;

            // prepare regionSumsArray
            for (int i = 0; i < regionsCount; i++)
            {
                gbObject4D regionObj = objChart.regions[i];
                regionSumsArray[i] = storage.SumValue(regionObj.ID);
                if (sumMaxValue < regionSumsArray[i])
                    sumMaxValue = regionSumsArray[i];
            }

            if (regionsCount > 0)
            {
                #region Creation of background walls for regions childs
                // Wall and title textures are drawn only when at least one category and one series
                // exist. Child charts are still created without them.
                if ((storage.CategoryCount >= 1) && (storage.SeriesCount >= 1))
                {
                    // Back side
                    int bitmapWidth = (int)(256 * rX);
                    int bitmapHeight = (int)(256 * rZ);
                    // This is the pixel distance between Y grid lines. A step of 10 over a range
                    // of 0..100 on a 102 pixel bitmap gives 10 * 101 / 100 = 10.1 pixels.
                    float btmYstep = AxisY_gridSep * (bitmapHeight - 1) / (AxisY_maxValue - AxisY_minValue);
                    // There is one column per category, for example 256 / 4 = 64 pixels. The floor
                    // reuses this step so its columns line up with the back wall.
                    float btmXstep = (float)(bitmapWidth) / (float)(storage.CategoryCount);
                    // The back wall texture, including its fill color and labels, is created only
                    // when this wall's GridVisible flag is set.
                    if (objChart.Regions.Chart.Wall.Back.GridVisible == true)
                    {
                        Brush tmpBackBrush = new SolidBrush(wallBackColor);
                        Pen gridPen = new Pen(objChart.Regions.Chart.GridColor, regionWidth);


                        tempBitmap = new System.Drawing.Bitmap(bitmapWidth, bitmapHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        tempGraphics = System.Drawing.Graphics.FromImage(tempBitmap);
                        tempGraphics.FillRectangle(tmpBackBrush, 0, 0, bitmapWidth, bitmapHeight);
                        // The value and its pixel offset advance together, one grid step each
                        // pass. Lines are measured up from the bottom edge so the minimum value
                        // sits at the bottom. The comparison is on the float value, so accumulated
                        // rounding can decide whether the top line is drawn.
                        if (objChart.AxisY.GridIsVisible)
                            for (float val = AxisY_minValue, valStep = 0; val <= AxisY_maxValue; valStep += btmYstep, val += AxisY_gridSep)
                            {
                                tempGraphics.DrawLine(gridPen, 0, bitmapHeight - valStep, bitmapWidth - 1, bitmapHeight - valStep);
                            }
                        // The condition is <= the width, so both outer edges get a line as well as
                        // each category boundary. With 4 categories, lines are drawn at 0, 64,
                        // 128, 192 and 256.
                        if (objChart.AxisX.GridIsVisible)
                            for (float val = 0; val <= bitmapWidth; val += btmXstep)
                            {
                                tempGraphics.DrawLine(gridPen, val, 0, val, bitmapHeight - 1);
                            }

                        #region Drawing border lines
                        // An extra baseline is drawn at y = bitmapHeight, along the bottom edge of
                        // the texture.
                        if (objChart.AxisY.GridIsVisible)
                            tempGraphics.DrawLine(gridPen, 0, bitmapHeight, bitmapWidth, bitmapHeight);

                        #endregion

                        #region Drawing values
                        if (objChart.AxisY.ValuesVisible)
                        {
                            // The shared value format is cloned so that changing its alignment
                            // here does not affect other users of AxisY.ValueTextFormat.
                            StringFormat myTmpStrFormat = (StringFormat)objChart.AxisY.ValueTextFormat.Clone();
                            // Left-side labels are near-aligned at x = 3. Each one is raised by
                            // one font height so the text sits just above its grid line.
                            if (objChart.Regions.Chart.Wall.Back.YvalueVisibleOnLeftOrForwards)
                            {
                                myTmpStrFormat.Alignment = StringAlignment.Near;
                                for (float val = AxisY_minValue, valStep = 0; val <= AxisY_maxValue; valStep += btmYstep, val += AxisY_gridSep)
                                {
                                    string valStr;
                                    // Steps below 1 show two decimals with group separators, such
                                    // as 1,234.50. Larger steps show whole numbers, such as 1,235.
                                    if (AxisY_gridSep < 1) valStr = string.Format("{0:#,##0.00}", val);
                                    else valStr = string.Format("{0:#,##0}", val);
                                    tempGraphics.DrawString(valStr + ValueSufix, objChart.AxisY.ValueTextFont, new SolidBrush(objChart.AxisY.ValueTextColor), 3, bitmapHeight - valStep - objChart.AxisY.ValueTextFont.GetHeight(), myTmpStrFormat);
                                }
                            }
                            // The right-side labels on the back wall are far-aligned against x =
                            // width - 3. Here the value is truncated to a long with no group
                            // separators, unlike the left side.
                            if (objChart.Regions.Chart.Wall.Back.YvalueVisibleOnRightOrBackwards)
                            {
                                myTmpStrFormat.Alignment = StringAlignment.Far;
                                for (float val = AxisY_minValue, valStep = 0; val <= AxisY_maxValue; valStep += btmYstep, val += AxisY_gridSep)
                                {
                                    tempGraphics.DrawString(((long)val) + ValueSufix, objChart.AxisY.ValueTextFont, new SolidBrush(objChart.AxisY.ValueTextColor), bitmapWidth - 3, bitmapHeight - valStep - objChart.AxisY.ValueTextFont.GetHeight(), myTmpStrFormat);
                                }
                            }

                        }

                        // The Y title is centered horizontally at the top edge of the texture. It
                        // uses the value text color but the title font.
                        if (objChart.AxisY.TitleVisible)
                        {
                            StringFormat myTmpStrFormat = (StringFormat)objChart.AxisY.ValueTextFormat.Clone();
                            myTmpStrFormat.Alignment = StringAlignment.Center;
                            tempGraphics.DrawString(objChart.AxisY.TitleText, objChart.AxisY.TitleFont, new SolidBrush(objChart.AxisY.ValueTextColor), bitmapWidth / 2, 0, myTmpStrFormat);
                        }
                        #endregion

                        // The Graphics object is released, but the bitmap is kept and stored in
                        // rct for the child charts to use.
                        tempGraphics.Dispose();
                        rct.backWall = tempBitmap;
                        tmpBackBrush.Dispose();
                        gridPen.Dispose();
                    }


                    // Floor
                    if (objChart.Regions.Chart.Wall.Floor.GridVisible == true)
                    {
                        // The floor has the same width as the back wall. Its height comes from the
                        // depth fraction rY, for example (int)(256 * 1) = 256.
                        bitmapWidth = (int)(256 * rX);
                        int tmpbitmapHeight = (int)(256 * rY);
                        // The floor has one row band per series, so 4 series on a 256 pixel floor
                        // gives 64 pixels per band.
                        float tmpfloorYstep = tmpbitmapHeight / (float)(storage.SeriesCount);


                        Brush tmpFloorBrush = new SolidBrush(wallFloorColor);
                        Pen gridPen = new Pen(objChart.Regions.Chart.GridColor, regionWidth);
                        tempBitmap = new System.Drawing.Bitmap(bitmapWidth, tmpbitmapHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        tempGraphics = System.Drawing.Graphics.FromImage(tempBitmap);
                        tempGraphics.FillRectangle(tmpFloorBrush, 0, 0, bitmapWidth, tmpbitmapHeight);

                        // Row lines run from the top, including both edges, and they depend on the
                        // Z axis grid flag rather than the Y one.
                        if (objChart.AxisZ.GridIsVisible)
                            for (float val = 0; val <= tmpbitmapHeight; val += tmpfloorYstep)
                            {
                                tempGraphics.DrawLine(gridPen, 0, val, bitmapWidth - 1, val);
                            }
                        if (objChart.AxisX.GridIsVisible)
                            for (float val = 0; val <= bitmapWidth; val += btmXstep)
                            {
                                tempGraphics.DrawLine(gridPen, val, 0, val, tmpbitmapHeight - 1);
                            }
                        // A closing line is drawn along the bottom edge of the floor when the Z
                        // grid is visible.
                        if (objChart.AxisZ.GridIsVisible)
                            tempGraphics.DrawLine(gridPen, 0, tmpbitmapHeight, bitmapWidth, tmpbitmapHeight);


                        // Only the Graphics object is disposed here. The floor bitmap is kept in
                        // rct.bottomWall.
                        tempGraphics.Dispose();
                        rct.bottomWall = tempBitmap;
                        tmpFloorBrush.Dispose();
                        gridPen.Dispose();
                    }
                    // Left side
                    if (objChart.Regions.Chart.Wall.Left.GridVisible == true)
                    {
                        // The side wall spans depth by height, (int)(256 * rY) wide and (int)(256
                        // * rZ) high.
                        Brush tmpLeftBrush = new SolidBrush(wallLeftColor);
                        Pen gridPen = new Pen(objChart.Regions.Chart.GridColor, regionWidth);
                        int tmpbitmapWidth = (int)(256 * rY);
                        int tmpbitmapHeight = (int)(256 * rZ);
                        tempBitmap = new System.Drawing.Bitmap(tmpbitmapWidth, tmpbitmapHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        tempGraphics = System.Drawing.Graphics.FromImage(tempBitmap);
                        tempGraphics.FillRectangle(tmpLeftBrush, 0, 0, tmpbitmapWidth, tmpbitmapHeight);
                        if (objChart.AxisY.GridIsVisible)
                            for (float val = AxisY_minValue, valStep = 0; val <= AxisY_maxValue; valStep += btmYstep, val += AxisY_gridSep)
                            {
                                // Horizontal lines use bitmapHeight and btmYstep from the back
                                // wall block. These match this wall because its height uses the
                                // same (int)(256 * rZ) formula, so changing either size formula
                                // would misplace the lines.
                                tempGraphics.DrawLine(gridPen, 0, bitmapHeight - valStep, tmpbitmapWidth - 1, bitmapHeight - valStep);
                            }

                        // Vertical series lines are spaced by (width - 1) / SeriesCount. For a 256
                        // pixel wall and 4 series, that is 63.75 pixels.
                        float tmpgridSepZ = (tmpbitmapWidth - 1) / (float)storage.SeriesCount;
                        if (objChart.AxisZ.GridIsVisible)
                            for (float val = 0; val <= tmpbitmapWidth; val += tmpgridSepZ)
                            {
                                tempGraphics.DrawLine(gridPen, val, 0, val, tmpbitmapHeight - 1);
                            }
                        if (objChart.AxisY.GridIsVisible)
                            tempGraphics.DrawLine(gridPen, 0, tmpbitmapHeight, tmpbitmapWidth, tmpbitmapHeight);


                        if (objChart.AxisY.ValuesVisible)
                        {
                            StringFormat myTmpStrFormat;
                            myTmpStrFormat = (StringFormat)objChart.AxisY.ValueTextFormat.Clone();
                            // Label placement on the left wall matches the back wall: near-aligned
                            // at x = 3 for one flag, far-aligned at width - 3 for the other. Both
                            // sides use the same number formatting.
                            if (objChart.Regions.Chart.Wall.Left.YvalueVisibleOnLeftOrForwards)
                            {
                                myTmpStrFormat.Alignment = StringAlignment.Near;
                                for (float val = AxisY_minValue, valStep = 0; val <= AxisY_maxValue; valStep += btmYstep, val += AxisY_gridSep)
                                {
                                    string valStr;
                                    if (AxisY_gridSep < 1) valStr = string.Format("{0:#,##0.00}", val);
                                    else valStr = string.Format("{0:#,##0}", val);
                                    tempGraphics.DrawString(valStr + ValueSufix, objChart.AxisY.ValueTextFont, new SolidBrush(objChart.AxisY.ValueTextColor), 3, bitmapHeight - valStep - objChart.AxisY.ValueTextFont.GetHeight(), myTmpStrFormat);
                                }
                            }
                            if (objChart.Regions.Chart.Wall.Left.YvalueVisibleOnRightOrBackwards)
                            {
                                myTmpStrFormat.Alignment = StringAlignment.Far;
                                for (float val = AxisY_minValue, valStep = 0; val <= AxisY_maxValue; valStep += btmYstep, val += AxisY_gridSep)
                                {
                                    string valStr;
                                    if (AxisY_gridSep < 1) valStr = string.Format("{0:#,##0.00}", val);
                                    else valStr = string.Format("{0:#,##0}", val);
                                    tempGraphics.DrawString(valStr + ValueSufix, objChart.AxisY.ValueTextFont, new SolidBrush(objChart.AxisY.ValueTextColor), tmpbitmapWidth - 3, bitmapHeight - valStep - objChart.AxisY.ValueTextFont.GetHeight(), myTmpStrFormat);
                                }
                            }
                        }

                        tempGraphics.Dispose();
                        rct.leftWall = tempBitmap;
                        tmpLeftBrush.Dispose();
                        gridPen.Dispose();
                    }

                    // Right side
                    if (objChart.Regions.Chart.Wall.Right.GridVisible == true)
                    {
                        // The right wall uses the same sizes, grid lines and label formatting as
                        // the left wall.
                        Brush tmpRightBrush = new SolidBrush(wallRightColor);
                        Pen gridPen = new Pen(objChart.Regions.Chart.GridColor, regionWidth);


                        int tmpbitmapWidth = (int)(256 * rY);
                        int tmpbitmapHeight = (int)(256 * rZ);

                        tempBitmap = new System.Drawing.Bitmap(tmpbitmapWidth, tmpbitmapHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        tempGraphics = System.Drawing.Graphics.FromImage(tempBitmap);
                        tempGraphics.FillRectangle(tmpRightBrush, 0, 0, tmpbitmapWidth, tmpbitmapHeight);

                        if (objChart.AxisY.GridIsVisible)
                            for (float val = AxisY_minValue, valStep = 0; val <= AxisY_maxValue; valStep += btmYstep, val += AxisY_gridSep)
                            {
                                tempGraphics.DrawLine(gridPen, 0, bitmapHeight - valStep, tmpbitmapWidth - 1, bitmapHeight - valStep);
                            }

                        float tmpgridSepZ = (tmpbitmapWidth - 1) / (float)storage.SeriesCount;
                        if (objChart.AxisZ.GridIsVisible)
                            for (float val = 0; val <= tmpbitmapWidth; val += tmpgridSepZ)
                            {
                                tempGraphics.DrawLine(gridPen, val, 0, val, tmpbitmapHeight - 1);
                            }
                        if (objChart.AxisY.GridIsVisible)
                            tempGraphics.DrawLine(gridPen, 0, tmpbitmapHeight, tmpbitmapWidth, tmpbitmapHeight);


                        if (objChart.AxisY.ValuesVisible)
                        {
                            StringFormat myTmpStrFormat;
                            myTmpStrFormat = (StringFormat)objChart.AxisY.ValueTextFormat.Clone();
                            // On this wall the flags map the other way. The RightOrBackwards flag
                            // draws near-aligned labels at x = 3, and LeftOrForwards draws
                            // far-aligned labels at width - 3.
                            if (objChart.Regions.Chart.Wall.Right.YvalueVisibleOnRightOrBackwards)
                            {
                                myTmpStrFormat.Alignment = StringAlignment.Near;
                                for (float val = AxisY_minValue, valStep = 0; val <= AxisY_maxValue; valStep += btmYstep, val += AxisY_gridSep)
                                {
                                    string valStr;
                                    if (AxisY_gridSep < 1) valStr = string.Format("{0:#,##0.00}", val);
                                    else valStr = string.Format("{0:#,##0}", val);
                                    tempGraphics.DrawString(valStr + ValueSufix, objChart.AxisY.ValueTextFont, new SolidBrush(objChart.AxisY.ValueTextColor), 3, bitmapHeight - valStep - objChart.AxisY.ValueTextFont.GetHeight(), myTmpStrFormat);
                                }
                            }
                            if (objChart.Regions.Chart.Wall.Right.YvalueVisibleOnLeftOrForwards)
                            {
                                myTmpStrFormat.Alignment = StringAlignment.Far;
                                for (float val = AxisY_minValue, valStep = 0; val <= AxisY_maxValue; valStep += btmYstep, val += AxisY_gridSep)
                                {
                                    string valStr;
                                    if (AxisY_gridSep < 1) valStr = string.Format("{0:#,##0.00}", val);
                                    else valStr = string.Format("{0:#,##0}", val);
                                    tempGraphics.DrawString(valStr + ValueSufix, objChart.AxisY.ValueTextFont, new SolidBrush(objChart.AxisY.ValueTextColor), tmpbitmapWidth - 3, bitmapHeight - valStep - objChart.AxisY.ValueTextFont.GetHeight(), myTmpStrFormat);
                                }
                            }

                        }
                        tempGraphics.Dispose();
                        rct.rightWall = tempBitmap;
                        tmpRightBrush.Dispose();
                        gridPen.Dispose();
                    }
                    #endregion

                    #region Creation of textures for regions to show in child charts
                    // Hide/Show Title
                    if (objChart.Regions.Chart.Title.Visible == true)
                    {
                        int titleWidth = 256;
                        // Title bitmaps are 256 pixels wide, and their height comes from the
                        // width-to-height ratio. A ratio of 4 gives 256 x 64.
                        int titleHeight = (int)((float)titleWidth / chart_title_widht2height_ratio);
                        rct.RegionTitle = new Bitmap[regionsCount];
                        for (int i = 0; i < regionsCount; i++)
                        {
                            gbObject4D regionObj = objChart.regions[i];
                            tempBitmap = new Bitmap(titleWidth, titleHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                            tempGraphics = System.Drawing.Graphics.FromImage(tempBitmap);
                            tempGraphics.FillRectangle(brushTitleBackgound, 0, 0, titleWidth, titleHeight);

                            // The placeholder tokens in the title text are replaced with the
                            // region's name, ID, second name, description and tag. The text is
                            // then drawn inside the full bitmap rectangle using the title format.
                            tempGraphics.DrawString(chart_title_text
                                .Clone()
                                .ToString()
                                .Replace("#REGION_ORIGINAL_NAME#", regionObj.Name)
                                .Replace("#REGION_ID#", regionObj.ID)
                                .Replace("#REGION_NAME#", objChart.regionsProperties[i].Name2nd)
                                .Replace("#REGION_DESCRIPTION#", objChart.regionsProperties[i].Description)
                                .Replace("#REGION_TAG#", objChart.regionsProperties[i].Tag),
                                fontTitleString, brushTitleForeground, new RectangleF(0, 0, titleWidth, titleHeight),
                                objChart.Regions.Chart.Title.TextFormat);
                            rct.RegionTitle[i] = tempBitmap;

                        }
                        //Child bitmap for text is done
                    }

                }
                #endregion

                #region Child charts
                // This loop runs even when no textures were built, so the builders receive rct
                // with some members unassigned.
                for (int i = 0; i < regionsCount; i++)
                {
                    gbObject4D regionObj = objChart.regions[i];
                    // Whether each wall is shown is decided per region, while the wall textures
                    // themselves are shared by all regions.
                    showBMfloor = objChart.regionsProperties[i].Chart.Wall.Floor.Visible;
                    showBMback = objChart.regionsProperties[i].Chart.Wall.Back.Visible;
                    showBMleft = objChart.regionsProperties[i].Chart.Wall.Left.Visible;
                    showBMright = objChart.regionsProperties[i].Chart.Wall.Right.Visible;

                    switch (objChart.ChartType)
                    {
                        case ChartTypes.Cylinders:
                            // The chart is anchored at the region's legend position, shifted right
                            // and forward by the region's offsets. It sits at the top of the
                            // region solid (BaseAltitude + Height) plus BasePositionDisplacement.
                            // The fourth coordinate is 1.
                            regionsCharts[i] = CreateCylinder3Dchart(i, regionObj.ID, storage, chart_title_visible, chart_title_text, chor_title_width_percentage, chart_title_widht2height_ratio,
                                AxisX_visible, AxisX_title, AxisY_title_visible, AxisY_title_text, AxisZ_visible, AxisZ_title, new gbPoint4D(regionObj.LegendPosition.X + objChart.regionsProperties[i].Chart.Offset.moveRight, regionObj.BaseAltitude + regionObj.Height + BasePositionDisplacement, regionObj.LegendPosition.Z + objChart.regionsProperties[i].Chart.Offset.moveForward, 1), BasePositionDisplacement,
                                AxisY_minValue, AxisY_maxValue, AxisY_gridSep,
                                BMscaleX, BMscaleZ, BMscaleY, chartWidth, chartDepth, objChart, GridLineColor,
                                showBMfloor, wallFloorColor, showBMback, wallBackColor, showBMleft, wallLeftColor, showBMright, wallRightColor, rct);
                            break;
                        case ChartTypes.Cubes:
                            regionsCharts[i] = CreateCube3Dchart(i, regionObj.ID, storage, chart_title_visible, chart_title_text, chor_title_width_percentage, chart_title_widht2height_ratio,
                                AxisX_visible, AxisX_title, AxisY_title_visible, AxisY_title_text, AxisZ_visible, AxisZ_title, new gbPoint4D(regionObj.LegendPosition.X + objChart.regionsProperties[i].Chart.Offset.moveRight, regionObj.BaseAltitude + regionObj.Height + BasePositionDisplacement, regionObj.LegendPosition.Z + objChart.regionsProperties[i].Chart.Offset.moveForward, 1), BasePositionDisplacement,
                                AxisY_minValue, AxisY_maxValue, AxisY_gridSep,
                                BMscaleX, BMscaleZ, BMscaleY, chartWidth, chartDepth, objChart, GridLineColor,
                                showBMfloor, wallFloorColor, showBMback, wallBackColor, showBMleft, wallLeftColor, showBMright, wallRightColor, rct);
                            break;
                        case ChartTypes.Pie:
                            // The pie builder takes this region's sum and the largest sum across
                            // all regions instead of the Y minimum, grid step and grid line color.
                            regionsCharts[i] = CreatePie3Dchart(i, regionObj.ID, storage, chart_title_visible, chart_title_text, chor_title_width_percentage, chart_title_widht2height_ratio,
                                AxisX_visible, AxisX_title, AxisY_title_visible, AxisY_title_text, AxisZ_visible, AxisZ_title, new gbPoint4D(regionObj.LegendPosition.X + objChart.regionsProperties[i].Chart.Offset.moveRight, regionObj.BaseAltitude + regionObj.Height + BasePositionDisplacement, regionObj.LegendPosition.Z + objChart.regionsProperties[i].Chart.Offset.moveForward, 1), BasePositionDisplacement,
                                AxisY_maxValue, BMscaleX, BMscaleZ, BMscaleY, chartWidth, chartDepth, objChart,
                                showBMfloor, wallFloorColor, showBMback, wallBackColor, showBMleft, wallLeftColor, showBMright, wallRightColor, rct, regionSumsArray[i], sumMaxValue);
                            break;
                        // Any chart type not listed above is built as a cylinder chart.
                        default:
                            regionsCharts[i] = CreateCylinder3Dchart(i, regionObj.ID, storage, chart_title_visible, chart_title_text, chor_title_width_percentage, chart_title_widht2height_ratio,
                                AxisX_visible, AxisX_title, AxisY_title_visible, AxisY_title_text, AxisZ_visible, AxisZ_title, new gbPoint4D(regionObj.LegendPosition.X + objChart.regionsProperties[i].Chart.Offset.moveRight, regionObj.BaseAltitude + regionObj.Height + BasePositionDisplacement, regionObj.LegendPosition.Z + objChart.regionsProperties[i].Chart.Offset.moveForward, 1), BasePositionDisplacement,
                                AxisY_minValue, AxisY_maxValue, AxisY_gridSep,
                                BMscaleX, BMscaleZ, BMscaleY, chartWidth, chartDepth, objChart, GridLineColor,
                                showBMfloor, wallFloorColor, showBMback, wallBackColor, showBMleft, wallLeftColor, showBMright, wallRightColor, rct);
                            break;
                    }
                    // A child chart is visible only when both the region and its chart are marked
                    // visible.
                    regionsCharts[i].StateVisible = objChart.regionsProperties[i].Visible && (objChart.regionsProperties[i].Chart.Visible);
                }
                #endregion
            }
            #endregion

            return regionsCharts;
        }


        /// <summary>
        /// Returns a new bitmap of the requested size. The bitmap is drawn on only when the storage
        /// has at least one category and one series; otherwise it is returned unpainted.
        /// </summary>
        public static System.Drawing.Bitmap CreateChartLegend(CommonGeoChart objChart, GeoStorage.GeoStorage storage, Size legendDimensions)
        {
            System.Drawing.Bitmap bmpLegend
                = new System.Drawing.Bitmap(legendDimensions.Width, legendDimensions.Height,
                System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            if ((storage.CategoryCount >= 1) && (storage.SeriesCount >= 1))
            {

                // Pie and cube charts have their own legend drawers, and every other chart type
                // falls back to the cylinder legend.
                switch (objChart.ChartType)
                {
                    case ChartTypes.Cylinders:
                        CreateCylinderLegend(objChart, storage, legendDimensions, bmpLegend);
                        break;
                    case ChartTypes.Cubes:
                        CreateCubeLegend(objChart, storage, legendDimensions, bmpLegend);
                        break;
                    case ChartTypes.Pie:
                        CreatePieLegend(objChart, storage, legendDimensions, bmpLegend);
                        break;
                    default:
                        CreateCylinderLegend(objChart, storage, legendDimensions, bmpLegend);
                        break;
                }
            }
            return bmpLegend;
        }

        /// <summary>
        /// Draws the legend directly onto bmpLegend. Entries are stacked downward inside columns of
        /// equal width, and an entry that would pass the bottom edge starts a new column just below
        /// the header. Because it reads SeriesNames[0], storage must hold at least one series name,
        /// which CreateChartLegend checks before calling.
        /// </summary>
        public static void CreateCylinderLegend(CommonGeoChart objChart, GeoStorage.GeoStorage storage, Size legendDimensions, Bitmap bmpLegend)
        {
            System.Drawing.Graphics bmpGrapics;
            RectangleF drawRectangle;
            CommonGeoChart.ChartLegendControler LegendCtrl = objChart.Legend; 
            float headerHeight, bodyHeight, drawHeight;
            int yA = 0, xA = 0;
            float x, y;
            int columnNo = 0, seriesNo;
            // Integer division sets the column width, for example 400 / 3 = 133. ColumnCount must
            // be positive.
            int columnWidth = legendDimensions.Width / LegendCtrl.ColumnCount;
            String textToDraw;
            int heightDrawn;
            int sCount = storage.SeriesCount;
            bmpGrapics = System.Drawing.Graphics.FromImage(bmpLegend);
            
			bmpGrapics.InterpolationMode= objChart.interpolationMode ;


            headerHeight = LegendCtrl.HeaderFont.GetHeight(bmpGrapics);
            bodyHeight = LegendCtrl.BodyFont.GetHeight(bmpGrapics);
            // The icon box is the body line height plus 4. A height of 13.6 gives 17, and the
            // ellipse height is 17 / 3 = 5, which is then rounded up to the even number 6.
            int colorBoxSize = (int)bodyHeight + 4;
            int colorElipseHeight = colorBoxSize / 3;
            if (colorElipseHeight % 2 == 1) colorElipseHeight++;
            // The whole legend is first filled with the legend background brush.
            bmpGrapics.FillRectangle(LegendCtrl.Brush, 0, 0, legendDimensions.Width, legendDimensions.Height);



            //Draw header
            drawRectangle = new RectangleF(xA, yA, legendDimensions.Width,
                FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, legendDimensions.Width, (int)(headerHeight * 5), LegendCtrl.HeaderText, LegendCtrl.HeaderFont, LegendCtrl.HeaderTextFormat));
            // The header spans the full width and may take up to five header lines. Its height
            // becomes the top of every wrapped column.
            drawHeight = drawRectangle.Height;
            bmpGrapics.DrawString(LegendCtrl.HeaderText, LegendCtrl.HeaderFont, LegendCtrl.TextBrush, drawRectangle, LegendCtrl.HeaderTextFormat);

            x = 0;
            y = drawHeight;
            //Caption
            textToDraw = objChart.Legend.CategoriesText;
            // The categories caption fills the first column only, may take up to five body lines,
            // and uses no icon indent.
            heightDrawn = FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, columnWidth, (int)(bodyHeight * 5), textToDraw, LegendCtrl.BodyFont, LegendCtrl.BodyTextFormat);
            drawRectangle = new RectangleF(x, y, columnWidth, heightDrawn);
            bmpGrapics.DrawString(textToDraw, LegendCtrl.BodyFont, LegendCtrl.TextBrush, drawRectangle, LegendCtrl.BodyTextFormat);
            y += heightDrawn;
            //First serie is text legend
            x = colorBoxSize;
            // Category entries are indented by the icon width, and each one is limited to the
            // height of one body line.
            for (seriesNo = 0; seriesNo < storage.CategoryCount; seriesNo++)
            {
                textToDraw = storage.CategoryNames[seriesNo];
                heightDrawn = FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, columnWidth - colorBoxSize, (int)(bodyHeight * 1), textToDraw, LegendCtrl.BodyFont, LegendCtrl.BodyTextFormat);

                // An entry is placed in the current column only if its bottom fits within the
                // legend height. Otherwise it moves to the next column.
                if ((y + heightDrawn) <= legendDimensions.Height)
                {
                    drawRectangle = new RectangleF(x, y, columnWidth - colorBoxSize, heightDrawn);
                }
                else
                {
                    // On wrapping, y goes back to just below the header and x moves to the next
                    // column, plus the icon indent.
                    y = drawHeight;
                    columnNo++;
                    x = columnNo * columnWidth + colorBoxSize;
                    drawRectangle = new RectangleF(x, y, columnWidth - colorBoxSize, heightDrawn);
                }

                bmpGrapics.DrawString(textToDraw, LegendCtrl.BodyFont, LegendCtrl.TextBrush, drawRectangle, LegendCtrl.BodyTextFormat);

                //Colored box 					
                bmpGrapics.FillRectangle(new SolidBrush(storage.colorsCategories[seriesNo]), x + 4 - colorBoxSize, y + 2 + colorElipseHeight / 2, colorBoxSize - 4, colorBoxSize - colorElipseHeight / 2 - 6);
                // The category icon is a cylinder shape: a rectangle in the category color with a
                // white ellipse drawn over its top, both outlined in black.
                bmpGrapics.DrawRectangle(Pens.Black, x + 4 - colorBoxSize, y + 2 + colorElipseHeight / 2, colorBoxSize - 4, colorBoxSize - colorElipseHeight / 2 - 6);
                bmpGrapics.FillEllipse(Brushes.White, x + 4 - colorBoxSize, y + 2, colorBoxSize - 5, colorElipseHeight);
                bmpGrapics.DrawEllipse(Pens.Black, x + 4 - colorBoxSize, y + 2, colorBoxSize - 5, colorElipseHeight);
                y += heightDrawn;
            }

            // A null first series name is treated as empty so the checks below can call Trim on it
            // safely.
            string seriesName0 = storage.SeriesNames[0];
            if (seriesName0 == null) seriesName0 = "";
            //Series name print
            if ((sCount > 1) || ((sCount == 1) && (seriesName0.Trim().Length > 0)))
            {
                // The series block is drawn when there are several series, or when the single
                // series has a non-blank name. Its caption starts at the current column's left
                // edge and can also wrap.
                x = columnNo * columnWidth;
                textToDraw = objChart.Legend.SeriesText;
                heightDrawn = FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, columnWidth, (int)(bodyHeight * 5), textToDraw, LegendCtrl.BodyFont, LegendCtrl.BodyTextFormat);
                if ((y + heightDrawn) <= legendDimensions.Height)
                {
                    drawRectangle = new RectangleF(x, y, columnWidth, heightDrawn);
                }
                else
                {
                    y = drawHeight;
                    columnNo++;
                    x = columnNo * columnWidth;
                    drawRectangle = new RectangleF(x, y, columnWidth, heightDrawn);
                }
                bmpGrapics.DrawString(textToDraw, LegendCtrl.BodyFont, LegendCtrl.TextBrush, drawRectangle, LegendCtrl.BodyTextFormat);
                y += heightDrawn;

                // Series icons get a taller top ellipse, for example 6 becomes 9. The rectangle
                // body shrinks to match because its height subtracts half of the ellipse height.
                colorElipseHeight = (int)(colorElipseHeight * 1.5f);
                x = columnNo * columnWidth + colorBoxSize;
                // The series loop uses the same per-entry wrapping rule as the categories,
                // continuing from whichever column the caption ended in.
                for (int i = 0; i < storage.SeriesCount; i++)
                {
                    textToDraw = storage.SeriesNames[i];
                    heightDrawn = FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, columnWidth - colorBoxSize, (int)(bodyHeight * 1), textToDraw, LegendCtrl.BodyFont, LegendCtrl.BodyTextFormat);

                    if ((y + heightDrawn) <= legendDimensions.Height)
                    {
                        drawRectangle = new RectangleF(x, y, columnWidth - colorBoxSize, heightDrawn);
                    }
                    else
                    {
                        y = drawHeight;
                        columnNo++;
                        x = columnNo * columnWidth + colorBoxSize;
                        drawRectangle = new RectangleF(x, y, columnWidth - colorBoxSize, heightDrawn);
                    }


                    bmpGrapics.DrawString(textToDraw, LegendCtrl.BodyFont, LegendCtrl.TextBrush, drawRectangle, LegendCtrl.BodyTextFormat);

                    //Colored box 					
                    bmpGrapics.FillRectangle(System.Drawing.Brushes.White, x + 4 - colorBoxSize, y + 2 + colorElipseHeight / 2, colorBoxSize - 5, colorBoxSize - colorElipseHeight / 2 - 6);
                    bmpGrapics.DrawRectangle(System.Drawing.Pens.Black, x + 4 - colorBoxSize, y + 2 + colorElipseHeight / 2, colorBoxSize - 5, colorBoxSize - colorElipseHeight / 2 - 6);
                    // The series icon reverses the category colors, with a white body and the
                    // series color in the top ellipse.
                    bmpGrapics.FillEllipse(new SolidBrush(storage.colorsSeries[i]), x + 4 - colorBoxSize, y + 2, colorBoxSize - 5, colorElipseHeight);
                    bmpGrapics.DrawEllipse(Pens.Black, x + 4 - colorBoxSize, y + 2, colorBoxSize - 5, colorElipseHeight);
                    y += heightDrawn;
                }

            }
            // Only the Graphics object is disposed. The caller still owns bmpLegend, which
            // CreateChartLegend returns.
            bmpGrapics.Dispose();

        }



    }
}
