/*
 * Wraps the item_swayitem API call as a payload request with callback caching, sending the stored
 * message and passing the payload on without preprocessing.
 */
using API;

namespace com.evlalix.network
{
	class SwayItemRequest : PayloadRequest<MsgItemSwayitemResponse> {
		private MsgItemSwayitemRequest req;

		internal SwayItemRequest(LzServer server, MsgItemSwayitemRequest req) : base(server) {
			this.req = req;
			this.callbackCaching = CachingPolicy.Caching;
		}

		protected override void Send(APIClient api) {
			api.item_swayitem(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess (MsgItemSwayitemResponse payload)
		{
		}
	}
}
