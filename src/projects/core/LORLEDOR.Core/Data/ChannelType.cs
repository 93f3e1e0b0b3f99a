namespace LORLEDOR.Core
{
	/// <summary>
	/// Enumeration that represents the different channel types
	/// </summary>
	public enum ChannelType
	{
		/// <summary>
		/// Particle
		/// </summary>
		Particle = 0,
		/// <summary>
		/// Analog
		/// </summary>
		Analog = 1,
		/// <summary>
		/// Output
		/// </summary>
		Digital_Out = 2,
		/// <summary>
		/// Digital Input
		/// </summary>
		Digital_In = 3,
	    /// <summary>
	    /// Calculated
	    /// </summary>
	    Calculated = 4
	}
}
