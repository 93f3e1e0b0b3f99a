namespace LORLEDOR.Core
{
	/// <summary>
	/// Interface providing byte conversion functionality.
	/// </summary>
	public interface IByteConverter
	{
		/// <summary>
		/// The endian argument sets the byte order of data. A value written by ConvertToBytes
		/// should be read back by ConvertBytes with the same setting and endian.
		/// </summary>
		object ConvertBytes(ISetting setting, byte[] data, EndianType endian);
		byte[] ConvertToBytes(ISetting setting, object value, EndianType endian);
	}
}
