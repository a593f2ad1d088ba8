/*
 * Draws chart legends into a bitmap the caller supplies, and moves 3D chart objects through a
 * fixed chain of transform, culling and projection steps. The legend builders measure each block
 * of text with FindRectangledDrawStringHeight, which draws the text offscreen and scans for inked
 * pixels. They stack entries from top to bottom and start a new column under the header when the
 * next entry would pass the bitmap's bottom. CreateVirtualWorld drives the per-object chain: each
 * step reads and rewrites the object's PointsTRAN vertices and its WorldPositionTRAN,
 * CenterPositionTRAN and LegendPositionTRAN anchors, so the steps depend on running in the order
 * shown. The StateCulled flag set by Cull_Object4D makes backface marking, projection, screen
 * mapping and render-list insertion skip the object. Insert_Object_To_Renderlist then collects the
 * remaining triangles and lines with a depth key.
 */
using System;

namespace Com.MelvoLor.GeoChart.Manager {
    using System.Drawing;

    using Com.MelvoLor.GeoChart.Common;
    using Com.MelvoLor.GeoChart._4D;
    using Com.MelvoLor.GeoStorage;

    /// <summary>
    /// Draws chart legends and runs chart objects through the 3D rendering pipeline.
    /// </summary>
    public sealed partial class RegionHandling {
        /// <summary>
        /// Creates the legend for cube chart
        /// </summary>
        /// <param name="objChart">the object of chart</param>
        /// <param name="storage">the storage was used</param>
        /// <param name="legendDimensions">the legend dimentions</param>
        /// <param name="bmpLegend">the object of bitmap that contains the legends</param>
        public static void CreateCubeLegend(CommonGeoChart objChart, GeoStorage storage, Size legendDimensions, Bitmap bmpLegend) {
            Graphics gLegend;
            
            CommonGeoChart.ChartLegendControler objLegend = objChart.Legend;
            float rectFLegendHeader_Height;
            float generalFont_Height;
            float bodyFont_Height;

            // Header Rectangle coordenates
            float xPosition = 0;
            float yPosition = 0;

            // Headers Rectangle coordenates
            float legend_headers_position_longitude;
            float legend_headers_position_latgitude;
            
            // Squares rectangle coordenates
            int legend_column = 0;
            int squareSize;
            int columnLegendSize;

            // Another Rectangle coordenates
            int width;

            RectangleF rectFLegend;

            int midHeight;
            string drawingString;
            int textHeight;
            int seriesCount = storage.SeriesCount;

            // The Graphics wraps the caller's bitmap and is disposed before returning; the bitmap
            // itself stays with the caller.
            gLegend = Graphics.FromImage(bmpLegend);
            gLegend.InterpolationMode = (System.Drawing.Drawing2D.InterpolationMode)objChart.interpolationMode;
            
            // The header font height bounds the header measuring area at five lines; the body font
            // height drives the swatch size and the entry measurements.
            generalFont_Height = objLegend.HeaderFont.GetHeight(gLegend);
            bodyFont_Height = objLegend.BodyFont.GetHeight(gLegend);
            // squareSize is the swatch cell: the body font height truncated, plus 4, so 13.6 gives
            // 17. Entry text is indented by this amount and the swatch is drawn in the gap to its
            // left.
            squareSize = (int)bodyFont_Height + 4;
            // Each legend column gets an equal integer share of the width, for example 300 / 2 =
            // 150. ColumnCount must be nonzero, or this integer division throws.
            columnLegendSize = legendDimensions.Width / objLegend.ColumnCount;
            // midHeight is a third of the swatch, raised to an even number: 17 / 3 = 5, which is
            // odd, so it becomes 6. It sets the depth of the cube's top face, and since its half
            // is used as an offset, keeping it even keeps that half exact.
            midHeight = squareSize / 3;
            if (midHeight % 2 == 1) {
                midHeight = midHeight + 1;
            }

            // Paints the whole legend area with the legend background brush before any text, so
            // the text and swatches draw over it.
            gLegend.FillRectangle(objLegend.Brush, 0, 0, legendDimensions.Width, legendDimensions.Height);

            // The header spans the full legend width. Its height comes from measuring the header
            // text within at most five header-font lines.
            rectFLegend = new RectangleF(xPosition, yPosition, (float)legendDimensions.Width, (float)FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, legendDimensions.Width, (int)(generalFont_Height * 5), 
                objLegend.HeaderText, objLegend.HeaderFont, objLegend.HeaderTextFormat));
            // Kept because every wrap to a new column restarts at this y, not at zero.
            rectFLegendHeader_Height = rectFLegend.Height;

            gLegend.DrawString(objLegend.HeaderText, objLegend.HeaderFont, objLegend.TextBrush, rectFLegend, objLegend.HeaderTextFormat);
            
            width = columnLegendSize;

            legend_headers_position_longitude = 0;
            legend_headers_position_latgitude = rectFLegendHeader_Height;
           
            // The categories caption sits at the left edge of the first column, measured within at
            // most five body-font lines; later columns have no caption.
            drawingString = objChart.Legend.CategoriesText;
            textHeight = FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, width, (int)(bodyFont_Height * 5), 
                drawingString, objLegend.BodyFont, objLegend.BodyTextFormat);
            rectFLegend = new RectangleF(legend_headers_position_longitude, legend_headers_position_latgitude, columnLegendSize, textHeight);

            gLegend.DrawString(drawingString, objLegend.BodyFont, objLegend.TextBrush, rectFLegend, objLegend.BodyTextFormat);

            legend_headers_position_latgitude += textHeight;
            
            // Entry text starts squareSize pixels in. Each entry's swatch is drawn in that gap, to
            // the left of its text.
            legend_headers_position_longitude = squareSize;

            int linhas;

            string seriesName;

            int j;
            // Categories stack down the current column. With header 20, caption 16, entries 16 and
            // height 100, entries sit at 36, 52, 68 and 84. The fifth fails the test (100 + 16 >
            // 100), so y goes back to 20 and x moves to column 1 plus squareSize.
            for (linhas = 0; linhas < storage.CategoryCount; linhas++) {
                drawingString = storage.CategoryNames[linhas];
                // A maximum height of one body-font line means the bottom-up scan in
                // FindRectangledDrawStringHeight starts below the font height and never runs. Each
                // entry therefore measures the truncated font height + 2, for example 15 for 13.6,
                // and every row is exactly one line tall.
                textHeight = FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, columnLegendSize - squareSize, (int)(bodyFont_Height * 1), drawingString, objLegend.BodyFont, objLegend.BodyTextFormat);
                if (legend_headers_position_latgitude + textHeight <= legendDimensions.Height) {
                    rectFLegend = new RectangleF(legend_headers_position_longitude, legend_headers_position_latgitude, (float)(columnLegendSize - squareSize), (float)textHeight);
                } else {
                    legend_headers_position_latgitude = rectFLegendHeader_Height;
                    legend_column++;
                    legend_headers_position_longitude = legend_column * columnLegendSize + squareSize;
                    rectFLegend = new RectangleF(legend_headers_position_longitude, legend_headers_position_latgitude, (float)(columnLegendSize - squareSize), (float)textHeight);                    
                }
                gLegend.DrawString(drawingString, objLegend.BodyFont, objLegend.TextBrush, rectFLegend, objLegend.BodyTextFormat);
                
                // Front face of the cube swatch, filled with the category colour. With squareSize
                // 17 and midHeight 6 it is 13 wide and 17 - 3 - 6 = 8 high, spanning y + 5 to y +
                // 13 below the entry top y.
                gLegend.FillRectangle(new SolidBrush(storage.colorsCategories[linhas]), legend_headers_position_longitude + 4 - squareSize, legend_headers_position_latgitude + 2 + midHeight / 2, squareSize - 4, squareSize - midHeight / 2 - 6);
                gLegend.DrawRectangle(Pens.Black, legend_headers_position_longitude + 4 - squareSize, legend_headers_position_latgitude + 2 + midHeight / 2, squareSize - 4, squareSize - midHeight / 2 - 6);

                // White top face as a four-point shape: two-thirds across the width at y + 2, the
                // right edge at mid-depth, one-third across at y + 2 + midHeight, and the left
                // edge at mid-depth. The left and right points meet the front face's top corners,
                // so together the two faces read as a box seen at an angle.
                gLegend.FillPolygon(Brushes.White, new PointF[]
                                                       {
                                                            new PointF(legend_headers_position_longitude + 4 - squareSize + (squareSize - 4) * 0.666f, legend_headers_position_latgitude + 2),
                                                            new PointF(legend_headers_position_longitude + 4 - squareSize + squareSize - 4, legend_headers_position_latgitude + 2 + midHeight / 2),
                                                            new PointF(legend_headers_position_longitude + 4 - squareSize + (squareSize - 4) * 0.333f, legend_headers_position_latgitude + 2 + midHeight),
                                                            new PointF(legend_headers_position_longitude + 4 - squareSize, legend_headers_position_latgitude + 2 + midHeight / 2)
                                                       });

                // Black outline over the same four points. Here the third point's x offset is
                // truncated to a whole number.
                gLegend.DrawPolygon(Pens.Black, new PointF[]
                                                    {
                                                        new PointF(legend_headers_position_longitude + 4 - squareSize + (squareSize - 4) * 0.666f, legend_headers_position_latgitude + 2),
                                                        new PointF(legend_headers_position_longitude + 4 - squareSize + squareSize - 4, legend_headers_position_latgitude + 2 + midHeight / 2),
                                                        new PointF(legend_headers_position_longitude + 4 - squareSize + (int)((squareSize - 4) * 0.333f), legend_headers_position_latgitude + 2 + midHeight),
                                                        new PointF(legend_headers_position_longitude + 4 - squareSize, legend_headers_position_latgitude + 2 + midHeight / 2)
                                                    });

                // Vertical edge from the top face's lowest point down to the front face's bottom
                // (y + 13 in the example), placed one pixel to the left.
                gLegend.DrawLine(Pens.Black,
                                 new PointF(-1.0f + legend_headers_position_longitude + 4 - squareSize + (squareSize - 4) * 0.333f, legend_headers_position_latgitude + 2 + midHeight),
                                 new PointF(-1.0f + legend_headers_position_longitude + 4 - squareSize + (squareSize - 4) * 0.333f, legend_headers_position_latgitude + 2 + midHeight / 2 + squareSize - midHeight / 2 - 6));

                // Advances by the entry's measured height, not by squareSize, so row spacing
                // follows the body font.
                legend_headers_position_latgitude += textHeight;
            }

            // SeriesNames must hold at least one element. A null first name is treated as empty
            // for the blank test below.
            seriesName = storage.SeriesNames[0];

            if (seriesName == null) {
                seriesName = "";
            }

            // The series section appears when there are several series, or exactly one with a
            // non-blank name; a single unnamed series gets no section.
            if ((seriesCount > 1) || ((storage.SeriesCount == 1) && (seriesName.Trim().Length > 0))) {
                // The series caption goes at the left edge of the current column and wraps to the
                // next column under the same bottom test as the entries.
                legend_headers_position_longitude = legend_column * columnLegendSize;

                drawingString = objChart.Legend.SeriesText;
                textHeight = FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, columnLegendSize, (int)(bodyFont_Height * 5), drawingString, objLegend.BodyFont, objLegend.BodyTextFormat);
                if (legend_headers_position_latgitude + textHeight <= legendDimensions.Height) {
                    rectFLegend = new RectangleF(legend_headers_position_longitude, legend_headers_position_latgitude, (float)columnLegendSize, (float)textHeight);
                } else {
                    legend_headers_position_latgitude = rectFLegendHeader_Height;
                    legend_column++;
                    legend_headers_position_longitude = legend_column * columnLegendSize;
                    rectFLegend = new RectangleF(legend_headers_position_longitude, legend_headers_position_latgitude, (float)columnLegendSize, (float)textHeight);
                }
                gLegend.DrawString(drawingString, objLegend.BodyFont, objLegend.TextBrush, rectFLegend, objLegend.BodyTextFormat);
                legend_headers_position_latgitude += textHeight;

                // Series swatches get a deeper top face: 6 becomes 9. The front face then starts
                // at y + 2 + 4 and is 17 - 4 - 6 = 7 high. The change lasts only for this call.
                midHeight = (int)(midHeight * 1.5f);

                legend_headers_position_longitude = legend_column * columnLegendSize + squareSize;

                // Same layout as the categories, but with the colours swapped: the front face is
                // white and the top face takes the series colour.
                for (j = 0; j < storage.SeriesCount; j++) {
                    drawingString = storage.SeriesNames[j];
                    textHeight = FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, columnLegendSize - squareSize, (int)(bodyFont_Height * 1), drawingString, objLegend.BodyFont, objLegend.BodyTextFormat);
                    if (legend_headers_position_latgitude + textHeight <= legendDimensions.Height) {
                        rectFLegend = new RectangleF(legend_headers_position_longitude, legend_headers_position_latgitude, (float)(columnLegendSize - squareSize), (float)textHeight);
                    } else {
                        legend_headers_position_latgitude = rectFLegendHeader_Height;
                        legend_column++;
                        legend_headers_position_longitude = legend_column * columnLegendSize + squareSize;
                        rectFLegend = new RectangleF(legend_headers_position_longitude, legend_headers_position_latgitude, (float)(columnLegendSize - squareSize), (float)textHeight);
                    }
                    gLegend.DrawString(drawingString, objLegend.BodyFont, objLegend.TextBrush, rectFLegend, objLegend.BodyTextFormat);
                    
                    gLegend.FillRectangle(Brushes.White, legend_headers_position_longitude + 4 - squareSize, legend_headers_position_latgitude + 2 + midHeight / 2, squareSize - 4, squareSize - midHeight / 2 - 6);
                    gLegend.DrawRectangle(Pens.Black, legend_headers_position_longitude + 4 - squareSize, legend_headers_position_latgitude + 2 + midHeight / 2, squareSize - 4, squareSize - midHeight / 2 - 6);

                    gLegend.FillPolygon(new SolidBrush(storage.colorsSeries[j]), new PointF[]
                                                                            {
                                                                                new PointF(legend_headers_position_longitude + 4 - squareSize + (squareSize - 4) * 0.666f, legend_headers_position_latgitude + 2),
                                                                                new PointF(legend_headers_position_longitude + 4 - squareSize + squareSize - 4, legend_headers_position_latgitude + 2 + midHeight / 2),
                                                                                new PointF(legend_headers_position_longitude + 4 - squareSize + (squareSize - 4) * 0.333f, legend_headers_position_latgitude + 2 + midHeight),
                                                                                new PointF(legend_headers_position_longitude + 4 - squareSize, legend_headers_position_latgitude + 2 + midHeight / 2)
                                                                            });
                    gLegend.DrawPolygon(Pens.Black, new PointF[]
                                                            {
                                                                new PointF(legend_headers_position_longitude + 4 - squareSize + (squareSize - 4) * 0.666f, legend_headers_position_latgitude + 2),
                                                                new PointF(legend_headers_position_longitude + 4 - squareSize + squareSize - 4, legend_headers_position_latgitude + 2 + midHeight / 2),
                                                                new PointF(legend_headers_position_longitude + 4 - squareSize + (int)((squareSize - 4) * 0.333f), legend_headers_position_latgitude + 2 + midHeight),
                                                                new PointF(legend_headers_position_longitude + 4 - squareSize, legend_headers_position_latgitude + 2 + midHeight / 2)
                                                            });

                        gLegend.DrawLine(Pens.Black,
                            new PointF(-1.0f + legend_headers_position_longitude + 4 - squareSize + (squareSize - 4) * 0.333f, legend_headers_position_latgitude + 2 + midHeight),
                            new PointF(-1.0f + legend_headers_position_longitude + 4 - squareSize + (squareSize - 4) * 0.333f, legend_headers_position_latgitude + 2 + midHeight / 2 + squareSize - midHeight / 2 - 6));

                    legend_headers_position_latgitude += textHeight;
                }
            }

            // Only the Graphics wrapper is released; the bitmap keeps the drawn legend for the
            // caller.
            gLegend.Dispose();
        }
        /// <summary>
        /// creates the legend of chart
        /// </summary>
        /// <param name="objChart">The chart object</param>
        /// <param name="storage">the storage</param>
        /// <param name="legendDimensions">the legend dimentions</param>
        /// <param name="bmpLegend">the object of bitmap that stores the legends</param>
        public static void CreatePieLegend(CommonGeoChart objChart, GeoStorage storage, Size legendDimensions, Bitmap bmpLegend) {
            Graphics gLegend;
          
            CommonGeoChart.ChartLegendControler objLegend = objChart.Legend;

            // Handle the fonts
            float generalFont_Height;
            float rectFLegendHeader_Height;
            float bodyFont_Height;

            // Header Rectangle coordenates
            float xPosition = 0;
            float yPosition = 0;

            // Headers Rectangle coordenates
            float legend_headers_position_longitude;
            float legend_headers_position_latgitude;

            // Squares rectangle coordenates
            int legend_column = 0;
            int squareSize;
            int columnLegendSize;

            // Another Rectangle coordenates
            int width;

            RectangleF rectFLegend;

            // Same set-up, header and category layout as CreateCubeLegend. There is no series
            // section, and each swatch is a flat rectangle instead of a box.
            gLegend = Graphics.FromImage(bmpLegend);
            gLegend.InterpolationMode = (System.Drawing.Drawing2D.InterpolationMode)objChart.interpolationMode;

            generalFont_Height = objLegend.HeaderFont.GetHeight(gLegend);
            bodyFont_Height = objLegend.BodyFont.GetHeight(gLegend);
            squareSize = (int)bodyFont_Height + 4;
            columnLegendSize = legendDimensions.Width / objLegend.ColumnCount;

            // Here midHeight only shortens the swatch height; it is kept even in the same way.
            int midHeight = squareSize / 3;
            if (midHeight % 2 == 1) {
                midHeight = midHeight + 1;
            }

            gLegend.FillRectangle(objLegend.Brush, 0, 0, legendDimensions.Width, legendDimensions.Height);

            rectFLegend = new RectangleF(xPosition, yPosition, (float)legendDimensions.Width, (float)FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, legendDimensions.Width, (int)(generalFont_Height * 5),
                objLegend.HeaderText, objLegend.HeaderFont, objLegend.HeaderTextFormat));
            rectFLegendHeader_Height = rectFLegend.Height;

            gLegend.DrawString(objLegend.HeaderText, objLegend.HeaderFont, objLegend.TextBrush, rectFLegend, objLegend.HeaderTextFormat);

            width = columnLegendSize;

            legend_headers_position_longitude = 0;
            legend_headers_position_latgitude = rectFLegendHeader_Height;

            string drawingString = objChart.Legend.CategoriesText;
            int textHeight = FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, width, (int)(bodyFont_Height * 5),
                drawingString, objLegend.BodyFont, objLegend.BodyTextFormat);
            rectFLegend = new RectangleF(legend_headers_position_longitude, legend_headers_position_latgitude, columnLegendSize, textHeight);

            gLegend.DrawString(drawingString, objLegend.BodyFont, objLegend.TextBrush, rectFLegend, objLegend.BodyTextFormat);

            legend_headers_position_latgitude += textHeight;

            legend_headers_position_longitude = squareSize;

            int linhas;
            for (linhas = 0; linhas < storage.CategoryCount; linhas++) {
                drawingString = storage.CategoryNames[linhas];
                // As in the cube legend, the one-line maximum height makes each entry the
                // truncated font height + 2 tall.
                textHeight = FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat.Format32bppArgb, columnLegendSize - squareSize, (int)bodyFont_Height, drawingString, objLegend.BodyFont, objLegend.BodyTextFormat);
                // Wraps to the next column below the header when the entry would pass the bottom
                // edge, exactly as the cube legend does.
                if (legend_headers_position_latgitude + textHeight <= legendDimensions.Height) {
                    rectFLegend = new RectangleF(legend_headers_position_longitude, legend_headers_position_latgitude, (float)(columnLegendSize - squareSize), (float)textHeight);
                } else {
                    legend_headers_position_latgitude = rectFLegendHeader_Height;
                    legend_column++;
                    legend_headers_position_longitude = legend_column * columnLegendSize + squareSize;
                    rectFLegend = new RectangleF(legend_headers_position_longitude, legend_headers_position_latgitude, (float)(columnLegendSize - squareSize), (float)textHeight); ;
                }
                gLegend.DrawString(drawingString, objLegend.BodyFont, objLegend.TextBrush, rectFLegend, objLegend.BodyTextFormat);

                // Flat swatch with its left edge at the text's x - squareSize + 4 and its top at y
                // + 2. With squareSize 17 and midHeight 6 it is 13 wide and 17 - 3 - 3 = 11 high.
                gLegend.FillRectangle(new SolidBrush(storage.colorsCategories[linhas]), legend_headers_position_longitude + 4 - squareSize, legend_headers_position_latgitude + 2, squareSize - 4, squareSize - midHeight / 2 - 3);
                gLegend.DrawRectangle(Pens.Black, legend_headers_position_longitude + 4 - squareSize, legend_headers_position_latgitude + 2, squareSize - 4, squareSize - midHeight / 2 - 3);

                legend_headers_position_latgitude += textHeight;
            }

            gLegend.Dispose();
        }
        /// <summary>
        /// get the text height
        /// </summary>
        /// <param name="pixelFormat">the pixel format</param>
        /// <param name="areaWidth">area width</param>
        /// <param name="areaMaxHeight">area max height</param>
        /// <param name="textToDraw">text to draw</param>
        /// <param name="font">Font object used</param>
        /// <param name="format">the format used</param>
        /// <returns>the text height</returns>
        internal static int FindRectangledDrawStringHeight(System.Drawing.Imaging.PixelFormat pixelFormat, int areaWidth, int areaMaxHeight, string textToDraw, Font font, StringFormat format) {
            // Widths below 5 are raised to 5. This keeps the Bitmap constructor from getting a
            // zero or negative width when a column is narrower than its swatch.
            areaWidth = areaWidth < 5 ? 5 : areaWidth;

            Bitmap HBitmap;
            RectangleF HRect;
            Graphics HGraphics;

            bool HaveAPixelExist;
            int width, height;
            float generalFontHeight;
            int ResultHeight;
            Color pixelResult;

            // The scratch bitmap is sized to the most text allowed. Text drawn past this area is
            // clipped, so the result can never exceed areaMaxHeight.
            HBitmap = new Bitmap(areaWidth, areaMaxHeight, pixelFormat);
            HRect = new RectangleF(0, 0, areaWidth, areaMaxHeight);
            HGraphics = Graphics.FromImage(HBitmap);
            HaveAPixelExist = false;

            // Font.GetHeight() without a Graphics uses the screen resolution, which may differ
            // from the resolution of the legend's Graphics.
            generalFontHeight = font.GetHeight();
            // The text is drawn in white, so the scan below treats any pixel with a non-zero
            // colour channel as ink.
            HGraphics.DrawString(textToDraw, font, Brushes.White, HRect, format);

            // Scans rows from the bottom up and stops at the first row with ink, or once the row
            // index falls to the font height, so rows inside the first line are never checked.
            // When ink is found, the loop steps still run once more, which leaves height one row
            // above the ink row: ink on row 27 leaves height 26.
            for (height = areaMaxHeight - 1; height > generalFontHeight && HaveAPixelExist == false; height--) {
                for (width = 0; width < areaWidth && HaveAPixelExist == false; width++) {
                    pixelResult = HBitmap.GetPixel(width, height);
                    if (pixelResult.R != 0 || pixelResult.G != 0 || pixelResult.B != 0) {
                        HaveAPixelExist = true;
                    }
                }
            }
            HGraphics.Dispose();
            HBitmap.Dispose();

            // No ink below the first line means the text fits on one line, so the result is the
            // truncated font height + 2.
            if (HaveAPixelExist == false) {
                return (int)generalFontHeight + 2;
            }

            // height + 2 equals the ink row + 1, which is the number of rows from the top through
            // the lowest inked row: ink on row 27 gives 26 + 2 = 28.
            ResultHeight = height + 2;

            return ResultHeight;
        }

        /// <summary>
        /// Measures both the used height, as FindRectangledDrawStringHeight does, and the used
        /// width, from one offscreen drawing. This method does not raise small widths, so
        /// areaMaxWidth must be positive for the bitmap to be created.
        /// </summary>
        internal static Size FindRectangledDrawStringSize(System.Drawing.Imaging.PixelFormat pixelFormat, int areaMaxWidth, int areaMaxHeight, string textToDraw, Font font, StringFormat format) {
            Bitmap HBitmap;
            RectangleF HRect;
            Graphics HGraphics;

            bool HaveAPixelExist;
            int width, height;
            float generalFontHeight;
            int ResultHeight, ResultWidth;
            Color pixelResult;

            HBitmap = new Bitmap(areaMaxWidth, areaMaxHeight, pixelFormat);
            HRect = new RectangleF(0, 0, areaMaxWidth, areaMaxHeight);
            HGraphics = Graphics.FromImage(HBitmap);
            HaveAPixelExist = false;

            generalFontHeight = font.GetHeight();
            HGraphics.DrawString(textToDraw, font, Brushes.White, HRect, format);

            for (height = areaMaxHeight - 1; height > generalFontHeight && HaveAPixelExist == false; height--) {
                for (width = 0; width < areaMaxWidth && HaveAPixelExist == false; width++) {
                    pixelResult = HBitmap.GetPixel(width, height);
                    if (pixelResult.R != 0 || pixelResult.G != 0 || pixelResult.B != 0) {
                        HaveAPixelExist = true;
                    }
                }
            }

            // Height follows the same rules as the single-height method: the lowest ink row + 1,
            // or the truncated font height + 2 when nothing lies below the first line.
            if (HaveAPixelExist) {
                ResultHeight = height + 2;
            } else {
                ResultHeight = (int)generalFontHeight + 2;
            }

            // Reset so the column scan can reuse the same flag.
            HaveAPixelExist = false;

            // Scans columns from the right edge leftwards, top to bottom within each, and stops at
            // the first inked column. As with rows, width ends one column left of it, so width + 2
            // is that column's index + 1. Columns 0 and 1 are never scanned, so text with no ink
            // from column 2 onwards gives width 0.
            for (width = areaMaxWidth - 1; width > 1 && HaveAPixelExist == false; width--) {
                for (height = 0; height < areaMaxHeight && HaveAPixelExist == false; height++) {
                    pixelResult = HBitmap.GetPixel(width, height);
                    if (pixelResult.R != 0 || pixelResult.G != 0 || pixelResult.B != 0) {
                        HaveAPixelExist = true;
                    }
                }
            }

            if (HaveAPixelExist) {
                ResultWidth = width + 2;
            } else {
                ResultWidth = 0;
            }

            HGraphics.Dispose();
            HBitmap.Dispose();

            return new Size(ResultWidth, ResultHeight);
        }

        #region 4D magic

        /// <summary>
        /// Creates the Virtual World
        /// </summary>
        /// <param name="vrs">the object</param>
        /// <param name="cam">the camera</param>
        /// <param name="lights">the lights</param>
        /// <param name="chart_width">the chart width</param>
        /// <param name="chart_height">the chart height</param>
        /// <param name="lookTowardsCamera">look towards camera</param>
        public void CreateVirtualWorld(gbObject4D[] vrs, gbCamera4D cam, gbLight[] lights, int chart_width, int chart_height, bool lookTowardsCamera) {
            int objectCount = vrs.GetLength(0);
            float cosYAngle;
            float sinYAngle;

             gbMatrix4D worldScreen;
            // With lookTowardsCamera, a rotation about the Y axis is built from the negated camera
            // Y angle in degrees. For example, Direction.Y = 90 gives alfaRot -90, cosYAngle 0 and
            // sinYAngle = -sin(-90°) = 1. Without it the identity is kept and objects keep their
            // model orientation.
            if (lookTowardsCamera) {
                float alfaRot = -cam.Direction.Y;
                cosYAngle = (float)Math.Cos((alfaRot * Math.PI) / 180);
                sinYAngle = (float)-Math.Sin((alfaRot * Math.PI) / 180);

                worldScreen = new gbMatrix4D(new float[] {cosYAngle, 0, -sinYAngle, 0,
                                                               0,          1,          0, 0,
                                                          sinYAngle, 0, cosYAngle, 0,
                                                               0,          0,          0, 1});
            } else {
                worldScreen = gbMatrix4D.Identity;
            }
            
            // Invisible objects are skipped entirely, so their TRAN data keeps whatever an earlier
            // call left there.
            for (int i = 0; i < objectCount; i++) {
                if (vrs[i].StateVisible) {
                    // Called with the YXZ rotation sequence before each visible object, ahead of
                    // every step that reads the camera.
                    gbCamera4D.BuildEulerCamera(cam, CameraRotationSequence.YXZ);

                    // The rotation is applied around the object's own origin first (ORIG into
                    // TRAN, basis vectors included), and WorldPosition is added to TRAN only
                    // afterwards. Rotating after the translation would swing the object around the
                    // world origin instead.
                    if (lookTowardsCamera) {
                        Transform_Object4D(vrs[i], worldScreen, TransformationControlFlags.TransformLocalToTrans, true);
                        Model_To_World_Object4D(vrs[i], TransformationControlFlags.TransformTransOnly);
                    } else {
                        // Without the rotation, TRAN is written directly from ORIG plus
                        // WorldPosition.
                        Model_To_World_Object4D(vrs[i], TransformationControlFlags.TransformLocalToTrans);
                    }

                    // Culling reads WorldPositionTRAN, which the model-to-world step has just
                    // reset, so it has to come after that step.
                    Cull_Object4D(vrs[i], cam, CullingFlags.CullXYZplane);
                    // Normals are computed from the world-space vertices, before the camera
                    // transform moves them.
                    Compute_Object_Vertex_Normals(vrs[i]);
                    // The backface test compares world-space triangles with cam.Position, so it
                    // has to run before World_To_Camera_Object4D.
                    Remove_Backfaces_Object4D(vrs[i], cam);
                    World_To_Camera_Object4D(vrs[i], cam);
                    Light_Object(vrs[i], cam, lights);
                    Clip_Polys(vrs[i], cam);
                    // Projection divides by the camera-space z that World_To_Camera_Object4D
                    // produced, and screen mapping expects projected values, so these two stay
                    // last and in this order.
                    Camera_To_Perspective_Object4D(vrs[i], cam);
                    Perspective_To_Screen_Object4D(vrs[i], cam);
                }
            }
        }
        /// <summary>
        /// Transform the object
        /// </summary>
        /// <param name="r">the object</param>
        /// <param name="mt">a matrix</param>
        /// <param name="TransformationFlag">a flag of transform</param>
        /// <param name="TransformBasis">a basis that was transformed</param>
        public static void Transform_Object4D(gbObject4D r, gbMatrix4D mt, TransformationControlFlags TransformationFlag, bool TransformBasis) {
            int polyIndex, pi, i, j;
            gbVertex4D[] vrtTMP;
            gbVertex4D[] vrtLoc, vrtTrans;
            int vIndex;
            TransformationControlFlags tFlags = TransformationFlag;
            // Only the three vertex modes below change vertices. Any other flag value leaves them
            // as they are, though the basis step still runs.
            switch (tFlags) {
            // Rewrites the model points in place, so the change carries into every later step that
            // starts from PointsORIG.
            case TransformationControlFlags.TransformLocalOnly:
                for (polyIndex = 0; polyIndex < r.PointsORIG.GetLength(0); polyIndex++) {
                    vrtTMP = r.PointsORIG[polyIndex];
                    for (pi = 0; pi < vrtTMP.GetLength(0); pi++) {
                        if ((vrtTMP[pi].StateTransformable)) {
                            vrtTMP[pi].v = gbPoint4D.Multiply(vrtTMP[pi].v, mt);
                        }
                    }
                }
                break;
            // Rewrites the working points in place, on top of whatever earlier steps left there.
            case TransformationControlFlags.TransformTransOnly:
                for (i = 0; (i < r.PointsTRAN.GetLength(0)); i++) {
                    vrtTMP = r.PointsTRAN[i];
                    for (j = 0; j < (vrtTMP.GetLength(0)); j++) {
                        if ((vrtTMP[j].StateTransformable)) {
                            vrtTMP[j].v = gbPoint4D.Multiply(vrtTMP[j].v, mt);
                        }
                    }
                }
                break;
            // Rebuilds PointsTRAN from PointsORIG. Vertices that are not transformable go through
            // the identity matrix, so TRAN still receives their model position. Each PointsTRAN
            // group must be at least as long as the matching PointsORIG group.
            case TransformationControlFlags.TransformLocalToTrans:
                for (vIndex = 0; vIndex < r.PointsORIG.GetLength(0); vIndex++) {
                    vrtLoc = r.PointsORIG[vIndex];
                    vrtTrans = r.PointsTRAN[vIndex];
                    for (i = 0; i < vrtLoc.GetLength(0); i++) {
                        if ((vrtLoc[i].StateTransformable)) {
                            vrtTrans[i].v = gbPoint4D.Multiply(vrtLoc[i].v, mt);
                        } else {
                            vrtTrans[i].v = gbPoint4D.Multiply(vrtLoc[i].v, gbMatrix4D.Identity);
                        }
                    }
                }
                break;
            }

            // transform orientation basis
            if (TransformBasis) {
                r.ux = gbVector4D.Multiply(r.ux, mt);
                r.uy = gbVector4D.Multiply(r.uy, mt);
                r.uz = gbVector4D.Multiply(r.uz, mt);
            }
        }
        /// <summary>
        /// Transform the lights, as Transform_Object4D does the points of an object
        /// </summary>
        /// <param name="lights">the lights; empty slots are skipped</param>
        /// <param name="mt">a matrix</param>
        /// <param name="TransformationFlag">a flag of transform</param>
        public static void Transform_Lights(gbLight[] lights, gbMatrix4D mt, TransformationControlFlags TransformationFlag) {
            foreach (gbLight light in lights) {
                if (light == null) {
                    continue;
                }
                // LocalOnly changes the light's own position and direction. TransOnly changes the
                // working TPosition and TDirection in place. LocalToTrans derives the working pair
                // from the local one. CopyLocalToTrans copies the local pair without transforming
                // it.
                switch (TransformationFlag) {
                case TransformationControlFlags.TransformLocalOnly:
                    light.Position = gbPoint4D.Multiply(light.Position, mt);
                    light.Direction = gbVector4D.Multiply(light.Direction, mt);
                    break;
                case TransformationControlFlags.TransformTransOnly:
                    light.TPosition = gbPoint4D.Multiply(light.TPosition, mt);
                    light.TDirection = gbVector4D.Multiply(light.TDirection, mt);
                    break;
                case TransformationControlFlags.TransformLocalToTrans:
                    light.TPosition = gbPoint4D.Multiply(light.Position, mt);
                    light.TDirection = gbVector4D.Multiply(light.Direction, mt);
                    break;
                case TransformationControlFlags.TransformCopyLocalToTrans:
                    light.TPosition = new gbPoint4D(light.Position);
                    light.TDirection = new gbVector4D(light.Direction);
                    break;
                }
            }
        }
        /// <summary>
        /// Move the object's local points to the world, by its WorldPosition.
        /// </summary>
        /// <param name="r">the object</param>
        /// <param name="TransformationFlag">TransformLocalToTrans writes ORIG + WorldPosition into TRAN; TransformTransOnly adds WorldPosition to TRAN</param>
        public static void Model_To_World_Object4D(gbObject4D r, TransformationControlFlags TransformationFlag) {
            gbPoint4D w = r.WorldPosition;
            for (int i = 0; i < r.PointsORIG.GetLength(0); i++) {
                gbVertex4D[] vrtLoc = r.PointsORIG[i];
                gbVertex4D[] vrtTrans = r.PointsTRAN[i];
                for (int j = 0; j < vrtLoc.GetLength(0); j++) {
                    // Every vertex is moved, whatever its StateTransformable, and W is forced to
                    // 1. Any flag other than TransOnly reads from ORIG. For example, (1, 2, 3)
                    // with WorldPosition (10, 0, -5) becomes (11, 2, -2, 1).
                    gbPoint4D p = (TransformationFlag == TransformationControlFlags.TransformTransOnly) ? vrtTrans[j].v : vrtLoc[j].v;
                    vrtTrans[j].v = new gbPoint4D(p.X + w.X, p.Y + w.Y, p.Z + w.Z, 1);
                }
            }
            // The anchor points are held in world coordinates already.
            r.WorldPositionTRAN = new gbPoint4D(r.WorldPosition);
            // These copies are reset on every call, so the camera, projection and screen steps
            // that rewrite them in place never build on an earlier call. The lookTowardsCamera
            // rotation is not applied to them.
            r.CenterPositionTRAN = new gbPoint4D(r.CenterPosition);
            r.LegendPositionTRAN = new gbPoint4D(r.LegendPosition);
        }
        /// <summary>
        /// Computes the normal of every vertex of PointsTRAN, in world space, as the normalised sum
        /// of the normals of the active triangles that use it.
        /// </summary>
        /// <param name="r">the object</param>
        public static void Compute_Object_Vertex_Normals(gbObject4D r) {
            // The loop is bounded by PointsORIG's length but reads PointsTRAN and Triangles with
            // the same index, so the three arrays must line up group by group.
            for (int i = 0; i < r.PointsORIG.GetLength(0); i++) {
                gbVertex4D[] vrt = r.PointsTRAN[i];
                for (int j = 0; j < vrt.Length; j++) {
                    // The accumulators start at zero; W is set to 1 and the sums never touch it.
                    vrt[j].n = new gbVector4D(0, 0, 0, 1);
                }
                foreach (gbPoly4D poly in r.Triangles[i]) {
                    if (!poly.IsActive) {
                        continue;
                    }
                    // The face normal comes from the two edges leaving AngleA. It is normalised so
                    // that large and small triangles count equally in each vertex sum.
                    gbVector4D normal = gbVector4D.CrossProduct(gbPoint4D.Build(vrt[poly.AngleA].v, vrt[poly.AngleB].v), gbPoint4D.Build(vrt[poly.AngleA].v, vrt[poly.AngleC].v));
                    normal.Normalize();
                    // Each vertex adds the unit normal of every active face it belongs to. A
                    // vertex on faces with normals (0, 0, 1) and (1, 0, 0) sums to (1, 0, 1),
                    // which normalises to about (0.707, 0, 0.707).
                    foreach (int index in new int[] { poly.AngleA, poly.AngleB, poly.AngleC }) {
                        vrt[index].n.X += normal.X;
                        vrt[index].n.Y += normal.Y;
                        vrt[index].n.Z += normal.Z;
                    }
                }
                // Turns each summed vertex normal into unit length.
                for (int j = 0; j < vrt.Length; j++) {
                    vrt[j].n.Normalize();
                }
            }
        }
        /// <summary>
        /// Convert 4D world to 3D camera space.
        /// </summary>
        /// <param name="r">the 4D object</param>
        /// <param name="cam">the camera object</param>
        public static void World_To_Camera_Object4D(gbObject4D r, gbCamera4D cam) {
            for (int i = 0; i < r.PointsORIG.GetLength(0); i++) {
                gbVertex4D[] vrtTmpCam = r.PointsTRAN[i];
                // Each point is copied, then multiplied by cam.mcam. Culled objects are
                // transformed too, because this step does not check StateCulled.
                for (int j = 0; j < vrtTmpCam.GetLength(0); j++) {
                    gbPoint4D temp = new gbPoint4D(vrtTmpCam[j].v);
                    vrtTmpCam[j].v = gbPoint4D.Multiply(temp, cam.mcam);
                }
            }
            // The anchors get the same camera matrix, so they stay in step with the vertices for
            // projection.
            r.WorldPositionTRAN = gbPoint4D.Multiply(r.WorldPositionTRAN, cam.mcam);
            r.CenterPositionTRAN = gbPoint4D.Multiply(r.CenterPositionTRAN, cam.mcam);
            r.LegendPositionTRAN = gbPoint4D.Multiply(r.LegendPositionTRAN, cam.mcam);
        }
        /// <summary>
        /// Cull the object.
        /// </summary>
        /// <param name="r">the 4D object</param>
        /// <param name="cam">the camera object</param>
        /// <param name="cull_flags">the culling flag</param>
        public static void Cull_Object4D(gbObject4D r, gbCamera4D cam, CullingFlags cull_flags) {
            // Takes a camera-space copy of the world position as the sphere centre and uses the
            // object's largest radius; the object's own points are not changed.
            gbPoint4D sphere_pos = gbPoint4D.Multiply(r.WorldPositionTRAN, cam.mcam);
            float maxRadius = r.GetMaxRadius();

            // Reset first, so an object culled in an earlier call becomes visible again if it
            // passes now. Flags are compared by equality, not as bits.
            r.StateCulled = false;

            // Culled when the whole sphere lies beyond FarClipZ, or entirely in front of
            // NearClipZ.
            if (cull_flags == CullingFlags.CullZplane || cull_flags == CullingFlags.CullXYZplane) {
                if (((sphere_pos.Z - maxRadius) > cam.FarClipZ) || ((sphere_pos.Z + maxRadius) < cam.NearClipZ)) {
                    r.StateCulled = true;
                    return;
                }
            }

            // The X test runs for a flag value of zero or for CullXYZplane. The half-width limit
            // grows with depth: with viewplane_width 2, ViewingDistance 1 and z 10 the limit is
            // ±10, so a sphere at x 13 with radius 2 (13 - 2 = 11 > 10) is culled.
            if (cull_flags == 0 || cull_flags == CullingFlags.CullXYZplane) {
                float z_theta_view_plane_width = 0.5f * cam.viewplane_width * sphere_pos.Z / cam.ViewingDistance;
                if (((sphere_pos.X - maxRadius) > z_theta_view_plane_width) || ((sphere_pos.X + maxRadius) < -z_theta_view_plane_width)) {
                    r.StateCulled = true;
                    return;
                }
            }

            // The same test on Y, using the view-plane height.
            if (cull_flags == CullingFlags.CullYplane || cull_flags == CullingFlags.CullXYZplane) {
                float z_theta_view_plane_height = 0.5f * cam.viewplane_height * sphere_pos.Z / cam.ViewingDistance;
                if (((sphere_pos.Y - maxRadius) > z_theta_view_plane_height) || ((sphere_pos.Y + maxRadius) < -z_theta_view_plane_height)) {
                    r.StateCulled = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Remove backfaces of object (do not draw it).
        /// </summary>
        /// <param name="r">the 4D object</param>
        /// <param name="cam">the camera</param>
        public static void Remove_Backfaces_Object4D(gbObject4D r, gbCamera4D cam) {
            // Culled objects keep whatever IsBackFace values an earlier call set.
            if (r.StateCulled) {
                return;
            }

            int vindex_0, vindex_1, vindex_2;
            float dp;
            gbPoint4D vtastTMP, vtbsTMP, vtcsTMP;
            gbVector4D a, b, normal, origsToCam;
            gbVertex4D[] vrtTMP;
            gbPoly4D[] trsTMP;
            // Every triangle is tested, active or not, against world-space vertices. A dot product
            // of exactly zero, meaning a face seen edge-on, also counts as a backface.
            for (int i = 0; i < r.PointsTRAN.GetLength(0); i++) {
                vrtTMP = r.PointsTRAN[i];
                trsTMP = r.Triangles[i];
                for (int j = 0; j < trsTMP.Length; j++) {
                    vindex_0 = trsTMP[j].AngleA;
                    vindex_1 = trsTMP[j].AngleB;
                    vindex_2 = trsTMP[j].AngleC;
                    vtastTMP = vrtTMP[vindex_0].v;
                    vtbsTMP = vrtTMP[vindex_1].v;
                    vtcsTMP = vrtTMP[vindex_2].v;

                    // build the vectors
                    // create vector u from p1->p0
                    a = gbPoint4D.Build(vtastTMP, vtbsTMP);
                    // create vector v from p1->p2
                    b = gbPoint4D.Build(vtastTMP, vtcsTMP);
                    // take cross product of u x v to get normal to polygon
                    normal = gbVector4D.CrossProduct(a, b);
                    // build view vector of a sample vertex of poly face to camera
                    origsToCam = gbPoint4D.Build(vtastTMP, cam.Position);
                    // if the normal and the vector from the viewpoint to the point on the plane 
                    // describing the polygon are not opposite directions than the polygon is not 
                    // visible to the viewpoint (it's pointing away from the viewpoint)
                    dp = gbVector4D.DotProduct(normal, origsToCam);
                    // if the poly is not facing the viewpoint it is invisible, hence backface
                    r.Triangles[i][j].IsBackFace = dp <= 0;
                }
            }
        }
        /// <summary>
        /// Convert from 3D camera to perspective coordinates.
        /// </summary>
        /// <param name="r">the 4D object</param>
        /// <param name="cam">the camera object</param>
        public static void Camera_To_Perspective_Object4D(gbObject4D r, gbCamera4D cam) {
            // Skipped for culled objects, which keep their camera-space coordinates.
            if (!r.StateCulled) {
                gbPoint4D h;
                float temp_z;
                for (int i = 0; i < r.PointsORIG.GetLength(0); i++) {
                    gbVertex4D[] vrtTMP = r.PointsTRAN[i];
                    for (int j = 0; j < vrtTMP.GetLength(0); j++) {
                        // x' = d·x / z and y' = d·y·aspect_ratio / z. Z is left as the
                        // camera-space depth that Insert_Object_To_Renderlist filters and sorts
                        // on. For example, d 1, x 5 and z 10 give 0.5.
                        h = new gbPoint4D(vrtTMP[j].v);
                        temp_z = h.Z;
                        vrtTMP[j].v.X = cam.ViewingDistance * h.X / temp_z;
                        vrtTMP[j].v.Y = cam.ViewingDistance * h.Y * cam.aspect_ratio / temp_z;
                    }
                }
                // The three anchors are projected with the same formula, so labels and centres
                // line up with the projected vertices.
                h = new gbPoint4D(r.WorldPositionTRAN);
                temp_z = h.Z;
                r.WorldPositionTRAN.X = cam.ViewingDistance * h.X / temp_z;
                r.WorldPositionTRAN.Y = cam.ViewingDistance * h.Y * cam.aspect_ratio / temp_z;

                h = new gbPoint4D(r.CenterPositionTRAN);
                temp_z = h.Z;
                r.CenterPositionTRAN.X = cam.ViewingDistance * h.X / temp_z;
                r.CenterPositionTRAN.Y = cam.ViewingDistance * h.Y * cam.aspect_ratio / temp_z;

                h = new gbPoint4D(r.LegendPositionTRAN);
                temp_z = h.Z;
                r.LegendPositionTRAN.X = cam.ViewingDistance * h.X / temp_z;
                r.LegendPositionTRAN.Y = cam.ViewingDistance * h.Y * cam.aspect_ratio / temp_z;
            }
        }
        /// <summary>
        /// Convert from perspective coordinates to screen coordinates.
        /// </summary>
        /// <param name="r">the 4D object</param>
        /// <param name="cam">the camera</param>
        public static void Perspective_To_Screen_Object4D(gbObject4D r, gbCamera4D cam) {
            if (!r.StateCulled) {
                gbPoint4D h;
                // precompute due to fact viewport might not be symetric
                float alpha = 0.5f * cam.viewport_width - 0.5f;
                float beta = 0.5f * cam.viewport_height - 0.5f;
                for (int i = 0; i < r.PointsORIG.GetLength(0); i++) {
                    gbVertex4D[] vrtTMP = r.PointsTRAN[i];
                    for (int j = 0; j < vrtTMP.GetLength(0); j++) {
                        h = new gbPoint4D(vrtTMP[j].v);
                        vrtTMP[j].v.X = alpha + alpha * h.X;
                        vrtTMP[j].v.Y = beta - beta * h.Y;
                    }
                }
                h = new gbPoint4D(r.WorldPositionTRAN);
                r.WorldPositionTRAN.X = alpha + alpha * h.X;
                r.WorldPositionTRAN.Y = beta - beta * h.Y;

                h = new gbPoint4D(r.CenterPositionTRAN);
                r.CenterPositionTRAN.X = alpha + alpha * h.X;
                r.CenterPositionTRAN.Y = beta - beta * h.Y;

                h = new gbPoint4D(r.LegendPositionTRAN);
                r.LegendPositionTRAN.X = alpha + alpha * h.X;
                r.LegendPositionTRAN.Y = beta - beta * h.Y;
            }
        }
        /// <summary>
        /// Insert an object's polygon list into polygon render list
        /// </summary>
        /// <param name="r">The object to insert</param>
        /// <param name="rl">The render list to insert into</param>
        public static void Insert_Object_To_Renderlist(gbObject4D r, gbRenderlist rl) {
            // Only objects that are active and visible, and not culled, contribute items.
            if (!r.StateCulled && r.StateActive && r.StateVisible) {
                gbPoly4D[] trsPoly;
                gbLine4D[] linesPoly;
                float zAverage;
                gbVertex4D[] vrtTmpPoly;
                int vindex_1, vindex_2, vindex_3;
                for (int i = 0; i < r.PointsTRAN.GetLength(0); i++) {
                    vrtTmpPoly = r.PointsTRAN[i];
                    // Triangles and Lines share PointsTRAN's group index, so when present they
                    // need a group for every point group.
                    if (r.Triangles.GetLength(0) > 0) {
                        trsPoly = r.Triangles[i];
                        for (int j = 0; j < trsPoly.Length; j++) {
                            // Back faces, clipped triangles and inactive triangles are left out.
                            if (!trsPoly[j].IsBackFace && !trsPoly[j].IsClipped && trsPoly[j].IsActive) {
                                vindex_1 = trsPoly[j].AngleA;
                                vindex_2 = trsPoly[j].AngleB;
                                vindex_3 = trsPoly[j].AngleC;
                                // The depth key is the smallest of the three camera-space z
                                // values: depths 5, 12 and 8 give 5.
                                zAverage = Math.Min(Math.Min(vrtTmpPoly[vindex_1].v.Z, vrtTmpPoly[vindex_2].v.Z), vrtTmpPoly[vindex_3].v.Z);

                                // Items with a key below 1, or at 18000 and above, are dropped.
                                if (zAverage >= 1f && zAverage < 18000f) {
                                    rl.Add(new gbRenderlistItem(trsPoly[j], zAverage));
                                }
                            }
                        }
                    }
                    if (r.Lines.GetLength(0) > 0) {
                        linesPoly = r.Lines[i];
                        for (int j = 0; j < linesPoly.Length; j++) {
                            // Any exception while handling a line is swallowed, and the loop moves
                            // on to the next line.
                            try {
                                if (linesPoly[j].IsActive) {
                                    vindex_1 = linesPoly[j].AngleA;
                                    vindex_2 = linesPoly[j].AngleB;
                                    // Lines use the mean of their two endpoint depths, for example
                                    // 10 and 20 give 15, and are filtered by the same 1 to 18000
                                    // window.
                                    zAverage = (vrtTmpPoly[vindex_1].v.Z + vrtTmpPoly[vindex_2].v.Z) / 2;

                                    if (zAverage >= 1f && zAverage < 18000f) {
                                        rl.Add(new gbRenderlistItem(linesPoly[j], zAverage));
                                    }
                                }
                            } catch (Exception) {
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
