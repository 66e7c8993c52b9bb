/*
 * Loads the item shop through item_shop and rewrites the response's time fields to local time
 * before callers get it. Most entries convert themselves through ToLocalTime. The cash event
 * expiry, the expansion shop refresh time and each sway item's end time are converted field by
 * field.
 */
using Thrift.Collections;

using valvanor.threading;

namespace com.evlalix.network {
	internal class ShopRequest : PayloadRequest<MsgItemShopResponse> {
		
		internal ShopRequest(LzServer server) : base (server) {
		}

		protected override void Send(API.APIClient api) {
			api.item_shop(ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess(MsgItemShopResponse payload) {
			payload.Daily_cash_items.ForEachEx((MsgCashItem item) => {
				item.ToLocalTime();
			});
			payload.Cash_items.ForEachEx((MsgCashItem p) => {
				p.ToLocalTime();
			});
			payload.Event_cash_items.ForEachEx((MsgCashItem p) => {
				p.ToLocalTime();
			});
			// This field uses TimeLeftToLocalTime, unlike the ServerToLocalTime calls below, so it
			// is handled as remaining time.
			payload.Cash_event_expires_in = LocalTime.TimeLeftToLocalTime(payload.Cash_event_expires_in);
			payload.Package_items.ForEachEx((MsgPackItem p) => {
				p.ToLocalTime();
			});
			payload.Event_package_items.ForEachEx((MsgPackItem p) => {
				p.ToLocalTime();
			});
			payload.Expansion_shop.Refresh_at = LocalTime.ServerToLocalTime(payload.Expansion_shop.Refresh_at);
			payload.Event_picks.ForEachEx((MsgPick p) => {
				p.ToLocalTime();
			});
			payload.Picks.ForEachEx((MsgPick p) => {
				p.ToLocalTime();
			});
			payload.Sway_items.ForEachEx((MsgSwayItem p) => {
				p.End_time = LocalTime.ServerToLocalTime(p.End_time);
			});
		}
	}
}
