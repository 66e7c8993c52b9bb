/*
 * Adds requests for battle, trigger save, harvest, hero, mastery and friend calls, all built the
 * same way. The constructor fills a message, Send forwards it with the inherited callbacks to
 * APIClient, and Preprocess converts any time fields of the response to local time.
 */
using API;

namespace com.evlalix.network
{
class GetBattleInfoRequest : PayloadRequest<MsgLandBattleinfoResponse>
{
	private MsgLandBattleinfoRequest req;

	internal GetBattleInfoRequest(LzServer server, string battleId) : base(server)
	{
		// Only the battle id is sent.
		req = new MsgLandBattleinfoRequest(){ Battle_id = battleId };
	}

	protected override void Send(APIClient api)
	{
		api.land_battleinfo(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgLandBattleinfoResponse payload)
	{
		// The battle report converts through MsgBattleReportEx rather than LocalTime.
		MsgBattleReportEx.ToLocalTime(payload.Report);
	}
}
class GetTagRequest : PayloadRequest<MsgTriggerGetsaveResponse>
{
	private MsgTriggerGetsaveRequest req;

	internal GetTagRequest(LzServer server, string key) : base(server)
	{
		req = new MsgTriggerGetsaveRequest();
		// The key argument travels as Episode_id.
		req.Episode_id = key;
	}

	protected override void Send(APIClient api)
	{
		api.trigger_getsave(req, ApiCallback, ErrorCallback);
	}

	/// <summary>
	/// Empty: the saved trigger data is not converted.
	/// </summary>
	protected override void Preprocess(MsgTriggerGetsaveResponse payload)
	{
	}
}
class HarvestRequest : PayloadRequest<MsgBuildingHarvestResponse>
{
	private MsgBuildingHarvestRequest req;

	internal HarvestRequest(LzServer server, BuildingId buildingId) : base(server)
	{
		req = new MsgBuildingHarvestRequest();
		// The building is sent as the string its ToString gives.
		req.Type_building = buildingId.ToString();
	}

	protected override void Send(APIClient api)
	{
		api.building_harvest(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgBuildingHarvestResponse payload)
	{
		// Only the lord of the harvest response is converted.
		MsgLordEx.ToLocalTime(payload.Lord);
	}
}
class HarvestPortalRequest : PayloadRequest<MsgPortalHarvestResponse>
{
	private MsgPortalHarvestRequest req;

	internal HarvestPortalRequest(LzServer server, string spot_id) : base(server)
	{
		req = new MsgPortalHarvestRequest();
		// A portal is named by its spot id, and the lord in its harvest response is converted just
		// as for a building harvest.
		req.Spot_id = spot_id;
	}

	protected override void Send(APIClient api)
	{
		api.portal_harvest(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgPortalHarvestResponse payload)
	{
		MsgLordEx.ToLocalTime(payload.Lord);
	}
}

class HeroDataRequest : PayloadRequest<MsgHeroDataResponse>
{
	private MsgHeroDataRequest req;

	internal HeroDataRequest(LzServer server, string cardId) : base(server)
	{
		req = new MsgHeroDataRequest();
		// cardId is sent as Card_id.
		req.Card_id = cardId;
	}

	protected override void Send(APIClient api)
	{
		api.hero_data(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgHeroDataResponse payload)
	{
	}
}

class HeroEquipDataRequest : PayloadRequest<MsgHeroEquipdataResponse>
{
	private MsgHeroEquipdataRequest req;

	internal HeroEquipDataRequest(LzServer server, string equipId) : base(server)
	{
		req = new MsgHeroEquipdataRequest();
		// equipId is sent as Type_equip.
		req.Type_equip = equipId;
	}

	protected override void Send(APIClient api)
	{
		api.hero_equipdata(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgHeroEquipdataResponse payload)
	{
	}
}

class HeroMasterRewardRequest : PayloadRequest<MsgHeroMasterrewardResponse>
{
	private MsgHeroMasterrewardRequest req;

	internal HeroMasterRewardRequest(LzServer server, string strBeadId) : base(server)
	{
		req = new MsgHeroMasterrewardRequest();
		// strBeadId is sent as Master_id.
		req.Master_id = strBeadId;
	}

	protected override void Send(APIClient api)
	{
		api.hero_masterreward(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgHeroMasterrewardResponse payload)
	{
		// Unlike in HeroMastersingleRequest, this response's Alert is converted to local time.
		LocalTime.ToLocalTime(payload.Alert);
	}
}
class HeroMastersingleRequest : PayloadRequest<MsgHeroMastersingleResponse>
{
	private MsgHeroMastersingleRequest req;

	internal HeroMastersingleRequest(LzServer server, string strBeadId) : base(server)
	{
		req = new MsgHeroMastersingleRequest();
		// Same Master_id message shape as the reward request, but sent to hero_mastersingle.
		req.Master_id = strBeadId;
	}

	protected override void Send(APIClient api)
	{
		api.hero_mastersingle(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgHeroMastersingleResponse payload)
	{
	}
}
class HeroMasteryListReqeust : PayloadRequest<MsgHeroMasterlistResponse>
{
	/// <summary>
	/// No arguments and no message: hero_masterlist takes only the callbacks.
	/// </summary>
	internal HeroMasteryListReqeust(LzServer server) : base(server)
	{
	}

	protected override void Send(APIClient api)
	{
		api.hero_masterlist(ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgHeroMasterlistResponse payload)
	{
	}
}
/// <summary>
/// The social friends to boast to, and the reward for it.
/// </summary>
class BoastListRequest : PayloadRequest<MsgFriendBoastlistResponse>
{
	private MsgFriendBoastlistRequest req;

	internal BoastListRequest(LzServer server, string socialType) : base(server)
	{
		// socialType passes through unchanged as Social_type.
		req = new MsgFriendBoastlistRequest(){ Social_type = socialType };
	}

	protected override void Send(APIClient api)
	{
		api.friend_boastlist(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgFriendBoastlistResponse payload)
	{
	}
}

/// <summary>
/// Boasts to one social friend's lord and takes the reward.
/// </summary>
class BoastRewardRequest : PayloadRequest<MsgFriendBoastResponse>
{
	private MsgFriendBoastRequest req;

	internal BoastRewardRequest(LzServer server, string socialType, string lordId) : base(server)
	{
		// The social type and the target lord id go in one message.
		req = new MsgFriendBoastRequest(){ Social_type = socialType, Target_lord_id = lordId };
	}

	protected override void Send(APIClient api)
	{
		api.friend_boast(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgFriendBoastResponse payload)
	{
	}
}

/// <summary>
/// The lords of the given ids, as members with their times in local time.
/// </summary>
class LordInfoRequest : PayloadRequest<MsgFriendInfoResponse>
{
	private MsgFriendInfoRequest req;

	internal LordInfoRequest(LzServer server, System.Collections.Generic.List<string> lordIds) : base(server)
	{
		// The caller's list itself is stored, not a copy, so later changes to it show through req.
		req = new MsgFriendInfoRequest(){ Target_lord_ids = lordIds };
	}

	protected override void Send(APIClient api)
	{
		api.friend_info(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgFriendInfoResponse payload)
	{
		// Each friend is a MsgLegionMember and converts through its own ToLocalTime.
		payload.Friends.ForEachEx((MsgLegionMember f)=>f.ToLocalTime());
	}
}
}
