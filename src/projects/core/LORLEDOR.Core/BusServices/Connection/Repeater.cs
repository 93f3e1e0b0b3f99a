/*
 * Calls a delegate up to RepeatIterations times, sleeping attempt × RepeatDelay milliseconds after
 * each failure; with delay 100 and three iterations it waits 100, then 200, then lets the third
 * failure propagate.
 */
using System;
using System.Threading;

namespace LORLEDOR.Core
{
	/// <summary>
	/// Class used to retry an operation with an increasing delay between attempts.
	/// </summary>
	public class Repeater : IRepeater
	{
		#region Properties

		public int RepeatDelay { get; protected set; }

		public int RepeatIterations { get; protected set; }

		#endregion

		#region Constructors

		public Repeater(int repeatDelay, int repeatIterations)
		{
			RepeatDelay = repeatDelay;
			RepeatIterations = repeatIterations;
		}

		#endregion

		#region Methods

		public T Try<T>(Func<T> function)
		{
			return Try(function, typeof(TimeoutException));
		}

		public T Try<T>(Func<T> function, Type excludedExceptionType)
		{
			var attempt = 1;
			while (attempt <= RepeatIterations)
			{
				try
				{
					return function();
				}
				catch (Exception ex)
				{
					// The final attempt's exception is rethrown without retry, as is one that
					// derives from the exclusion type or is exactly a TimeoutException.
					if (attempt >= RepeatIterations || excludedExceptionType != null && (ex.GetType().IsSubclassOf(excludedExceptionType) || ex.GetType().Equals(typeof(TimeoutException))))
					{
						throw;
					}
				}
				Thread.Sleep(attempt++ * RepeatDelay);
			}
			// Reached only when RepeatIterations is below one, so the loop never runs.
			throw new SystemException("Error: Unexpected exception in Repeater while executing the Try method.");
		}

		#endregion
	}
}
