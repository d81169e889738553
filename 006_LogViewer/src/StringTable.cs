/*
 * Loads one byte table from an embedded resource when the type is first used, then decodes strings
 * from it by byte offset.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace LogViewer
{
	internal class StringTable
	{
		internal static readonly byte[] stringData;

		internal readonly int reserved;

		static StringTable()
		{
			if (stringData == null)
			{
				byte[] m = Convert.FromBase64String("TUlQQ2xpZW50JA==");
				Stream e = Assembly.GetExecutingAssembly().GetManifestResourceStream(Encoding.UTF8.GetString(m, 0, m.Length));
				stringData = StreamHelper.ReadBytes(97L, e);
			}
		}

		internal static string ReadString(int offset)
		{
			int e = 0;
			// If the high bit is clear, the prefix is one byte; top bits 10 mean two bytes holding
			// 14 bits; top bits 11 mean four bytes holding 30 bits. For example, 0x81 0x02 gives
			// 258 bytes, or 129 UTF-16 characters.
			if ((stringData[offset] & 128) == 0)
			{
				e = (int)stringData[offset++];
			}
			else if ((stringData[offset] & 64) == 0)
			{
				e = (((int)(stringData[offset] & 127) << 8) | (int)stringData[offset + 1]);
				offset += 2;
			}
			else
			{
				e = (int)(((long)((int)(stringData[offset] & 63) << 24) | ((long)((long)((int)stringData[offset + 1]) << 16) | (long)((long)((int)stringData[offset + 2]) << 8)) | (long)((ulong)stringData[offset + 3])));
				offset += 4;
			}
			if (e < 1)
			{
				return string.Empty;
			}
			// Interned, so repeated reads share one instance.
			return string.Intern(Encoding.Unicode.GetString(stringData, offset, e));
		}
	}
}
