// Stand-in for the Thrift C# library (0.9.3 synchronous API): the byte channel under a protocol.
namespace Thrift.Transport
{
	public abstract class TTransport
	{
		public abstract bool IsOpen { get; }

		public abstract void Open();

		public abstract void Close();

		public abstract int Read(byte[] buf, int off, int len);

		public int ReadAll(byte[] buf, int off, int len)
		{
			int got = 0;
			while (got < len)
			{
				int ret = Read(buf, off + got, len - got);
				if (ret <= 0)
				{
					throw new TTransportException(TTransportException.ExceptionType.EndOfFile,
						"Cannot read, remote side has closed");
				}
				got += ret;
			}
			return got;
		}

		public virtual void Write(byte[] buf)
		{
			Write(buf, 0, buf.Length);
		}

		public abstract void Write(byte[] buf, int off, int len);

		public virtual void Flush()
		{
		}
	}
}
