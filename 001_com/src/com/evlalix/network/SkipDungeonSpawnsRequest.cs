/*
 * Sends land_dungeonskip, storing the fieldId argument as Dungeon_id, and calls ToLocalTime on the
 * lord, the dungeon and each party hero returned.
 */
namespace com.evlalix.network {
	class SkipDungeonSpawnsRequest : PayloadRequest<MsgLandDungeonskipResponse>
	{	
		private MsgLandDungeonskipRequest req;

		internal SkipDungeonSpawnsRequest(LzServer server, string fieldId) : base(server)
		{
			req = new MsgLandDungeonskipRequest();
			req.Dungeon_id = fieldId;
		}
		protected override void Send(API.APIClient api) {
			api.land_dungeonskip (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgLandDungeonskipResponse payload)
		{
			payload.Lord.ToLocalTime();
			payload.Dungeon.ToLocalTime();
			payload.Party_heroes.ForEach(h=>h.ToLocalTime());
		}
	}
}
