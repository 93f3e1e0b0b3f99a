/*
 * Checks that ThreadSafeQueue hands items out in push order and that Peek leaves the item in
 * place. It also checks that an empty queue gives null from Pop and Peek instead of throwing.
 */
using Xunit;

namespace LORLEDOR.Core.Tests
{
	/// <summary>
	/// Tests of the ThreadSafeQueue.
	/// </summary>
	public class ThreadSafeQueueTests
	{
		#region Methods

		[Fact]
		public void Queue_IsFirstInFirstOut()
		{
			var queue = new ThreadSafeQueue<string>();
			queue.Push("first");
			queue.Push("second");
			Assert.Equal("first", queue.Peek());
			Assert.Equal(2, queue.Count);
			Assert.Equal("first", queue.Pop());
			Assert.Equal("second", queue.Pop());
			Assert.Equal(0, queue.Count);
		}

		[Fact]
		public void Queue_GivesNullWhenEmptyAndWorksAgainAfterwards()
		{
			var queue = new ThreadSafeQueue<string>();
			queue.Push("only");
			queue.Pop();
			// Once the only item is gone, reads give null, yet later pushes still come out in
			// order.
			Assert.Null(queue.Pop());
			Assert.Null(queue.Peek());
			queue.Push("again");
			queue.Push("later");
			Assert.Equal("again", queue.Pop());
			Assert.Equal("later", queue.Pop());
		}

		#endregion
	}
}
