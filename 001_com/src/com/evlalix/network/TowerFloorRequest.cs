/*
 * Asks the server for details of chosen floors of one tower. The constructor fills the request
 * with the tower id and the floor ids, Send posts it to tower_floorindex, and Preprocess leaves
 * the response unchanged.
 */
using System.Collections.Generic;

namespace com.evlalix.network{
	using API;
	class TowerFloorRequest : PayloadRequest<MsgTowerFloorindexResponse>{
		
		private MsgTowerFloorindexRequest req;

		
		internal TowerFloorRequest(LzServer server, string tower_id, List<string> tower_floors) : base(server){
			req = new MsgTowerFloorindexRequest();
			req.Tower_id = tower_id;
			req.Tower_floors = tower_floors;
		}
		
		protected override void Send(APIClient api){
			api.tower_floorindex(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgTowerFloorindexResponse payload){
		}
	}	
}
