namespace LORLEDOR.Core
{
	/// <summary>
	/// Enumeration that represents the different instrument types
	/// </summary>
	public enum InstrumentType
	{
		Generic = 0,
		LightTower = 1,
		Module = 2
	}
}
