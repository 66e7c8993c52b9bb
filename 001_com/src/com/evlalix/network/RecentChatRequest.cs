/*
 * Fetches recent legion and channel chat together through chat_chrecent's sibling call
 * chat_recent. The response holds channel payloads, timeline payloads and an optional remaining
 * box time. The constructor sets it up as a light poll: no input blocking, no callback caching and
 * a retry count of zero.
 */
using UnityEngine;

namespace com.evlalix.network
{
    ///<summary>
    ///获取最近聊天记录
    ///</summary>
    class RecentChatRequest : PayloadRequest<MsgChatRecentResponse>
    {
        private MsgChatRecentRequest req = null;

        /// 构建最近聊天记录请求
        /// @param server 请求的服务器
        /// @param legion 哪个军团
        /// @param channelId 游戏内频道ID
        /// @param timelineTail 上次的时间轴最后ID 在首次读取时应填null 
        /// @param timelineSize 消息数量 如果是最近聊天 30 如果是历史聊天 最大50
        internal RecentChatRequest(LzServer server, string legionId, int channelId,
                                 string timelineTail, int timelineSize) : base(server)
        {
            req = new MsgChatRecentRequest();
            req.Legion_id = legionId;
            req.Channel_id = channelId;
            // A null tail is sent as an empty string; any other value goes through as is.
            req.Timeline_tail = timelineTail != null ? timelineTail : string.Empty;
            req.Timeline_size = timelineSize;

            // 不屏蔽输入
            blockInput = false;

            // 不需要请求缓存
            callbackCaching = CachingPolicy.Ignore;

            // 此请求可丢弃。
            SetRetryCount(0);
        }

        protected override void Send(API.APIClient api)
        {
            api.chat_recent(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgChatRecentResponse payload)
        {
            // If the server flagged time_box_remain as set, the value is replaced by
            // TimeLeftToLocalTime of itself. Otherwise it becomes -1, so later readers find -1
            // where no value was sent.
            payload.Time_box_remain = payload.__isset.time_box_remain ? payload.Time_box_remain.TimeLeftToLocalTime() : -1;
            payload.Channel_payloads.ForEach(c => c.ToLocalTime());
            payload.Timeline_payloads.ForEach(c => c.ToLocalTime());
        }
    }
}
