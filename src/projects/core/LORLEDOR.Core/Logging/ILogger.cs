namespace LORLEDOR.Core
{
	/// <summary>
	/// Interface that defines the logger
	/// </summary>
	public interface ILogger
	{
		/// <summary>
		/// A directory; Logger combines it with the configured file name.
		/// </summary>
		string FilePath { get; }

		LogType LoggingLevel { get; }

		/// <summary>
		/// Logs the specified message.
		/// </summary>
		/// <param name="message">The message.</param>
		void Log(string message, LogType level);
	}
}
