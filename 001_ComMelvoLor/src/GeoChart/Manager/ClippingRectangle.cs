/*
 * Holds the integer x and y bounds of a clip region, set together by the internal constructor,
 * with no check that min is below max.
 */
namespace Com.MelvoLor.GeoChart.Manager
{
	struct ClippingRectangle
	{
		public int min_clip_x;
		public int max_clip_x;

		public int min_clip_y;
		public int max_clip_y;

		internal ClippingRectangle(int minClipX, int maxClipX, int minClipY, int maxClipY)
		{
			this.min_clip_x = minClipX;
			this.max_clip_x = maxClipX;

			this.min_clip_y = minClipY;
			this.max_clip_y = maxClipY;
		}
	}
}
