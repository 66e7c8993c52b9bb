/*
 * Sends the portal negoinfo call for one spot id through the shared PayloadRequest flow; the
 * response is handed on unchanged because Preprocess does nothing.
 */
using UnityEngine;
using com.evlalix.network;

/// <summary>
/// 포탈 협상 정보.
/// </summary>
class GetNegoInfoRequest : PayloadRequest<MsgPortalNegoinfoResponse>
{
	MsgPortalNegoinfoRequest req;
	
	internal GetNegoInfoRequest(LzServer server, string spotId) : base(server)
	{
		req = new MsgPortalNegoinfoRequest();
    	req.Spot_id = spotId;
	}

	protected override void Send (API.APIClient api)
	{
		api.portal_negoinfo(req, ApiCallback, ErrorCallback);
	}

	protected override void Preprocess(MsgPortalNegoinfoResponse payload)
	{
    }
}
