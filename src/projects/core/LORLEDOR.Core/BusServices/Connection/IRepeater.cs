using System;

namespace LORLEDOR.Core
{
	/// <summary>
	/// Interface that describes the repeater
	/// </summary>
	public interface IRepeater
	{
		int RepeatDelay { get; }

		int RepeatIterations { get; }

		/// <summary>
		/// RepeatIterations caps the number of calls to function, and RepeatDelay sets the wait
		/// between them.
		/// </summary>
		T Try<T>(Func<T> function);
	}
}
