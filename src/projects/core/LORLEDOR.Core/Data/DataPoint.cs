/*
 * A basic data point whose value changes only through SetValue, which copies the number from
 * another point and ignores null; quality, timestamp and extended data stay as set directly.
 */
using System;
using System.Collections.Generic;

namespace LORLEDOR.Core
{
	/// <summary>
	/// Class for a generic DataPoint
	/// </summary>
	public class DataPoint : IDataPoint
	{
		#region Properties

		public virtual Dictionary<string, object> ExtendedData { get; set; }

        public virtual DataQuality Quality { get; set; }

        public virtual DateTimeOffset RecordedAt { get; set; }

        public virtual double Value { get; protected set; }

		#endregion

		#region Methods

		public virtual void SetValue(IPointValue pointVal)
		{
			if (pointVal == null)
			{
				return;
			}
			Value = pointVal.Value;
		}

        #endregion
    }
}
