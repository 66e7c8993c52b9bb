/*
 * Builds an equip-tactic request that holds the battle type and the tactic type ids in the order
 * given. Send posts it with the base request's success and error callbacks.
 */
using System.Collections.Generic;

namespace com.evlalix.network {
	class EquipTacticsRequest : VoidRequest {
		private MsgItemEquiptacticRequest req;
		
		internal EquipTacticsRequest(LzServer server, string type, List<MsgTactic> tactics) : base(server, true) {
			req = new MsgItemEquiptacticRequest();
			req.Type_battle = type;
			req.Type_tactics = new List<string>();
			// Order follows the caller's list, which in TacticsPopup is its working equip order.
			foreach(MsgTactic tactic in tactics){
				req.Type_tactics.Add(tactic.Type_tactic);
			}
		}
		
		protected override void Send(API.APIClient api) {
			api.item_equiptactic(req, this.ApiCallback, this.ErrorCallback);
		}
	}
}
