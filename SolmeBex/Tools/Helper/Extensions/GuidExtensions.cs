using System;

namespace SolmeBex.Tools.Helper.Extensions
{
	public static class GuidExtensions
	{
		/// <summary>
		/// Convert last 4 bytes of a GUID to an Int32.
		/// </summary>
		/// <param name="guid">The GUID.</param>
		/// <returns>The last four bytes as Int32.</returns>
		public static int ToInt32(this Guid guid)
		{
			int i = 0;

			byte[] arr = guid.ToByteArray();
			// On little-endian the array is reversed, so index 0 holds the last byte; the last
			// four bytes are read as a big-endian number.
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(arr);
				i = BitConverter.ToInt32(arr, 0);
			}
			else
				i = BitConverter.ToInt32(arr, 12);

			return i;
		}

		public static Guid Add(this Guid guid, int count)
		{
			int val = ToInt32(guid);
			val += count;

			byte[] arr = guid.ToByteArray();
			byte[] addition = BitConverter.GetBytes(val);

			// The sum is written back big-endian into bytes 12 to 15, matching ToInt32; overflow
			// wraps without a carry into byte 11.
			for (int i = 12; i < 16; i++)
			{
				arr[i] = addition[3 - (i - 12)];
			}

			Guid newGuid = new Guid(arr);
			return newGuid;
		}
	}
}
