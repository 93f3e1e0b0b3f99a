namespace LORLEDOR.Core
{
	/// <summary>
	/// Enumeration representing the state of the instrument data collection scan.
	/// </summary>
	public enum ScanState
	{
		/// <summary>
		/// Values are explicit, so stored or transmitted numbers stay stable if members are
		/// reordered.
		/// </summary>
		Start = 0,
		Delay = 1,
		Sample = 2,
		Retry = 3,
		Hold = 4,
		Stop = 5,
	}
}
