// Server stand-in: what the lord is handed at login beside the city: the notice banners of the
// settings (none to start, as the login waits for the notice to be closed; a test may add one); the
// attendance: a week of gold rewards, of which the lord takes the next one once a day (auth/attendreward
// pays it and stamps the day).
using System;
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public List<MsgNoticeBanner> NoticeBanners { get { return ((MsgSetting)state["Setting"]).Url_setting.Notice_banners; } }
		public readonly List<MsgEventReward> AttendRewards = new List<MsgEventReward>();
		public int AttendedCount;
		/// <summary>The day (UTC) of the last reward taken; one a day.</summary>
		public DateTime AttendedOn;

		void AttendanceState()
		{
			var urls = new MsgUrlSetting();
			urls.Notice_banners = new List<MsgNoticeBanner>();
			((MsgSetting)state["Setting"]).Url_setting = urls;

			// The lord is past the step of the tutorial that shows the attendance button.
			Lord.Unlocked_buttons.Add("attend_popup");
			for (int day = 1; day <= 7; day++)
			{
				var reward = new MsgEventReward();
				reward.Id = "ATTEND_" + day;
				reward.Reward = Gold(100 * day);
				AttendRewards.Add(reward);
			}
			changes["auth/attendinfo"] = (q, r) => AttendInfo((MsgAuthAttendinfoResponse)r);
			changes["auth/attendreward"] = (q, r) => Attend((MsgAuthAttendrewardResponse)r);
		}

		static MsgReward Gold(int value)
		{
			var reward = new MsgReward();
			reward.Id = reward.Type_reward = reward.Name = "GOLD";
			reward.Value = value;
			return reward;
		}

		bool CanAttend { get { return AttendedOn != DateTime.UtcNow.Date && AttendedCount < AttendRewards.Count; } }

		int AttendResetsIn { get { return (int)(DateTime.UtcNow.Date.AddDays(1) - DateTime.UtcNow).TotalSeconds; } }

		void AttendInfo(MsgAuthAttendinfoResponse response)
		{
			response.Rewards = AttendRewards;
			response.Attended_count = AttendedCount;
			response.Can_get_reward = CanAttend;
			response.Event_title = "ATTENDANCE";
			response.Attend_resets_in = AttendResetsIn;
		}

		void Attend(MsgAuthAttendrewardResponse response)
		{
			if (!CanAttend)
			{
				throw new GameError("EC_ATTEND_DONE", "Today's reward is taken");
			}
			MsgReward reward = AttendRewards[AttendedCount].Reward;
			Lord.Gold = Math.Min(Lord.Gold_max, Lord.Gold + reward.Value);
			AttendedCount++;
			AttendedOn = DateTime.UtcNow.Date;
			response.Rewards = AttendRewards;
			response.Attended_count = AttendedCount;
			response.Gained_reward = reward;
			response.Is_finished = AttendedCount == AttendRewards.Count;
			response.Attend_resets_in = AttendResetsIn;
			response.Has_attend_reward = false;
			response.Has_attend_event = !response.Is_finished;
		}
	}
}
