// Stand-in for the Thrift C# runtime: the synchronous protocol API the generated code calls.
namespace Thrift.Protocol
{
	public abstract class TProtocol
	{
		protected TProtocol(Transport.TTransport transport)
		{
			Transport = transport;
		}

		public Transport.TTransport Transport { get; }

		public abstract void WriteStructBegin(TStruct struc);
		public abstract void WriteStructEnd();
		public abstract void WriteFieldBegin(TField field);
		public virtual void WriteFieldEnd() { }
		public abstract void WriteFieldStop();
		public abstract void WriteListBegin(TList list);
		public virtual void WriteListEnd() { }
		public abstract void WriteSetBegin(TSet set);
		public virtual void WriteSetEnd() { }
		public abstract void WriteMapBegin(TMap map);
		public virtual void WriteMapEnd() { }
		public abstract void WriteBool(bool b);
		public abstract void WriteByte(sbyte b);
		public abstract void WriteI16(short i16);
		public abstract void WriteI32(int i32);
		public abstract void WriteI64(long i64);
		public abstract void WriteDouble(double d);
		public abstract void WriteBinary(byte[] b);

		public void WriteString(string s)
		{
			WriteBinary(System.Text.Encoding.UTF8.GetBytes(s));
		}

		public abstract TStruct ReadStructBegin();
		public abstract void ReadStructEnd();
		public abstract TField ReadFieldBegin();
		public virtual void ReadFieldEnd() { }
		public abstract TList ReadListBegin();
		public virtual void ReadListEnd() { }
		public abstract TSet ReadSetBegin();
		public virtual void ReadSetEnd() { }
		public abstract TMap ReadMapBegin();
		public virtual void ReadMapEnd() { }
		public abstract bool ReadBool();
		public abstract sbyte ReadByte();
		public abstract short ReadI16();
		public abstract int ReadI32();
		public abstract long ReadI64();
		public abstract double ReadDouble();
		public abstract byte[] ReadBinary();

		public string ReadString()
		{
			return System.Text.Encoding.UTF8.GetString(ReadBinary());
		}

		/// <summary>Reads exactly n bytes from the transport.</summary>
		protected byte[] ReadRaw(int n)
		{
			var buf = new byte[n];
			Transport.ReadAll(buf, 0, n);
			return buf;
		}

		protected static void CheckSize(int size)
		{
			if (size < 0)
				throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "Negative size " + size);
		}
	}
}
