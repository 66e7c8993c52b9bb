// Stand-in for the Thrift C# library (0.9.3 synchronous API): the interface of every generated message.
namespace Thrift.Protocol
{
	public interface TBase
	{
		void Read(TProtocol iprot);
		void Write(TProtocol oprot);
	}
}
