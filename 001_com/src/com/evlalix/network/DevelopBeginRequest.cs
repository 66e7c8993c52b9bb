/*
 * Builds a building-develop request from a hero id and the building type's name, and sends it
 * through the API client with the base class's callbacks. Before the payload is handled, it
 * converts the hero, building, task and lord times in the response to local time.
 */
using System;

using API;

namespace com.evlalix.network
{
    class DevelopBeginRequest : PayloadRequest<MsgBuildingDevelopResponse>
    {
        private MsgBuildingDevelopRequest req;
        internal DevelopBeginRequest(LzServer server, string heroId, BuildingId bid ):
			base(server)
		{
			
            req = new MsgBuildingDevelopRequest();
            req.Hero_id = heroId;
            req.Type = bid.ToString();
        }

        protected override void Send(APIClient api)
        {
            api.building_develop(req, ApiCallback, this.ErrorCallback);
        }

        protected override void Preprocess(MsgBuildingDevelopResponse payload)
        {
            MsgHeroEx.ToLocalTime(payload.Hero);
            LocalTime.ToLocalTime(payload.Building);
            LocalTime.ToLocalTime(payload.Task);
            MsgLordEx.ToLocalTime(payload.Lord_simple);
        }
    }
}
