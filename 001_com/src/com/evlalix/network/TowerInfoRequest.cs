/*
 * Fetches tower state with an empty tower_index request; Preprocess then converts each tower's
 * Resets_in through LocalTime.TimeLeftToLocalTime.
 */
namespace com.evlalix.network{
	using API;
	class TowerInfoRequest : PayloadRequest<MsgTowerIndexResponse>{
		
		private MsgTowerIndexRequest req;

		
		internal TowerInfoRequest(LzServer server) : base(server)
		{
		}
		
		protected override void Send(APIClient api)
		{
			api.tower_index(new MsgTowerIndexRequest(), ApiCallback,ErrorCallback);
		}
		
		protected override void Preprocess (MsgTowerIndexResponse payload)
		{
			payload.Towers.ForEach(delegate(MsgTower b) {
				b.Resets_in = LocalTime.TimeLeftToLocalTime(b.Resets_in);
			});
		}
	}	
}
