/*
 * Defines four server requests for attendance: regular info, newbie info, regular reward claim and
 * newbie reward claim. Each Send calls the matching APIClient endpoint and passes the base class's
 * ApiCallback and ErrorCallback. Each Preprocess rewrites the payload's Attend_resets_in in place
 * through LocalTime.TimeLeftToLocalTime. AttendancePopup later reads that field to start its daily
 * timer.
 */
namespace com.evlalix.network {
    internal class AttendanceRequest : PayloadRequest<MsgAuthAttendinfoResponse> {
        internal AttendanceRequest(LzServer server) : base(server) {
        }

        protected override void Send(API.APIClient api) {
            api.auth_attendinfo(ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgAuthAttendinfoResponse payload) {
            // The field is overwritten rather than copied, so any later reader of this payload
            // sees only the converted value.
            payload.Attend_resets_in = LocalTime.TimeLeftToLocalTime(payload.Attend_resets_in);
        }
    }

    /// <summary>
    /// Newbie counterpart of the info request, with the same conversion of the reset time.
    /// </summary>
    internal class NewbieAttendanceRequest : PayloadRequest<MsgAuthAttendnewbieinfoResponse> {
        internal NewbieAttendanceRequest(LzServer server) : base(server) {
        }

        protected override void Send(API.APIClient api) {
            api.auth_attendnewbieinfo(ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgAuthAttendnewbieinfoResponse payload) {
            payload.Attend_resets_in = LocalTime.TimeLeftToLocalTime(payload.Attend_resets_in);
        }
    }

    /// <summary>
    /// Reward-claim request; its response carries Attend_resets_in too, and that field is converted
    /// in the same way.
    /// </summary>
    internal class AttendanceRewardRequest : PayloadRequest<MsgAuthAttendrewardResponse> {
        internal AttendanceRewardRequest(LzServer server) : base(server) {
        }

        protected override void Send(API.APIClient api) {
            api.auth_attendreward(ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgAuthAttendrewardResponse payload) {
            payload.Attend_resets_in = LocalTime.TimeLeftToLocalTime(payload.Attend_resets_in);
        }
    }

    internal class NewbieAttendanceRewardRequest : PayloadRequest<MsgAuthAttendnewbierewardResponse> {
        internal NewbieAttendanceRewardRequest(LzServer server) : base(server) {
        }

        protected override void Send(API.APIClient api) {
            api.auth_attendnewbiereward(ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgAuthAttendnewbierewardResponse payload) {
            payload.Attend_resets_in = LocalTime.TimeLeftToLocalTime(payload.Attend_resets_in);
        }
    }
}
