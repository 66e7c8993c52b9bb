/*
 * Requests a lord ranking page by sending the given rank, league id and page size through
 * ranking_lord. It then converts each returned member's login and peace times onto the LocalTime
 * scale.
 */
namespace com.evlalix.network
{
	internal class LordRankRequest : PayloadRequest<MsgRankingLordResponse>
	{
		private MsgRankingLordRequest req;
		
		internal LordRankRequest(LzServer server, int rank, int league, int pageSize) :
			base(server)
		{
			this.req = new MsgRankingLordRequest();
			this.req.Rank = rank;
			this.req.League_id = league;
			this.req.Page_size = pageSize;
		}
		
		protected override void Send(API.APIClient api)
		{
			api.ranking_lord(this.req,
			                 new API.SuccessCallback(this.ApiCallback),
			                 new API.FailCallback(this.ErrorCallback));
		}
		
		protected override void Preprocess(MsgRankingLordResponse payload)
		{
			payload.Members.ForEachEx(delegate(MsgLegionMember m) {
				m.ToLocalTime();
			});
		}
	}
}
