/*
 * Defines the request classes for the colosseum calls, each built on PayloadRequest for one
 * response message type. When a call takes arguments, the constructor fills a request message.
 * Send passes that message, with ApiCallback and ErrorCallback, to the matching APIClient method.
 * Preprocess walks the response, calling ToLocalTime on heroes, opponent heroes, lords and
 * reports, and ReplaceMissing on battle reports. Lists given to constructors are stored by
 * reference.
 */
using System.Collections.Generic;
using API;

namespace com.evlalix.network {
	internal class GetColosseumRequest : PayloadRequest<MsgColosseumIndexResponse> {
		internal GetColosseumRequest(LzServer server) : base(server) {}
		
		protected override void Send(APIClient api) {
			api.colosseum_index(
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}

		protected override void Preprocess(MsgColosseumIndexResponse payload) {
			payload.Colosseum.Opp_heroes.ForEachEx(h => h.ToLocalTime());
			payload.Heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
	
	internal class EnterColosseumRequest : PayloadRequest<MsgColosseumEnterResponse> {
		private MsgColosseumEnterRequest req;
		
		/// <summary>
		/// The heroes list is stored, not copied, so changes the caller makes before Send are what
		/// gets sent.
		/// </summary>
		internal EnterColosseumRequest(LzServer server, List<string> heroes) : base(server) {
			req = new MsgColosseumEnterRequest();
			req.Hero_ids = heroes;
		}
		
		protected override void Send(APIClient api) {
			api.colosseum_enter(req,
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}
		
		/// <summary>
		/// This converts the lord, the player's heroes and the opponent heroes, while the index
		/// request leaves the lord alone.
		/// </summary>
		protected override void Preprocess(MsgColosseumEnterResponse payload) {
			payload.Lord.ToLocalTime();
			payload.Heroes.ForEachEx(h => h.ToLocalTime());
			payload.Colosseum.Opp_heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
	
	internal class SelectColoOptionRequest : PayloadRequest<MsgColosseumChoiceResponse> {
		private MsgColosseumChoiceRequest req;
		
		internal SelectColoOptionRequest(LzServer server, string optionId, List<string> heroIds) : base(server) {
			req = new MsgColosseumChoiceRequest();
			req.Option_id = optionId;
			req.Hero_ids = heroIds;
		}
		
		protected override void Send(APIClient api) {
			api.colosseum_choice(req,
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}
		
		/// <summary>
		/// Only the opponent heroes are converted here.
		/// </summary>
		protected override void Preprocess(MsgColosseumChoiceResponse payload) {
			payload.Colosseum.Opp_heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
	
	internal class AttackColosseumRequest : PayloadRequest<MsgColosseumBattleResponse> {
		private MsgColosseumBattleRequest req;
		
		/// <summary>
		/// Hero ids and slot ids are stored as two separate lists, exactly as passed and by
		/// reference.
		/// </summary>
		internal AttackColosseumRequest(LzServer server, List<string> heroIds, List<int> slotIds) : base(server) {
			req = new MsgColosseumBattleRequest();
			req.Hero_ids = heroIds;
			req.Slot_ids = slotIds;
		}
		
		protected override void Send(APIClient api) {
			api.colosseum_battle(req,
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}
		
		/// <summary>
		/// The report goes through ReplaceMissing before ToLocalTime, and the done request keeps
		/// the same order.
		/// </summary>
		protected override void Preprocess(MsgColosseumBattleResponse payload) {
			payload.Report.ReplaceMissing();
			payload.Report.ToLocalTime();
		}
	}
	
	internal class AttackColosseumDoneRequest : PayloadRequest<MsgColosseumBattledoneResponse> {
		internal AttackColosseumDoneRequest(LzServer server) : base(server) {}
		
		protected override void Send(APIClient api) {
			api.colosseum_battledone(
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}

		/// <summary>
		/// This converts the returned heroes, the simple lord record and the report, after
		/// ReplaceMissing has run on the report.
		/// </summary>
		protected override void Preprocess(MsgColosseumBattledoneResponse payload) {
			payload.Report.ReplaceMissing();
			payload.Heroes.ForEachEx(h => h.ToLocalTime());
			payload.Lord_simple.ToLocalTime();
			payload.Report.ToLocalTime();
		}
	}
	
	internal class RetreatColosseumRequest : PayloadRequest<MsgColosseumRetreatResponse> {
		internal RetreatColosseumRequest(LzServer server) : base(server) {}

		protected override void Send(APIClient api) {
			api.colosseum_retreat(new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}

		protected override void Preprocess(MsgColosseumRetreatResponse payload) {
			payload.Heroes.ForEachEx(h => h.ToLocalTime());
			payload.Colosseum.Opp_heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
	
	internal class ColoRankingRequest : PayloadRequest<MsgColosseumRankingResponse> {
		private MsgColosseumRankingRequest req;
		
		/// <summary>
		/// rank and pageSize are sent exactly as passed, with no range check here.
		/// </summary>
		internal ColoRankingRequest(LzServer server, int rank, int pageSize) : base(server) {
			req = new MsgColosseumRankingRequest();
			req.Rank = rank;
			req.Page_size = pageSize;
		}
		protected override void Send(APIClient api) {
			api.colosseum_ranking(req, new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}

		protected override void Preprocess(MsgColosseumRankingResponse payload) {
			// Each ranker's Member record, not the ranker itself, gets its times converted.
			payload.Rankers.ForEachEx(r => r.Member.ToLocalTime());
		}
	}
}
