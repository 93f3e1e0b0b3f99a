/*
 * Scales a reading given on the command line through a CalculationPoint, prints the result and
 * logs it to a file in the given folder, then lists the ILogger implementations found in matching
 * assemblies. Arguments after the fourth become configuration entries. Too few arguments or a
 * number that fails to parse prints a usage line and returns 1.
 */
using System;
using System.Globalization;
using System.Linq;
using LORLEDOR.Core;
using LORLEDOR.Dynamic.FileManager;

namespace LORLEDOR.Example
{
	/// <summary>
	/// Example program that scales a reading, logs it and lists the loggers it can find.
	/// </summary>
	public class Program
	{
		#region Methods

		public static int Main(string[] args)
		{
			double reading = 0, scalar = 0, offset = 0;
			if (args.Length < 4 || !TryParse(args[1], out reading) || !TryParse(args[2], out scalar) || !TryParse(args[3], out offset))
			{
				Console.Error.WriteLine("Usage: LORLEDOR.Example <log folder> <reading> <scalar> <offset> [key=value ...]");
				return 1;
			}

			var config = new ConfigurationProvider();
			// Splitting at the first '=' only keeps any later '=' in the value, so "a=b=c" gives
			// key "a" and value "b=c". An argument without '=' gets an empty value, and a repeated
			// key keeps its last value.
			foreach (var pair in args.Skip(4).Select(a => a.Split(new[] { '=' }, 2)))
			{
				config[pair[0]] = pair.Length > 1 ? pair[1] : string.Empty;
			}
			Console.WriteLine("Compatibility level: " + Utility.GetRuntimeCompatibilityLevel(config));

			var point = new CalculationPoint { ScalingEnabled = true, Scalar = scalar, Offset = offset, RecordedAt = DateTimeOffset.Now };
			point.SetValue(new PointValue { Value = reading });
			var result = point.CalculateFinalValue();
			var message = string.Format(CultureInfo.InvariantCulture, "Final value: {0} ({1})", result.Value, result.Quality);
			Console.WriteLine(message);

			var logger = new Logger(LogType.Info, args[0]);
			logger.Log(message, LogType.Info);
			Console.WriteLine("Logged to: " + logger.FilePath);

			foreach (var type in new FileManager().GetAssemblyTypes<ILogger>("LORLEDOR*.dll"))
			{
				Console.WriteLine("ILogger implementation: " + type.Item1.FullName + " in " + type.Item2.GetName().Name);
			}
			return 0;
		}

		private static bool TryParse(string text, out double value)
		{
			// The invariant culture makes "2.5" parse the same on every machine.
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		}

		#endregion
	}
}
