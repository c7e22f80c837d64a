namespace MiraTec.ZipLib.Zip.Compression
{
	/// <summary>
	/// This enum contains the compression strategy being used by the Deflater
	/// </summary>
	/// <remarks>
	/// Using the <see cref="HuffmanOnly"/> strategy uses the Huffman encoding
	/// for compression.
	/// </remarks>
	public enum DeflateStrategy 
	{
		/// <summary>
		/// The default strategy
		/// </summary>
		Default = 0,
		
		/// <summary>
		///  * This strategy is only for filtered streams.
		/// </summary>
		Filtered = 1,
		
		/// <summary>
		/// * Huffman only
		/// </summary>
		HuffmanOnly = 2,
	}
}
