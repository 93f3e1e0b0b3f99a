namespace LORLEDOR.Core
{
	/// <summary>
	/// Class holding the scaling operators: offset and scalar.
	/// </summary>
	public class Scale : IScale
	{
		public bool InvertSignal { get; set; }

		public double Offset { get; set; }

		public double Scalar { get; set; }

		public bool ScalingEnabled { get; set; }
	}
}
