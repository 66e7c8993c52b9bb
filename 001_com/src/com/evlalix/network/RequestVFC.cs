/*
 * Defines the request classes for the VFC calls, each built on PayloadRequest. The constructor
 * either fills a request message or stores one the caller built. Send hands that message, with
 * ApiCallback and ErrorCallback, to the matching vfc_ method of APIClient, and Preprocess adjusts
 * the response. The index, revenge defence info, revenge and attack responses get hero, lord and
 * report times converted through ToLocalTime. The refresh, ticket, party, tactic, upgrade, reset
 * and set-tactic responses are left unchanged. Argument lists and caller-built messages are kept
 * by reference.
 */
using UnityEngine;
using System.Collections.Generic;
using API;

namespace com.evlalix.network {
	internal class VFCIndexRequest : PayloadRequest<MsgVfcIndexResponse> {
		internal VFCIndexRequest(LzServer server) : base(server) {}
		
		protected override void Send(APIClient api) {
			api.vfc_index(
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}

		protected override void Preprocess(MsgVfcIndexResponse payload) {
			// Only the defence heroes are converted; the rest of the index response is left as
			// received.
			payload.Defence_info.Heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
	
	internal class VFCRankRequest : PayloadRequest<MsgVfcRankingResponse> {
		private MsgVfcRankingRequest req;
		
		/// <summary>
		/// league is sent as League_id, together with rank and page size, and none of them is
		/// range-checked here.
		/// </summary>
		internal VFCRankRequest(LzServer server, int rank, int league, int pageSize) : base(server) {
			req = new MsgVfcRankingRequest();
			req.Rank = rank;
			req.League_id = league;
			req.Page_size = pageSize;
		}
		
		protected override void Send(APIClient api) {
			api.vfc_ranking(req,
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}
		
		protected override void Preprocess(MsgVfcRankingResponse payload) {
			payload.Members.ForEachEx(m => m.ToLocalTime());
		}
	}
	
	internal class VFCRefreshRequest : PayloadRequest<MsgVfcRefreshResponse> {
		internal VFCRefreshRequest(LzServer server) : base(server) {}
		
		protected override void Send(APIClient api) {
			api.vfc_refresh(
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}

		/// <summary>
		/// This is empty, so the refresh response is used as received.
		/// </summary>
		protected override void Preprocess(MsgVfcRefreshResponse payload) {
		}
	}
	
	internal class VFCBuyTicketRequest : PayloadRequest<MsgVfcBuyattackcountResponse> {
		internal VFCBuyTicketRequest(LzServer server) : base(server) {}
		
		protected override void Send(APIClient api) {
			api.vfc_buyattackcount(
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}
		
		protected override void Preprocess(MsgVfcBuyattackcountResponse payload) {
		}
	}
	
	internal class VFCSetPartyRequest : PayloadRequest<MsgVfcSetdefenceResponse> {
		private MsgVfcSetdefenceRequest req;
		
		/// <summary>
		/// The five lists are kept by reference, so changes made to them before Send change what is
		/// sent. spell_type is sent as Spell_types, and the extra hero and slot ids go in their own
		/// fields.
		/// </summary>
		internal VFCSetPartyRequest(LzServer server, List<string> hero_ids, List<int> slot_ids, List<string> spell_type, List<string> extra_hero_ids, List<int> extra_slot_ids) : base(server) {
			req = new MsgVfcSetdefenceRequest();
			req.Hero_ids = hero_ids;
			req.Slot_ids = slot_ids;
			req.Spell_types = spell_type;
			req.Extra_hero_ids = extra_hero_ids;
			req.Extra_slot_ids = extra_slot_ids;
		}
		
		protected override void Send(APIClient api) {
			api.vfc_setdefence(req,
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}
		
		protected override void Preprocess(MsgVfcSetdefenceResponse payload) {
		}
	}
	
	internal class VFCTacticRequest : PayloadRequest<MsgVfcSpellinfoResponse> {
		internal VFCTacticRequest(LzServer server) : base(server) {}
		
		protected override void Send(APIClient api) {
			api.vfc_spellinfo(
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}
		
		protected override void Preprocess(MsgVfcSpellinfoResponse payload) {
		}
	}
	
	internal class VFCTacticUpgradeRequest : PayloadRequest<MsgVfcSpellupgradeResponse> {
		private MsgVfcSpellupgradeRequest req;
		
		/// <summary>
		/// The fields are set in a different order from the parameters: spell_id goes to Spell_id,
		/// type to Attribute_type, is_rune to Is_rune and amount to Amount.
		/// </summary>
		internal VFCTacticUpgradeRequest(LzServer server, string spell_id, string type, bool is_rune, int amount) : base(server) {
			req = new MsgVfcSpellupgradeRequest();
			req.Amount = amount;
			req.Attribute_type = type;
			req.Is_rune = is_rune;
			req.Spell_id = spell_id;
		}
		
		protected override void Send(APIClient api) {
			api.vfc_spellupgrade(req,
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}
		
		protected override void Preprocess(MsgVfcSpellupgradeResponse payload) {
		}
	}
	
	internal class VFCResetTacticRequest : PayloadRequest<MsgVfcSpellresetResponse> {
		private MsgVfcSpellresetRequest req;
		
		/// <summary>
		/// The request always carries the attribute type and spell id, whatever the value of
		/// is_all.
		/// </summary>
		internal VFCResetTacticRequest(LzServer server, bool is_all, string type, string id) : base(server) {
			req = new MsgVfcSpellresetRequest();
			req.Is_all = is_all;
			req.Attribute_type = type;
			req.Spell_id = id;
		}
		
		protected override void Send(APIClient api) {
			api.vfc_spellreset(req,
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}
		
		protected override void Preprocess(MsgVfcSpellresetResponse payload) {
		}
	}
	
	internal class VFCSetTacticRequest : PayloadRequest<MsgVfcSetdefencespellResponse> {
		private MsgVfcSetdefencespellRequest req;
		
		/// <summary>
		/// The spell_ids argument is sent in the Spell_types field, the same field the party
		/// request fills from its spell_type list.
		/// </summary>
		internal VFCSetTacticRequest(LzServer server, List<string> spell_ids) : base(server) {
			req = new MsgVfcSetdefencespellRequest();
			req.Spell_types = spell_ids;
		}
		
		protected override void Send(APIClient api) {
			api.vfc_setdefencespell(req,
				new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}
		
		protected override void Preprocess(MsgVfcSetdefencespellResponse payload) {
		}
	}
	
	internal class VFCRevengeDefenseInfoRequest : PayloadRequest<MsgVfcRevengedefenceinfoResponse> {
		private MsgVfcRevengedefenceinfoRequest req;
		
		internal VFCRevengeDefenseInfoRequest(LzServer server, string opp_lord_id) : base(server) {
			req = new MsgVfcRevengedefenceinfoRequest();
			req.Opp_lord_id = opp_lord_id;
		}
		protected override void Send(APIClient api) {
			api.vfc_revengedefenceinfo(req, new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}
		
		/// <summary>
		/// Both the main and the extra defence heroes are converted, whereas the index request
		/// converts only the main ones.
		/// </summary>
		protected override void Preprocess(MsgVfcRevengedefenceinfoResponse payload) {
			payload.Defence_info.Heroes.ForEachEx(h => h.ToLocalTime());
			payload.Defence_info.Extra_heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
	
	internal class VFCRevengeRequest : PayloadRequest<MsgVfcBattlerevengeResponse> {
		private MsgVfcBattlerevengeRequest req;
		
		/// <summary>
		/// Takes a request message the caller built and stores it without copying, so later changes
		/// by the caller reach what Send passes on.
		/// </summary>
		internal VFCRevengeRequest(LzServer server, MsgVfcBattlerevengeRequest req) : base(server) {
			this.req = req;
		}

		protected override void Send(APIClient api) {
			api.vfc_battlerevenge(req, new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}

		protected override void Preprocess(MsgVfcBattlerevengeResponse payload) {
			// ReplaceMissing is called on the whole payload here, before the report and the simple
			// lord record are converted.
			payload.ReplaceMissing();
			payload.Report.ToLocalTime();
			payload.Lord_simple.ToLocalTime();
		}
	}

	internal class VFCAttackRequest : PayloadRequest<MsgVfcBattleResponse> {
		private MsgVfcBattleRequest req;

		/// <summary>
		/// This also takes a caller-built message and keeps the reference.
		/// </summary>
		internal VFCAttackRequest(LzServer server, MsgVfcBattleRequest req) : base(server) {
			this.req = req;
		}

		protected override void Send(APIClient api) {
			api.vfc_battle(req, new SuccessCallback(this.ApiCallback),
				new FailCallback(this.ErrorCallback));
		}

		/// <summary>
		/// Unlike the revenge request, no ReplaceMissing call is made here; only the report and the
		/// simple lord record are converted.
		/// </summary>
		protected override void Preprocess(MsgVfcBattleResponse payload) {
			payload.Report.ToLocalTime();
			payload.Lord_simple.ToLocalTime();
		}
	}
}
