/*
 * Carries one API reply: the Thrift payload plus its time, app code, message and tag values.
 */
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace QUARIZA.API {
	using TMemoryBuffer = Thrift.Transport.TMemoryBuffer;

	public class ResponseContainer
	{
		public TBase	payload;
		public int		time;
		public int		app_code;
		public string	message;

		public string	tag;
	}
}
