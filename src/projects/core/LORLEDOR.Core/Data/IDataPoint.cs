namespace LORLEDOR.Core
{
	/// <summary>
	/// The interface that describes a data point
	/// </summary>
	public interface IDataPoint : IPointValue
	{
		/// <summary>
		/// DataPoint and CalculationPoint ignore a null argument.
		/// </summary>
		void SetValue(IPointValue pointVal);
	}
}
