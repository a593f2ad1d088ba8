/*
 * Declares a bitmap-producing delegate that takes an abort callback, and declares that callback.
 */
using System.Drawing;

namespace Com.MelvoLor.GeoChart.Common
{
	public delegate System.Drawing.Bitmap delegateGetBitmapAsync( 
		delegateAbortGetBitmap abortCallback,
		bool doProgressImage);

	public delegate bool delegateAbortGetBitmap();
}
