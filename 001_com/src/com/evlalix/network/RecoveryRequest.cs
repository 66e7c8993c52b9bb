
/*
 * Fetches the item recover list through item_recoverlist; the call needs no request message and
 * the payload passes through unchanged.
 */
namespace com.evlalix.network {
	internal class RecoveryRequest : PayloadRequest<MsgItemRecoverlistResponse> {
		
		internal RecoveryRequest(LzServer server) : base (server) {
		}

		protected override void Send(API.APIClient api) {
			api.item_recoverlist(ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess(MsgItemRecoverlistResponse payload) {
		}
	}
}
