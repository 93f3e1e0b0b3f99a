namespace LORLEDOR.Core
{
	/// <summary>
	/// Enumeration that represents the different attribute types
	/// </summary>
	public enum AttributeType
	{
		Integer = 0,
		Decimal = 1,
		String = 2,
		DateTime = 3,
		Unknown = 4
	}
}
