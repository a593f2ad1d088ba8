/*
 * These tests drive the main form's output step through the shared AppTests helper and then check
 * what each output format produced. Most tests choose a format and a target, press Generate, wait
 * for the picture, and then inspect the progress list and the files written into a temporary
 * folder made for the test. The animator tests open the animator dialog and work it through its
 * private fields by reflection. The mail test starts a local SMTP server that stores each message
 * it receives in a mailbox folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Com.MelvoLor.GeoChart.EasyChart3DGeo;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace EasyChart3DGeo.Tests
{
    /// <summary>
    /// The Distribution step: Generate, as a user presses it, for each kind of output.
    /// </summary>
    public class OutputTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test starts with a
        /// fresh app and its own folder.
        /// </summary>
        private AppTests app = new AppTests();
        /// <summary>
        /// The "N" format writes the Guid as 32 hex digits without hyphens, which keeps each folder
        /// name unique and easy to use in a path.
        /// </summary>
        private string folder = Path.Combine(Path.GetTempPath(), "easychart-output-" + Guid.NewGuid().ToString("N"));

        public OutputTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            app.Dispose();
            // The app is disposed first, then the delete with recursive true removes the outputs
            // along with subfolders such as the mailbox.
            Directory.Delete(folder, true);
        }

        private frmMain form
        {
            get { return app.form; }
        }

        private string[] Progress
        {
            // Returns a copy of the progress lines at the moment it is read; Cast throws if any
            // item is not a string.
            get { return app.Field<ListBox>("listBoxProgress").Items.Cast<string>().ToArray(); }
        }

        /// <summary>
        /// Chooses the output format and the target name (without extension), then presses
        /// Generate and waits until the chart is drawn and delivered.
        /// </summary>
        private void Generate(RadioButton format, string target)
        {
            app.Step(5);
            format.Checked = true;
            form.txtTargetPathFile.Text = target;
            app.Click("cmdGeneratePersistent");
            app.WaitForPicture();
        }

        [Fact]
        public void PngAndJpegFilesAreWrittenToTheTarget()
        {
            Generate(form.radioButtonOutputFormatPNG, Path.Combine(folder, "map"));
            // Both runs use the same base name, so the format decides the extension: the JPEG run
            // writes map.jpg next to map.png instead of replacing it. Progress.Last() only
            // reflects this second run.
            Generate(form.radioButtonOutputFormatJPG, Path.Combine(folder, "map"));

            Assert.Equal("Chart saved", Progress.Last());
            using (Image png = Image.FromFile(Path.Combine(folder, "map.png")))
            using (Image jpg = Image.FromFile(Path.Combine(folder, "map.jpg")))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, png.RawFormat.Guid);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, jpg.RawFormat.Guid);
                Assert.Equal(new Size(1024, 768), png.Size);
                Assert.Equal(new Size(1024, 768), jpg.Size);
            }
        }

        [Fact]
        public void TheZipOutputHoldsThePicture()
        {
            // The ZIP box must be checked before Generate is called, because Generate leaves it
            // unchanged.
            form.checkBoxZIPoutput.Checked = true;
            Generate(form.radioButtonOutputFormatBMP, Path.Combine(folder, "packed"));

            Assert.Contains("Packing to archive", Progress);
            using (ZipFile zip = new ZipFile(Path.Combine(folder, "packed.zip")))
            {
                // Single fails unless the archive holds exactly one entry. EndsWith accepts a
                // folder prefix in the entry's name.
                ZipEntry entry = zip.Cast<ZipEntry>().Single();
                Assert.EndsWith("packed.bmp", entry.Name);
                // The picture is decoded straight from the entry's stream, without being extracted
                // to disk.
                using (Image bmp = Image.FromStream(zip.GetInputStream(entry)))
                {
                    Assert.Equal(new Size(1024, 768), bmp.Size);
                }
            }
        }

        [Fact]
        public void AMissingTargetFolderIsReported()
        {
            // The parent folder is never created, so the save has to fail.
            Generate(form.radioButtonOutputFormatPNG, Path.Combine(folder, "no such folder", "map"));

            Assert.Contains("ERROR: saving file.", Progress);
            Assert.Equal("Chart not saved", Progress.Last());
            Assert.False(File.Exists(Path.Combine(folder, "no such folder", "map.png")));
        }

        [Fact]
        public void TheSmartChartProgramNamesWhatIsUnderThePointer()
        {
            Generate(form.radioButtonOutputFormatSmartChart, Path.Combine(folder, "smart"));
            Assert.Equal("Chart saved", Progress.Last());

            // The generated exe is loaded into the test process, and its static Describe is called
            // with a null target.
            Type program = Assembly.LoadFile(Path.Combine(folder, "smart.exe")).GetType("SmartChart");
            Func<int, int, string> describe = (x, y) => (string)program.GetMethod("Describe").Invoke(null, new object[] { x, y });
            var chart = frmMain.chart;
            // Scans every pixel row by row (i = 1025 gives x 1, y 1) and takes the first one where
            // category 2 meets series 0. First throws if no such pixel exists.
            Point column = Enumerable.Range(0, 1024 * 768).Select(i => new Point(i % 1024, i / 1024))
                .First(p => chart.GetPixelInfoCategoryINDEX(p.X, p.Y) == 2 && chart.GetPixelInfoSeriesINDEX(p.X, p.Y) == 0);
            string region = chart.FetchRegionKeyAtGivenIndexPosition(chart.GetPixelInfoRegionINDEX(column.X, column.Y));

            // The expected text is four lines: region key, "Juice", series name, and the value.
            // The category and series are passed to GetData as the strings "2" and "0".
            Assert.Equal(region + Environment.NewLine + "Juice" + Environment.NewLine + form.series[0].Name + Environment.NewLine
                + "Value = " + chart.GetData(region, "2", "0"), describe(column.X, column.Y));
            // Pixel (2, 2) is expected to lie outside every chart element, so Describe returns
            // empty text.
            Assert.Equal("", describe(2, 2));
        }

        [Fact]
        public void TheChartIsMailedAsAnAttachment()
        {
            string maildir = Path.Combine(folder, "mail");
            // The Mailbox handler writes every received message into maildir. UseShellExecute
            // false starts python3 directly.
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox " + maildir) { UseShellExecute = false });
            try
            {
                // Polls up to 100 times at 100 ms, about ten seconds in all, until port 25 accepts
                // a connection.
                for (int i = 0; i < 100 && !Listening(); i++) System.Threading.Thread.Sleep(100);
                form.radioButtonTargetIsEmail.Checked = true;
                form.txtTargetEmailToList.Text = "reader@example.org";
                Generate(form.radioButtonOutputFormatGIF, Path.Combine(folder, "mailed"));
            }
            finally
            {
                // Killed in finally, so the server does not outlive a failing Generate. The
                // asserts that follow only read the files it already wrote.
                server.Kill();
            }

            Assert.Contains("Sending email", Progress);
            Assert.Equal("Chart saved", Progress.Last());
            // The mailbox stores each message as a file in its "new" folder, and Single requires
            // exactly one.
            string message = File.ReadAllText(Directory.GetFiles(Path.Combine(maildir, "new")).Single());
            Assert.Contains("reader@example.org", message);
            Assert.Contains("mailed.gif", message);
        }

        private static bool Listening()
        {
            try
            {
                // A successful connect means the server is listening; using closes the probe at
                // once.
                using (TcpClient client = new TcpClient("127.0.0.1", 25)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static void ClickAnimatorButton(Form animator, string button)
        {
            ((Button)typeof(frmAnimator).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(animator)).PerformClick();
        }

        /// <summary>
        /// Presses Animate and waits until the run ends.
        /// </summary>
        private static void Animate(Form animator)
        {
            ClickAnimatorButton(animator, "cmdAnimate");
            FieldInfo generating = typeof(frmAnimator).GetField("blnGenerating", BindingFlags.Instance | BindingFlags.NonPublic);
            DateTime end = DateTime.Now.AddMinutes(3);
            // Pumps window messages while the private blnGenerating flag stays true, so the
            // animation can run on this thread. After three minutes it returns without failing.
            while ((bool)generating.GetValue(animator) && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void TheAnimatorWritesAFlyThroughOfTheChart()
        {
            app.Step(3);
            // Draft mode is chosen on step 3, before the output step is reached.
            form.radioButtonModeDraft.Checked = true;
            app.Step(5);
            form.radioButtonOutputFormatAVI.Checked = true;
            form.txtTargetPathFile.Text = Path.Combine(folder, "flight");
            AppTests.OnDialog(() => app.Click("cmdGeneratePersistent"), dialog =>
            {
                frmAnimator animator = (frmAnimator)dialog;
                animator.MinimumHopsBetweenRegions = 2;
                // Speed is multiplied by 1000, and together with two hops and a short pause this
                // keeps the run brief.
                animator.Speed = animator.Speed * 1000;
                animator.PauseLength = 40;
                Animate(animator);
                ClickAnimatorButton(animator, "cmdExit");
            });

            Assert.Contains("Animator finished", Progress);
            byte[] avi = File.ReadAllBytes(Path.Combine(folder, "flight.avi"));
            // ASCII decoding maps each byte to one char, so string indexes equal byte offsets.
            string text = Encoding.ASCII.GetString(avi);
            // After "avih" come 4 bytes of size, then 16 bytes of four header fields, then the
            // total frame count as a little-endian Int32.
            int frames = BitConverter.ToInt32(avi, text.IndexOf("avih") + 8 + 16);
            Assert.True(frames >= 12);
            // A frame of the chart is not of one colour.
            int frame = text.IndexOf("00db", text.IndexOf("movi")) + 8;
            // Reads each pixel as three bytes making a 24-bit colour and requires more than 10
            // distinct colours.
            Assert.True(Enumerable.Range(0, 1024 * 768).Select(i => avi[frame + 3 * i] | avi[frame + 3 * i + 1] << 8 | avi[frame + 3 * i + 2] << 16).Distinct().Count() > 10);
        }

        [Fact]
        public void AnAnimationToBeMailedNeedsNoTargetFile()
        {
            app.Step(5);
            form.radioButtonOutputFormatAVI.Checked = true;
            form.radioButtonTargetIsEmail.Checked = true;
            form.txtTargetPathFile.Text = "";
            Form animator = AppTests.OnDialog(() => app.Click("cmdGeneratePersistent"), dialog =>
                ClickAnimatorButton(dialog, "cmdExit"));

            // OnDialog returns the dialog it saw, so a non-null result means the animator opened
            // even with an empty target.
            Assert.NotNull(animator);
            Assert.Equal("Animator finished", Progress.Last());
        }

        [Fact]
        public void AnAnimationWithNoRegionShownReportsItsError()
        {
            app.Step(1);
            foreach (WorksheetItem row in form.dsWorksheet)
            {
                // Hiding every row leaves no region on the chart to fly between.
                row.visible = false;
            }
            app.Step(5);
            form.radioButtonOutputFormatAVI.Checked = true;
            form.txtTargetPathFile.Text = Path.Combine(folder, "flight");
            string status = null;
            AppTests.OnDialog(() => app.Click("cmdGeneratePersistent"), dialog =>
            {
                Animate(dialog);
                // The private label is read after the run ends, because it holds the animator's
                // error text.
                status = ((Label)typeof(frmAnimator).GetField("lblEstimation", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text;
                ClickAnimatorButton(dialog, "cmdExit");
            });

            Assert.StartsWith("Error: ", status);
            Assert.False(File.Exists(Path.Combine(folder, "flight.avi")));
        }
    }
}
