/*
 * Network request that calls the server's hero scene list API and passes the
 * MsgHeroScenelistResponse payload on without preprocessing.
 */
using UnityEngine;
using API;

namespace com.evlalix.network
{
    internal class ReplayListRequest:PayloadRequest<MsgHeroScenelistResponse>
    {
        internal ReplayListRequest(LzServer server) : base (server) {
        }

        protected override void Send (APIClient api)
        {
            api.hero_scenelist(this.ApiCallback, this.ErrorCallback);
        }

        protected override void Preprocess(MsgHeroScenelistResponse payload) {
        }
    }
}
