namespace LORLEDOR.Core
{
	/// <summary>
	/// The interface that describes the data point for an array of calculations
	/// </summary>
	public interface ICalculationPoint: IDataPoint, IPointValue, IScale
    {
        IPointValue CalculateFinalValue();

        DataQuality CalculateQuality(double value);
	}
}
