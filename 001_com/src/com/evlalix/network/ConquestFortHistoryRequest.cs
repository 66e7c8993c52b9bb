/*
 * Requests a fortress's history with a caller-built MsgConquestForthistoryRequest and converts the
 * returned conquest state to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 查看要塞历史
    /// </summary>
    class ConquestFortHistoryRequest : PayloadRequest<MsgConquestForthistoryResponse>
    {
        private MsgConquestForthistoryRequest req = null;
		
		/// <summary> 
		///  构建一个查看要塞历史请求
		///  @server: 请求的服务器
		///  @rink_id: 进入争霸链ID
		///  @req_area： 分区信息(要塞ID)
		///  @alliance_id: 需要查看的军团ID
		///  @lord_id: 军团中玩家ID
		/// </summary>
		internal ConquestFortHistoryRequest(LzServer server, MsgConquestForthistoryRequest req) : base(server)
        {
            this.req = req;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.conquest_forthistory(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgConquestForthistoryResponse payload)
		{
            LocalTime.ToLocalTime(payload.Conquest);
            // Each entry's Created_ago is replaced by LocalTimeToTimePassed applied to its own
            // value. Readers afterwards see the converted form, not the server's value.
            payload.Histories.ForEach(his => his.Created_ago = his.Created_ago.LocalTimeToTimePassed());
		}
	}
}
