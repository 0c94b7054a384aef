using System.IO;

namespace BrataRen.MergeDragons
{
	/// <summary>
	/// Reads saved bytes: ints as 4 bytes little-endian, bools as one byte, strings as a 7-bit encoded
	/// length and then UTF-8, as System.IO.BinaryWriter writes them.
	/// </summary>
	public class GGBinaryReader : BinaryReader
	{
		public GGBinaryReader(byte[] i_bytes) : base(new MemoryStream(i_bytes)) { }
	}
}
