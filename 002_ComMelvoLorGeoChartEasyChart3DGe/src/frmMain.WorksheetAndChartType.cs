/*
 * Keeps the worksheet grid and its dsWorksheet rows in step, moves worksheet values to and from
 * the clipboard, turns a drawn chart into a standalone compiled viewer, and drives the chart type
 * and camera step of the wizard. Each dsWorksheet entry is a WorksheetItem whose val array holds
 * one number per category. The grid has 4 columns before the category columns when countSeries()
 * exceeds 1 and 3 otherwise, and the position label, column sizing and raw paste all subtract that
 * offset. Copy, paste and clear end with AbortGeneration(true, false), most camera and shape
 * handlers with AbortGeneration(false, true), and the field-of-view code sets those flags itself.
 * Camera presets only write field values and the field of view, while range checks run in Next,
 * Previous, Validating and the value-changed handlers.
 */
namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using Com.MelvoLor.GeoChart.Common;

    /// <summary>
    /// Main form
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        // worksheet
        #region Worksheet
        /// <summary>
        /// Updates ordinal numbers and region names in worksheet
        /// </summary>
        private void WorksheetUpdateRegions()
        {
            // The row count is read once, which is enough because the loop only rewrites fields of
            // existing items and never adds or removes rows.
            int countRow = dsWorksheet.Count;
            int i;
            WorksheetItem item;
            string region;

            for (i = 0; i < countRow; i++)
            {
                item = (WorksheetItem)dsWorksheet[i];
                // Ordinal numbers are 1-based and follow the current order of dsWorksheet, so the
                // first row shows 1 and the tenth shows 10.
                item.ordinalNumber = i + 1;
                // regionIDX is used as an index into regions, so every item must hold an index
                // inside that collection; the name looked up there fills the region field.
                region = regions[item.regionIDX].Name;
                // A null, empty or whitespace-only name shows as <n/a>; for example "  " becomes
                // <n/a>, while " North" is kept as it is, untrimmed.
                item.region = (region == null || region.Trim().Length == 0) ? "<n/a>" : region;
            }

            // The item fields were changed directly, so cmWorksheet and then the grid are
            // refreshed for the new values to appear.
            cmWorksheet.Refresh();
            dataGridWorksheet.Refresh();
        }
        /// <summary>
        /// Updates label that shows current position
        /// </summary>
        private void WorksheetUpdatePositionLabel()
        {
            // The grid's row number is used directly as an index into dsWorksheet, which assumes
            // the grid shows the rows in dsWorksheet order.
            int R = (int)dataGridWorksheet.CurrentCell.RowNumber;
            WorksheetItem item = (WorksheetItem)dsWorksheet[R];

            bool blnSeries = countSeries() > 1;

            // These are the leading columns before the first category: 4 when there is more than
            // one series, 3 otherwise.
            int CSOffSet = (blnSeries) ? 4 : 3;
            // C is the category index under the cursor; for example, with two series grid column 6
            // gives category 2, and grid column 1 gives -3, meaning no category.
            int C = (int)dataGridWorksheet.CurrentCell.ColumnNumber - CSOffSet;

            string cat = "";
            string val = "";

            // Only a category cell has a category name and a value; on a leading column both stay
            // empty and the label leaves them out.
            if (C >= 0)
            {
                // categories must hold at least C + 1 entries; a blank category name shows as
                // <n/a> like a blank region.
                cat = (categories[C].Name == null || categories[C].Name.Trim().Length == 0) ? "<n/a>" : categories[C].Name;
                val = Convert.ToString(((WorksheetItem)dsWorksheet[R]).val[C]);
            }

            // Series and region names get the same <n/a> fallback, but they come from the
            // SeriesName and RegionName members, not from the region field set by
            // WorksheetUpdateRegions.
            string ser = (item.SeriesName == null || item.SeriesName.Trim().Length == 0) ? "<n/a>" : item.SeriesName;
            string reg = (item.RegionName == null || item.RegionName.Trim().Length == 0) ? "<n/a>" : item.RegionName;

            // If building the text throws, the label falls back to its bare prefix instead of
            // keeping a stale position.
            try
            {
                if (C >= 0)
                {
                    // Ampersands become "and" because a Label by default reads & as a mnemonic
                    // marker and hides it, so region R&D shows as RandD; the layout is [region,
                    // category, series] = value.
                    lblWorksheetPosition.Text = "Current position: [" + reg.Replace("&", "and") + ", " + cat.Replace("&", "and") + ", " + ser.Replace("&", "and") + "] = " + val;
                }
                else
                {
                    // On a leading column the label shows only region and series, with no value.
                    lblWorksheetPosition.Text = "Current position: [" + reg.Replace("&", "and") + ", " + ser.Replace("&", "and") + "]";
                }
            }
            catch (Exception ex)
            {
                lblWorksheetPosition.Text = "Current position: ";
            }
        }
        /// <summary>
        /// Resize worksheet columns
        /// </summary>
        private void WorksheetAutosizeCells()
        {
            float w;
            int minWidth;
            int maxWidth = 250;
            int j;
            // At most 120 rows are sampled, which bounds the cost on large worksheets; a wider
            // cell further down is cut to the sampled width.
            int countRow = (dsWorksheet.Count > 120) ? 120 : dsWorksheet.Count;
            // Measuring needs a Graphics bound to the grid's window; it is disposed after the
            // loop.
            Graphics g = Graphics.FromHwnd(this.dataGridWorksheet.Handle);
            // GenericTypographic measures text without the padding the default format adds, so the
            // margins added after clamping are the only padding.
            StringFormat f = new StringFormat(StringFormat.GenericTypographic);
            SizeF m;
            bool blnSeries = countSeries() > 1;

            int CSOffSet = (blnSeries) ? 4 : 3;

            // Only the columns of the first table style are sized, so that style must describe the
            // worksheet columns.
            for (int i = 0; i < this.dataGridWorksheet.TableStyles[0].GridColumnStyles.Count; i++)
            {
                w = 0;
                // Leading columns may shrink to 10 pixels, category columns only to 30.
                minWidth = (i < CSOffSet) ? 10 : 30;
                // Sampled rows run from index 1 up to countRow - 1.
                for (j = 1; j < countRow; j++)
                {
                    // Each cell value is turned into text and measured with a wrap width of
                    // maxWidth, so one measurement stays within 250 wide.
                    m = g.MeasureString(dataGridWorksheet[j, i].ToString(), dataGridWorksheet.Font, maxWidth, f);
                    if (m.Width > w)
                    {
                        w = m.Width;
                    }
                }

                // Worked example: a category column whose widest text measures 42 stays 42 after
                // clamping to [30, 250] and gains 50, giving 92; a leading column measuring 4 is
                // raised to 10 and gains 10, giving 20.
                w = (w > maxWidth) ? maxWidth : w;
                w = (w < minWidth) ? minWidth : w;
                w += (i < CSOffSet) ? 10 : 50;
                // The float width is truncated, so 92.7 becomes 92.
                this.dataGridWorksheet.TableStyles[0].GridColumnStyles[i].Width = (int)w;
            }

            g.Dispose();
        }
        /// <summary>
        /// Clears worksheet
        /// </summary>
        /// <param name="startCategoryColumn">start clearing from this column</param>
        private void WorksheetClear(int startCategoryColumn)
        {
            // Every row is cleared from startCategoryColumn up to index 99, a fixed bound that
            // does not depend on the category count, so each val array must hold at least 100
            // entries; startCategoryColumn 3 keeps indices 0 to 2 and zeroes 3 to 99.
            for (int i = 0; i < dsWorksheet.Count; i++)
            {
                for (int j = startCategoryColumn; j < 100; j++)
                {
                    ((WorksheetItem)dsWorksheet[i]).val[j] = 0;
                }
            }
        }
        #endregion

        #region -- dataGridWorksheet

        private void dataGridWorksheet_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // This runs on every cell move, by keyboard or mouse, so the label follows the cursor.
            WorksheetUpdatePositionLabel();
            // Refresh repaints the label at once instead of waiting for the next paint cycle.
            lblWorksheetPosition.Refresh();
        }

        /// <summary>
        /// Handles check boxes in worksheet
        /// </summary>
        private void dataGridWorksheet_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Hit testing maps the release point to a part of the grid, so only a release over a
            // cell does anything.
            DataGrid.HitTestInfo ht = dataGridWorksheet.HitTest(e.X, e.Y);
            try
            {
                if (ht.Type == DataGrid.HitTestType.Cell)
                {
                    // Column 1 holds a bool, and a click flips it (true becomes false) without the
                    // user first entering edit mode.
                    if (ht.Column == 1)
                    {
                        dataGridWorksheet[ht.Row, ht.Column] = !((bool)dataGridWorksheet[ht.Row, ht.Column]);
                        // Mono's bool column writes the value it had when its edit began back on
                        // leaving the grid; its edit is ended without that write.
                        dataGridWorksheet.EndEdit(dataGridWorksheet.TableStyles[0].GridColumnStyles[ht.Column], ht.Row, true);
                    }
                }
            }
            catch (Exception dgMouseUpEx)
            {
                // Any failure here, such as column 1 not holding a bool, is shown with the full
                // exception text and code 10 instead of leaving the event handler.
                MessageBox.Show(dgMouseUpEx.ToString() + " (code: 10)", "Worksheet error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region -- cmdWorksheetCopy
        private void cmdWorksheetCopy_Click(object sender, System.EventArgs e)
        {
            try
            {
                // create a copy of grid on clipboard
                string row = "";
                string gridContent = "";
                // The culture's list separator is read but then replaced by a tab, so copied text
                // always uses tabs, which is the separator paste looks for first.
                string separator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
                WorksheetItem wsItem;
                int countCategories = this.countCategories();
                separator = "\t";

                for (int i = 0; i < dsWorksheet.Count; i++)
                {
                    wsItem = (WorksheetItem)dsWorksheet[i];
                    // Each line starts with the region name, so pasting the text back takes the
                    // by-region path as long as the first name is not a number.
                    row = wsItem.RegionName;
                    // Only the first countCategories entries of val are written; with 3 categories
                    // a row reads North, tab, 1, tab, 2, tab, 3.
                    for (int j = 0; j < countCategories; j++)
                    {
                        row += separator + "" + wsItem.val[j] + "";
                    }
                    // Lines end with Environment.NewLine; paste strips any carriage return, so the
                    // text reads back the same on either line-end style.
                    row += Environment.NewLine;
                    gridContent += row;
                }

                // copy to clipboard
                DataObject d = new DataObject();
                // The text is stored with autoConvert set to true so that other text formats can
                // be derived from it.
                d.SetData(DataFormats.Text, true, gridContent);
                // Passing true keeps the data on the clipboard after this program exits.
                Clipboard.SetDataObject(d, true);
            }
            catch (Exception pasteEx)
            {
                // A failure only warns with code 14; AbortGeneration still runs afterwards, as it
                // does after a successful copy.
                MessageBox.Show("Error copying data to clipboard. (code: 14)", "Paste action result", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            AbortGeneration(true, false);
        }
        #endregion

        #region -- cmdWorksheetPaste
        /// <summary>
        /// Fills the worksheet from the clipboard, in the form cmdWorksheetCopy_Click writes: one
        /// line per row, cells split by tabs or by the list separator. When the first cell is not
        /// a number, every line is taken BY REGION: its first cell names the region and the rest
        /// are its values, the n-th line of a region going to its n-th series. Otherwise the
        /// lines are pasted RAW, their top left at the current cell. Nothing changes unless every
        /// line fits.
        /// </summary>
        private void cmdWorksheetPaste_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A clipboard with no text data yields a null text, which is handled together with
                // the empty case.
                IDataObject clip = Clipboard.GetDataObject();
                string text = clip == null ? null : (string)clip.GetData(DataFormats.Text);
                // With no worksheet, no text or only whitespace, the handler warns and returns
                // before AbortGeneration is reached.
                if (dsWorksheet == null || text == null || text.Trim().Length == 0)
                {
                    MessageBox.Show("There is no text on the clipboard to paste. (code: 15)", "Paste action result", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                // The current culture's list separator is used for any line that contains no tab.
                string listSeparator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
                System.Collections.ArrayList lines = new System.Collections.ArrayList();
                // Carriage returns are removed so both CRLF and LF line ends split on the newline;
                // blank lines are dropped, and the check above ensures at least one line remains,
                // so lines[0] exists.
                foreach (string line in text.Replace("\r", "").Split('\n'))
                {
                    if (line.Trim().Length > 0)
                    {
                        // Each line picks its own separator: a tab if it has one, otherwise the
                        // list separator, so under a culture whose separator is ";" the line
                        // North;1;2 gives three cells. Empty cells are kept and then fail to
                        // parse.
                        lines.Add(line.Split(new string[] { line.IndexOf('\t') >= 0 ? "\t" : listSeparator }, StringSplitOptions.None));
                    }
                }

                // countCategories limits which columns the write loop may touch.
                int countCategories = this.countCategories();
                double dummy;
                // The mode is decided by the first cell of the first line alone, parsed by the
                // current culture: North selects by-region, while 12, or 1,500 in a culture that
                // groups thousands with commas, selects raw.
                bool byRegion = !double.TryParse(((string[])lines[0])[0].Trim(), System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out dummy);
                // Raw paste anchors at the current grid row; by-region paste starts at category 0
                // and finds its rows by name.
                int firstRow = byRegion ? 0 : Math.Max(0, dataGridWorksheet.CurrentCell.RowNumber);
                // The leading-column offset is removed as in WorksheetUpdatePositionLabel, and
                // Math.Max sends a cursor on a leading column to category 0; with one series, grid
                // column 2 gives -1, clamped to 0.
                int firstColumn = byRegion ? 0 : Math.Max(0, dataGridWorksheet.CurrentCell.ColumnNumber - (countSeries() > 1 ? 4 : 3));
                // In by-region mode the first cell is the region name, so the numbers start at
                // cell 1.
                int firstCell = byRegion ? 1 : 0;

                // The rows and values to write, all checked before any is written.
                WorksheetItem[] targets = new WorksheetItem[lines.Count];
                // values is jagged because pasted lines may hold different numbers of cells.
                double[][] values = new double[lines.Count][];
                // seen counts, per region name, how many lines so far named it; that count chooses
                // which of the region's rows a line fills.
                System.Collections.Hashtable seen = new System.Collections.Hashtable();
                for (int i = 0; i < lines.Count; i++)
                {
                    string[] cells = (string[])lines[i];
                    if (byRegion)
                    {
                        string region = cells[0].Trim();
                        // occurrence is the number of earlier lines with this region, and the
                        // incremented count is stored before the search.
                        int occurrence = seen.ContainsKey(region) ? (int)seen[region] : 0;
                        seen[region] = occurrence + 1;
                        // Scanning stops as soon as the line has a target.
                        for (int r = 0; r < dsWorksheet.Count && targets[i] == null; r++)
                        {
                            WorksheetItem item = (WorksheetItem)dsWorksheet[r];
                            // occurrence is only decremented when the name matches, because &&
                            // skips the right side otherwise. With rows A, B, A and two pasted A
                            // lines, the first goes to row 0; the second passes row 0 (1 to 0) and
                            // lands on row 2. Only the pasted name is trimmed, and the comparison
                            // is exact.
                            if (item.RegionName == region && occurrence-- == 0)
                            {
                                targets[i] = item;
                            }
                        }
                        if (targets[i] == null)
                        {
                            // A region with no row, or with more pasted lines than it has rows,
                            // aborts the paste before any value is written.
                            throw new FormatException("line " + (i + 1) + ": the worksheet has no (further) row for region '" + region + "'");
                        }
                    }
                    else if (firstRow + i < dsWorksheet.Count)
                    {
                        // A raw line past the last worksheet row keeps a null target; it is still
                        // parsed, so a bad number there still aborts, but it is never written.
                        targets[i] = (WorksheetItem)dsWorksheet[firstRow + i];
                    }
                    // A line that holds only a region name yields zero values and leaves its row
                    // unchanged.
                    values[i] = new double[cells.Length - firstCell];
                    for (int j = 0; j < values[i].Length; j++)
                    {
                        // Every cell must parse under the current culture, with float syntax and
                        // thousands separators allowed after trimming spaces.
                        if (!double.TryParse(cells[firstCell + j].Trim(), System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out values[i][j]))
                        {
                            // Line and cell numbers in the message are 1-based and count the
                            // region cell, so the first value of a by-region line is cell 2.
                            throw new FormatException("line " + (i + 1) + ", cell " + (firstCell + j + 1) + ": '" + cells[firstCell + j] + "' is not a number");
                        }
                    }
                }

                // Rows and columns beyond the worksheet are left out.
                for (int i = 0; i < lines.Count; i++)
                {
                    // Writing stops at a null target or past the last category; a raw paste of 4
                    // values at category 2 with 5 categories writes categories 2 to 4 and drops
                    // the fourth value.
                    for (int j = 0; targets[i] != null && j < values[i].Length && firstColumn + j < countCategories; j++)
                    {
                        targets[i].val[firstColumn + j] = values[i][j];
                    }
                }
                // Values were written straight into the items, so both views are refreshed to show
                // them.
                cmWorksheet.Refresh();
                dataGridWorksheet.Refresh();
            }
            catch (Exception pasteEx)
            {
                // Lookup and parse failures show their own message with code 15, and
                // AbortGeneration still runs afterwards.
                MessageBox.Show("Error pasting data from clipboard: " + pasteEx.Message + " (code: 15)", "Paste action result", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            AbortGeneration(true, false);
        }
        #endregion

        #region -- smartCh@rt
        /// <summary>
        /// The source of a smartCh@rt program. Its resource chart.tags holds the chart's size;
        /// the names of the regions, categories and series; the values by region, category and
        /// series; then, row by row, runs of pixels with the same region, category and series.
        /// </summary>
        private const string smartChartSource = @"using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// smartCh@rt: the chart, and under the mouse the region, category, series and value there.
/// </summary>
public class SmartChart : Form
{
    static int width, height;
    static string[] regions, categories, series;
    static float[,,] values;
    static short[] regionAt;
    static sbyte[] categoryAt, seriesAt;

    static SmartChart()
    {
        BinaryReader data = new BinaryReader(typeof(SmartChart).Assembly.GetManifestResourceStream(""chart.tags""));
        width = data.ReadInt32();
        height = data.ReadInt32();
        regions = Names(data);
        categories = Names(data);
        series = Names(data);
        values = new float[regions.Length, categories.Length, series.Length];
        for (int r = 0; r < regions.Length; r++)
            for (int c = 0; c < categories.Length; c++)
                for (int s = 0; s < series.Length; s++)
                    values[r, c, s] = data.ReadSingle();
        regionAt = new short[width * height];
        categoryAt = new sbyte[width * height];
        seriesAt = new sbyte[width * height];
        for (int p = 0; p < width * height; )
        {
            int run = data.ReadInt32();
            short region = data.ReadInt16();
            sbyte category = data.ReadSByte(), serie = data.ReadSByte();
            for (; run > 0; run--, p++)
            {
                regionAt[p] = region;
                categoryAt[p] = category;
                seriesAt[p] = serie;
            }
        }
    }

    static string[] Names(BinaryReader data)
    {
        string[] names = new string[data.ReadInt32()];
        for (int i = 0; i < names.Length; i++) names[i] = data.ReadString();
        return names;
    }

    /// <summary>
    /// What the tooltip says at a point of the chart.
    /// </summary>
    public static string Describe(int x, int y)
    {
        if (x < 0 || y < 0 || x >= width || y >= height || regionAt[y * width + x] == -1) return """";
        int r = regionAt[y * width + x], c = categoryAt[y * width + x], s = seriesAt[y * width + x];
        string tip = regions[r];
        if (c != -1) tip = tip + Environment.NewLine + categories[c];
        if (s != -1) tip = tip + Environment.NewLine + series[s];
        if (c != -1 && s != -1) tip = tip + Environment.NewLine + ""Value = "" + values[r, c, s];
        return tip;
    }

    PictureBox picture = new PictureBox();
    ToolTip tip = new ToolTip();

    SmartChart()
    {
        Text = ""smartCh@rt"";
        picture.Image = new Bitmap(Image.FromStream(typeof(SmartChart).Assembly.GetManifestResourceStream(""chart.png"")));
        picture.SizeMode = PictureBoxSizeMode.AutoSize;
        picture.MouseMove += delegate(object sender, MouseEventArgs e) { tip.SetToolTip(picture, Describe(e.X, e.Y)); };
        Controls.Add(picture);
        AutoScroll = true;
        ClientSize = picture.Size;
    }

    [STAThread]
    static void Main()
    {
        Application.Run(new SmartChart());
    }
}
";

        /// <summary>
        /// Compiles into folder, as exeName, a smartCh@rt program of the chart just drawn: it
        /// shows the picture, and on mouse move the tooltip bmpResult_MouseMove shows.
        /// </summary>
        private void CreateSmartChart(Bitmap picture, string folder, string exeName)
        {
            // The picture and tags are written into folder only so they can be embedded, and both
            // are deleted after compiling.
            string pictureFile = System.IO.Path.Combine(folder, "chart.png");
            string tagsFile = System.IO.Path.Combine(folder, "chart.tags");
            // The bitmap is saved as PNG, which the generated program loads from its chart.png
            // resource.
            picture.Save(pictureFile, System.Drawing.Imaging.ImageFormat.Png);
            // The tags layout must match the generated static constructor read for read: two Int32
            // sizes, three name lists each with an Int32 count followed by length-prefixed
            // strings, the values, then the pixel runs. A change on one side needs the same change
            // on the other.
            using (System.IO.BinaryWriter data = new System.IO.BinaryWriter(System.IO.File.Create(tagsFile)))
            {
                // The sizes come from chart, not from picture; the viewer uses them to index its
                // per-pixel arrays with mouse coordinates over the picture, so they need to match
                // the picture's pixel size.
                data.Write(chart.Width);
                data.Write(chart.Height);
                // The same three counts size both the name lists and the value block, with the
                // series count taken from countSeriesFaked.
                int regionCount = countRegions(), categoryCount = countCategories(), seriesCount = countSeriesFaked();
                data.Write(regionCount);
                // Region keys serve as the region names the tooltip shows, and they are also the
                // keys passed to GetData below.
                for (int r = 0; r < regionCount; r++) data.Write(chart.FetchRegionKeyAtGivenIndexPosition(r));
                data.Write(categoryCount);
                for (int c = 0; c < categoryCount; c++) data.Write(chart.FetchCategoryNameAtGivenIndexPosition(c));
                data.Write(seriesCount);
                for (int s = 0; s < seriesCount; s++) data.Write(chart.FetchSeriesNameAtGivenIndexPosition(s));
                // Values go out in region, category, series order with series innermost, which is
                // the order of the viewer's nested loops; 2 regions, 3 categories and 1 series
                // give 6 values. Category and series reach GetData as their index in text form.
                for (int r = 0; r < regionCount; r++)
                    for (int c = 0; c < categoryCount; c++)
                        for (int s = 0; s < seriesCount; s++)
                            data.Write(chart.GetData(chart.FetchRegionKeyAtGivenIndexPosition(r), c.ToString(), s.ToString()));
                // Each pixel row is encoded left to right as runs of equal region, category and
                // series indices; runs never cross a row end, and the viewer fills its arrays in
                // the same row-major order.
                for (int y = 0; y < chart.Height; y++)
                {
                    for (int x = 0; x < chart.Width; )
                    {
                        // info holds the region, category and series indices of the pixel that
                        // starts the run; next is reused for each pixel compared with it.
                        int[] info = chart.GetPixelInfoINDEX(x, y), next;
                        int run = 1;
                        while (x + run < chart.Width && (next = chart.GetPixelInfoINDEX(x + run, y))[0] == info[0] && next[1] == info[1] && next[2] == info[2]) run++;
                        // Each run takes 8 bytes: an Int32 length, an Int16 region, then an SByte
                        // category and an SByte series. The viewer treats region -1 as nothing
                        // under the mouse, and category or series -1 as left out of the tooltip.
                        data.Write(run);
                        data.Write((short)info[0]);
                        data.Write((sbyte)info[1]);
                        data.Write((sbyte)info[2]);
                        // x advances past the whole run, so each pixel of the row is covered by
                        // exactly one run.
                        x += run;
                    }
                }
            }

            // Only the three framework assemblies the generated source uses are referenced, and
            // the program is written to folder combined with exeName.
            CompilerParameters parameters = new CompilerParameters(new string[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll" }, System.IO.Path.Combine(folder, exeName));
            parameters.GenerateExecutable = true;
            // /target:winexe builds a windowed program without a console, and the icon path is
            // quoted so that paths with spaces work.
            parameters.CompilerOptions = "/target:winexe /win32icon:\"" + AppConfiguration.SmartChartIconFilePath + "\"";
            // Both resources are embedded under their file names, chart.png and chart.tags, which
            // are the names the generated code opens.
            parameters.EmbeddedResources.Add(pictureFile);
            parameters.EmbeddedResources.Add(tagsFile);
            // The generated viewer is compiled in this process from the smartChartSource text.
            CompilerResults results = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(parameters, smartChartSource);
            // The temporary files are deleted whether or not compiling succeeded.
            System.IO.File.Delete(pictureFile);
            System.IO.File.Delete(tagsFile);
            if (results.Errors.HasErrors)
            {
                // Only the first compiler error is reported, wrapped in a plain Exception for the
                // caller to handle.
                throw new Exception("smartCh@rt was not compiled: " + results.Errors[0].ErrorText);
            }
        }
        #endregion

        #region -- cmdWorksheetClear
        private void cmdWorksheetClear_Click(object sender, System.EventArgs e)
        {
            // Starting at column 0 zeroes every value of every row; only val entries change.
            this.WorksheetClear(0);
            cmWorksheet.Refresh();
            dataGridWorksheet.Refresh();

            AbortGeneration(true, false);
        }
        #endregion

        // Next/Previous Chart Type Wizard
        #region Next/Previous Chart Type Wizard

        #region -- Chart type selections

        private void pictureBoxTypeCylinder_Click(object sender, System.EventArgs e)
        {
            // Clicking a shape or mode picture checks its radio button, just as clicking the
            // button would.
            this.radioButtonTypeCylinder.Checked = true;
        }

        private void pictureBoxTypeCube_Click(object sender, System.EventArgs e)
        {
            this.radioButtonTypeCube.Checked = true;
        }

        private void pictureBoxTypePie_Click(object sender, System.EventArgs e)
        {
            this.radioButtonTypePie.Checked = true;
        }

        private void pictureBoxDraft_Click(object sender, System.EventArgs e)
        {
            this.radioButtonModeDraft.Checked = true;
        }

        private void pictureBoxNormal_Click(object sender, System.EventArgs e)
        {
            this.radioButtonModeNormal.Checked = true;
        }

        private void pictureBoxPremium_Click(object sender, System.EventArgs e)
        {
            this.radioButtonModePremium.Checked = true;
        }

        #endregion

        #region -- cmdChartTypePrev

        private void cmdChartTypePrev_Click(object sender, System.EventArgs e)
        {
            int err = 0;
            // All seven checks run without stopping at the first failure, so every field shows its
            // current error state; err counts the failing fields.
            err += errorCheckCameraPositionX();

            err += errorCheckCameraPositionY();

            err += errorCheckCameraPositionZ();

            err += errorCheckCameraOrientationX();

            err += errorCheckCameraOrientationY();

            err += errorCheckCameraOrientationZ();

            err += errorCheckLightOrientation();

            if (err == 0)
            {
                // The wizard moves back one tab only when no field is out of range.
                this.tabWizard.SelectedIndex--;
            }
        }
        #endregion

        #region -- cmdChartTypeNext

        private void cmdChartTypeNext_Click(object sender, System.EventArgs e)
        {
            int err = 0;
            err += errorCheckCameraPositionX();

            err += errorCheckCameraPositionY();

            err += errorCheckCameraPositionZ();

            err += errorCheckCameraOrientationX();

            err += errorCheckCameraOrientationY();

            err += errorCheckCameraOrientationZ();

            err += errorCheckLightOrientation();

            if (err == 0)
            {
                // The wizard moves forward one tab only when no field is out of range.
                this.tabWizard.SelectedIndex++;
            }
        }
        #endregion

        #region -- tabChartType

        private void tabChartType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // validate only button is pressed so we can navigate to next step without filling all fields
            if (ClientRectangle.Contains(PointToClient(Cursor.Position)))
            {
                // Cursor.Position is in screen coordinates; PointToClient converts it, so the test
                // is made against the form's client area.
                int err = 0;
                err += errorCheckCameraPositionX();

                err += errorCheckCameraPositionY();

                err += errorCheckCameraPositionZ();

                err += errorCheckCameraOrientationX();

                err += errorCheckCameraOrientationY();

                err += errorCheckCameraOrientationZ();

                err += errorCheckLightOrientation();

                if (err > 0)
                {
                    // Cancelling keeps focus on the chart type tab until the fields are in range.
                    e.Cancel = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Error checking for light orientation (y)
        /// </summary>
        private int errorCheckLightOrientation()
        {
            // The range is inclusive, so -180 and 180 pass and 180.5 fails; greska reports this
            // field, while each camera field has its own error provider.
            if (this.numLightOrientationY.Value > 180 || this.numLightOrientationY.Value < -180)
            {
                this.greska.SetError(this.numLightOrientationY, "Value must be between -180 and 180");
                return 1;
            }
            // An empty message clears the error icon, so a corrected value stops showing the old
            // error.
            this.greska.SetError(this.numLightOrientationY, "");
            return 0;
        }

        /// <summary>
        /// Error checking for camera position (x)
        /// </summary>
        private int errorCheckCameraPositionX()
        {
            // The range is inclusive at ±15000, and a failure returns 1 so that callers can add up
            // failing fields.
            if (this.numCameraPositionX.Value > 15000 || this.numCameraPositionX.Value < -15000)
            {
                this.errorProvider1.SetError(this.numCameraPositionX, "Value must be between -15000 and 15000");
                return 1;
            }
            this.errorProvider1.SetError(this.numCameraPositionX, "");
            return 0;
        }
        /// <summary>
        /// Error checking for camera position (y)
        /// </summary>
        private int errorCheckCameraPositionY()
        {
            if (this.numCameraPositionY.Value > 15000 || this.numCameraPositionY.Value < -15000)
            {
                this.errorProvider2.SetError(this.numCameraPositionY, "Value must be between -15000 and 15000");
                return 1;
            }
            this.errorProvider2.SetError(this.numCameraPositionY, "");
            return 0;
        }
        /// <summary>
        /// Error checking for camera position (z)
        /// </summary>
        private int errorCheckCameraPositionZ()
        {
            if (this.numCameraPositionZ.Value > 15000 || this.numCameraPositionZ.Value < -15000)
            {
                this.errorProvider3.SetError(this.numCameraPositionZ, "Value must be between -15000 and 15000");
                return 1;
            }
            this.errorProvider3.SetError(this.numCameraPositionZ, "");
            return 0;
        }
        /// <summary>
        /// Error checking for camera orientation (x)
        /// </summary>
        private int errorCheckCameraOrientationX()
        {
            // Orientation allows a full turn either way, -360 to 360 inclusive.
            if (this.numCameraOrientationX.Value > 360 || this.numCameraOrientationX.Value < -360)
            {
                this.errorProvider4.SetError(this.numCameraOrientationX, "Value must be between -360 and 360 degrees");
                return 1;
            }
            this.errorProvider4.SetError(this.numCameraOrientationX, "");
            return 0;
        }
        /// <summary>
        /// Error checking for camera orientation (y)
        /// </summary>
        private int errorCheckCameraOrientationY()
        {
            if (this.numCameraOrientationY.Value > 360 || this.numCameraOrientationY.Value < -360)
            {
                this.errorProvider5.SetError(this.numCameraOrientationY, "Value must be between -360 and 360 degrees");
                return 1;
            }
            this.errorProvider5.SetError(this.numCameraOrientationY, "");
            return 0;
        }
        /// <summary>
        /// Error checking for camera orientation (z)
        /// </summary>
        private int errorCheckCameraOrientationZ()
        {
            if (this.numCameraOrientationZ.Value > 360 || this.numCameraOrientationZ.Value < -360)
            {
                this.errorProvider6.SetError(this.numCameraOrientationZ, "Value must be between -360 and 360 degrees");
                return 1;
            }
            this.errorProvider6.SetError(this.numCameraOrientationZ, "");
            return 0;
        }

        private void numCameraPositionX_ValueChanged(object sender, System.EventArgs e)
        {
            // The check runs on each change so the error appears at once, and
            // AbortGeneration(false, true) follows whatever the result.
            errorCheckCameraPositionX();
            AbortGeneration(false, true);
        }

        private void numCameraPositionY_ValueChanged(object sender, System.EventArgs e)
        {
            errorCheckCameraPositionY();
            AbortGeneration(false, true);
        }

        private void numCameraPositionZ_ValueChanged(object sender, System.EventArgs e)
        {
            errorCheckCameraPositionZ();
            AbortGeneration(false, true);
        }

        private void numCameraOrientationX_ValueChanged(object sender, System.EventArgs e)
        {
            errorCheckCameraOrientationX();
            AbortGeneration(false, true);
        }

        private void numCameraOrientationY_ValueChanged(object sender, System.EventArgs e)
        {
            errorCheckCameraOrientationY();
            AbortGeneration(false, true);
        }

        private void numCameraOrientationZ_ValueChanged(object sender, System.EventArgs e)
        {
            errorCheckCameraOrientationZ();
            AbortGeneration(false, true);
        }

        private void trackBarFOV_Scroll(object sender, System.EventArgs e)
        {
            // Scrolling the field of view counts as a change to the chart settings.
            AbortGeneration(false, true);
        }

        private void numLightOrientationY_ValueChanged(object sender, System.EventArgs e)
        {
            errorCheckLightOrientation();
            AbortGeneration(false, true);
        }

        private void radioButtonTypeCylinder_CheckedChanged(object sender, System.EventArgs e)
        {
            // Changing the shape counts as a change to the chart settings, just as a camera change
            // does.
            AbortGeneration(false, true);
        }

        private void radioButtonTypeCube_CheckedChanged(object sender, System.EventArgs e)
        {
            AbortGeneration(false, true);
        }

        private void radioButtonTypePie_CheckedChanged(object sender, System.EventArgs e)
        {
            AbortGeneration(false, true);
        }

        private void trackBarFOV_ValueChanged(object sender, System.EventArgs e)
        {
            // The tooltip shows 1790 divided by the track bar value, rounded to 2 places, so a
            // value of 450 shows 3.98. The division is in float, so a value of 0 gives Infinity
            // rather than an exception.
            this.toolTipPaste.SetToolTip(trackBarFOV, Math.Round((1790 / (float)trackBarFOV.Value), 2).ToString());
            // The flags are set here directly rather than through AbortGeneration:
            // changedWorksheetData is marked, and blnResultAbort becomes true only while a
            // generation is running.
            this.changedWorksheetData = true;
            this.blnResultAbort = this.blnResultGenerating;
        }

        /// <summary>
        /// Sets the fovvalue.
        /// </summary>
        /// <param name="val">The val.</param>
        public void SetFOVvalue(float val)
        {
            // The track bar holds tenths, so 45.5 becomes 455, and the cast truncates, so 45.57
            // also becomes 455; a result outside the track bar's range makes the setter throw.
            this.trackBarFOV.Value = (int)(val * 10);
            this.toolTipPaste.SetToolTip(trackBarFOV, Math.Round((1790 / (float)trackBarFOV.Value), 2).ToString());
            this.changedWorksheetData = true;
            this.blnResultAbort = this.blnResultGenerating;
        }

        /// <summary>
        /// Gets the fovvalue.
        /// </summary>
        public float GetFOVvalue()
        {
            // This is the reverse of SetFOVvalue: 455 gives 45.5, so a value read back is cut to
            // one decimal.
            return (this.trackBarFOV.Value / 10f);
        }

        /// <summary>
        /// Middle left (custom distance) = [z, y, 0]/[x, 90, 0]
        /// </summary>
        private void cmdCamFML_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = chart.Camera.DefaultPosition;
            // Side preset: the default Z distance becomes the X position and Z is 0, which keeps
            // the camera at the default distance on the side, with Y orientation 90.
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = chart.Camera.DefaultFieldOfView;

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = (Decimal)(float)defaultCameraPosition.Z;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = 0;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = 90;
            this.numCameraOrientationZ.Value = 0;

            // The field of view goes back to the default along with position and orientation.
            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Bottom middle (custom distance) = [0, y, z]/[x, y, 0]
        /// </summary>
        private void cmdCamFBM_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = chart.Camera.DefaultPosition;
            // The default view centred: the default position with X forced to 0, and the default U
            // and V orientation.
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = chart.Camera.DefaultFieldOfView;

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = 0;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = (Decimal)(float)defaultCameraPosition.Z;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = (Decimal)(float)defaultCameraOrientation.V;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Middle right (custom distance) = [-z, y, 0]/[x, -90, 0]
        /// </summary>
        private void cmdCamFMR_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = chart.Camera.DefaultPosition;
            // This mirrors the middle left preset: the negated Z distance becomes X and the Y
            // orientation is -90.
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = chart.Camera.DefaultFieldOfView;

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = -(Decimal)(float)defaultCameraPosition.Z;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = 0;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = -90;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Top middle (custom distance) = [0, y, -z]/[x, 180, 0]
        /// </summary>
        private void cmdCamFTM_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = chart.Camera.DefaultPosition;
            // The camera moves to the far side, with Z negated and Y orientation 180.
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = chart.Camera.DefaultFieldOfView;

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = 0;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = -(Decimal)(float)defaultCameraPosition.Z;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = 180;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Front top left (custom distance) = [s, y, -s]/[x, 135, 0], s = z * sin(45)
        /// </summary>
        private void cmdCamFTL_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = chart.Camera.DefaultPosition;
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = chart.Camera.DefaultFieldOfView;

            // s = sin(45°)·Z ≈ 0.7071·Z is placed on both X and Z so the horizontal distance stays
            // Z; Z = 1000 gives X = 707.1 and Z = -707.1, and √(707.1² + 707.1²) ≈ 1000.
            Decimal X = Convert.ToDecimal(Math.Sin((Math.PI / 4)) * defaultCameraPosition.Z);

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = X;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = -X;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            // A Y orientation of 135 lies halfway between the side preset (90) and the far preset
            // (180), matching the diagonal position.
            this.numCameraOrientationY.Value = 135;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Front bottom left (custom distance) = [s, y, s]/[x, 45, 0], s = z * sin(45)
        /// </summary>
        private void cmdCamFBL_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = chart.Camera.DefaultPosition;
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = chart.Camera.DefaultFieldOfView;

            // Both coordinates are positive here and the Y orientation is 45, halfway between the
            // default view and the side preset.
            Decimal X = Convert.ToDecimal(Math.Sin((Math.PI / 4)) * defaultCameraPosition.Z);

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = X;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = X;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = 45;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Front top right (custom distance) = [-s, y, -s]/[x, -135, 0], s = z * sin(45)
        /// </summary>
        private void cmdCamFTR_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = chart.Camera.DefaultPosition;
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = chart.Camera.DefaultFieldOfView;

            // Both coordinates are negated, with Y orientation -135, mirroring the front top left
            // preset.
            Decimal X = Convert.ToDecimal(Math.Sin((Math.PI / 4)) * defaultCameraPosition.Z);

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = -X;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = -X;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = -135;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Front bottom right (custom distance) = [-s, y, s]/[x, -45, 0], s = z * sin(45)
        /// </summary>
        private void cmdCamFBR_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = chart.Camera.DefaultPosition;
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = chart.Camera.DefaultFieldOfView;

            // X is negated and Z kept, with Y orientation -45, mirroring the front bottom left
            // preset.
            Decimal X = Convert.ToDecimal(Math.Sin((Math.PI / 4)) * defaultCameraPosition.Z);

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = -X;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = X;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = -45;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Near bottom middle (min distance) = [0, y, z]/[x, y, 0]
        /// </summary>
        private void cmdCamNBM_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = new Point3D(chart.Camera.DefaultPosition.X * this.camPresetNearFactor, chart.Camera.DefaultPosition.Y * this.camPresetNearFactor, chart.Camera.DefaultPosition.Z * this.camPresetNearFactor);
            // Near presets scale all three default coordinates by camPresetNearFactor (a factor of
            // 0.5 halves the distance) and use camPresetNearFOV instead of the default field of
            // view.
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = camPresetNearFOV;

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = 0;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = (Decimal)(float)defaultCameraPosition.Z;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = (Decimal)(float)defaultCameraOrientation.V;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Near bottom left (min distance) = [s, y, s]/[x, 45, 0], s = z * sin(45)
        /// </summary>
        private void cmdCamNBL_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = new Point3D(chart.Camera.DefaultPosition.X * this.camPresetNearFactor, chart.Camera.DefaultPosition.Y * this.camPresetNearFactor, chart.Camera.DefaultPosition.Z * this.camPresetNearFactor);
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = camPresetNearFOV;

            // s comes from the already scaled Z, so the diagonal keeps the near distance.
            Decimal X = Convert.ToDecimal(Math.Sin((Math.PI / 4)) * defaultCameraPosition.Z);

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = X;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = X;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = 45;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Near middle left (min distance) = [z, y, 0]/[x, 90, 0]
        /// </summary>
        private void cmdCamNML_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = new Point3D(chart.Camera.DefaultPosition.X * this.camPresetNearFactor, chart.Camera.DefaultPosition.Y * this.camPresetNearFactor, chart.Camera.DefaultPosition.Z * this.camPresetNearFactor);
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = camPresetNearFOV;

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = (Decimal)(float)defaultCameraPosition.Z;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = 0;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = 90;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Near top left (min distance) = [s, y, -s]/[x, 135, 0], s = z * sin(45)
        /// </summary>
        private void cmdCamNTL_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = new Point3D(chart.Camera.DefaultPosition.X * this.camPresetNearFactor, chart.Camera.DefaultPosition.Y * this.camPresetNearFactor, chart.Camera.DefaultPosition.Z * this.camPresetNearFactor);
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = camPresetNearFOV;

            Decimal X = Convert.ToDecimal(Math.Sin((Math.PI / 4)) * defaultCameraPosition.Z);

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = X;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = -X;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = 135;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Near top middle (min distance) = [0, y, -z]/[x, 180, 0]
        /// </summary>
        private void cmdCamNTM_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = new Point3D(chart.Camera.DefaultPosition.X * this.camPresetNearFactor, chart.Camera.DefaultPosition.Y * this.camPresetNearFactor, chart.Camera.DefaultPosition.Z * this.camPresetNearFactor);
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = camPresetNearFOV;

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = 0;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = -(Decimal)(float)defaultCameraPosition.Z;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = 180;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Near top right (min distance) = [-s, y, -s]/[x, -135, 0], s = z * sin(45)
        /// </summary>
        private void cmdCamNTR_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = new Point3D(chart.Camera.DefaultPosition.X * this.camPresetNearFactor, chart.Camera.DefaultPosition.Y * this.camPresetNearFactor, chart.Camera.DefaultPosition.Z * this.camPresetNearFactor);
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = camPresetNearFOV;

            Decimal X = Convert.ToDecimal(Math.Sin((Math.PI / 4)) * defaultCameraPosition.Z);

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = -X;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = -X;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = -135;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Near middle right (min distance) = [-z, y, 0]/[x, -90, 0]
        /// </summary>
        private void cmdCamNMR_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = new Point3D(chart.Camera.DefaultPosition.X * this.camPresetNearFactor, chart.Camera.DefaultPosition.Y * this.camPresetNearFactor, chart.Camera.DefaultPosition.Z * this.camPresetNearFactor);
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = camPresetNearFOV;

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = -(Decimal)(float)defaultCameraPosition.Z;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = 0;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = -90;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Near bottom right (min distance) = [-s, y, s]/[x, -45, 0], s = z * sin(45)
        /// </summary>
        private void cmdCamNBR_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = new Point3D(chart.Camera.DefaultPosition.X * this.camPresetNearFactor, chart.Camera.DefaultPosition.Y * this.camPresetNearFactor, chart.Camera.DefaultPosition.Z * this.camPresetNearFactor);
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            float defaultCameraFOV = camPresetNearFOV;

            Decimal X = Convert.ToDecimal(Math.Sin((Math.PI / 4)) * defaultCameraPosition.Z);

            /* Step 1 - camera position */
            this.numCameraPositionX.Value = -X;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = X;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = (Decimal)(float)defaultCameraOrientation.U;
            this.numCameraOrientationY.Value = -45;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Center (no distance change) = [0, y, 0]/[90, 0, 0]
        /// </summary>
        private void cmdCamC_Click(object sender, System.EventArgs e)
        {
            /* Get camera defaults */
            Point3D defaultCameraPosition = new Point3D(chart.Camera.DefaultPosition.X, chart.Camera.DefaultPosition.Y, chart.Camera.DefaultPosition.Z);
            Vector3D defaultCameraOrientation = chart.Camera.DefaultOrientation;
            // The field of view is doubled and capped at 120, so a default of 45 gives 90 and a
            // default of 70 gives 120.
            float defaultCameraFOV = (float)Math.Min(chart.Camera.DefaultFieldOfView * 2, 120f);


            /* Step 1 - camera position */
            this.numCameraPositionX.Value = 0;
            this.numCameraPositionY.Value = (Decimal)(float)defaultCameraPosition.Y;
            this.numCameraPositionZ.Value = 0;
            /* Step 1 - camera orientation */
            this.numCameraOrientationX.Value = 90;
            this.numCameraOrientationY.Value = 0;
            this.numCameraOrientationZ.Value = 0;

            SetFOVvalue(defaultCameraFOV);
        }

        /// <summary>
        /// Clears wizard support for chart type
        /// </summary>
        private void helpCTclear()
        {
            // This leaves the help panel as the leave handlers do: no picture and no text.
            this.picWizardStepCTMonitor.Image = null;
            this.txtWizardSupportCT.Text = "";
        }

        private void pictureBoxTypeCylinder_MouseEnter(object sender, System.EventArgs e)
        {
            // Cylinder help uses image 0 of imageListHelp2 and cube help uses image 1, so the list
            // must hold at least two images.
            this.picWizardStepCTMonitor.Image = this.imageListHelp2.Images[0];
            this.txtWizardSupportCT.Text = "Shape used to draw chart for every region.";
        }

        private void pictureBoxTypeCylinder_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving clears the help panel the same way helpCTclear does.
            this.picWizardStepCTMonitor.Image = null;
            this.txtWizardSupportCT.Text = "";
        }

        private void radioButtonTypeCylinder_Enter(object sender, System.EventArgs e)
        {
            // Focus entering the radio button shows the same help as hovering, so keyboard users
            // see it too.
            this.picWizardStepCTMonitor.Image = this.imageListHelp2.Images[0];
            this.txtWizardSupportCT.Text = "Shape used to draw chart for every region.";
        }

        private void radioButtonTypeCylinder_Leave(object sender, System.EventArgs e)
        {
            this.picWizardStepCTMonitor.Image = null;
            this.txtWizardSupportCT.Text = "";
        }

        private void radioButtonTypeCylinder_MouseEnter(object sender, System.EventArgs e)
        {
            this.picWizardStepCTMonitor.Image = this.imageListHelp2.Images[0];
            this.txtWizardSupportCT.Text = "Shape used to draw chart for every region.";
        }

        private void radioButtonTypeCylinder_MouseLeave(object sender, System.EventArgs e)
        {
            this.picWizardStepCTMonitor.Image = null;
            this.txtWizardSupportCT.Text = "";
        }

        private void pictureBoxTypeCube_MouseEnter(object sender, System.EventArgs e)
        {
            // The cube uses image 1, with the same text as the cylinder.
            this.picWizardStepCTMonitor.Image = this.imageListHelp2.Images[1];
            this.txtWizardSupportCT.Text = "Shape used to draw chart for every region.";
        }

        private void pictureBoxTypeCube_MouseLeave(object sender, System.EventArgs e)
        {
            this.picWizardStepCTMonitor.Image = null;
            this.txtWizardSupportCT.Text = "";
        }

        private void radioButtonTypeCube_MouseEnter(object sender, System.EventArgs e)
        {
            this.picWizardStepCTMonitor.Image = this.imageListHelp2.Images[1];
            this.txtWizardSupportCT.Text = "Shape used to draw chart for every region.";
        }
        #endregion
    }
}
