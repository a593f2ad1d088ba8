/*
 * Writes three solid-colour 6 by 4 frames at 25 fps with AviWriter and reads the file back as
 * bytes. It checks the RIFF header, the main and stream headers, and that the idx1 index points at
 * one 80-byte uncompressed chunk per frame holding the right colour. A second test checks that a
 * failed Open raises AviException and that AddFrame then raises it too.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using Com.MelvoLor.AVI.Writer;
using Xunit;

namespace EasyChart3DGeo.Tests
{
    public class AviWriterTests
    {
        private static int Int(byte[] avi, int at)
        {
            return BitConverter.ToInt32(avi, at);
        }

        private static int Find(byte[] avi, string fourcc)
        {
            // ASCII decoding yields one char per byte, so the string index of the first match is
            // its byte offset.
            return Encoding.ASCII.GetString(avi).IndexOf(fourcc, StringComparison.Ordinal);
        }

        [Fact]
        public void FramesAreWrittenAsAnIndexedUncompressedAvi()
        {
            string file = Path.GetTempFileName();
            AviWriter writer = new AviWriter();
            Bitmap frame = writer.Open(file, 25, 6, 4);
            Color[] colours = { Color.Red, Color.Lime, Color.Blue };
            foreach (Color colour in colours)
            {
                using (Graphics g = Graphics.FromImage(frame))
                {
                    g.Clear(colour);
                }
                writer.AddFrame();
            }
            writer.Close();
            byte[] avi = File.ReadAllBytes(file);
            File.Delete(file);

            Assert.Equal("RIFF", Encoding.ASCII.GetString(avi, 0, 4));
            Assert.Equal(avi.Length - 8, Int(avi, 4));
            Assert.Equal("AVI ", Encoding.ASCII.GetString(avi, 8, 4));

            // Adding 8 skips the chunk's fourcc and size. 40000 is microseconds per frame at 25
            // fps (1,000,000 / 25), and offsets 16, 32 and 36 hold the total frames, width and
            // height.
            int avih = Find(avi, "avih") + 8;
            Assert.Equal(40000, Int(avi, avih));
            Assert.Equal(3, Int(avi, avih + 16));
            Assert.Equal(6, Int(avi, avih + 32));
            Assert.Equal(4, Int(avi, avih + 36));
            // In the stream header, offset 24 is the rate and offset 32 the length in frames; in
            // strf, offset 14 is the bitmap's bits per pixel.
            int strh = Find(avi, "strh") + 8;
            Assert.Equal("vids", Encoding.ASCII.GetString(avi, strh, 4));
            Assert.Equal(25, Int(avi, strh + 24));
            Assert.Equal(3, Int(avi, strh + 32));
            int strf = Find(avi, "strf") + 8;
            Assert.Equal(24, BitConverter.ToInt16(avi, strf + 14));

            // Rows of 6 pixels take 18 bytes, padded to 20; 4 rows make a frame of 80 bytes.
            int movi = Find(avi, "movi");
            int idx1 = Find(avi, "idx1");
            // Each idx1 entry is 16 bytes: chunk ID, flags, offset from the movi fourcc, and size.
            Assert.Equal(3 * 16, Int(avi, idx1 + 4));
            for (int i = 0; i < 3; i++)
            {
                int entry = idx1 + 8 + 16 * i;
                Assert.Equal("00db", Encoding.ASCII.GetString(avi, entry, 4));
                int chunk = movi + Int(avi, entry + 8);
                Assert.Equal("00db", Encoding.ASCII.GetString(avi, chunk, 4));
                Assert.Equal(80, Int(avi, chunk + 4));
                Assert.Equal(80, Int(avi, entry + 12));
                // Pixels are stored blue, green, red.
                Color c = colours[i];
                Assert.Equal(new byte[] { c.B, c.G, c.R }, new byte[] { avi[chunk + 8], avi[chunk + 9], avi[chunk + 10] });
            }
        }

        [Fact]
        public void AFileThatCannotBeMadeRaisesAviException()
        {
            AviWriter writer = new AviWriter();
            Assert.Throws<AviException>(() => writer.Open(Path.Combine(Path.GetTempPath(), "no such folder", "x.avi"), 25, 10, 10));
            Assert.Throws<AviException>(() => writer.AddFrame());
        }
    }
}
