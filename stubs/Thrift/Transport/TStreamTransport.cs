// Stand-in for the Thrift C# runtime: a transport over an input and an output stream.
using System.IO;

namespace Thrift.Transport
{
	public class TStreamTransport : TTransport
	{
		public TStreamTransport(Stream inputStream, Stream outputStream)
		{
			InputStream = inputStream;
			OutputStream = outputStream;
		}

		public Stream InputStream { get; private set; }

		public Stream OutputStream { get; private set; }

		public override bool IsOpen => InputStream != null || OutputStream != null;

		public override void Open() { }

		public override void Close()
		{
			InputStream?.Dispose();
			if (OutputStream != InputStream)
				OutputStream?.Dispose();
			InputStream = null;
			OutputStream = null;
		}

		public override int Read(byte[] buf, int off, int len)
		{
			if (InputStream == null)
				throw new TTransportException(TTransportException.ExceptionType.NotOpen, "No input stream");
			return InputStream.Read(buf, off, len);
		}

		public override void Write(byte[] buf, int off, int len)
		{
			if (OutputStream == null)
				throw new TTransportException(TTransportException.ExceptionType.NotOpen, "No output stream");
			OutputStream.Write(buf, off, len);
		}

		public override void Flush()
		{
			OutputStream?.Flush();
		}
	}
}
