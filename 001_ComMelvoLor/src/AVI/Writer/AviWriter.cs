using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Com.MelvoLor.AVI.Writer
{
	/// <summary>
	/// Writes an uncompressed AVI file: one video stream of 24-bit DIB frames and an idx1 index.
	/// The frames are taken from the bitmap that Open returns, whose rows are written as they lie
	/// in memory; a DIB's rows run from the bottom up, so the caller draws the picture upside
	/// down into it.
	/// </summary>
	public class AviWriter
	{
		private const int AVIF_HASINDEX = 0x10;
		private const int AVIIF_KEYFRAME = 0x10;

		private BinaryWriter file;
		private Bitmap frame;
		private int frameBytes;
		private int frameCount;
		private long moviStart;
		private MemoryStream index;

		// Positions of the values that are only known when the file is closed.
		private long riffSizeAt, totalFramesAt, lengthAt, moviSizeAt;

		public AviWriter()
		{
		}

		/// <summary>
		/// Creates the file and returns the bitmap to draw each frame into.
		/// </summary>
		public Bitmap Open(string fileName, uint frameRate, int width, int height)
		{
			if (frameRate == 0 || width <= 0 || height <= 0)
			{
				throw new AviException("An AVI needs a frame rate and a frame size above zero");
			}
			try
			{
				file = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write));
			}
			catch (Exception e)
			{
				throw new AviException("Cannot create " + fileName + ": " + e.Message);
			}
			frame = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			frameBytes = ((width * 3 + 3) & ~3) * height;
			frameCount = 0;
			index = new MemoryStream();

			Text("RIFF");
			riffSizeAt = file.BaseStream.Position;
			file.Write(0);
			Text("AVI ");

			long hdrl = List("hdrl");
			Text("avih");
			file.Write(56);
			file.Write((int)(1000000 / frameRate));		// microseconds per frame
			file.Write((int)(frameBytes * frameRate));	// maximum bytes per second
			file.Write(0);								// padding granularity
			file.Write(AVIF_HASINDEX);
			totalFramesAt = file.BaseStream.Position;
			file.Write(0);								// total frames
			file.Write(0);								// initial frames
			file.Write(1);								// streams
			file.Write(frameBytes);						// suggested buffer size
			file.Write(width);
			file.Write(height);
			file.Write(new byte[16]);

			long strl = List("strl");
			Text("strh");
			file.Write(56);
			Text("vids");
			Text("DIB ");
			file.Write(0);								// flags
			file.Write((short)0);						// priority
			file.Write((short)0);						// language
			file.Write(0);								// initial frames
			file.Write(1);								// scale
			file.Write((int)frameRate);					// rate: frames per second = rate / scale
			file.Write(0);								// start
			lengthAt = file.BaseStream.Position;
			file.Write(0);								// length in frames
			file.Write(frameBytes);						// suggested buffer size
			file.Write(-1);								// quality
			file.Write(0);								// sample size
			file.Write((short)0);
			file.Write((short)0);
			file.Write((short)width);
			file.Write((short)height);

			Text("strf");
			file.Write(40);
			file.Write(40);								// BITMAPINFOHEADER size
			file.Write(width);
			file.Write(height);							// positive: rows run from the bottom up
			file.Write((short)1);						// planes
			file.Write((short)24);						// bits per pixel
			file.Write(0);								// BI_RGB, no compression
			file.Write(frameBytes);
			file.Write(0);
			file.Write(0);
			file.Write(0);
			file.Write(0);
			EndList(strl);
			EndList(hdrl);

			moviSizeAt = List("movi");
			moviStart = moviSizeAt + 4;
			return frame;
		}

		/// <summary>
		/// Appends the bitmap that Open returned, as it is now, as the next frame.
		/// </summary>
		public void AddFrame()
		{
			if (file == null)
			{
				throw new AviException("AddFrame needs an open AVI file");
			}
			BitmapData data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			try
			{
				int rowBytes = (frame.Width * 3 + 3) & ~3;
				byte[] row = new byte[rowBytes];
				long offset = file.BaseStream.Position - moviStart;
				Text("00db");
				file.Write(frameBytes);
				for (int y = 0; y < frame.Height; y++)
				{
					Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, frame.Width * 3);
					file.Write(row);
				}

				BinaryWriter entry = new BinaryWriter(index);
				entry.Write(Encoding.ASCII.GetBytes("00db"));
				entry.Write(AVIIF_KEYFRAME);
				entry.Write((int)offset);
				entry.Write(frameBytes);
				frameCount++;
			}
			finally
			{
				frame.UnlockBits(data);
			}
		}

		/// <summary>
		/// Writes the index and the frame counts and closes the file.
		/// </summary>
		public void Close()
		{
			if (file == null)
			{
				throw new AviException("Close needs an open AVI file");
			}
			EndList(moviSizeAt);
			Text("idx1");
			file.Write((int)index.Length);
			file.Write(index.ToArray());

			Patch(riffSizeAt, (int)(file.BaseStream.Length - 8));
			Patch(totalFramesAt, frameCount);
			Patch(lengthAt, frameCount);
			file.Close();
			file = null;
			frame.Dispose();
		}

		private void Text(string fourcc)
		{
			file.Write(Encoding.ASCII.GetBytes(fourcc));
		}

		/// <summary>
		/// Starts a LIST; returns the position of its size, which EndList fills in.
		/// </summary>
		private long List(string type)
		{
			Text("LIST");
			long sizeAt = file.BaseStream.Position;
			file.Write(0);
			Text(type);
			return sizeAt;
		}

		private void EndList(long sizeAt)
		{
			Patch(sizeAt, (int)(file.BaseStream.Position - sizeAt - 4));
		}

		private void Patch(long at, int value)
		{
			long here = file.BaseStream.Position;
			file.BaseStream.Position = at;
			file.Write(value);
			file.BaseStream.Position = here;
		}
	}
}
