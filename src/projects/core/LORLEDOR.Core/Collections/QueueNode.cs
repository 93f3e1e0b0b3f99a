namespace LORLEDOR.Core
{
	/// <summary>
	/// Node of a doubly linked queue.
	/// </summary>
	public class QueueNode<T> where T : class
	{
		/// <summary>
		/// Next and Previous are set by ThreadSafeQueue, not here.
		/// </summary>
		public QueueNode(T data)
		{
			Data = data;
		}

		public T Data { get; set; }

		public QueueNode<T> Next { get; set; }

		public QueueNode<T> Previous { get; set; }
	}
}
