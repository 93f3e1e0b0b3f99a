namespace LORLEDOR.Core
{
	/// <summary>
	/// Enumeration that desrcibes the quality of a data point value.
	/// </summary>
	public enum DataQuality
	{
		Bad = 0,
		Error = 4,
		NotConnected = 8,
		DeviceFailure = 12,
		SensorFailure = 16,
		LastKnown = 20,
		CommFailure = 24,
		OutOfService = 28,
		WaitingForInitialData = 32,
		/// <summary>
		/// ConvertQuality falls back to this member by name, so renaming it breaks that fallback.
		/// </summary>
		Uncertain = 64,
		LastUsable = 68,
		SensorCalibration = 80,
		EngineeringUnitsExceeded = 84,
		SubNormal = 88,
		Good = 192,
		LocalOverride = 216
	}
}
