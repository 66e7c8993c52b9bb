/*
 * Wraps the gem network calls as PayloadRequest subclasses: combine, divide, assign to an
 * equipment slot, and disarm from a slot. Each constructor copies its arguments into a request
 * message. Send passes that message to the matching APIClient method with ApiCallback and
 * ErrorCallback. Preprocess converts time fields in the response to local time, for the lord and,
 * on assign and disarm, also for the equipment.
 */
namespace com.evlalix.network
{
    internal class CombineGemRequest : PayloadRequest<MsgGemCombineResponse>
    {
        private MsgGemCombineRequest req;

        /// <summary>
        /// Only the gem id is sent; which gem to combine is the whole request.
        /// </summary>
        internal CombineGemRequest(LzServer server, string gemId) : base(server)
        {
            req = new MsgGemCombineRequest();
            req.Gem_id = gemId;
        }

        protected override void Send(API.APIClient api)
        {
            api.gem_combine(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgGemCombineResponse payload)
        {
			// Converts the lord's time fields in the payload to local time through MsgLordEx.
			MsgLordEx.ToLocalTime(payload.Lord);	
        }
    }

    internal class DisassembleGemRequest : PayloadRequest<MsgGemDivideResponse>
    {
        private MsgGemDivideRequest req;

        /// <summary>
        /// Uses the divide API; the popup calls this operation disassembling.
        /// </summary>
        internal DisassembleGemRequest(LzServer server, string gemId) : base(server)
        {
            req = new MsgGemDivideRequest();
            req.Gem_id = gemId;
        }

        protected override void Send(API.APIClient api)
        {
            api.gem_divide(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgGemDivideResponse payload)
        {
            MsgLordEx.ToLocalTime(payload.Lord);
        }
    }

    internal class AssignGemRequest : PayloadRequest<MsgGemAssignResponse>
    {
        private MsgGemAssignRequest req;

        /// <summary>
        /// The gem goes into the named slot of the named equipment; all three ids are sent as
        /// given.
        /// </summary>
        internal AssignGemRequest(LzServer server, string equip_id, string slot_id, string gem_id) : base(server)
        {
            req = new MsgGemAssignRequest();
            req.Equip_id = equip_id;
            req.Slot_id = slot_id;
            req.Gem_id = gem_id;
        }

        protected override void Send(API.APIClient api)
        {
            api.gem_assign(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgGemAssignResponse payload)
        {
            LocalTime.ToLocalTime(payload.Equip);
            MsgLordEx.ToLocalTime(payload.Lord);
        }
    }

    internal class DisarmGemRequest : PayloadRequest<MsgGemDisarmResponse>
    {
        private MsgGemDisarmRequest req;

        /// <summary>
        /// Disarming names only the equipment and slot, not the gem.
        /// </summary>
        internal DisarmGemRequest(LzServer server, string equip_id, string slot_id) : base(server)
        {
            req = new MsgGemDisarmRequest();
            req.Equip_id = equip_id;
            req.Slot_id = slot_id;
        }

        protected override void Send(API.APIClient api)
        {
            api.gem_disarm(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgGemDisarmResponse payload)
        {
            // Equipment times go through LocalTime, while lord times go through MsgLordEx.
            LocalTime.ToLocalTime(payload.Equip);
            MsgLordEx.ToLocalTime(payload.Lord);
        }
    }
}
