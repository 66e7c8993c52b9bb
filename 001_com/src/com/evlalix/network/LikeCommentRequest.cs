/*
 * Request to like a comment on a hero card, sent through api.hero_likecomment. Unlike the comment
 * request, the card id is passed as given and is not uppercased. The second constructor takes a
 * ready-made request.
 */
using API;

namespace com.evlalix.network {
	class LikeCommentRequest : PayloadRequest<MsgHeroLikecommentResponse> {
		private MsgHeroLikecommentRequest req;

		internal LikeCommentRequest(LzServer server, string cardId, string commentId): base(server) {
			req = new MsgHeroLikecommentRequest();
			req.Card_id = cardId;
			req.Comment_id = commentId;
		}

		internal LikeCommentRequest(LzServer server, MsgHeroLikecommentRequest req): base(server) {
			this.req = req;
		}

		protected override void Send(APIClient api) { 
			api.hero_likecomment(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgHeroLikecommentResponse payload) {
			
		}
	}
}
