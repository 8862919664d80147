using System;
using System.Collections.Generic;
using System.IO;
using Thrift.Protocol;
using Thrift.Transport;

namespace N2O.Util
{
	/// <summary>
	/// Thrift structs and IBinarySerializable lists inside the local binary saves. A struct is stored
	/// as its length (int32) followed by its binary-protocol bytes; a list as its count (int32)
	/// followed by the items.
	/// </summary>
	public static class Serialization
	{
		public static byte[] ToBinary(TBase value)
		{
			using (var stream = new MemoryStream())
			{
				value.Write(new TBinaryProtocol(new TStreamTransport(null, stream)));
				return stream.ToArray();
			}
		}

		public static T FromBinary<T>(byte[] data) where T : TBase, new()
		{
			return Read<T>(data, stream => new TBinaryProtocol(new TStreamTransport(stream, null)));
		}

		/// <summary>Decodes a struct sent in the compact protocol, as inside ticker parameters.</summary>
		public static T ReadCompactThrift<T>(byte[] data) where T : TBase, new()
		{
			return Read<T>(data, stream => new TCompactProtocol(new TStreamTransport(stream, null)));
		}

		private static T Read<T>(byte[] data, Func<Stream, TProtocol> protocol) where T : TBase, new()
		{
			var value = new T();
			using (var stream = new MemoryStream(data))
			{
				value.Read(protocol(stream));
			}
			return value;
		}

		public static void WriteThrift(this BinaryWriter writer, TBase value)
		{
			byte[] data = ToBinary(value);
			writer.Write(data.Length);
			writer.Write(data);
		}

		public static T ReadThrift<T>(this BinaryReader reader) where T : TBase, new()
		{
			int length = reader.ReadInt32();
			return FromBinary<T>(reader.ReadBytes(length));
		}

		public static void WriteThriftCollection<T>(BinaryWriter writer, ICollection<T> items) where T : TBase
		{
			writer.Write(items.Count);
			foreach (T item in items)
				writer.WriteThrift(item);
		}

		public static List<T> ReadThriftList<T>(BinaryReader reader) where T : TBase, new()
		{
			int count = reader.ReadInt32();
			var list = new List<T>(count);
			for (int i = 0; i < count; i++)
				list.Add(reader.ReadThrift<T>());
			return list;
		}

		public static void WriteCollection<T>(this BinaryWriter writer, ICollection<T> items) where T : IBinarySerializable
		{
			writer.Write(items.Count);
			foreach (T item in items)
				item.GetBinaryData(writer);
		}

		/// <summary>Each item is built by T's constructor taking the BinaryReader.</summary>
		public static List<T> ReadList<T>(BinaryReader reader) where T : IBinarySerializable
		{
			int count = reader.ReadInt32();
			var list = new List<T>(count);
			for (int i = 0; i < count; i++)
				list.Add((T)Activator.CreateInstance(typeof(T), reader));
			return list;
		}
	}
}
