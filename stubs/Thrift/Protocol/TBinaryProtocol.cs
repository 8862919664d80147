// Stand-in for the Thrift C# runtime: the binary protocol (big-endian, fixed-width, as on the wire).
using System;
using Thrift.Transport;

namespace Thrift.Protocol
{
	public class TBinaryProtocol : TProtocol
	{
		public TBinaryProtocol(TTransport trans) : base(trans) { }

		public override void WriteStructBegin(TStruct struc) { }

		public override void WriteStructEnd() { }

		public override void WriteFieldBegin(TField field)
		{
			WriteByte((sbyte)field.Type);
			WriteI16(field.ID);
		}

		public override void WriteFieldStop()
		{
			WriteByte((sbyte)TType.Stop);
		}

		public override void WriteListBegin(TList list)
		{
			WriteByte((sbyte)list.ElementType);
			WriteI32(list.Count);
		}

		public override void WriteSetBegin(TSet set)
		{
			WriteByte((sbyte)set.ElementType);
			WriteI32(set.Count);
		}

		public override void WriteMapBegin(TMap map)
		{
			WriteByte((sbyte)map.KeyType);
			WriteByte((sbyte)map.ValueType);
			WriteI32(map.Count);
		}

		public override void WriteBool(bool b)
		{
			WriteByte(b ? (sbyte)1 : (sbyte)0);
		}

		public override void WriteByte(sbyte b)
		{
			Transport.Write(new[] { (byte)b });
		}

		public override void WriteI16(short i16)
		{
			WriteBigEndian(i16, 2);
		}

		public override void WriteI32(int i32)
		{
			WriteBigEndian(i32, 4);
		}

		public override void WriteI64(long i64)
		{
			WriteBigEndian(i64, 8);
		}

		public override void WriteDouble(double d)
		{
			WriteI64(BitConverter.DoubleToInt64Bits(d));
		}

		public override void WriteBinary(byte[] b)
		{
			WriteI32(b.Length);
			Transport.Write(b);
		}

		public override TStruct ReadStructBegin()
		{
			return new TStruct();
		}

		public override void ReadStructEnd() { }

		public override TField ReadFieldBegin()
		{
			var field = new TField { Type = (TType)ReadByte() };
			if (field.Type != TType.Stop)
				field.ID = ReadI16();
			return field;
		}

		public override TList ReadListBegin()
		{
			var list = new TList((TType)ReadByte(), ReadI32());
			CheckSize(list.Count);
			return list;
		}

		public override TSet ReadSetBegin()
		{
			var set = new TSet((TType)ReadByte(), ReadI32());
			CheckSize(set.Count);
			return set;
		}

		public override TMap ReadMapBegin()
		{
			var map = new TMap((TType)ReadByte(), (TType)ReadByte(), ReadI32());
			CheckSize(map.Count);
			return map;
		}

		public override bool ReadBool()
		{
			return ReadByte() == 1;
		}

		public override sbyte ReadByte()
		{
			return (sbyte)ReadRaw(1)[0];
		}

		public override short ReadI16()
		{
			return (short)ReadBigEndian(2);
		}

		public override int ReadI32()
		{
			return (int)ReadBigEndian(4);
		}

		public override long ReadI64()
		{
			return ReadBigEndian(8);
		}

		public override double ReadDouble()
		{
			return BitConverter.Int64BitsToDouble(ReadI64());
		}

		public override byte[] ReadBinary()
		{
			int size = ReadI32();
			CheckSize(size);
			return ReadRaw(size);
		}

		private void WriteBigEndian(long value, int width)
		{
			var buf = new byte[width];
			for (int i = width - 1; i >= 0; i--, value >>= 8)
				buf[i] = (byte)value;
			Transport.Write(buf);
		}

		private long ReadBigEndian(int width)
		{
			byte[] buf = ReadRaw(width);
			long value = (sbyte)buf[0];
			for (int i = 1; i < width; i++)
				value = (value << 8) | buf[i];
			return value;
		}
	}
}
