/*
 * Holds a raw value with scaling settings and produces the final reading: SetValue copies in only
 * the raw number, and CalculateFinalValue applies Scalar and Offset when scaling is on.
 */
using System;
using System.Collections.Generic;

namespace LORLEDOR.Core
{
	/// <summary>
	/// Class that implements the basic functionality for calculation
	/// </summary>
	public class CalculationPoint : ICalculationPoint
	{
		#region Properties

		public virtual Dictionary<string, object> ExtendedData { get; set; }

		public virtual bool InvertSignal { get; set; }

		public virtual double Offset { get; set; }

		public virtual DataQuality Quality { get; set; }

		public virtual DateTimeOffset RecordedAt { get; set; }

		public virtual double Scalar { get; set; }

        public virtual bool ScalingEnabled { get; set; }

        public virtual double Value { get; protected set; }

        #endregion

        #region Methods

        public virtual IPointValue CalculateFinalValue()
        {
            // Scalar 2, Value 10 and Offset 1 give 21, with quality from CalculateQuality and no
            // extended data; with scaling off the point itself is returned with its raw value and
            // own quality.
            return ScalingEnabled ? new PointValue { PointScale = null, ExtendedData = null, RecordedAt = RecordedAt, Quality = CalculateQuality(Scalar * Value + Offset), Value = Scalar * Value + Offset } : (IPointValue)this;
        }

        public virtual DataQuality CalculateQuality(double value)
        {
            return DataQuality.Good;
        }

		public virtual void SetValue(IPointValue pointVal)
		{
            if(pointVal == null) {
                return;
            }
			Value = pointVal.Value;
		}

		#endregion
    }
}
