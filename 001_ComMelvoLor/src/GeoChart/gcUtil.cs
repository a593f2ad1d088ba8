/*
 * Static helpers: SWAP exchanges two int or float variables through ref, and InvZbufferRound maps
 * a value to an integer from 4 to 8.
 */
namespace Com.MelvoLor.GeoChart
{
	public class gcUtil
	{
		/// <summary>
		/// Swap
		/// </summary>
		/// <param name="a"><c>int</c></param>
		/// <param name="b">int</param>
		public static void SWAP(ref int a, ref int b)
		{
			int t = a;
			a = b;
			b = t;
		}

		/// <summary>
		/// Swap
		/// </summary>
		/// <param name="a">float</param>
		/// <param name="b">float</param>
		public static void SWAP(ref float a, ref float b)
		{
			float t = a;
			a = b;
			b = t;
		}

		/// <summary>
		/// Thresholds run from largest down and the first match wins, so 0.003 gives 5, while
		/// anything at or below 1/3000, including zero or negatives, gives 8.
		/// </summary>
		public static int InvZbufferRound(float a)
		{
			int inv_z_module = 8;
			if (a > 0.0100f)
			{
				inv_z_module = 4;
			}
			else if (a > 0.0025f)
			{
				inv_z_module = 5;
			}
			else if (a > 0.00125f)
			{
				inv_z_module = 6;
			}
			else if (a > (1f / 1500f))
			{
				inv_z_module = 6;
			}
			else if (a > (1f / 3000f))
			{
				inv_z_module = 7;
			}

			return inv_z_module;
		}
	}
}
