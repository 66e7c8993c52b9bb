/*
 * Request that posts a comment on a hero card through api.hero_comment with the base class
 * callbacks. The id-and-text constructor uppercases the card id; the other constructor sends a
 * given request as it is.
 */
using API;
using System;

namespace com.evlalix.network {
	class HeroCommentRequest : PayloadRequest<MsgHeroCommentResponse> {
		private MsgHeroCommentRequest req;

		internal HeroCommentRequest(LzServer server, string cardId, string comment): base(server) {
			req = new MsgHeroCommentRequest();
			req.Card_id = cardId.ToUpper();
			req.Comment = comment;
		}

		internal HeroCommentRequest(LzServer server, MsgHeroCommentRequest req): base(server) {
			this.req = req;
		}

		protected override void Send(APIClient api) { 
			api.hero_comment(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgHeroCommentResponse payload) {
			
		}
	}
}
