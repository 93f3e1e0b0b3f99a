/*
 * Checks that Repeater retries a failing function, returns the first successful result, and
 * rethrows the last failure once attempts run out. It also checks that a TimeoutException, or a
 * subclass of an excluded type, is rethrown at once without a retry.
 */
using System;
using System.IO;
using Xunit;

namespace LORLEDOR.Core.Tests
{
	/// <summary>
	/// Tests of the retrying Repeater.
	/// </summary>
	public class RepeaterTests
	{
		#region Methods

		[Fact]
		public void Try_ReturnsTheValueOnceTheFunctionSucceeds()
		{
			var calls = 0;
			// The first two calls throw and the third returns, so success comes on the third
			// attempt.
			var result = new Repeater(1, 3).Try(() => ++calls < 3 ? throw new InvalidOperationException() : "done");
			Assert.Equal("done", result);
			Assert.Equal(3, calls);
		}

		[Fact]
		public void Try_RethrowsTheLastExceptionWhenEveryAttemptFails()
		{
			var calls = 0;
			var ex = Assert.Throws<InvalidOperationException>(() => new Repeater(1, 3).Try<int>(() => throw new InvalidOperationException("attempt " + ++calls)));
			Assert.Equal("attempt 3", ex.Message);
		}

		[Fact]
		public void Try_RethrowsTimeoutsAndSubclassesOfTheExcludedTypeAtOnce()
		{
			var calls = 0;
			Assert.Throws<TimeoutException>(() => new Repeater(1, 3).Try<int>(() => { calls++; throw new TimeoutException(); }));
			Assert.Throws<FileNotFoundException>(() => new Repeater(1, 3).Try<int>(() => { calls++; throw new FileNotFoundException(); }, typeof(IOException)));
			// One call for each case shows that neither exception was retried.
			Assert.Equal(2, calls);
		}

		#endregion
	}
}
