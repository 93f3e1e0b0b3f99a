namespace LORLEDOR.Core
{
	/// <summary>
	/// Enumeration defining the types of logging
	/// </summary>
	public enum LogType
	{
		/// <summary>
		/// Order matches Logger.LogLevels and the NLog level order, which SetFileLoggingLevel
		/// compares.
		/// </summary>
		Trace = 0,
		Debug = 1,
		Info = 2,
		Warn = 3,
		Error = 4,
		Fatal = 5,
	}
}
