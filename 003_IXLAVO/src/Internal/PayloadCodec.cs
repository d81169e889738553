using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.IO.Compression;
using System.Reflection;

/// <summary>
/// Snippet functions that provide support for extracting embedded manifest resources,
/// and extracting the assembly name (sans version).
/// </summary>
namespace Internal
{
	/// <summary>
	/// Decodes a resource laid out as: key bytes, one flag byte, then optional DES IV and key, then
	/// the body.
	/// </summary>
	internal class PayloadCodec
	{
		static PayloadCodec()
		{
			emptyStream = null;
			emptyEmbeddedStream = null;
			maxEmbeddedStreamReadSize = Int32.MaxValue;
			maxMemoryStreamSize = Int32.MinValue;

			// Both buffers are shared across calls, so callers must serialize decoding through
			// memoryLock.
			emptyStream = new MemoryStream(0);
			emptyEmbeddedStream = new MemoryStream(0);

			memoryLock = new object();
		}

		private static readonly object memoryLock;
		private static readonly int maxEmbeddedStreamReadSize;
		private static readonly int maxMemoryStreamSize;
		private static readonly MemoryStream emptyStream;
		private static readonly MemoryStream emptyEmbeddedStream;
		
		/// <summary>
		/// Keeps the simple name before the first comma, e.g. "Foo, Version=..." gives "Foo".
		/// </summary>
		static string GetAssemblyName(Assembly asm)
		{
			string s = asm.FullName;
			int ix = s.IndexOf(',');
			if (ix >= 0)
				s = s.Substring(0, ix);

			return s;

		}
		static byte[] GetAssemblyToken(Assembly a)
		{
			try
			{
				string s = a.FullName;
				int ix = s.IndexOf("PublicKeyToken=");

				if (ix == -1)
					ix = s.IndexOf("publickeytoken=");

				if (ix < 0)
					return null;
				// Skips the 15 characters of "PublicKeyToken=" to reach the hex value.
				ix += 15;

				// A token of "null" yields no key.
				if (s[ix] == 'n' || s[ix] == 'N')
					// not a good public key token, perhaps a zero-length (no) key
					return null;

				// The 16 hex digits become 8 bytes; reversing turns the little-endian BitConverter
				// output into the written digit order.
				string str = s.Substring(ix, 16);
				long num = Int64.Parse(str, System.Globalization.NumberStyles.HexNumber);
				byte[] bs = BitConverter.GetBytes(num);
				Array.Reverse(bs);

				return bs;
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// Takes the lock because the static output buffers are reused on each call.
		/// </summary>
		internal static byte[] DecodeSynchronized(Stream theEmbeddedResourceStream)
		{
			lock (memoryLock)
			{
				return DecodePayload(97, theEmbeddedResourceStream);
			}
		}

		internal static byte[] DecodeWithFallback(long key, Stream theEmbeddedResourceStream)
		{
			try
			{
				return DecodeSynchronized(theEmbeddedResourceStream);
			}
			catch
			{
				return DecodePayload(97, theEmbeddedResourceStream);
			}
		}

		/// <summary>
		/// Returns the result as a new array, so callers never hold the shared buffer.
		/// </summary>
		internal static byte[] DecodePayload(long key, object embeddedResource)
		{
			Stream embeddedResourceStream = embeddedResource as Stream;

			Stream theEmbeddedResourceStream = embeddedResourceStream;
			MemoryStream embeddedSectionMemStream = null;

			// skip the key bytes
			for (int i = 1; i < 4; i++)
			{
				int theFourByteKeyPart = embeddedResourceStream.ReadByte();
			}

			// get the byte that determines packing
			ushort packing = (ushort)embeddedResourceStream.ReadByte();
			// The flag byte is stored inverted; bit 2 selects decryption and bit 8 selects
			// inflation.
			packing = (ushort)(~packing);

			if ((packing & 2) != 0) // Use Encryption
			{
				DESCryptoServiceProvider descry1 = new DESCryptoServiceProvider();

				byte[] iv1 = new byte[8];
				int readIVBytes = embeddedResourceStream.Read(iv1, 0, 8);

				descry1.IV = iv1;

				// read the 64 bit key; if it holds only zeros,
				// the assembly's public key token is used instead

				byte[] k1 = new byte[8];
				int readBytes = embeddedResourceStream.Read(k1, 0, 8);

				bool bNoKeyInResource = true;

				foreach (byte keyByte in k1)
				{
					// Any non-zero byte means the resource carries its own key.
					if (keyByte != 0) // a single non-zero byte means a key is present
					{
						bNoKeyInResource = false;
						break;
					}
				}

				if (bNoKeyInResource)
				{
					// nothing in key resource, retrieve key from executing assembly
					k1 = GetAssemblyToken(Assembly.GetExecutingAssembly());
				}

				descry1.Key = k1;

				// set up new embedded section stream

				if (emptyEmbeddedStream == null)
				{
					if (maxEmbeddedStreamReadSize == Int32.MaxValue)
						emptyEmbeddedStream.Capacity = (int)embeddedResourceStream.Length;
					else
						emptyEmbeddedStream.Capacity = maxEmbeddedStreamReadSize;
				}

				// Clears output from any earlier call before writing.
				emptyEmbeddedStream.SetLength(0);

				ICryptoTransform descrypt1 = descry1.CreateDecryptor();

				int transblockSizeIn = descrypt1.InputBlockSize;
				int transblockSizeOut = descrypt1.OutputBlockSize;

				byte[] outBlock = new byte[transblockSizeOut];
				byte[] inBlock = new byte[transblockSizeIn];
				int bytesRead;

				// Tracks consumed input so that at least one block is left for
				// TransformFinalBlock, which strips the padding.
				long uiEnd = embeddedResourceStream.Position;

				// Each block must be of size InputBlockSize.

				while (uiEnd + transblockSizeIn < embeddedResourceStream.Length)
				{
					bytesRead = embeddedResourceStream.Read(inBlock, 0, transblockSizeIn);

					int outOffset = descrypt1.TransformBlock(inBlock, 0,
						transblockSizeIn, outBlock, 0);

					emptyEmbeddedStream.Write(outBlock, 0, outOffset);

					uiEnd += transblockSizeIn;
				}

				/* Now transform the final bytes.
				   This step is necessary to decrypt the data when the cipher padding mode is PKCS7 or Zeros. */

				bytesRead = embeddedResourceStream.Read(inBlock, 0, (int)(embeddedResourceStream.Length - uiEnd));

				byte[] LastBlock = descrypt1.TransformFinalBlock(inBlock, 0, (int)(embeddedResourceStream.Length - uiEnd));

				emptyEmbeddedStream.Write(LastBlock, 0, LastBlock.Length);

				// continue with the decrypted stream from its start
				theEmbeddedResourceStream = emptyEmbeddedStream;
				// Rewinds so the inflate step reads the decrypted bytes from the start.
				theEmbeddedResourceStream.Position = 0;

				// set it as current embeded section
				embeddedSectionMemStream = emptyEmbeddedStream;
			}  // end descryption

			if ((packing & 8) != 0) // use deflate
			{
				if (emptyStream == null)
				{
					if (maxMemoryStreamSize == Int32.MinValue)
						emptyStream.Capacity = (int)theEmbeddedResourceStream.Length * 2;
					else
						emptyStream.Capacity = maxMemoryStreamSize;
				}

				// Inflation writes into a second shared buffer, so decrypted input and inflated
				// output stay separate.
				emptyStream.SetLength(0);

				DeflateStream decompStream = new DeflateStream(theEmbeddedResourceStream, CompressionMode.Decompress);

				int chunkLength = 1000;
				byte[] buffer = new byte[chunkLength];
				int length;
				do
				{
					length = decompStream.Read(buffer, 0, chunkLength);
					if (length > 0)
						emptyStream.Write(buffer, 0, length);
				}
				while (length >= chunkLength);

				embeddedSectionMemStream = emptyStream; // move ptr to actual stream result
			}

			// return the section we found 
			if (embeddedSectionMemStream != null)
				return embeddedSectionMemStream.ToArray();

			// otherwise return the remaining raw bytes
			byte[] bytes = new byte[embeddedResourceStream.Length - embeddedResourceStream.Position];
			// With neither flag set, the body after the flag byte is returned as is.
			int actualLength = embeddedResourceStream.Read(bytes, 0, bytes.Length);

			return bytes;
		}
	}
}
