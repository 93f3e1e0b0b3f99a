using System;
using System.IO;
using Xunit;

namespace LORLEDOR.Core.Tests
{
	/// <summary>
	/// Tests of the NLog based file Logger.
	/// </summary>
	public class LoggerTests
	{
		#region Methods

		[Fact]
		public void Log_WritesMessagesAtOrAboveTheLevelIntoTheFolder()
		{
			// A fresh folder for each run keeps earlier log lines out of the line count.
			var folder = Path.Combine(Path.GetTempPath(), "LORLEDOR-" + Guid.NewGuid());
			var logger = new Logger(LogType.Debug, folder);
			logger.Log("trace message", LogType.Trace);
			logger.Log("debug message", LogType.Debug);
			logger.Log("error message", LogType.Error);
			// The empty message is expected to be dropped, so together with the filtered trace
			// message only two lines remain.
			logger.Log("", LogType.Error);
			// Flushing pushes buffered NLog writes to disk before the file is read.
			NLog.LogManager.Flush();
			var lines = File.ReadAllLines(Path.Combine(folder, logger.FileName));
			Assert.Equal(2, lines.Length);
			Assert.Contains("debug message", lines[0]);
			Assert.Contains("error message", lines[1]);

			var secondFolder = folder + "-second";
			var second = new Logger("second", secondFolder);
			second.Log("second message", LogType.Info);
			NLog.LogManager.Flush();
			Assert.Contains("second message", File.ReadAllText(Path.Combine(secondFolder, second.FileName)));
			// The first logger's file must not receive the second logger's message.
			Assert.DoesNotContain("second message", File.ReadAllText(Path.Combine(folder, logger.FileName)));
		}

		#endregion
	}
}
