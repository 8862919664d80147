using System;
using System.Collections.Generic;
using System.IO;
using Thrift.Protocol;
using Thrift.Transport;

namespace N2O.Util
{
	/// <summary>
	/// Thrift structs to and from bytes (the compact protocol, as the server sends nested structs),
	/// and lists of local save records in a BinaryWriter: an int32 count, then each item.
	/// </summary>
	public static class Serialization
	{
		public static T ReadCompactThrift<T>(byte[] data) where T : TBase, new()
		{
			var result = new T();
			using (var stream = new MemoryStream(data))
				result.Read(new TCompactProtocol(new TStreamTransport(stream, null)));
			return result;
		}

		public static byte[] WriteCompactThrift(TBase value)
		{
			using (var stream = new MemoryStream())
			{
				value.Write(new TCompactProtocol(new TStreamTransport(null, stream)));
				return stream.ToArray();
			}
		}

		/// <summary>
		/// A struct as a length-prefixed block of compact bytes.
		/// </summary>
		public static void WriteThrift(this BinaryWriter writer, TBase value)
		{
			byte[] data = WriteCompactThrift(value);
			writer.Write(data.Length);
			writer.Write(data);
		}

		public static T ReadThrift<T>(this BinaryReader reader) where T : TBase, new()
		{
			int length = reader.ReadInt32();
			return ReadCompactThrift<T>(reader.ReadBytes(length));
		}

		public static void WriteThriftCollection<T>(BinaryWriter writer, ICollection<T> items) where T : TBase
		{
			writer.Write(items.Count);
			foreach (T item in items)
				WriteThrift(writer, item);
		}

		public static List<T> ReadThriftList<T>(BinaryReader reader) where T : TBase, new()
		{
			int count = reader.ReadInt32();
			var result = new List<T>(count);
			for (int i = 0; i < count; i++)
				result.Add(ReadThrift<T>(reader));
			return result;
		}

		public static void WriteCollection<T>(this BinaryWriter writer, ICollection<T> items) where T : IBinarySerializable
		{
			writer.Write(items.Count);
			foreach (T item in items)
				item.GetBinaryData(writer);
		}

		/// <summary>
		/// Reads what WriteCollection wrote; each item is built by its constructor taking the reader.
		/// </summary>
		public static List<T> ReadList<T>(BinaryReader reader) where T : IBinarySerializable
		{
			int count = reader.ReadInt32();
			var result = new List<T>(count);
			for (int i = 0; i < count; i++)
				result.Add((T)Activator.CreateInstance(typeof(T), reader));
			return result;
		}
	}
}
