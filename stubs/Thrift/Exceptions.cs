// Stand-in for the Thrift C# library (0.9.3 synchronous API): the exceptions its protocols and transports throw.
using System;

namespace Thrift
{
	public class TException : Exception
	{
		public TException()
		{
		}

		public TException(string message)
			: base(message)
		{
		}
	}

	public class TApplicationException : TException
	{
		public enum ExceptionType
		{
			Unknown,
			UnknownMethod,
			InvalidMessageType,
			WrongMethodName,
			BadSequenceID,
			MissingResult,
			InternalError,
			ProtocolError
		}

		protected ExceptionType type;

		public TApplicationException(ExceptionType type, string message)
			: base(message)
		{
			this.type = type;
		}

		public ExceptionType Type
		{
			get { return type; }
		}
	}
}

namespace Thrift.Protocol
{
	public class TProtocolException : Thrift.TException
	{
		public const int UNKNOWN = 0;
		public const int INVALID_DATA = 1;
		public const int NEGATIVE_SIZE = 2;
		public const int SIZE_LIMIT = 3;
		public const int BAD_VERSION = 4;
		public const int NOT_IMPLEMENTED = 5;

		protected int type_;

		public TProtocolException(int type, string message)
			: base(message)
		{
			type_ = type;
		}

		public int getType()
		{
			return type_;
		}
	}
}

namespace Thrift.Transport
{
	public class TTransportException : Thrift.TException
	{
		public enum ExceptionType
		{
			Unknown,
			NotOpen,
			AlreadyOpen,
			TimedOut,
			EndOfFile
		}

		protected ExceptionType type;

		public TTransportException(ExceptionType type, string message)
			: base(message)
		{
			this.type = type;
		}

		public ExceptionType Type
		{
			get { return type; }
		}
	}
}
