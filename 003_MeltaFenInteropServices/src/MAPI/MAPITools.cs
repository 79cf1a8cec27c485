/*
 * Converts binary values between Base64, hex and byte forms. It also streams a MAPI table's rows
 * in batches and builds a change signature from a modification time and a change key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace MeltaFen.InteropServices.MAPI
{
	public static class MAPITools
	{
		public static string Base64ToHex(string str)
		{
			byte[] bytes = Base64ToBytes(str);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			foreach (byte b in bytes)
			{
				// Each byte becomes two uppercase hex digits, so "AQ8=" decodes to 0x01, 0x0F and
				// yields "010F".
				sb.Append(b.ToString("X2"));
			}

			return sb.ToString();
		}

		public static string HexToBase64(string str)
		{
			byte[] bytes = new byte[str.Length / 2];

			// Input must have even length, because an odd length makes the last Substring throw.
			// Digits may be upper or lower case.
			for (int i = 0; i < str.Length; i += 2)
			{
				bytes[i / 2] = byte.Parse(str.Substring(i, 2), NumberStyles.HexNumber);
			}

			return BytesToBase64(bytes);
		}

		public static byte[] Base64ToBytes(string str)
		{
			return Convert.FromBase64String(str);
		}

		public static string BytesToBase64(byte[] bytes)
		{
			return Convert.ToBase64String(bytes);
		}

		/// <summary>
		/// Pulls batches of up to batchSize rows until the table returns an empty batch.
		/// </summary>
		public static IEnumerable<IMAPIPropertySet> QueryRows(IMAPITable table, int batchSize)
		{
			// Enumeration is lazy: a batch is requested only after the previous one has been fully
			// yielded, and stopping early leaves later rows unread.
			while (true)
			{
				MAPIPropertyTable pt = table.QueryRows(batchSize, 0);

				if (pt.Rows.Count <= 0)
				{
					break;
				}

				foreach (MAPIPropertyRow row in pt.Rows)
				{
					yield return row;
				}
			}
		}

		public static string MakeSignature(DateTime? lastModified, byte[] changeKey)
		{
			if (lastModified != null)
			{
				if (changeKey != null)
				{
					// A colon joins the ticks and the Base64 key, so ticks 5 with key {1} give
					// "5:AQ==". A key alone keeps the leading colon, and with neither value the
					// result is an empty string.
					return lastModified.Value.Ticks + ":" + BytesToBase64(changeKey);
				}
				else
				{
					return lastModified.Value.Ticks.ToString();
				}
			}
			else if (changeKey != null)
			{
				return ":" + BytesToBase64(changeKey);
			}
			else
			{
				return string.Empty;
			}
		}
	}
}
