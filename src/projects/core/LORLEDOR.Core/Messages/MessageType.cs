namespace LORLEDOR.Core
{
	/// <summary>
	/// Enumeration that describes the different message (request/responses) used for Instrument management
	/// </summary>
	public enum MessageType
	{
		/// <summary>
		/// Members have no explicit values, so inserting or reordering shifts the numbers of every
		/// later member.
		/// </summary>
		Information,
		AddConnection,
		AddDataCollector,
		AddInstrument,
		GetConnections,
		GetInstruments,
		GetNodeName,
		GetRecordCount,
		GetRecords,
		InstrumentStatus,
		InstrumentException,
		PublishData,
		ProcessCommand,
		RemoveConnection,
		RemoveInstrument,
		StartInstrumentCacheDownload,
		StartInstrument,
		StopInstrument,
		Subscribe,
		UpdateConnection,
        UpdateInstrument,
		UpdateInstrumentClock,
		UpdateNodeName,
		Connected
	}
}
