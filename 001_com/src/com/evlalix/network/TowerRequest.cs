
/*
 * Client requests for tower actions: starting a battle, finishing one, resetting towers and buying
 * a ticket. Each class holds its request message, and Send passes it to the matching APIClient
 * call with ApiCallback for success and the base ErrorCallback for failure. Preprocess changes the
 * returned payload's time fields to local time. Report and Lord_simple are converted in place
 * through their own ToLocalTime, while the countdown fields are replaced with converted values.
 */
namespace com.evlalix.network
{
    internal class TowerBattleRequest : PayloadRequest<MsgTowerBattleResponse>
    {
        private MsgTowerBattleRequest req;

        internal TowerBattleRequest(LzServer server, MsgTowerBattleRequest req) : base (server)
        {
            this.req = req;
        }

        protected override void Send(API.APIClient api)
        {
            api.tower_battle(this.req, new API.SuccessCallback(this.ApiCallback), new API.FailCallback(base.ErrorCallback));
        }

        protected override void Preprocess(MsgTowerBattleResponse payload)
        {
            payload.Report.ToLocalTime();
            payload.Lord_simple.ToLocalTime();
        }
    }

    internal class TowerBattleDoneRequest : PayloadRequest<MsgTowerBattledoneResponse>
    {
        private MsgTowerBattledoneRequest req;

        /// <summary>
        /// The request message is built here from the tower id alone, whereas the battle and reset
        /// requests take a message the caller has already filled in.
        /// </summary>
        internal TowerBattleDoneRequest(LzServer server, string tower_id) : base (server)
        {
            this.req = new MsgTowerBattledoneRequest {
                Tower_id = tower_id
            };
        }

        protected override void Send(API.APIClient api)
        {
            api.tower_battledone(this.req, new API.SuccessCallback(this.ApiCallback), new API.FailCallback(base.ErrorCallback));
        }

        protected override void Preprocess(MsgTowerBattledoneResponse payload)
        {
            payload.Report.ToLocalTime();
            payload.Lord_simple.ToLocalTime();
            // Only the tower's reset countdown is converted here. The ticket countdown is
            // converted only by the reset and ticket responses.
            payload.Tower.Resets_in = payload.Tower.Resets_in.TimeLeftToLocalTime();
        }
    }

    internal class TowerResetRequest : PayloadRequest<MsgTowerResetResponse>
    {
				private MsgTowerResetRequest req;

		    internal TowerResetRequest(LzServer server, MsgTowerResetRequest req) : base (server)
		    {
					this.req = req;
		    }

		    protected override void Send(API.APIClient api)
		    {
			      api.tower_reset(this.req, new API.SuccessCallback(this.ApiCallback), new API.FailCallback(base.ErrorCallback));
		    }

		    protected override void Preprocess(MsgTowerResetResponse payload)
		    {
		        // Every tower in the reset response gets both its reset and ticket countdowns
		        // converted.
		        payload.Towers.ForEach (delegate(MsgTower b) {
                b.Resets_in = b.Resets_in.TimeLeftToLocalTime();
                b.Ticket_resets_in = b.Ticket_resets_in.TimeLeftToLocalTime();
            });
		    }
    }

    internal class TowerTicketRequest : PayloadRequest<MsgTowerBuyticketResponse>
    {
        private MsgTowerBuyticketRequest req;

        internal TowerTicketRequest(LzServer server, string tower_id) : base (server)
        {
            this.req = new MsgTowerBuyticketRequest {
                Tower_id = tower_id
            };
        }

        protected override void Send(API.APIClient api)
        {
            api.tower_buyticket(this.req, new API.SuccessCallback(this.ApiCallback), new API.FailCallback(base.ErrorCallback));
        }

        protected override void Preprocess(MsgTowerBuyticketResponse payload)
        {
            // A ticket purchase returns the lord and one tower and no battle report, so only those
            // fields are converted.
            payload.Lord_simple.ToLocalTime();
            payload.Tower.Resets_in = payload.Tower.Resets_in.TimeLeftToLocalTime();
            payload.Tower.Ticket_resets_in = payload.Tower.Ticket_resets_in.TimeLeftToLocalTime();
        }
    }
}
