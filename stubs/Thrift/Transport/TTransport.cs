// Stand-in for the Thrift C# runtime: the byte channel a protocol reads and writes.
using System;

namespace Thrift.Transport
{
	public abstract class TTransport : IDisposable
	{
		public abstract bool IsOpen { get; }

		public abstract void Open();

		public abstract void Close();

		/// <summary>Reads up to len bytes; returns how many were read, 0 at the end.</summary>
		public abstract int Read(byte[] buf, int off, int len);

		public abstract void Write(byte[] buf, int off, int len);

		public virtual void Flush() { }

		public void Write(byte[] buf)
		{
			Write(buf, 0, buf.Length);
		}

		/// <summary>Reads exactly len bytes, or throws EndOfFile.</summary>
		public int ReadAll(byte[] buf, int off, int len)
		{
			int got = 0;
			while (got < len)
			{
				int n = Read(buf, off + got, len - got);
				if (n <= 0)
					throw new TTransportException(TTransportException.ExceptionType.EndOfFile,
						"Cannot read " + len + " bytes: only " + got + " left");
				got += n;
			}
			return got;
		}

		public void Dispose()
		{
			Close();
		}
	}
}
