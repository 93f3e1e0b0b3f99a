namespace LORLEDOR.Core
{
    /// <summary>
    /// Interface describing the scaling operators: offset and scalar.
    /// </summary>
    public interface IScale
    {
        /// <summary>
        /// CalculationPoint uses Scalar and Offset as Scalar * Value + Offset, and only when
        /// ScalingEnabled is true.
        /// </summary>
        bool InvertSignal { get; set; }
        double Offset { get; set; }
        double Scalar { get; set; }
        bool ScalingEnabled { get; set; }
    }
}
