/*
 * Server requests for renaming the lord, changing the lord's description and promoting a hero to
 * villain. Each builds its API message in the constructor and sends it through the matching
 * APIClient call with the shared callbacks. Preprocess converts the returned lord's or heroes'
 * times to local time.
 */
using UnityEngine;
using API;

namespace com.evlalix.network {
internal class ChangeLordNameRequest : PayloadRequest<MsgAuthChangenameResponse> {
	
	private MsgAuthChangenameRequest req;
	
	internal ChangeLordNameRequest(LzServer server, string name, string episode, string tag) : base(server) {
		req = new MsgAuthChangenameRequest();
		req.New_name = name;
		req.Episode_ids = new System.Collections.Generic.List<string> ();
		req.Save_datas = new System.Collections.Generic.List<string> ();

		// Episode and tag are sent as a pair only when an episode is given; otherwise both lists
		// go out empty.
		if (episode.IsNotEmpty ()) {
			req.Episode_ids.Add (episode);	// 계정 선택한 폴더 id
			req.Save_datas.Add (tag); 			// 계정 선택한 폴더에 저장된 TagID
		}
	}
	
	protected override void Send (API.APIClient api)
	{
		api.auth_changename (req, ApiCallback, ErrorCallback);
	}
	
	protected override void Preprocess (MsgAuthChangenameResponse payload)
	{
		MsgLordEx.ToLocalTime (payload.Lord);
	}
}

internal class ChangeLordIntroRequest : PayloadRequest<MsgAuthChangedescResponse>
{
	private MsgAuthChangedescRequest req;

	internal ChangeLordIntroRequest(LzServer server, string desc) : base(server) {
		req = new MsgAuthChangedescRequest ();

		req.Desc = desc;
	}

	protected override void Send (API.APIClient api)
	{
		api.auth_changedesc (req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess (MsgAuthChangedescResponse payload)
	{
		MsgLordEx.ToLocalTime (payload.Lord);
	}
}

internal class UpgradeVillainRequest : PayloadRequest<MsgHeroVillainpromoteResponse>
{
	private MsgHeroVillainpromoteRequest req;
	internal UpgradeVillainRequest(LzServer server, string hero_id) : base(server) {
		req = new MsgHeroVillainpromoteRequest ();
		req.Hero_id = hero_id;
	}
	
	protected override void Send (API.APIClient api)
	{
		api.hero_villainpromote (req, ApiCallback, ErrorCallback);
	}
	
	protected override void Preprocess (MsgHeroVillainpromoteResponse payload)
	{
		// Every hero in the response has its times converted, not only the promoted one.
		payload.Heroes.ForEachEx ((hero)=> {
			MsgHeroEx.ToLocalTime(hero);
		});
	}
}

}
