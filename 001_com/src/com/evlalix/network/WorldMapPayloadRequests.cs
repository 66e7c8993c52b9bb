/*
 * Three world map shop requests: hero selection, buying an expansion slot and refreshing the
 * expansion shop. Each Send calls its API method with the base class callbacks. Each Preprocess
 * converts the response's time fields to local time before it is handed on, and always updates the
 * lord summary.
 */
using API;

namespace com.evlalix.network {
    class HeroSelectPickRequest : PayloadRequest<MsgHeroSelectResponse> {
        MsgHeroSelectRequest req;
        
        internal HeroSelectPickRequest (LzServer server,MsgHeroSelectRequest req) : base (server) {
            this.req = req;
        }
        
        protected override void Send(APIClient api) {
            api.hero_select(req, ApiCallback, this.ErrorCallback);
        }
        
        protected override void Preprocess(MsgHeroSelectResponse payload) {
            payload.Lord_simple.ToLocalTime();
            // Every pick, event pick and pick result is converted in place; these lists are
            // iterated without null checks.
            payload.Picks.ForEach(p => LocalTime.ToLocalTime(p));
            payload.Event_picks.ForEach(p => LocalTime.ToLocalTime(p));
            payload.Pick_results.ForEach(p => LocalTime.ToLocalTime(p));
        }
    }

    class BuyExpansionRequest : PayloadRequest<MsgItemExpansionbuyResponse> {
        MsgItemExpansionbuyRequest req;

        /// <summary>
        /// The slot id is wrapped into the request once, at construction.
        /// </summary>
        internal BuyExpansionRequest(LzServer server,string slot_id) : base(server) {
            req = new MsgItemExpansionbuyRequest();
            req.Slot_id = slot_id;
        }
        
        protected override void Send(APIClient api) {
            api.item_expansionbuy(req, ApiCallback, this.ErrorCallback);
        }
        
        protected override void Preprocess(MsgItemExpansionbuyResponse payload) {
            // Refresh_at goes through ServerToLocalTime, unlike the countdown fields in
            // BuyRuneRequest, which use TimeLeftToLocalTime.
            payload.Expansion_shop.Refresh_at = LocalTime.ServerToLocalTime(payload.Expansion_shop.Refresh_at);
            payload.Lord_simple.ToLocalTime();
        }
    }

    class RefreshExpansionRequest : PayloadRequest<MsgItemExpansionrefreshResponse> {

        internal RefreshExpansionRequest (LzServer server) : base (server) {
        }
        
        protected override void Send(APIClient api) {
            // The refresh call takes no request body.
            api.item_expansionrefresh(ApiCallback, this.ErrorCallback);
        }
        
        protected override void Preprocess(MsgItemExpansionrefreshResponse payload) {
            // The refreshed shop's Refresh_at is converted the same way as after a slot purchase.
            payload.Expansion_shop.Refresh_at = LocalTime.ServerToLocalTime(payload.Expansion_shop.Refresh_at);
            payload.Lord_simple.ToLocalTime();
        }
    }

}
