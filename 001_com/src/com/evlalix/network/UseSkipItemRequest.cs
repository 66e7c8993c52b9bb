/*
 * Sends a request of the item_usetimereduceticket API for a given type and task id. The outcome
 * goes to this request's success and failure callbacks. In Preprocess, the response payload's lord
 * and task times are converted to local time.
 */
using System;

using UnityEngine;


namespace com.evlalix.network
{
    internal class UseSkipItemRequest : PayloadRequest<MsgItemUsetimereduceticketResponse>
    {
        private MsgItemUsetimereduceticketRequest req;

        /// <summary>
        /// The request message is built once here and reused by every Send call.
        /// </summary>
        internal UseSkipItemRequest(LzServer server, string type, string taskId) : base(server)
        {
            this.req = new MsgItemUsetimereduceticketRequest()
            {
                Type = type,
                Task_id = taskId
            };
        }

        protected override void Send(API.APIClient api)
        {
            api.item_usetimereduceticket(this.req, new API.SuccessCallback(this.ApiCallback),
                    new API.FailCallback(this.ErrorCallback));
        }

        protected override void Preprocess(MsgItemUsetimereduceticketResponse payload)
        {
            MsgLordEx.ToLocalTime(payload.Lord);
            LocalTime.ToLocalTime(payload.Task);
        }
    }

}
