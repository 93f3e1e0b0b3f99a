/*
 * A FIFO queue over a doubly linked list: Push appends at the tail, Pop removes at the head and
 * Peek reads it, each under one lock. An empty queue returns null, which cannot be told apart from
 * a pushed null.
 */
namespace LORLEDOR.Core
{
	/// <summary>
	/// First in, first out queue guarded by a lock.
	/// </summary>
	public class ThreadSafeQueue<T> where T : class
	{
		#region Private Members

		private QueueNode<T> head;
		private QueueNode<T> tail;
		private readonly object queueLock = new object();

		#endregion

		#region Properties

		public int Count { get; protected set; }

		#endregion

		#region Methods

		public T Peek()
		{
			lock (queueLock)
			{
				if (head == null)
				{
					return default(T);
				}
				return head.Data;
			}
		}

		public T Pop()
		{
			lock (queueLock)
			{
				if (head == null)
				{
					return default(T);
				}
				var node = head;
				head = head.Next;
				if (head == null)
				{
					// Clearing tail when the last node leaves keeps both ends null, which Push
					// tests to detect an empty queue.
					tail = head;
				}
				else
				{
					head.Previous = null;
				}
				Count--;
				return node.Data;
			}
		}

		public void Push(T data)
		{
			lock (queueLock)
			{
				var node = new QueueNode<T>(data);
				if (head == null && tail == null)
				{
					head = node;
					tail = node;
				}
				else
				{
					node.Previous = tail;
					tail.Next = node;
					tail = node;
				}
				Count++;
			}
		}

		#endregion
	}
}
