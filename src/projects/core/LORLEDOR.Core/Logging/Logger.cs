/*
 * Wraps an NLog logger behind ILogger: each constructor edits the NLog configuration so the rule
 * feeding the target named "file" passes only the chosen level and above, then moves that target's
 * log and archive files into the chosen folder and creates it. These edits land on the object
 * LogManager.Configuration returns, so a later constructor overwrites the level and folder an
 * earlier one set. Log maps LogType to an NLog level and writes under a static lock.
 */
using System;
using System.Linq;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using IO = System.IO;

namespace LORLEDOR.Core
{
	/// <summary>
	/// Encapsulated NLog to standardize logging functionality.
	/// </summary>
	public class Logger : ILogger
	{
		#region Public Properties

		public string FileName { get; protected set; }

		public string FilePath { get; protected set; }

		public LogType LoggingLevel { get; protected set; }

		#endregion

		#region Private Members

		private global::NLog.Logger logger;
		private static readonly object LogFileLock = new object();

		private LogLevel[] LogLevels = new[] { LogLevel.Trace, LogLevel.Debug, LogLevel.Info, LogLevel.Warn, LogLevel.Error, LogLevel.Fatal };

		#endregion

		#region Constructors

		public Logger(LogType level, string filePath)
		{
			var config = LogManager.Configuration;
            config = SetFileLoggingLevel(config, level);
            var target = (FileTarget)config.FindTargetByName("file");
			// Only the file name part of the configured layout text is kept, with single quotes
			// removed, so it can be rejoined under FilePath.
			FileName = IO.Path.GetFileName(target.FileName.ToString().Replace("'", ""));
            // A path without a drive colon counts as relative and is placed under the application
            // data folder, so "Logs" becomes Data Collector\Logs there.
            if (!filePath.Contains(':'))
            {
                filePath = Utility.GetApplicationDataPath(null, filePath);
            }
			FilePath = filePath;
			target.FileName = IO.Path.Combine(FilePath, FileName);
			target.ArchiveFileName = IO.Path.Combine(FilePath, IO.Path.GetFileName(target.ArchiveFileName.ToString().Replace("'","")));
			logger = global::NLog.LogManager.GetLogger("MainLogger");
			LoggingLevel = level;
			if(!IO.Directory.Exists(FilePath))
			{
				IO.Directory.CreateDirectory(FilePath);
			}
		}

		public Logger(string name, string filePath, LogType level = LogType.Info)
		{
			var config = LogManager.Configuration;
            config = SetFileLoggingLevel(config, level);
            var target = (FileTarget)config.FindTargetByName("file");
			FileName = IO.Path.GetFileName(target.FileName.ToString().Replace("'", ""));
            if (!filePath.Contains(':'))
            {
                filePath = Utility.GetApplicationDataPath(null, filePath);
            }
			FilePath = filePath;
			target.FileName = IO.Path.Combine(FilePath, FileName);
			target.ArchiveFileName = IO.Path.Combine(FilePath, IO.Path.GetFileName(target.ArchiveFileName.ToString().Replace("'", "")));
			logger = global::NLog.LogManager.GetLogger(name);
			LoggingLevel = level;
			if(!IO.Directory.Exists(FilePath))
			{
				IO.Directory.CreateDirectory(FilePath);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Log a message
		/// </summary>
		public void Log(string message, LogType level)
		{
			lock (LogFileLock)
			{
				// Null or empty messages are dropped without writing.
				if(string.IsNullOrEmpty(message)) {
					return;
				}
				logger.Log(GetLogLevel(level), message);
			}
		}

		private LogLevel GetLogLevel(LogType level)
		{
			switch(level)
			{
				case LogType.Trace:
					return LogLevel.Trace;
				case LogType.Debug:
					return LogLevel.Debug;
				case LogType.Info:
					return LogLevel.Info;
				case LogType.Warn:
					return LogLevel.Warn;
				case LogType.Error:
					return LogLevel.Error;
				case LogType.Fatal:
					return LogLevel.Fatal;
				// Values outside the six defined members log at Info.
				default:
					return LogLevel.Info;
			}
		}

        private LoggingConfiguration SetFileLoggingLevel(LoggingConfiguration config, LogType logLevel)
        {
            var fileLoggingRule = config.LoggingRules.FirstOrDefault(lr => lr.Targets.Any(t => t.Name == "file"));
            var level = GetLogLevel(logLevel);
            // Without a rule that feeds the file target the configuration is returned unchanged.
            if (fileLoggingRule == null) {
                return config;
            }
            // Levels below the requested one are disabled and the rest enabled; for Warn, Trace,
            // Debug and Info are turned off while Warn, Error and Fatal stay on.
            foreach (var lvl in LogLevels)
            {
                if (lvl < level)
                {
                    if (fileLoggingRule.IsLoggingEnabledForLevel(lvl)) {
                        fileLoggingRule.DisableLoggingForLevel(lvl);
                    }
                }
                else if(!fileLoggingRule.IsLoggingEnabledForLevel(lvl)) {
                        fileLoggingRule.EnableLoggingForLevel(lvl);
                }
            }
            return config;
        }
        
		#endregion
	}
}
