/*
 * Reads a stream whose first byte holds flags, optionally DES-decrypting and then inflating the
 * rest, and separately runs a low-priority background thread that drains queued log entries into
 * one writer per level. In Decode, bit 1 of the flags selects decryption into a static buffer, and
 * bit 2 inflates whatever stream is current, so decrypted output feeds decompression. Decode runs
 * entirely under one lock because both working buffers are static and reused across calls.
 * CacheWorker's Enqueue hands an entry to a writer and wakes the thread, and Dispose stops and
 * joins that thread before disposing the writers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Caching
{
	internal class StreamDecoder
	{
		/// <summary>
		/// Created on first use, then rewound rather than recreated on later calls; access is
		/// serialised by syncRoot.
		/// </summary>
		private static MemoryStream decryptBuffer;
		private static MemoryStream inflateBuffer;
		private static object syncRoot;
		private static int decryptCapacity;
		private static int inflateCapacity;
		static StreamDecoder()
		{
			// These sentinels mean the first buffer of each kind is sized from the stream length
			// instead of a fixed capacity.
			decryptCapacity = int.MaxValue;
			inflateCapacity = int.MinValue;
			decryptBuffer = null;
			inflateBuffer = null;
			syncRoot = new object();
		}
		public StreamDecoder()
		{
		}
		internal static byte[] Decode(System.IO.Stream input)
		{
			byte[] result;
			lock (StreamDecoder.syncRoot)
			{
				System.IO.Stream stream = input;
				System.IO.MemoryStream memoryStream = null;
				// Bit 1 selects DES decryption and bit 2 selects deflate; both may be set, in
				// which case decryption runs first.
				byte flags = (byte)input.ReadByte();
				if ((flags & 1) != 0)
				{
					System.Security.Cryptography.DESCryptoServiceProvider dESCryptoServiceProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
					// When encrypted, the flags byte is followed by an 8-byte IV, an 8-byte key,
					// then ciphertext to the end of the stream.
					byte[] iv = new byte[8];
					input.Read(iv, 0, 8);
					dESCryptoServiceProvider.IV = iv;
					byte[] key = new byte[8];
					input.Read(key, 0, 8);
					bool keyIsEmpty = true;
					byte[] keyBytes = key;
					for (int i = 0; i < keyBytes.Length; i++)
					{
						byte keyByte = keyBytes[i];
						if (keyByte != 0)
						{
							keyIsEmpty = false;
							break;
						}
					}
					// If all 8 key bytes read are zero, the executing assembly's public key token
					// is used as the key.
					if (keyIsEmpty)
					{
						key = System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
					}
					dESCryptoServiceProvider.Key = key;
					if (StreamDecoder.decryptBuffer == null)
					{
						if (StreamDecoder.decryptCapacity == 2147483647)
						{
							StreamDecoder.decryptBuffer = new System.IO.MemoryStream((int)input.Length);
						}
						else
						{
							StreamDecoder.decryptBuffer = new System.IO.MemoryStream(StreamDecoder.decryptCapacity);
						}
					}
					StreamDecoder.decryptBuffer.Position = 0L;
					System.Security.Cryptography.ICryptoTransform cryptoTransform = dESCryptoServiceProvider.CreateDecryptor();
					int inputBlockSize = cryptoTransform.InputBlockSize;
					byte[] outputBlock = new byte[cryptoTransform.OutputBlockSize];
					byte[] inputBlock = new byte[cryptoTransform.InputBlockSize];
					int position = (int)input.Position;
					// Full blocks are transformed only while more than one block remains, so the
					// last bytes always go to TransformFinalBlock, which removes padding. Example:
					// 40 ciphertext bytes with block size 8 give four TransformBlock calls, then a
					// final block of 8.
					while (position + inputBlockSize < input.Length)
					{
						input.Read(inputBlock, 0, inputBlockSize);
						int count = cryptoTransform.TransformBlock(inputBlock, 0, inputBlockSize, outputBlock, 0);
						StreamDecoder.decryptBuffer.Write(outputBlock, 0, count);
						position += inputBlockSize;
					}
					input.Read(inputBlock, 0, (int)(input.Length - (long)position));
					byte[] finalBlock = cryptoTransform.TransformFinalBlock(inputBlock, 0, (int)(input.Length - (long)position));
					StreamDecoder.decryptBuffer.Write(finalBlock, 0, finalBlock.Length);
					// The decrypted buffer, rewound to the start, becomes the source for the
					// inflate step below.
					stream = StreamDecoder.decryptBuffer;
					stream.Position = 0L;
					memoryStream = StreamDecoder.decryptBuffer;
				}
				if ((flags & 2) != 0)
				{
					try
					{
						if (StreamDecoder.inflateBuffer == null)
						{
							if (StreamDecoder.inflateCapacity == -2147483648)
							{
								// Initial capacity defaults to twice the current stream's length;
								// the MemoryStream grows beyond it when needed.
								StreamDecoder.inflateBuffer = new System.IO.MemoryStream((int)stream.Length * 2);
							}
							else
							{
								StreamDecoder.inflateBuffer = new System.IO.MemoryStream(StreamDecoder.inflateCapacity);
							}
						}
						StreamDecoder.inflateBuffer.Position = 0L;
						System.IO.Compression.DeflateStream deflateStream = new System.IO.Compression.DeflateStream(stream, System.IO.Compression.CompressionMode.Decompress);
						int bufferSize = 1000;
						byte[] buffer = new byte[bufferSize];
						int read;
						// Reads in 1000-byte chunks and stops after the first read that returns
						// fewer than 1000 bytes.
						do
						{
							read = deflateStream.Read(buffer, 0, bufferSize);
							if (read > 0)
							{
								StreamDecoder.inflateBuffer.Write(buffer, 0, read);
							}
						}
						while (read >= bufferSize);
						// Set only after inflating completes; if inflating throws, memoryStream
						// keeps the decrypted buffer or stays null.
						memoryStream = StreamDecoder.inflateBuffer;
					}
					catch (System.Exception)
					{
					}
				}
				if (memoryStream != null)
				{
					result = memoryStream.ToArray();
				}
				else
				{
					// With neither flag set, the bytes after the flags byte are returned
					// unchanged.
					byte[] remaining = new byte[input.Length - input.Position];
					input.Read(remaining, 0, remaining.Length);
					result = remaining;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Owns one LogFileWriter per CacheLevel and a background thread that writes their queued
	/// entries in batches.
	/// </summary>
	internal class CacheWorker : IDisposable
	{
		private const int WaitTimeout = 500;
		private const int JoinTimeout = 5000;
		private const int BatchSize = 25;
		private const int FinalBatchSize = 200;
		private Thread workerThread;
		private bool stopping;
		private Dictionary<CacheLevel, LogFileWriter> writers = new Dictionary<CacheLevel, LogFileWriter>();
		private AutoResetEvent signal = new AutoResetEvent(false);
		public CacheWorker()
		{
			// Enqueue looks writers up by entry.Level, so a level not added here makes that lookup
			// throw KeyNotFoundException.
			this.writers.Add(CacheLevel.Level1, new LogFileWriter(StringTable.GetString(2727), StringTable.GetString(2738)));
			this.writers.Add(CacheLevel.Level2, new LogFileWriter(StringTable.GetString(2789), StringTable.GetString(2800)));
			this.writers.Add(CacheLevel.Level3, new LogFileWriter(StringTable.GetString(2851), StringTable.GetString(2866)));
			this.writers.Add(CacheLevel.Level4, new LogFileWriter(StringTable.GetString(2921), StringTable.GetString(2936)));
			this.writers.Add(CacheLevel.Level5, new LogFileWriter(StringTable.GetString(2991), StringTable.GetString(3002)));
			this.writers.Add(CacheLevel.Level6, new LogFileWriter(StringTable.GetString(3053), StringTable.GetString(3064)));
			Thread thread = new Thread(new ThreadStart(this.Run));
			thread.Name = StringTable.GetString(3115);
			thread.Priority = ThreadPriority.Lowest;
			// As a background thread it does not keep the process alive on exit.
			thread.IsBackground = true;
			this.workerThread = thread;
			this.workerThread.Start();
		}
		public void Enqueue(LogEntry entry)
		{
			this.writers[entry.Level].EnqueueEntry(entry);
			this.signal.Set();
		}
		private void Run()
		{
			bool finished = false;
			while (!finished)
			{
				// Wakes on Enqueue or Dispose, or after 500 ms regardless, so writers are polled
				// even without a signal.
				this.signal.WaitOne(WaitTimeout);
				int batchSize = BatchSize;
				// Once stopping is set, one last pass writes up to 200 entries per writer, then
				// the loop ends.
				if (this.stopping)
				{
					finished = true;
					batchSize = FinalBatchSize;
				}
				int written = 0;
				foreach (LogFileWriter current in this.writers.Values)
				{
					written += current.WriteBatch(batchSize);
				}
			}
		}
		public void Dispose()
		{
			// Stopping is set before signalling so the woken thread sees it, and the join (up to 5
			// seconds) comes before the writers it may still be using are disposed.
			this.stopping = true;
			this.signal.Set();
			this.workerThread.Join(JoinTimeout);
			foreach (LogFileWriter current in this.writers.Values)
			{
				current.Dispose();
			}
			this.writers.Clear();
			this.signal.Close();
			this.signal = null;
		}
	}

	/// <summary>
	/// Values run from 1 to 6, and CacheWorker creates a writer for each.
	/// </summary>
	public enum CacheLevel
	{
		Level1 = 1,
		Level2,
		Level3,
		Level4,
		Level5,
		Level6
	}
}
