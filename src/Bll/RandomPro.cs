/*
 * Returns ints in [minValue, maxValue) from cryptographic random bytes, redrawing to avoid modulo
 * bias.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace LuckyDraw.Bll
{
	public class RandomPro
	{
		public static Random rnd;
		private static RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
		//实例化一个随机数的实例rnd
		static RandomPro()
		{
			rnd = new Random();
		}

		public static int Next(int minValue, int maxValue)
		{
			if (minValue >= maxValue)
				return rnd.Next(minValue, maxValue);
			long range = (long)maxValue - minValue;
			// The limit is the largest multiple of range at or below 2^32. For range 3 it is
			// 4294967295, so a value of 4294967295 is redrawn.
			long limit = 0x100000000L - 0x100000000L % range;
			byte[] buffer = new byte[4];
			uint value;
			do
			{
				rng.GetBytes(buffer);
				value = BitConverter.ToUInt32(buffer, 0);
			} while (value >= limit);
			return (int)(minValue + value % range);
		}
	}
}
