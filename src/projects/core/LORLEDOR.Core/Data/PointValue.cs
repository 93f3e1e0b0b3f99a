using System;
using System.Collections.Generic;

namespace LORLEDOR.Core
{
	/// <summary>
	/// Class used to get data from the service connections through websockets
	/// </summary>
	public class PointValue : IPointValue
	{
        #region IPointValue

        public Dictionary<string, object> ExtendedData { get; set; }

        /// <summary>
        /// CalculationPoint leaves this null in the values it builds.
        /// </summary>
        public IScale PointScale { get; set; }

        public DataQuality Quality { get; set; }

        public DateTimeOffset RecordedAt { get; set; }

		#endregion

		#region Implemented Interfaces

		public double Value { get; set; }

        #endregion
    }
}
