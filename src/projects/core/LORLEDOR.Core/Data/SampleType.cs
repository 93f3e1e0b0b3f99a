namespace LORLEDOR.Core
{
	/// <summary>
	/// Enumeration that represents the different sample types
	/// </summary>
	public enum SampleType
	{
		/// <summary>
		/// Live is 0, so it is the default value of this type.
		/// </summary>
		Live = 0,
		Buffered = 1
	}
}
