/*
 * Checks the scaling done by CalculationPoint and that SetValue on both point types ignores null.
 */
using System;
using Xunit;

namespace LORLEDOR.Core.Tests
{
	/// <summary>
	/// Tests of the data and calculation points.
	/// </summary>
	public class PointTests
	{
		#region Methods

		[Fact]
		public void CalculateFinalValue_ScalesTheValueWhenScalingIsEnabled()
		{
			var recordedAt = new DateTimeOffset(2026, 12, 10, 8, 0, 0, TimeSpan.Zero);
			var point = new CalculationPoint { ScalingEnabled = true, Scalar = 2.5, Offset = -1, RecordedAt = recordedAt };
			point.SetValue(new PointValue { Value = 4 });
			var final = point.CalculateFinalValue();
			// 4 * 2.5 + (-1) = 9, so the final value is the reading times Scalar plus Offset, with
			// the timestamp kept and quality Good.
			Assert.Equal(9, final.Value);
			Assert.Equal(recordedAt, final.RecordedAt);
			Assert.Equal(DataQuality.Good, final.Quality);
			point.ScalingEnabled = false;
			// With scaling off, the point itself comes back rather than a new value.
			Assert.Same(point, point.CalculateFinalValue());
		}

		[Fact]
		public void SetValue_TakesTheValueAndIgnoresNull()
		{
			IDataPoint[] points = { new DataPoint(), new CalculationPoint() };
			foreach (var point in points)
			{
				point.SetValue(new PointValue { Value = 4.2 });
				// The null is ignored, so the earlier 4.2 stays in place.
				point.SetValue(null);
				Assert.Equal(4.2, point.Value);
			}
		}

		#endregion
	}
}
