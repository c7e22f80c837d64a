namespace MiraTec.ZipLib.Zip
{
	/// <summary>
	/// Defines internal values for Zip compression methods.
	/// </summary>
	public enum CompressionMethod
	{
		/// <summary>
		/// Stored without compression
		/// </summary>
		Stored = 0,
		
		/// <summary>
		/// Compressed using LZ77
		/// </summary>
		Deflated = 8,
	}
}
