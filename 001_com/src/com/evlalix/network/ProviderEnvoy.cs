/*
 * Request classes for the friend exchange, friend receive, depobox gift and notice calls, each a
 * PayloadRequest typed by its response message. A constructor that takes an id builds the request
 * message. Send calls the matching APIClient method with ApiCallback and ErrorCallback. Preprocess
 * converts the time fields of the response payload to local time using MsgLordEx, LocalTime and
 * MsgRewardGainEx.
 */
using UnityEngine;
using API;

namespace com.evlalix.network {
    /// <summary>
    /// Exchanges with all friends at once. Preprocess converts the lord and every entry in Friends.
    /// </summary>
    internal class ExchangeAllEnvoyRequest : PayloadRequest<MsgFriendExchangeallResponse> {
        internal ExchangeAllEnvoyRequest(LzServer server) : base(server) {
        }

        protected override void Send(APIClient api) {
            api.friend_exchangeall(ApiCallback, this.ErrorCallback);
        }
        protected override void Preprocess(MsgFriendExchangeallResponse payload) {
            MsgLordEx.ToLocalTime(payload.Lord);
            payload.Friends.ForEachEx(f => {LocalTime.ToLocalTime(f);});
        }
    }

    /// <summary>
    /// Exchanges with one friend, whose id is placed into the request at construction. Only the
    /// lord is converted afterward.
    /// </summary>
    internal class ExchangeEnvoyRequest : PayloadRequest<MsgFriendExchangeResponse> {
        MsgFriendExchangeRequest req;
        internal ExchangeEnvoyRequest(LzServer server, string friendId) : base(server) {
            req = new MsgFriendExchangeRequest();
            req.Friend_id = friendId;
        }

        protected override void Send(APIClient api) {
            api.friend_exchange(req, ApiCallback, this.ErrorCallback);
        }
        protected override void Preprocess(MsgFriendExchangeResponse payload) {
            MsgLordEx.ToLocalTime(payload.Lord);
        }
    }

    /// <summary>
    /// Fetches the depobox list, converting each depo and the lord.
    /// </summary>
    internal class GiftListRequest : PayloadRequest<MsgDepoboxListResponse> {
        internal GiftListRequest(LzServer server) : base(server) {
        }

        protected override void Send(APIClient api) {
            api.depobox_list(ApiCallback, this.ErrorCallback);
        }
        protected override void Preprocess(MsgDepoboxListResponse payload) {
            payload.Depos.ForEachEx(depo => {LocalTime.ToLocalTime(depo);});
            MsgLordEx.ToLocalTime(payload.Lord);
        }
    }

    /// <summary>
    /// Fetches notices. Only the notice entries are converted here.
    /// </summary>
    internal class NoticeListRequest : PayloadRequest<MsgAuthNoticeResponse> {
        internal NoticeListRequest(LzServer server) : base(server) {
        }

        protected override void Send(APIClient api) {
            api.auth_notice(ApiCallback, this.ErrorCallback);
        }
        protected override void Preprocess(MsgAuthNoticeResponse payload) {
            payload.Notices.ForEachEx(n => {LocalTime.ToLocalTime(n);});
        }
    }

	/// <summary>
	/// Receives all pending exchanges. The lord, each exchange and each gained reward are
	/// converted, with rewards going through MsgRewardGainEx.
	/// </summary>
	internal class ReceiveAllEnvoyRequest : PayloadRequest<MsgFriendReceiveallResponse> {
		internal ReceiveAllEnvoyRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.friend_receiveall(ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess(MsgFriendReceiveallResponse payload) {
            MsgLordEx.ToLocalTime(payload.Lord);
            payload.Exchanges.ForEachEx(e => {LocalTime.ToLocalTime(e);});
            payload.Gain_rewards.ForEachEx(r => {MsgRewardGainEx.ToLocalTime(r);});
		}
	}

    /// <summary>
    /// Receives all depobox items, converting the depos, the lord and each equip in the payload.
    /// </summary>
    internal class ReceiveAllGiftRequest : PayloadRequest<MsgDepoboxReceiveallResponse> {
        internal ReceiveAllGiftRequest(LzServer server) : base(server) {
        }

        protected override void Send(APIClient api) {
            api.depobox_receiveall(ApiCallback, this.ErrorCallback);
        }

        protected override void Preprocess(MsgDepoboxReceiveallResponse payload) {
            payload.Depos.ForEachEx(depo => {LocalTime.ToLocalTime(depo);});
            MsgLordEx.ToLocalTime(payload.Lord);
            payload.Equips.ForEachEx(e => {LocalTime.ToLocalTime(e);});
        }
    }

    /// <summary>
    /// The constructor argument is stored as Exchange_id in the request.
    /// </summary>
    internal class ReceiveEnvoyRequest : PayloadRequest<MsgFriendReceiveResponse> {
        MsgFriendReceiveRequest req;
        internal ReceiveEnvoyRequest(LzServer server, string friendId) : base(server) {
            req = new MsgFriendReceiveRequest();
            req.Exchange_id = friendId;
        }

        protected override void Send(APIClient api) {
            api.friend_receive(req, ApiCallback, this.ErrorCallback);
        }
        protected override void Preprocess(MsgFriendReceiveResponse payload) {
            MsgLordEx.ToLocalTime(payload.Lord);
        }
    }

    /// <summary>
    /// Receives one depobox item by its id. Depos, the lord and pick results are converted as
    /// collections.
    /// </summary>
    internal class ReceiveGiftRequest : PayloadRequest<MsgDepoboxReceiveResponse> {
        MsgDepoboxReceiveRequest req;
        internal ReceiveGiftRequest(LzServer server, string giftId) : base(server) {
            req = new MsgDepoboxReceiveRequest();
            req.Depo_id = giftId;
        }

        protected override void Send(APIClient api) {
            api.depobox_receive(req, ApiCallback, this.ErrorCallback);
        }
        protected override void Preprocess(MsgDepoboxReceiveResponse payload) {
            payload.Depos.ForEachEx(depo => {LocalTime.ToLocalTime(depo);});
            MsgLordEx.ToLocalTime(payload.Lord);
            payload.Pick_results.ForEachEx(p => {LocalTime.ToLocalTime(p);});
            // Equip is a single object rather than a collection, so it is converted directly.
            LocalTime.ToLocalTime(payload.Equip);
        }
    }


}
