using System.IO;

namespace EVTELIX.Util
{
	/// <summary>
	/// Local save data written with a BinaryWriter. Each type reads itself back from a BinaryReader
	/// in its own constructor, in the order GetBinaryData wrote.
	/// </summary>
	public interface IBinarySerializable
	{
		void GetBinaryData(BinaryWriter writer);
	}
}
