namespace LORLEDOR.Core
{
	/// <summary>
	/// Enumeration used to define how to aggregate a data point
	/// </summary>
	public enum AggregateType
	{
		/// <summary>
		/// Average is 0, so it is the default value of this type.
		/// </summary>
		Average = 0,
		Min = 1,
		Max = 2
	}
}
