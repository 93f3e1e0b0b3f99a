namespace LORLEDOR.Core
{
	/// <summary>
	/// Enumeration representing the possible connection types used in configurations.
	/// </summary>
	public enum ConnectionTypes
	{
		/// <summary>
		/// Members have no explicit values, so each one's number is its position; inserting or
		/// reordering shifts the numbers of every later member.
		/// </summary>
		ModbusSerialAscii,
		ModbusSerialRTU,
		ModbusTcp,
		DconSerialAscii,
		DconTcp,
		SocketIo,
		WebSocket
	}
}
