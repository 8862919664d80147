using System.IO;

/// <summary>
/// Local save data that writes itself into a binary stream. Reading is each class's own: a
/// constructor or a Read method taking a BinaryReader, in the same order as GetBinaryData.
/// </summary>
public interface IBinarySerializable
{
	void GetBinaryData(BinaryWriter writer);
}
