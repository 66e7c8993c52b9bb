/*
 * Turns a slot-indexed hero list into parallel id and slot lists and sends them with hero_defend.
 * As a VoidRequest it returns no payload.
 */
using System.Collections.Generic;
using API;
namespace com.evlalix.network
{
    internal class SetDefenseCommanderRequest : VoidRequest
    {
        private MsgHeroDefendRequest req;
        internal SetDefenseCommanderRequest(LzServer server, List<MsgHero> heroes):base(server)
        {
            List<string> ids = new List<string>();
            List<int> slots = new List<int>();
            // Null entries mark empty slots and are skipped, but i still advances. So [A, null, B]
            // sends ids [A.Id, B.Id] with slots [0, 2].
            for (int i = 0; i < heroes.Count; i++)
            {
                if (heroes[i] != null)
                {
                    ids.Add(heroes[i].Id);
                    slots.Add(i);
                }
            }
            req = new MsgHeroDefendRequest();
            req.Hero_ids = ids;
            req.Slot_ids = slots;
        }

        protected override void Send(APIClient api)
        {
            api.hero_defend(req, ApiCallback, ErrorCallback);
        }
    }
}
