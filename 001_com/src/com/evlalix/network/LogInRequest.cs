/*
 * Logs in through auth_login2, sending the caller's UTC offset. In Preprocess it then rewrites the
 * response's remaining, elapsed and Unix times onto the LocalTime scale, descending into the lord,
 * heroes, buildings, tasks, alert, supporters, popups, quests and shop labels.
 */
namespace com.evlalix.network
{
	class LogInRequest : PayloadRequest<MsgAuthLogin2Response>
	{
		private MsgAuthLogin2Request req;
		
		internal LogInRequest(LzServer server, int TZOffset)
			: base(server)
		{
			this.req = new MsgAuthLogin2Request();
			this.req.Utc_offset = TZOffset;
		}
		
		protected override void Send(API.APIClient api)
		{
			api.auth_login2(this.req,
			                new API.SuccessCallback(this.ApiCallback),
			                new API.FailCallback(this.ErrorCallback));
		}
		 
		protected override void Preprocess(MsgAuthLogin2Response payload)
		{
			payload.Lord.ToLocalTime ();
			
			payload.Heroes.ForEachEx (delegate (MsgHero h) {
				h.ToLocalTime();
			});
			
			payload.Buildings.ForEachEx (delegate (MsgBuilding b){
				b.ToLocalTime ();
			});
			
			payload.Tasks.ForEachEx (delegate(MsgTask t) {
				t.ToLocalTime();
			});
			payload.Alert.ToLocalTime();
			payload.Mission_quest_simple.ToLocalTime();
			
			payload.Supporter_heroes.ForEachEx (delegate(MsgHero s) {
				s.ToLocalTime ();
			});
			
			payload.Rune_event_expires_in = LocalTime.TimeLeftToLocalTime(payload.Rune_event_expires_in);
			payload.Popups.ForEachEx (delegate(MsgPackPopup p) {
				p.Items.ForEachEx (delegate(MsgPackPopupItem p2) {
					// A zero Sale_expires_in stays zero instead of becoming the current local
					// time.
					if (p2.Pack_item.Sale_expires_in != 0)
						p2.Pack_item.Sale_expires_in = LocalTime.TimeLeftToLocalTime (p2.Pack_item.Sale_expires_in);
				});
				// Each popup's Cool_time is converted, including zero, which becomes the current
				// moment on the scale.
				p.Cool_time = LocalTime.TimeLeftToLocalTime (p.Cool_time);
			});
			
			payload.Quests.ForEachEx (delegate(MsgQuest q) {
				q.ToLocalTime ();
			});
			
			payload.Shop_labels.ForEachEx (delegate(MsgShopLabel q) {
				q.ToLocalTime ();
			});
			
			payload.Mission_quest_simple.ToLocalTime();
		}
	}
}
