/*
 * Two shop server requests. BuyRuneRequest calls item_delivery and, before the response is handed
 * on, converts its time fields to local time. It also replaces null cash item lists with empty
 * ones, so later code can iterate them without checks. CheckInAppRequest sends item_checkbuy for
 * one cash item id and returns no payload.
 */
using System.Collections.Generic;
using API;

namespace com.evlalix.network {

    class BuyRuneRequest : PayloadRequest<MsgItemDeliveryResponse> {
        
        internal BuyRuneRequest (LzServer server) : base (server) {
            
        }
        
        protected override void Send(APIClient api) {
            api.item_delivery(ApiCallback, this.ErrorCallback);
        }

        protected override void Preprocess(MsgItemDeliveryResponse payload) {
            // The expiry is a remaining time, so it goes through TimeLeftToLocalTime rather than
            // ServerToLocalTime.
            payload.Cash_event_expires_in = LocalTime.TimeLeftToLocalTime(payload.Cash_event_expires_in);
            payload.Lord_simple.ToLocalTime();
            if (payload.Cash_items == null) {
                payload.Cash_items = new List<MsgCashItem>();
            }
            payload.Cash_items.ForEachEx(i => i.ToLocalTime());

            if (payload.Event_cash_items == null) {
                payload.Event_cash_items = new List<MsgCashItem>();
            }
            payload.Event_cash_items.ForEachEx(i => { i.ToLocalTime();});

            if (payload.Daily_cash_items == null) {
                payload.Daily_cash_items = new List<MsgCashItem>();
            }
            payload.Daily_cash_items.ForEachEx(i => { i.ToLocalTime(); });

            payload.Popups.ForEachEx(p => {
                p.Items.ForEachEx(p2 => {
                    // A zero sale expiry is left as zero and not converted, so zero still means no
                    // sale.
                    if(p2.Pack_item.Sale_expires_in!=0)
                    {
                        p2.Pack_item.Sale_expires_in = LocalTime.TimeLeftToLocalTime(p2.Pack_item.Sale_expires_in);
                    }
                });
                // Each popup's cool time is converted as a remaining time as well.
                p.Cool_time = LocalTime.TimeLeftToLocalTime(p.Cool_time);
            });
        }
    }

    class CheckInAppRequest : VoidRequest { 
        private MsgItemCheckbuyRequest req;
        
        internal CheckInAppRequest(LzServer server,string item_id) : base(server, true) {
            req = new MsgItemCheckbuyRequest();
            req.Cash_item_id = item_id;
        }
        
        protected override void Send(APIClient api) {
            api.item_checkbuy(req, ApiCallback, this.ErrorCallback);
        }
    }

}
