// Stand-in for the Thrift C# library (0.9.3 synchronous API): a transport over bytes held in memory.
using System.IO;

namespace Thrift.Transport
{
	public class TMemoryBuffer : TTransport
	{
		private readonly MemoryStream byteStream;

		public TMemoryBuffer()
		{
			byteStream = new MemoryStream();
		}

		public override bool IsOpen
		{
			get { return true; }
		}

		public override void Open()
		{
		}

		public override void Close()
		{
		}

		public override int Read(byte[] buf, int off, int len)
		{
			return byteStream.Read(buf, off, len);
		}

		public override void Write(byte[] buf, int off, int len)
		{
			byteStream.Write(buf, off, len);
		}
	}
}
