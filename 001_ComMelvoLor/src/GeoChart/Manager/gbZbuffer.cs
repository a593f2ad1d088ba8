/*
 * Per-pixel depth buffer with parallel planes for region, category and series IDs. Init allocates
 * all five planes as height rows of width entries, so each is indexed [y][x].
 */
namespace Com.MelvoLor.GeoChart.Manager
{
	public enum ZbufferColorMode
	{
		_32bit = 0,
		_16bit = 1
	}
	
	
	/// <summary>
	/// Summary description for gbZbuffer.
	/// </summary>
	public class gbZbuffer
	{
		public ZbufferColorMode colorMode;
		// ZBUFFE
		public float[][] zbuffer;               // the z buffer
		public byte[][] zQueue;

		public short[][] smartChartRegionID;	// IN .NET implent different ZBuffer!!
		public sbyte[][] smartChartCategoryID;	//	   clone!!
		public sbyte[][] smartChartSeriesID;
		
		
		public int width = 0;
		public int height = 0;

		public gbZbuffer()
		{

		}

		/// <summary>
		/// Must run before any use, because every array is null after construction. The ID planes
		/// are filled with -1, the same default gbPoly4D uses for a face with no smart-chart ID.
		/// zbuffer and zQueue start at zero. A negative size throws OverflowException. Calling Init
		/// again replaces every array.
		/// </summary>
		public void Init(int width, int height)
		{
			// jagged array creation
			smartChartRegionID = new short[height][];
			smartChartCategoryID = new sbyte[height][];
			smartChartSeriesID = new sbyte[height][];
			
			zbuffer = new float[height][];		
			zQueue = new byte[height][];
			for( int zjj=0; zjj<height; zjj++)
			{
				zbuffer[zjj] = new float[width];
				zQueue[zjj] = new byte[width];

				smartChartRegionID[zjj] = new short[width];
				smartChartCategoryID[zjj] = new sbyte[width];
				smartChartSeriesID[zjj] = new sbyte[width];
				
				for( int zii=0; zii<width; zii++)
				{
					smartChartRegionID[zjj][zii] = -1;
					smartChartCategoryID[zjj][zii] = -1;
					smartChartSeriesID[zjj][zii] = -1;
				}
			}

			this.height = height;
			this.width = width;
		}

	}
}
