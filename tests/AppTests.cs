/*
 * Drives the whole wizard end to end under xUnit. Each test gets a fresh instance, so the
 * constructor loads the user configuration, accepts the preselected map through frmWelcome and
 * shows a new frmMain; Dispose then tears the form down. Helpers reach private members by
 * reflection, press buttons and pump messages with Application.DoEvents so that handlers run
 * before the asserts. Modal dialogs go through OnDialog, whose timer acts on the new window from
 * inside the dialog's own loop. Clicks that must arrive as genuine input go through xdotool, and
 * picture tests poll the form's generating flag until the chart is drawn.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.MelvoLor.GeoChart.Common;
using Com.MelvoLor.GeoChart.EasyChart3DGeo;
using Com.MelvoLor.GeoChart.GENERIC;
using Xunit;

namespace EasyChart3DGeo.Tests
{
    /// <summary>
    /// The wizard's steps and dialogs, driven as a user drives them.
    /// </summary>
    public class AppTests : IDisposable
    {
        /// <summary>
        /// Tab indexes of tabWizard, used by Step and GetTabRect.
        /// </summary>
        private const int Titles = 0, Worksheet = 1, ChartType = 2, ChartSettings = 3, Preview = 4, Distribution = 5;

        internal frmMain form;

        /// <summary>
        /// The wizard as Main builds it: the user's settings, the map chosen in frmWelcome, the
        /// chart of that map and frmMain, shown.
        /// </summary>
        public AppTests()
        {
            // Starts from Initialazing, as at program start; the welcome form's OK then moves the
            // state to Ready.
            AppRuntime.ApplicationWorkingState = ApplicationWorkingState.Initialazing;
            AppConfiguration config = new AppConfiguration();
            config.LoadUserConfiguration(AppConfiguration.ConfigurationFilesPath + @"\AppCfgL.MelvoLor");
            // Baseline options every test starts from: no progress log while drawing, and rotation
            // on, which OptionsAreKeptOnOK expects to find checked.
            AppConfiguration.PreviewResultGenerationProgress = false;
            AppConfiguration.RotateChartsTowardsCamera = true;
            frmWelcome welcome = new frmWelcome();
            welcome.Show();
            Application.DoEvents();
            // Accepts whichever map the welcome list preselected; PickingAMapOpensTheWizardOnIt
            // expects it to be Demoland. Its FilePath is then read back from AppRuntime.
            welcome.cmdOK.PerformClick();
            // The metadata and an 800 by 600 chart are placed on frmMain's static fields before
            // the form is created.
            frmMain.mdc = new GeoChartMetadata();
            frmMain.mdc.InitGeoChartMetadata(AppRuntime.ActiveChartInfo.FilePath);
            frmMain.chart = new CommonGeoChart(frmMain.mdc, 800, 600);
            form = new frmMain();
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        internal T Field<T>(string name)
        {
            // Reads a field of frmMain by name, public or not, so designer-private controls such
            // as error providers and tool tips can be inspected. An unknown name makes GetField
            // return null, and the call then throws.
            return (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }

        internal void Click(string button)
        {
            // DoEvents after PerformClick lets messages the click posted be handled before the
            // caller asserts.
            Field<Button>(button).PerformClick();
            Application.DoEvents();
        }

        internal void Step(int index)
        {
            // Moves to a step without pressing Next, then pumps messages so the tab's handlers
            // run.
            form.tabWizard.SelectedIndex = index;
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks the middle of bounds, in control's coordinates, through the X server (Debian's
        /// xdotool), so that the click comes to the program as a user's click does.
        /// </summary>
        internal static void UserClick(Control control, Rectangle bounds)
        {
            // Bounds are in the control's client coordinates, and PointToScreen turns their centre
            // into the screen point xdotool needs; for example, bounds (10, 20, 40, 16) give
            // client point (30, 28). WaitForExit only waits for xdotool itself, so the program may
            // handle the click later.
            Point at = control.PointToScreen(new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2));
            System.Diagnostics.Process.Start("xdotool", "mousemove " + at.X + " " + at.Y + " click 1").WaitForExit();
        }

        /// <summary>
        /// Runs act on the modal window that open shows, once it is up, and returns that window.
        /// </summary>
        internal static Form OnDialog(Action open, Action<Form> act)
        {
            Form dialog = null;
            // Forms already open are recorded, so the dialog is recognised as the first visible
            // form missing from this list.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Timer timer = new Timer();
            timer.Interval = 50;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop in which open blocks.
            timer.Tick += delegate
            {
                Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                // The dialog==null check, together with Stop before act, makes act run once even
                // if act pumps messages and another tick arrives.
                if (shown != null && dialog == null)
                {
                    dialog = shown;
                    timer.Stop();
                    act(shown);
                }
            };
            timer.Start();
            // When the dialog is modal this call blocks until it closes, so act must close it, for
            // example by OK, Cancel or Close.
            open();
            timer.Stop();
            timer.Dispose();
            // Fails the test when open showed no new window.
            Assert.NotNull(dialog);
            return dialog;
        }

        /// <summary>
        /// Enters the Preview step and waits until the picture is drawn.
        /// </summary>
        internal Bitmap ShowPreview()
        {
            Step(Preview);
            WaitForPicture();
            return (Bitmap)form.bmpResultBackscr;
        }

        internal void WaitForPicture()
        {
            // Polls for at most two minutes; if drawing is still going on after that, the caller
            // asserts on an unfinished picture instead of hanging.
            DateTime end = DateTime.Now.AddMinutes(2);
            while (form.blnResultGenerating && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // One more pump handles the messages posted as drawing ended.
            Application.DoEvents();
        }

        internal WorksheetItem Row(int index)
        {
            return (WorksheetItem)form.dsWorksheet[index];
        }

        [Fact]
        public void PickingAMapOpensTheWizardOnIt()
        {
            Assert.Contains("(Demoland)", form.Text);
            Assert.Equal(5, form.regions.Length);
            Assert.Contains(form.regions, r => r.Name == "Northland" && r.key == "NOR");
            Assert.Equal("DEMOLAND", AppConfiguration.RunningChartID);
        }

        [Fact]
        public void ClosingTheWelcomeScreenEndsTheProgram()
        {
            // Reset because the constructor's OK already made the state Ready; closing without OK
            // must then give Finishing.
            AppRuntime.ApplicationWorkingState = ApplicationWorkingState.Initialazing;
            frmWelcome welcome = new frmWelcome();
            welcome.Show();
            Application.DoEvents();
            welcome.Close();
            Assert.Equal(ApplicationWorkingState.Finishing, AppRuntime.ApplicationWorkingState);
        }

        [Fact]
        public void OptionsAreKeptOnOK()
        {
            // The rotate box starts checked because the constructor turned that option on.
            OnDialog(() => Click("cmdProgramOptions"), dialog =>
            {
                frmProgramOptions options = (frmProgramOptions)dialog;
                Assert.True(options.checkBoxRotateChartsTowardsCamera.Checked);
                options.checkBoxRotateChartsTowardsCamera.Checked = false;
                options.checkBoxPreviewProgress.Checked = true;
                options.cmdOK.PerformClick();
            });
            Assert.False(AppConfiguration.RotateChartsTowardsCamera);
            Assert.True(AppConfiguration.PreviewResultGenerationProgress);

            ShowPreview();
            // The cleared option shows up on the chart's regions once the preview has been drawn.
            Assert.False(frmMain.chart.Regions.Chart.AutoRotateTowardsCamera);
        }

        [Fact]
        public void ABadManualYRangeKeepsTheTitlesStep()
        {
            // A minimum of 50 with a maximum of 20 is an inverted range, so Next is refused and
            // the error sits on the maximum box. Raising the maximum to 250 lets Next through, and
            // the preview uses the range 50 to 250.
            form.rdbYaxisRangeManual.Checked = true;
            form.numYaxisRangeManualMinimum.Value = 50;
            form.numYaxisRangeManualMaximum.Value = 20;
            Click("cmdTitlesNext");
            Assert.Equal(Titles, form.tabWizard.SelectedIndex);
            Assert.Equal("Maximum value must be greater than minimum value.", Field<ErrorProvider>("errorProviderYvalues").GetError(form.numYaxisRangeManualMaximum));

            form.numYaxisRangeManualMaximum.Value = 250;
            Click("cmdTitlesNext");
            Assert.Equal(Worksheet, form.tabWizard.SelectedIndex);

            ShowPreview();
            Assert.Equal(250f, frmMain.chart.AxisY.GridMaximumValue);
            Assert.Equal(50f, frmMain.chart.AxisY.GridMinimumValue);
        }

        [Fact]
        public void TitlesCategoriesAndSeriesReachTheChart()
        {
            // Category 3 and series 1 are renamed in the form's own arrays; the preview carries
            // these names to the chart, which has four categories and two series.
            form.txtChartTitle.Text = "Drinks by region";
            form.categories[3].Name = "Tea";
            form.series[1].Name = "2027";
            ShowPreview();

            Assert.Equal("Drinks by region", frmMain.chart.Title.Text);
            Assert.Equal(4, frmMain.chart.Categories.Count);
            Assert.Equal(2, frmMain.chart.Series.Count);
            Assert.Equal("Tea", frmMain.chart.FetchCategoryNameAtGivenIndexPosition(3));
            Assert.Equal("2027", frmMain.chart.FetchSeriesNameAtGivenIndexPosition(1));
        }

        [Fact]
        public void RegionNamesAreChangedInTheirDialog()
        {
            // Regions are found by their original name, so renaming Midvale keeps its key MID.
            OnDialog(() => Click("cmdTitlesRegions"), dialog =>
            {
                frmRegionsCustomizeNames names = (frmRegionsCustomizeNames)dialog;
                Assert.Equal("Northland", names.c_regions.First(r => r.NameOriginal == "Northland").Name);
                names.c_regions.First(r => r.NameOriginal == "Midvale").Name = "Middle Vale";
                names.cmdOK.PerformClick();
            });
            Assert.Contains(form.regions, r => r.Name == "Middle Vale" && r.key == "MID");
        }

        [Fact]
        public void TheRegionTitleTemplateIsChosenInItsDialog()
        {
            Assert.Equal("#REGION_NAME#", form.txtRegionsTitle.Text);
            OnDialog(() => Click("cmdRegionsTitleChooseTemplate"), dialog =>
            {
                frmRegionsTitleChooseTemplate template = (frmRegionsTitleChooseTemplate)dialog;
                Assert.True(template.radioButtonRegionCustomName.Checked);
                template.radioButtonRegionTitleCustom.Checked = true;
                template.txtRegionTitleCustom.Text = "#REGION_NAME# (#REGION_ID#)";
                template.cmdOK.PerformClick();
            });
            Assert.Equal("#REGION_NAME# (#REGION_ID#)", form.txtRegionsTitle.Text);
        }

        [Fact]
        public void LoadAndSaveAnswerWithTheDemoNotice()
        {
            // Load and Save each answer with a notice window, which is closed at once so that only
            // its caption is checked.
            Form load = OnDialog(() => Click("cmdTitlesLoad"), dialog => dialog.Close());
            Form save = OnDialog(() => Click("cmdTitlesSave"), dialog => dialog.Close());
            Assert.Equal("DEMO Limited functionality", load.Text);
            Assert.Equal("DEMO Limited functionality", save.Text);
        }

        [Fact]
        public void WorksheetValuesAreCopiedClearedAndPastedBackByRegion()
        {
            Step(Worksheet);
            // Row 4's value is read before Copy so it can be compared after Clear has zeroed the
            // sheet and Paste has restored it.
            Row(0).val[1] = 123.5;
            double other = Row(4).val[2];
            Click("cmdWorksheetCopy");
            Click("cmdWorksheetClear");
            Assert.Equal(0, Row(0).val[1]);
            Assert.Equal(0, Row(4).val[2]);

            Click("cmdWorksheetPaste");
            Assert.Equal(123.5, Row(0).val[1]);
            Assert.Equal(other, Row(4).val[2]);
        }

        [Fact]
        public void RawPasteFillsFromTheCurrentCellAndTextIsRefused()
        {
            Step(Worksheet);
            // Columns: number, show, region, then one per category.
            form.dataGridWorksheet.CurrentCell = new DataGridCell(2, 4);
            // The current cell is row 2, column 4, which is the second category column, so the val
            // index is the column minus 3. The 2 by 2 block therefore fills val[1] and val[2] of
            // rows 2 and 3.
            Clipboard.SetDataObject("7\t8\r\n9\t10\r\n", true);
            Click("cmdWorksheetPaste");
            Assert.Equal(new double[] { 7, 8, 9, 10 }, new[] { Row(2).val[1], Row(2).val[2], Row(3).val[1], Row(3).val[2] });

            // A line that names its row's region but holds a non-number is refused as a whole: a
            // message window appears, and row 2 keeps the 7 pasted before.
            Clipboard.SetDataObject(form.regions[Row(2).regionIDX].Name + "\t1\tmany\r\n", true);
            Form refused = OnDialog(() => Click("cmdWorksheetPaste"), dialog => dialog.Close());
            Assert.Equal("Paste action result", refused.Text);
            Assert.Equal(7, Row(2).val[1]);
        }

        [Fact]
        public void AHiddenRegionIsHiddenInTheChart()
        {
            Step(Worksheet);
            // The second row's Show box, then the Preview tab, each clicked as a user clicks them.
            UserClick(form.dataGridWorksheet, form.dataGridWorksheet.GetCellBounds(1, 1));
            UserClick(form.tabWizard, form.tabWizard.GetTabRect(Preview));
            // The xdotool click reaches the program asynchronously, so messages are pumped for up
            // to ten seconds until the Preview tab is selected.
            for (DateTime end = DateTime.Now.AddSeconds(10); form.tabWizard.SelectedIndex != Preview && DateTime.Now < end; ) Application.DoEvents();
            WaitForPicture();
            // Chart regions are looked up by the key of each row's regionIDX; only the clicked
            // row's region ends up hidden.
            Assert.False(frmMain.chart.Region[form.regions[Row(1).regionIDX].key].Visible);
            Assert.True(frmMain.chart.Region[form.regions[Row(0).regionIDX].key].Visible);
        }

        [Fact]
        public void TheChartTypeStepSetsShapeCameraAndLight()
        {
            Step(ChartType);
            form.radioButtonTypeCube.Checked = true;
            form.numCameraPositionY.Value = 900;
            form.numLightOrientationY.Value = 30;
            ShowPreview();
            Assert.Equal(ChartTypes.Cubes, frmMain.chart.ChartType);
            Assert.Equal(900f, frmMain.chart.Camera.Position.Y);
            // The light's V angle is compared to one decimal place.
            Assert.Equal(30f, frmMain.chart.Light.Orientation.V, 1);
        }

        [Fact]
        public void EachOfTheCameraPresetsPutsTheCameraElsewhere()
        {
            Step(ChartType);
            // Every frmMain field whose name starts with cmdCam is taken as a preset button; there
            // must be 17 of them.
            string[] presets = typeof(frmMain).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(f => f.Name.StartsWith("cmdCam")).Select(f => f.Name).ToArray();
            Assert.Equal(17, presets.Length);
            // The query is lazy, so the clicks happen only when Count enumerates it. Distinct over
            // the six camera numbers, joined into one string, shows that each preset gives its own
            // camera.
            var cameras = presets.Select(preset =>
            {
                Click(preset);
                return string.Join(" ", form.numCameraPositionX.Value, form.numCameraPositionY.Value, form.numCameraPositionZ.Value,
                    form.numCameraOrientationX.Value, form.numCameraOrientationY.Value, form.numCameraOrientationZ.Value);
            }).Distinct();
            Assert.Equal(17, cameras.Count());

            Click("cmdCamC");
            ShowPreview();
            Assert.Equal(90f, frmMain.chart.Camera.Orientation.U);
        }

        [Fact]
        public void TheChartSettingsStepSetsQualityGapsAndProportionsWithinTheDemoSize()
        {
            Step(ChartSettings);
            form.radioButtonModeDraft.Checked = true;
            form.numColumnGapWidth.Value = 20;
            form.checkBoxLockDepthToWidth.Checked = false;
            // With depth unlocked from width, a track bar value of 150 appears on the chart as a
            // depth percentage of 15.
            form.trackBarRegionsChartRelativeDepth.Value = 150;
            // The 800 by 600 choice is disabled, and the drawn chart comes out at 1024 by 768.
            Assert.False(form.radioButtonRes800_600.Enabled);
            ShowPreview();

            Assert.Equal(RenderingQualityTypes.DraftQuality, frmMain.chart.RenderingQuality);
            Assert.Equal(20f, frmMain.chart.Regions.Chart.GapWidthPercentage);
            Assert.Equal(15f, frmMain.chart.AxisZ.DepthPercentage);
            Assert.Equal(new Size(1024, 768), new Size(frmMain.chart.Width, frmMain.chart.Height));
        }

        [Fact]
        public void TitleAndLegendDialogsStyleTheChart()
        {
            Step(ChartSettings);
            // Hiding the title in its dialog still copies the typed text back to the Titles step's
            // box.
            OnDialog(() => Click("cmdChartSettingsTitle"), dialog =>
            {
                frmChartSettingsTitle title = (frmChartSettingsTitle)dialog;
                title.txtTitle.Text = "Sales";
                title.radioButtonTitleHiden.Checked = true;
                title.cmdOK.PerformClick();
            });
            OnDialog(() => Click("cmdChartSettingsLegend"), dialog =>
            {
                frmChartSettingsLegend legend = (frmChartSettingsLegend)dialog;
                legend.SetColumns(2);
                legend.cmdOK.PerformClick();
            });
            Form background = OnDialog(() => Click("cmdChartSettingsBackground"), dialog => dialog.Close());

            Assert.Equal("Sales", form.txtChartTitle.Text);
            Assert.False(frmMain.chart.Title.Visible);
            Assert.Equal(2, frmMain.chart.Legend.ColumnCount);
            Assert.Equal("DEMO Limited functionality", background.Text);
        }

        [Fact]
        public void RegionAndChartDialogsChangeEachRegion()
        {
            Step(ChartSettings);
            OnDialog(() => Click("cmdChartSettingsRegions"), dialog =>
            {
                frmRegionsCustomizeRegions regions = (frmRegionsCustomizeRegions)dialog;
                // Only region 0's height and chart 1's visibility are changed; region 2 checks
                // that the other charts stay visible.
                regions.regions[0].height = 80;
                regions.cmdOK.PerformClick();
            });
            OnDialog(() => Click("cmdChartSettingsCharts"), dialog =>
            {
                frmRegionsCustomizeCharts charts = (frmRegionsCustomizeCharts)dialog;
                charts.charts[1].chartVisible = false;
                charts.cmdOK.PerformClick();
            });
            Assert.Equal(80, frmMain.chart.Region[form.regions[0].key].Height);
            Assert.False(frmMain.chart.Region[form.regions[1].key].Chart.Visible);
            Assert.True(frmMain.chart.Region[form.regions[2].key].Chart.Visible);
        }

        [Fact]
        public void CategoryAndSeriesColoursArePickedInTheirDialog()
        {
            Step(ChartSettings);
            OnDialog(() => Click("cmdChartSettingsCategories"), dialog =>
            {
                frmColorSettingsCS colours = (frmColorSettingsCS)dialog;
                Assert.Equal("Water", colours.colors[0].Name);
                colours.colors[1].topColor = Color.Orange;
                colours.cmdOK.PerformClick();
            });
            OnDialog(() => Click("cmdChartSettingsSeries"), dialog =>
            {
                frmColorSettingsCS colours = (frmColorSettingsCS)dialog;
                colours.colors[0].topColor = Color.Teal;
                // Cancel discards the Teal choice made in the series dialog.
                colours.cmdCancel.PerformClick();
            });
            Assert.Equal(Color.Orange.ToArgb(), frmMain.chart.Categories.Colors[1].ToArgb());
            Assert.NotEqual(Color.Teal.ToArgb(), frmMain.chart.Series.Colors[0].ToArgb());
        }

        [Fact]
        public void ThePreviewIsDrawnWithProgressAndNamesWhatIsUnderTheMouse()
        {
            // With progress on, drawing logs its steps to listBoxProgress.
            AppConfiguration.PreviewResultGenerationProgress = true;
            Bitmap picture = ShowPreview();
            ListBox progress = Field<ListBox>("listBoxProgress");
            Assert.Equal(new Size(1024, 768), picture.Size);
            Assert.Equal("Chart drawn", progress.Items[progress.Items.Count - 1]);
            Assert.Equal("Preview", form.tabResult.Text);

            // A click on Preview once the picture is drawn draws it again.
            progress.Items.Clear();
            // Once the picture is drawn the same button starts a new drawing. The log is cleared
            // first so the loop below sees only this run's messages, waiting at most a minute.
            UserClick(form.cmdGenerateAbort, form.cmdGenerateAbort.ClientRectangle);
            DateTime end = DateTime.Now.AddMinutes(1);
            while (!progress.Items.Contains("Chart drawn") && !progress.Items.Contains("Drawing aborted") && DateTime.Now < end) Application.DoEvents();
            Assert.Equal(new[] { "Analyzing worksheet", "Drawing chart...", "Chart drawn" }, progress.Items.Cast<string>());

            CommonGeoChart chart = frmMain.chart;
            // Scans the 1024 by 768 picture in reading order for the first pixel tagged series 0,
            // category 1. Pixel i maps to x = i mod 1024 and y = i div 1024, so i = 2050 is (2,
            // 2).
            Point column = Enumerable.Range(0, 1024 * 768).Select(i => new Point(i % 1024, i / 1024))
                .First(p => chart.GetPixelInfoSeriesINDEX(p.X, p.Y) == 0 && chart.GetPixelInfoCategoryINDEX(p.X, p.Y) == 1);
            // The mouse-move handler is private, so it is invoked directly with that point instead
            // of moving the mouse.
            typeof(frmMain).GetMethod("bmpResult_MouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form.bmpResult, new MouseEventArgs(MouseButtons.None, 0, column.X, column.Y, 0) });
            string tip = Field<ToolTip>("toolTipSmartChart").GetToolTip(form.bmpResult);
            string region = chart.FetchRegionKeyAtGivenIndexPosition(chart.GetPixelInfoRegionINDEX(column.X, column.Y));
            // The tip starts with the region key and the category name, then gives the value that
            // GetData returns for that region, category 1 and series 0.
            Assert.StartsWith(region + Environment.NewLine + "Milk" + Environment.NewLine, tip);
            Assert.Contains("Value = " + chart.GetData(region, "1", "0"), tip);
        }

        [Fact]
        public void AbortStopsThePreview()
        {
            AppConfiguration.PreviewResultGenerationProgress = true;
            CommonGeoChart chart = frmMain.chart;
            // Counts the pixels tagged with a region, that is, not -1, as a measure of how much of
            // the map was drawn.
            Func<int> mapPixels = () => Enumerable.Range(0, 1024 * 768).Count(i => chart.GetPixelInfoRegionINDEX(i % 1024, i / 1024) != -1);
            Step(Preview);
            Assert.True(form.blnResultGenerating);
            while (form.blnResultGenerating && form.tabResult.Text == "Preview") Application.DoEvents();
            UserClick(form.cmdGenerateAbort, form.cmdGenerateAbort.ClientRectangle);
            WaitForPicture();
            ListBox progress = Field<ListBox>("listBoxProgress");
            Assert.True(form.blnResultAborted);
            Assert.Contains("Aborting...", progress.Items.Cast<string>());
            Assert.Equal("Drawing aborted", progress.Items[progress.Items.Count - 1]);
            Assert.Equal("&Preview", form.cmdGenerateAbort.Text);

            int aborted = mapPixels();
            // Leaving and re-entering Preview draws the full picture; the aborted picture must
            // have under half as many region pixels.
            Step(Worksheet);
            ShowPreview();
            Assert.True(aborted < mapPixels() / 2);
        }
    }
}
