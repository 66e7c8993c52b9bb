/*
 * Defines the ExpandType values and a set of server requests, each a PayloadRequest subclass typed
 * by its response message. A constructor fills the request message from its arguments. Send hands
 * that message, with the inherited ApiCallback and ErrorCallback, to the matching APIClient
 * method. Preprocess takes the response payload, and most classes convert its time fields there
 * through LocalTime, MsgLordEx or MsgHeroEx. Requests with no arguments call the API with the
 * callbacks alone.
 */
using System.Collections.Generic;
using API;
using UnityEngine;

namespace com.evlalix.network
{

/**
 * 요청 클래스의 정의를 모아둔다
 */
public class ExpandType : EnumClass<ExpandType>
{
	/// <summary>
	/// The constructor is private, so the four fields below are the only ExpandType values.
	/// </summary>
	private ExpandType(string id) : base(id)
	{
	}

	/// <summary>
	/// The string ids don't all match the field names: BAG_PALACE has no _EXPAND suffix.
	/// </summary>
	public static readonly ExpandType HERO = new ExpandType("HERO_EXPAND");
	public static readonly ExpandType PRISON = new ExpandType("PRISON_EXPAND");
	public static readonly ExpandType BAG = new ExpandType("BAG_EXPAND");
	public static readonly ExpandType BAG_PALACE = new ExpandType("BAG_PALACE");
}

#region BuildingRequest
class BuildingInfoRequest : PayloadRequest<MsgBuildingInfoResponse>
{
	private MsgBuildingInfoRequest req;

	internal BuildingInfoRequest(LzServer server, BuildingId[] buildings) : base(server)
	{
		req = new MsgBuildingInfoRequest();
		// The ids become strings through ToStringArr and are copied into a new list.
		req.Type_buildings = new List<string>(buildings.ToStringArr());
	}

	protected override void Send(APIClient api)
	{
		api.building_info(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgBuildingInfoResponse payload)
	{
		// Every building in the returned list is converted, not just one as in
		// BuildingRepairRequest.
		payload.Buildings.ForEachEx(b => { LocalTime.ToLocalTime(b); });
	}
}

class BuildingRepairRequest : PayloadRequest<MsgBuildingRepairResponse>
{
	private MsgBuildingRepairRequest req;

	internal BuildingRepairRequest(LzServer server, string buildingType) : base(server)
	{
		req = new MsgBuildingRepairRequest();
		req.Type_building = buildingType;
	}

	protected override void Send(APIClient api)
	{
		api.building_repair(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgBuildingRepairResponse payload)
	{
		// Both the repaired building and the lord are converted.
		LocalTime.ToLocalTime(payload.Building);
		MsgLordEx.ToLocalTime(payload.Lord);
	}
}

class BuyHeroRequest : PayloadRequest<MsgHeroPickResponse>
{
	private MsgHeroPickRequest req;

	internal BuyHeroRequest(LzServer server, string type) : base(server)
	{
		req = new MsgHeroPickRequest();
		req.Type_pick = type;
	}

	protected override void Send(APIClient api)
	{
		api.hero_pick(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgHeroPickResponse payload)
	{
		// Lord_simple goes through MsgLordEx, while the three lists go through LocalTime one entry
		// at a time.
		MsgLordEx.ToLocalTime(payload.Lord_simple);
		payload.Pick_results.ForEachEx(p => { LocalTime.ToLocalTime(p); });
		payload.Equips.ForEachEx(p => { LocalTime.ToLocalTime(p); });
		payload.Picks.ForEachEx(p => { LocalTime.ToLocalTime(p); });
	}
}

class BuyPackRequest : PayloadRequest<MsgItemBuypackResponse>
{
	private MsgItemBuypackRequest req;

	internal BuyPackRequest(LzServer server, string type) : base(server)
	{
		req = new MsgItemBuypackRequest();
		req.Type = type;
	}

	protected override void Send(APIClient api)
	{
		api.item_buypack(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgItemBuypackResponse payload)
	{
		MsgLordEx.ToLocalTime(payload.Lord_simple);
		// The lord summary and each event package item are converted.
		payload.Event_package_items.ForEachEx(i => { LocalTime.ToLocalTime(i); });
	}
}

class BuyTacticsRequest : PayloadRequest<MsgItemBuytacticResponse>
{
	private MsgItemBuytacticRequest req;

	internal BuyTacticsRequest(LzServer server, string type, int amount) : base(server)
	{
		req = new MsgItemBuytacticRequest();
		req.Type_tactic = type;
		req.Amount = amount;
	}

	protected override void Send(APIClient api)
	{
		api.item_buytactic(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgItemBuytacticResponse payload)
	{
		// Only the lord summary is converted after a tactic purchase.
		MsgLordEx.ToLocalTime(payload.Lord_simple);
	}
}

class ChaoscubeHistoryRequest : PayloadRequest<MsgItemChaoscubehistoryResponse>
{
	/// <summary>
	/// Public, unlike the private message fields of the other requests here, so code holding the
	/// request can reach the message.
	/// </summary>
	public MsgItemChaoscubehistoryRequest request;

	internal ChaoscubeHistoryRequest(LzServer server, string cube_id) : base(server)
	{
		request = new MsgItemChaoscubehistoryRequest();
		request.Cube_id = cube_id;
	}

	protected override void Send(APIClient api)
	{
		api.item_chaoscubehistory(request, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgItemChaoscubehistoryResponse payload)
	{
		// Rewarded_ago is overwritten with its TimePassedToLocalTime conversion, so after
		// Preprocess it no longer holds the value the server sent.
		foreach (MsgChaosCubeWinner w in payload.Winners)
			w.Rewarded_ago = LocalTime.TimePassedToLocalTime(w.Rewarded_ago);
	}
}

class ChaoscubePickRequest : PayloadRequest<MsgItemChaoscubeResponse>
{
	private MsgItemChaoscubeRequest req;

	internal ChaoscubePickRequest(LzServer server, string cubeId, bool is_discount) : base(server)
	{
		req = new MsgItemChaoscubeRequest();
		req.Cube_id = cubeId;
		// The discount flag is sent with the cube id as Is_discount.
		req.Is_discount = is_discount;
	}

	protected override void Send(APIClient api)
	{
		api.item_chaoscube(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgItemChaoscubeResponse payload)
	{
		MsgLordEx.ToLocalTime(payload.Lord);
	}
}

class ChaoscubeRequest : PayloadRequest<MsgItemChaoscubeinfoResponse>
{
	internal ChaoscubeRequest(LzServer server) : base(server)
	{
	}

	protected override void Send(APIClient api)
	{
		// No message is built: this call takes only the callbacks.
		api.item_chaoscubeinfo(ApiCallback, ErrorCallback);
	}

	/// <summary>
	/// Empty: nothing in this response is converted.
	/// </summary>
	protected override void Preprocess(MsgItemChaoscubeinfoResponse payload)
	{
	}
}

class DPAccountInfoRequest : PayloadRequest<MsgAuthAccountinfodpResponse>
{
	private MsgAuthAccountinfodpRequest req;

	internal DPAccountInfoRequest(LzServer server, string dpId) : base(server)
	{
		req = new MsgAuthAccountinfodpRequest();
		// dpId is sent as Dp_user_id.
		req.Dp_user_id = dpId;
	}

	protected override void Send(APIClient api)
	{
		api.auth_accountinfodp(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgAuthAccountinfodpResponse payload)
	{
	}
}

class DevCompleteRequest : PayloadRequest<MsgTaskDevelopResponse>
{
	private MsgTaskDevelopRequest req;

	internal DevCompleteRequest(LzServer server, string taskId, bool quick) : base(server)
	{
		req = new MsgTaskDevelopRequest();
		req.Task_id = taskId;
		// quick is sent as Is_quick alongside the task id.
		req.Is_quick = quick;
	}

	protected override void Send(APIClient api)
	{
		api.task_develop(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgTaskDevelopResponse payload)
	{
		// Completing a task can change a building, a hero, the lord and the mission quest, so all
		// four are converted.
		LocalTime.ToLocalTime(payload.Building);
		MsgHeroEx.ToLocalTime(payload.Hero);
		MsgLordEx.ToLocalTime(payload.Lord);
		payload.Mission_quest_simple.ToLocalTime();
	}
}

class EnvoyListRequest : PayloadRequest<MsgFriendExchangelistResponse>
{
	internal EnvoyListRequest(LzServer server) : base(server)
	{
	}

	protected override void Send(APIClient api)
	{
		api.friend_exchangelist(ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgFriendExchangelistResponse payload)
	{
		// Each exchange entry is converted on its own through LocalTime.
		payload.Exchanges.ForEachEx(e => { LocalTime.ToLocalTime(e); });
	}
}
#endregion BuildingRequest

}
