namespace LORLEDOR.Core
{
	/// <summary>
	/// Enumeration representing the JBuss Endianness enumerations.
	/// </summary>
	public enum EndianType
	{
		/// <summary>
		/// Little is 0, so it is the default value of this type.
		/// </summary>
		Little = 0,
		Big = 1
	}

}
