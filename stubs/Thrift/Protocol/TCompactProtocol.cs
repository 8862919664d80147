// Stand-in for the Thrift C# runtime: the compact protocol (varints, zigzag, field-id deltas, as on the wire).
using System;
using System.Collections.Generic;
using Thrift.Transport;

namespace Thrift.Protocol
{
	public class TCompactProtocol : TProtocol
	{
		// Compact type nibbles; index = compact type, value = TType.
		private static readonly TType[] ToTType =
		{
			TType.Stop, TType.Bool, TType.Bool, TType.Byte, TType.I16, TType.I32, TType.I64,
			TType.Double, TType.String, TType.List, TType.Set, TType.Map, TType.Struct
		};

		private const byte BoolTrue = 1, BoolFalse = 2;

		private readonly Stack<short> lastIds = new Stack<short>();
		private short lastId;
		private TField? pendingBoolField;
		private bool? pendingBoolValue;

		public TCompactProtocol(TTransport trans) : base(trans) { }

		private static byte ToCompact(TType type)
		{
			if (type == TType.Stop || type == TType.Bool)
				return type == TType.Bool ? BoolTrue : (byte)0;
			int i = Array.IndexOf(ToTType, type, 3);
			if (i < 0)
				throw new TProtocolException(TProtocolException.INVALID_DATA, "No compact type for " + type);
			return (byte)i;
		}

		private static TType FromCompact(int type)
		{
			if (type >= ToTType.Length)
				throw new TProtocolException(TProtocolException.INVALID_DATA, "Unknown compact type " + type);
			return ToTType[type];
		}

		public override void WriteStructBegin(TStruct struc)
		{
			lastIds.Push(lastId);
			lastId = 0;
		}

		public override void WriteStructEnd()
		{
			lastId = lastIds.Pop();
		}

		public override void WriteFieldBegin(TField field)
		{
			if (field.Type == TType.Bool)
				pendingBoolField = field;
			else
				WriteFieldHeader(field, ToCompact(field.Type));
		}

		private void WriteFieldHeader(TField field, byte compactType)
		{
			int delta = field.ID - lastId;
			if (delta > 0 && delta <= 15)
			{
				WriteRaw((byte)((delta << 4) | compactType));
			}
			else
			{
				WriteRaw(compactType);
				WriteI16(field.ID);
			}
			lastId = field.ID;
		}

		public override void WriteFieldStop()
		{
			WriteRaw(0);
		}

		public override void WriteListBegin(TList list)
		{
			WriteCollectionBegin(list.ElementType, list.Count);
		}

		public override void WriteSetBegin(TSet set)
		{
			WriteCollectionBegin(set.ElementType, set.Count);
		}

		private void WriteCollectionBegin(TType elementType, int size)
		{
			if (size <= 14)
			{
				WriteRaw((byte)((size << 4) | ToCompact(elementType)));
			}
			else
			{
				WriteRaw((byte)(0xF0 | ToCompact(elementType)));
				WriteVarint((uint)size);
			}
		}

		public override void WriteMapBegin(TMap map)
		{
			if (map.Count == 0)
			{
				WriteRaw(0);
				return;
			}
			WriteVarint((uint)map.Count);
			WriteRaw((byte)((ToCompact(map.KeyType) << 4) | ToCompact(map.ValueType)));
		}

		public override void WriteBool(bool b)
		{
			byte type = b ? BoolTrue : BoolFalse;
			if (pendingBoolField.HasValue)
			{
				WriteFieldHeader(pendingBoolField.Value, type);
				pendingBoolField = null;
			}
			else
			{
				WriteRaw(type);
			}
		}

		public override void WriteByte(sbyte b)
		{
			WriteRaw((byte)b);
		}

		public override void WriteI16(short i16)
		{
			WriteVarint((uint)((i16 << 1) ^ (i16 >> 31)));
		}

		public override void WriteI32(int i32)
		{
			WriteVarint((uint)((i32 << 1) ^ (i32 >> 31)));
		}

		public override void WriteI64(long i64)
		{
			WriteVarint((ulong)((i64 << 1) ^ (i64 >> 63)));
		}

		public override void WriteDouble(double d)
		{
			byte[] buf = BitConverter.GetBytes(d);
			if (!BitConverter.IsLittleEndian)
				Array.Reverse(buf);
			Transport.Write(buf);
		}

		public override void WriteBinary(byte[] b)
		{
			WriteVarint((uint)b.Length);
			Transport.Write(b);
		}

		private void WriteRaw(byte b)
		{
			Transport.Write(new[] { b });
		}

		private void WriteVarint(ulong n)
		{
			var buf = new byte[10];
			int len = 0;
			while (n > 0x7F)
			{
				buf[len++] = (byte)((n & 0x7F) | 0x80);
				n >>= 7;
			}
			buf[len++] = (byte)n;
			Transport.Write(buf, 0, len);
		}

		public override TStruct ReadStructBegin()
		{
			lastIds.Push(lastId);
			lastId = 0;
			return new TStruct();
		}

		public override void ReadStructEnd()
		{
			lastId = lastIds.Pop();
		}

		public override TField ReadFieldBegin()
		{
			byte header = ReadRaw(1)[0];
			int type = header & 0x0F;
			if (type == 0)
				return new TField(string.Empty, TType.Stop, 0);
			int delta = header >> 4;
			short id = delta == 0 ? ReadI16() : (short)(lastId + delta);
			if (type == BoolTrue || type == BoolFalse)
				pendingBoolValue = type == BoolTrue;
			lastId = id;
			return new TField(string.Empty, FromCompact(type), id);
		}

		public override TList ReadListBegin()
		{
			ReadCollectionBegin(out TType elementType, out int size);
			return new TList(elementType, size);
		}

		public override TSet ReadSetBegin()
		{
			ReadCollectionBegin(out TType elementType, out int size);
			return new TSet(elementType, size);
		}

		private void ReadCollectionBegin(out TType elementType, out int size)
		{
			byte header = ReadRaw(1)[0];
			size = header >> 4;
			if (size == 15)
				size = (int)ReadVarint();
			CheckSize(size);
			elementType = FromCompact(header & 0x0F);
		}

		public override TMap ReadMapBegin()
		{
			int size = (int)ReadVarint();
			CheckSize(size);
			byte types = size == 0 ? (byte)0 : ReadRaw(1)[0];
			return new TMap(FromCompact(types >> 4), FromCompact(types & 0x0F), size);
		}

		public override bool ReadBool()
		{
			if (pendingBoolValue.HasValue)
			{
				bool value = pendingBoolValue.Value;
				pendingBoolValue = null;
				return value;
			}
			return ReadRaw(1)[0] == BoolTrue;
		}

		public override sbyte ReadByte()
		{
			return (sbyte)ReadRaw(1)[0];
		}

		public override short ReadI16()
		{
			return (short)ZigzagToInt((uint)ReadVarint());
		}

		public override int ReadI32()
		{
			return ZigzagToInt((uint)ReadVarint());
		}

		public override long ReadI64()
		{
			ulong n = ReadVarint();
			return (long)(n >> 1) ^ -(long)(n & 1);
		}

		public override double ReadDouble()
		{
			byte[] buf = ReadRaw(8);
			if (!BitConverter.IsLittleEndian)
				Array.Reverse(buf);
			return BitConverter.ToDouble(buf, 0);
		}

		public override byte[] ReadBinary()
		{
			int size = (int)ReadVarint();
			CheckSize(size);
			return ReadRaw(size);
		}

		private static int ZigzagToInt(uint n)
		{
			return (int)(n >> 1) ^ -(int)(n & 1);
		}

		private ulong ReadVarint()
		{
			ulong result = 0;
			for (int shift = 0; shift < 70; shift += 7)
			{
				byte b = ReadRaw(1)[0];
				result |= (ulong)(b & 0x7F) << shift;
				if ((b & 0x80) == 0)
					return result;
			}
			throw new TProtocolException(TProtocolException.INVALID_DATA, "Varint too long");
		}
	}
}
