
namespace com.evlalix.network
{
    class DenIndexRequest : PayloadRequest<MsgDenIndexResponse> {
        internal DenIndexRequest(LzServer server) : base(server)
        {
        }

        protected override void Send(API.APIClient api)
        {
            api.den_index(new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
        }

        /// <summary>
        /// Passes the times of each slot and its ranking entries to LocalTime but keeps no result,
        /// so they stay durations in seconds, as the den popups read them; zero personal occupation
        /// and post-attack times are skipped.
        /// </summary>
        protected override void Preprocess(MsgDenIndexResponse payload)
        {
            payload.Slot_infos.ForEachEx(delegate (MsgDenSlotInfo f) {
                f.Ranking_infos.ForEach(delegate (MsgDenSlotRankingInfo r)
                {
                    LocalTime.TimePassedToLocalTime(r.Occupation_time);
                });
            });
            payload.Slot_infos.ForEachEx(delegate (MsgDenSlotInfo f) {
                LocalTime.TimePassedToLocalTime(f.Current_defence_time);
            });
            payload.Slot_infos.ForEachEx(delegate (MsgDenSlotInfo f) {
                if (f.My_occupation_time > 0)
                {
                    LocalTime.TimePassedToLocalTime(f.My_occupation_time);
                }
                if (f.Time_after_attack > 0)
                {
                    LocalTime.TimePassedToLocalTime(f.Time_after_attack);
                }
            });

        }
    }
}
