/*
 * Provides a first-in, first-out queue shared by producer and consumer threads, guarded by one
 * private lock object that also serves as the monitor for waiting and waking. Readers block on
 * that monitor while the queue is empty, either without limit (Dequeue, Peek) or with a timeout
 * (TryDequeue, TryPeek), and TryEnqueue wakes them when an item lands in an empty queue. With a
 * positive capacity and a nonzero policy, a full queue either makes the writer wait for a reader
 * to free a slot, drops the oldest item, or rejects the new one, raising an event for each drop.
 * Close wakes every waiter and makes later calls throw until Reset empties and reopens the queue.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Runtime.InteropServices;

namespace Scheduling
{
	#region class: BoundedBlockingQueue definition

	/// <summary>
	/// <para>Implements a producer/consumer queue. The <see cref="BoundedBlockingQueue{T}"/> class 
	/// provides a thread-safe FIFO queue. Multiple readers and multiple writers can 
	/// safely use this component in parallel. Use the <see cref="TryDequeue(int, ref T)"/> method
	/// to try to read from the queue. If the queue is empty, the readers will block 
	/// until an item is placed on the queue by one of the writers.</para>
	/// <para>Optionally, the queue may be constructed 
	/// to store a finite number of items. 
	/// In that case, the <see cref="Policy"/> decides what 
	/// <see cref="TryEnqueue(T)"/> does when the queue is full.</para>
	/// </summary>
	public class BoundedBlockingQueue<T>
	{
		/// <summary>
		/// Fires when the oldest item has been discarded to make room for a new one.
		/// </summary>
		public event EventHandler<QueueItemDiscardedEventArgs<T>> OldestItemDiscarded;
		/// <summary>
		/// Fires when a new item has been discarded because the queue is full.
		/// </summary>
		public event EventHandler<QueueItemDiscardedEventArgs<T>> NewestItemDiscarded;

		#region data members

		/// <summary>
		/// Internal storage for the item
		/// </summary>
		private Queue<T> items = new Queue<T>();

		/// <summary>
		/// Used to synchronize access to the object
		/// </summary>
		private object syncRoot = new object();

		/// <summary>
		/// Store the size of the queue
		/// </summary>
		private int capacity = 0;

		/// <summary>
		/// The behaviour of the queue in situations 
		/// where it is full and another thread wants 
		/// to add an item to it.
		/// </summary>
		private Occurrence policy;

		/// <summary>
		/// Flag indicating if the queue has been shutdown
		/// </summary>
		private bool isClosed;

		/// <summary>
		/// Gets whether the queue is empty.
		/// </summary>
		public bool IsEmpty
		{
			// Read under the same lock as the mutating methods, so the result reflects a completed
			// enqueue or dequeue, but it can change as soon as the lock is released.
			get { lock (syncRoot) { return items.Count == 0; } }
		}

		/// <summary>
		/// Gets the current size of the queue.
		/// </summary>
		public int Count
		{
			get { lock (syncRoot) { return items.Count; } }
		}

		/// <summary>
		/// Gets the maximum number of items allowed in the queue.
		/// </summary>
		/// <value>The size of the queue.</value>
		public int Capacity
		{
			get
			{
				lock (syncRoot)
				{
					// Zero, the value left by the parameterless constructor, means TryEnqueue
					// applies no bound.
					return capacity;
				}
			}
		}

		/// <summary>
		/// Gets the behaviour of the queue in situations
		/// where it is full and another thread wants to add an 
		/// item to it.
		/// </summary>
		public Occurrence Policy
		{
			get
			{
				lock (syncRoot)
				{
					return policy;
				}
			}
		}

		/// <summary>
		/// Gets whether this queue has been shut down
		/// </summary>
		public bool IsClosed
		{
			get
			{
				lock (syncRoot)
				{
					return isClosed;
				}
			}
		}

		#endregion

		#region constructors

		/// <summary>
		/// Creates a new instance of the <see cref="BoundedBlockingQueue{T}"/> class.
		/// </summary>
		public BoundedBlockingQueue()
		{
		}

		/// <summary>
		/// Creates a new instance of the <see cref="BoundedBlockingQueue{T}"/> class
		/// limited to a maximum size and a specific behaviour when the
		/// queue is full.
		/// </summary>
		/// <param name="maxSize">Maximum number of elements to allow in the queue.</param>
		/// <param name="behaviour">Behaviour when the queue is full.</param>
		public BoundedBlockingQueue(int maxSize, Occurrence behaviour) : this()
		{
			// Neither argument is checked here: a zero or negative maxSize, or a policy whose
			// value is 0, leaves the queue unbounded, because TryEnqueue tests both before
			// enforcing capacity.
			this.policy = behaviour;
			capacity = maxSize;
		}

		#endregion

		#region Dequeue

		/// <summary>
		/// If an item is available on the queue, it will be returned immediately with the value <c>true</c>.
		/// If the queue is empty, the method will block until either an item is written to the queue or
		/// the timeout occurs.
		/// </summary>
		/// <param name="millisecondTimeout">The maximum amount of time (in ms) to wait</param>
		/// <param name="item">Variable to receive the item from the queue</param>
		/// <returns>True if an item was read; false if the timeout occurred or the queue was shut down.</returns>
		public bool TryDequeue(int millisecondTimeout, ref T item)
		{
			lock (syncRoot)
			{
				// A closed queue rejects new reads with ObjectDisposedException, whereas a reader
				// already waiting when Close runs returns false instead.
				ThrowIfClosed();

				// This is a loop because PulseAll wakes every waiter and another reader may take
				// the item first; this thread then waits again with the full millisecondTimeout,
				// so the total wait can exceed it.
				while (items.Count == 0)
				{
					// Monitor.Wait returns false only when the timeout elapses before a pulse;
					// Timeout.Infinite (-1) waits without limit.
					if (Monitor.Wait(syncRoot, millisecondTimeout))
					{
						// If we've been woken up because the queue has shutdown...
						if (isClosed == true)
							// Return false...
							return false;
					}
					else
						// Otherwise, the timeout has occurred
						return false; // (return false)
				}

				// Wake writers waiting for room in a full queue
				if (policy == Occurrence.Third)
				{
					// The pulse has to come before Dequeue because the test needs the full count:
					// with capacity 2 and items [a, b], a writer blocked in TryEnqueue is woken
					// here, gets the lock once this reader leaves, sees 1 item and enqueues.
					if (items.Count == capacity)
						Monitor.PulseAll(syncRoot);
				}

				item = items.Dequeue();

				return true;
			}
		}

		/// <summary>
		/// Reads an item from the queue. If an item is available on the queue, it will 
		/// be returned immediately. If the queue is empty, the method will block until 
		/// an item is written to the queue.
		/// </summary>
		/// <returns>The item read from the queue.</returns>
		/// <exception cref="System.OperationCanceledException">when Close() is called</exception>
		public T Dequeue()
		{
			lock (syncRoot)
			{
				ThrowIfClosed();

				// WaitForItem throws OperationCanceledException if Close wakes this thread, so
				// Dequeue never returns without an item.
				while (items.Count == 0)
					WaitForItem();

				// Wake writers waiting for room in a full queue
				if (policy == Occurrence.Third)
				{
					if (items.Count == capacity)
						Monitor.PulseAll(syncRoot);
				}

				return items.Dequeue();
			}
		}

		#endregion

		#region Peek

		/// <summary>
		/// Reads an item from the queue, but leaves it on the queue until it 
		/// is explicitly removed by a call to <see cref="Dequeue()"/> or <see cref="TryDequeue(int, ref T)"/>
		/// </summary>
		/// <returns>The item at the head of the queue.</returns>
		public T Peek()
		{
			lock (syncRoot)
			{
				ThrowIfClosed();

				while (items.Count == 0)
					WaitForItem();

				// The item stays in place, so no writer needs waking, and the next Dequeue returns
				// this same item unless another reader takes it first.
				return items.Peek();
			}
		}

		/// <summary>
		/// Reads the next item in the queue without removing it. Returns false if the timeout expires
		/// or the queue is shut down before an item is ready for the caller.
		/// </summary>
		public bool TryPeek(int millisecondTimeout, ref T item)
		{
			lock (syncRoot)
			{
				ThrowIfClosed();

				while (items.Count == 0)
				{
					// Uses the same wait logic as TryDequeue: a pulse that leaves the queue still
					// empty loops back, and a close or timeout returns false with item unchanged.
					if (Monitor.Wait(syncRoot, millisecondTimeout))
					{
						// If we've been woken up because the queue has shutdown...
						if (isClosed == true)
							// Return false...
							return false;
					}
					else // Otherwise, the timeout has occurred
						return false; // (return false)
				}

				item = items.Peek();

				return true;
			}
		}

		#endregion

		#region Enqueue

		/// <summary>
		/// Enqueues an item.
		/// </summary>
		/// <returns>Returns true unless the queue was full and the new item was discarded.</returns>
		public bool TryEnqueue(T item)
		{
			lock (syncRoot)
			{
				ThrowIfClosed();

				// Check bounded capacity
				if (capacity > 0 && policy != 0)
				{
					// Reached only when capacity is positive and policy is nonzero; otherwise the
					// queue grows without limit and falls straight through to the enqueue below.
					if (items.Count >= capacity)
					{
						switch (policy)
						{
							// Keep waiting until there is room
							case Occurrence.Third:
								// The writer waits on the shared monitor until a reader pulses at
								// full capacity; if Close wakes it instead, WaitForItem throws
								// OperationCanceledException and the item is not added.
								while (items.Count >= capacity)
									WaitForItem();
								break;

							// Discard head of queue
							case Occurrence.Second: // Discard head of queue
								if (items.Count >= capacity)
								{
									// With capacity 3 and items [a, b, c], adding d removes a,
									// raises OldestItemDiscarded with a, then enqueues d, giving
									// [b, c, d] and returning true.
									T discarded = items.Dequeue();
									// Handlers run on the enqueuing thread while the lock is still
									// held.
									OnOldestItemDiscarded(discarded);
								}
								break;

							// Discard new item
							case Occurrence.Fourth: // Discard new item
								// The queue is left unchanged; only the event and the false result
								// tell the caller the item was dropped.
								OnNewestItemDiscarded(item);
								return false;
						}
					}
				}

				items.Enqueue(item);
				// Readers wait only while the queue is empty, so only the change from empty to one
				// item needs a pulse; PulseAll also wakes any waiting writers, which recheck their
				// own condition.
				if (items.Count == 1)
					Monitor.PulseAll(syncRoot);

				return true;
			}
		}

		#endregion

		#region event raising

		/// <summary>
		/// Notifies a third party whenever we discard a new item
		/// from within <see cref="TryEnqueue(T)"/>
		/// </summary>
		private void OnNewestItemDiscarded(T item)
		{
			// Copying the delegate to a local keeps the null check and the call on the same
			// instance even if a handler is removed concurrently.
			var handler = this.NewestItemDiscarded;
			if (handler != null)
				handler(this, new QueueItemDiscardedEventArgs<T>() { QueueItemDiscarded = item });
		}

		/// <summary>
		/// Notifies a third party whenever the oldest item is discarded
		/// from within <see cref="TryEnqueue(T)"/>
		/// </summary>
		private void OnOldestItemDiscarded(T item)
		{
			var handler = this.OldestItemDiscarded;
			if (handler != null)
				handler(this, new QueueItemDiscardedEventArgs<T>() { QueueItemDiscarded = item });
		}

		#endregion

		#region Close

		/// <summary>
		/// Shuts the queue down and wakes all waiting threads. Further reads and writes
		/// throw until the queue is reset.
		/// </summary>
		public void Close()
		{
			lock (syncRoot)
			{
				// The flag is set before the pulse so every woken waiter sees it: timed readers
				// return false and untimed waiters throw OperationCanceledException.
				isClosed = true;
				Monitor.PulseAll(syncRoot);
			}
		}

		#endregion

		#region Reset

		/// <summary>
		/// Clears the queue, resetting its shutdown status.
		/// </summary>
		public void Reset()
		{
			lock (syncRoot)
			{
				// Cleared items are dropped without raising either discard event, and waiting
				// threads are not pulsed.
				items.Clear();
				isClosed = false;
			}
		}

		#endregion

		#region WaitForItem, ThrowIfClosed

		/// <summary>
		/// Private method used to wait for the queue to receive another
		/// item.
		/// </summary>
		private void WaitForItem()
		{
			// Waits without a timeout, releasing the lock meanwhile and reacquiring it before
			// returning, so callers recheck their loop condition under the lock.
			bool timeout = Monitor.Wait(syncRoot);

			// If we've been woken up because the queue has shutdown...
			if (isClosed == true)
				// Throw an OperationCanceledException
				throw new OperationCanceledException(ResourceStrings.ReadString(853));
		}

		/// <summary>
		/// If we're shutting down, raise an ObjectDisposed exception
		/// </summary>
		private void ThrowIfClosed()
		{
			// If the queue has been shut down...
			if (isClosed == true)
				// Throw an ObjectDisposedException
				throw new ObjectDisposedException(ResourceStrings.ReadString(853));
		}

		#endregion
	}

	#endregion
}
