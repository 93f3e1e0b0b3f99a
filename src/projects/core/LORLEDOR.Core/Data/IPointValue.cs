using System;
using System.Collections.Generic;

namespace LORLEDOR.Core
{
	/// <summary>
	/// Interface for describing a point.
	/// </summary>
	public interface IPointValue
	{
		Dictionary<string, object> ExtendedData { get; set; }

		DataQuality Quality { get; set; }

		DateTimeOffset RecordedAt { get; set; }

        /// <summary>
        /// Read-only here: DataPoint changes it through SetValue, while PointValue exposes a
        /// setter.
        /// </summary>
        double Value { get; }
	}
}
