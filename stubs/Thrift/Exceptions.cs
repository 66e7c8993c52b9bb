// Stand-in for the Thrift C# library (0.9.3 synchronous API): the exceptions its protocols and transports throw.
using System;

namespace Thrift
{
	public class TException : Exception
	{
		public TException(string message)
			: base(message)
		{
		}
	}
}

namespace Thrift.Protocol
{
	public class TProtocolException : Thrift.TException
	{
		public const int INVALID_DATA = 1;
		public const int NOT_IMPLEMENTED = 5;

		protected int type_;

		public TProtocolException(int type, string message)
			: base(message)
		{
			type_ = type;
		}
	}
}

namespace Thrift.Transport
{
	public class TTransportException : Thrift.TException
	{
		public enum ExceptionType
		{
			NotOpen,
			EndOfFile
		}

		/// <summary>
		/// Unlike Thrift's TTransportException, with its Type property, this stub gives no way to
		/// read the type.
		/// </summary>
		protected ExceptionType type;

		public TTransportException(ExceptionType type, string message)
			: base(message)
		{
			this.type = type;
		}
	}
}
