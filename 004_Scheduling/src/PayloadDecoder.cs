/*
 * Reads a short header from a stream, then DES-decrypts and/or deflate-decompresses the rest and
 * returns the bytes. Decode does the work: an inverted flag byte selects the stages, and decrypted
 * output feeds the decompressor through shared static buffers. Because every call reuses those
 * buffers, DecodeSynchronized runs Decode under one lock. DecodeSafe falls back to calling Decode
 * without the lock if the locked call throws. When the header holds no key, the key comes from the
 * executing assembly's public key token.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Reflection;
using System.Globalization;

namespace Scheduling
{
	internal class PayloadDecoder
	{
		static PayloadDecoder()
		{
		}

		private static readonly object syncRoot = new object();
		private static readonly int decryptCapacity = int.MaxValue;	// signifies default capacity
		private static readonly int inflateCapacity = int.MinValue;	// signifies default capacity
		private static readonly MemoryStream decryptBuffer = new MemoryStream(0);
		private static readonly MemoryStream inflateBuffer = new MemoryStream(0);
		
		private static readonly byte dataOffset;

		/// <summary>
		/// Returns the text of FullName before the first comma, or the whole FullName when there is
		/// no comma.
		/// </summary>
		private static string GetAssemblyName(Assembly assembly)
		{
			string name = assembly.FullName;

			int index = name.IndexOf(',');
			if(index >= 0)
			{
				name = name.Substring(0, 
					index);
			}

			return name;
		}

		/// <summary>
		/// Parses the 16 hex digits after PublicKeyToken= into 8 bytes in written order. For
		/// example, 0102030405060708 gives 01 02 … 08 on a little-endian machine, because GetBytes
		/// puts the low byte first and Reverse flips it. Returns null for a null token and for any
		/// parse or index failure.
		/// </summary>
		private static byte[] GetPublicKeyToken(Assembly assembly)
		{
			try 
			{
				string name = assembly.FullName;

				int index = name.IndexOf("PublicKeyToken=");
				if(index < 0)
					index = name.IndexOf("publickeytoken=");
				if(index < 0)
					return null;
				index += 15;
				if(name[index] == 'n' || name[index] == 'N')
					return null;
				string s = name.Substring(index, 16);
				long l = long.Parse(s, NumberStyles.HexNumber);
				byte[] bytes = BitConverter.GetBytes(l);
				Array.Reverse(bytes);
				return bytes;
			} 
			catch
			{
			}
			return null;
		}

		internal static byte[] DecodeSynchronized(Stream stream)
		{
			byte[] bytes;
//      This prohibits decryption of multiple streams in parallel, but  
//      there could be an case where some client creates multiple 
//      appropriate objects simultaneously and it hurts them...
			lock(syncRoot)
			{
				bytes = Decode(97, stream);
			}
			return bytes;
		}

		internal static byte[] DecodeSafe(long dataOffset, Stream stream)
		{
			try
			{
				return DecodeSynchronized(stream);
			}
			catch
			{
				return Decode(97, stream);
			}
		}

		internal static byte[] Decode(long dataOffset, object source)
		{
			Stream input = source as Stream;
			// current is the stream the inflate stage reads: the input itself, or the decrypted
			// buffer once decryption has run.
			Stream current = input;
			MemoryStream result = null;

			// Skip past the junk
			for(int pos = 1; pos < 4; pos++)
				input.ReadByte();

			// Read the flag
			ushort flags = (ushort) input.ReadByte();
			// The stored byte is inverted before the bits are tested. A stored 0xF5 becomes
			// 0xFF0A, which sets bit 2 (decrypt) and bit 8 (inflate). At end of stream ReadByte
			// gives -1, which inverts to 0, so both stages are skipped.
			flags = (ushort)(~flags);

			if((flags & 2) != 0)
			{
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();

				// Read the IV
				byte[] iv = new byte[8];
				// After the 3 skipped bytes and the flag byte come 8 IV bytes, then 8 key bytes,
				// so the encrypted data starts 20 bytes past where the stream began.
				input.Read(iv, 0, 8);
				des.IV = iv;

				// Read the key
				byte[] key = new byte[8];
				input.Read(key, 0, 8);

				bool allZeroes = true;
				foreach(byte b in key)
				{
					if(b != 0)
					{
						allZeroes = false;
						break;
					}
				}

				if(allZeroes)
					key = GetPublicKeyToken(Assembly.GetExecutingAssembly());

				des.Key  = key;


				if(decryptBuffer == null)
				{
					if(decryptCapacity == int.MaxValue)
						decryptBuffer.Capacity = (int)input.Length;
					else
						decryptBuffer.Capacity = decryptCapacity;
				}
				// Clears output left by an earlier call, since the buffer is shared across calls.
				decryptBuffer.SetLength(0);

				{
					ICryptoTransform decryptor = des.CreateDecryptor();
					{
						int inputBlockSize = decryptor.InputBlockSize;
						int outputBlockSize = decryptor.OutputBlockSize;

						{
							byte[] outputBuffer = new byte[decryptor.OutputBlockSize];
							{
								byte[] inputBuffer = new byte[decryptor.InputBlockSize];

								{
									int pos = (int)input.Position;
									{
										// Strict less-than holds back at least one block for
										// TransformFinalBlock, which strips the padding. In a
										// 44-byte stream starting at position 20, the loop handles
										// the blocks at 20 and 28, and the last 8 bytes go to the
										// final block.
										while(pos+inputBlockSize < input.Length)
										{
											input.Read(inputBuffer, 0, inputBlockSize);

											int count = decryptor.TransformBlock(
												inputBuffer, 
												0, 
												inputBlockSize, 
												outputBuffer, 
												0
												);
											decryptBuffer.Write(outputBuffer, 0, count);
											pos += inputBlockSize;
										}

										input.Read(inputBuffer, 0, (int)(input.Length-pos));
										{
											byte[] finalBytes = 				
												decryptor.TransformFinalBlock(inputBuffer, 0, 
												(int)(input.Length-pos));
											decryptBuffer.Write(finalBytes, 0, finalBytes.Length);
											current = decryptBuffer;
											// Rewinds so that inflating reads the decrypted data
											// from its start.
											current.Position = 0;
											result = decryptBuffer;
										}
									}
								}
							}
						}
					}
				}
			}

			if((flags & 8) != 0)
			{
				if(inflateBuffer == null)
				{
					if(inflateCapacity == int.MinValue)
						inflateBuffer.Capacity = (int)current.Length * 2;
					else
						inflateBuffer.Capacity = inflateCapacity;
				}
				// Cleared for the same reason as the decrypt buffer.
				inflateBuffer.SetLength(0);

				DeflateStream inflater = 
					new DeflateStream(current, CompressionMode.Decompress);
			
				int read;
				int buflen = 1000;
				byte[] buf = new byte[buflen];
				do
				{
					// Reads 1000-byte chunks until the inflater returns 0, which marks the end of
					// the compressed data.
					read = inflater.Read(buf, 0, buflen);
					if(read > 0)
						inflateBuffer.Write(buf, 0, read);
				} while(read > 0);
				
				result = inflateBuffer;
			}



			// With neither flag set, result stays null and the input's remaining bytes are
			// returned unchanged. ToArray copies, so the next call's buffer reuse cannot alter a
			// returned array.
			if(result != null)
			{
				return result.ToArray();
			}
			else
			{
				// Create a buffer to return
				byte[] buffer = new byte[input.Length-input.Position];
				input.Read(buffer, 0, buffer.Length);

				return buffer;
			}
		}
	}
}
