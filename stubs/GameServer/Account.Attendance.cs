// Server stand-in: what the lord is handed at login beside the city: the notice banners of the
// settings (none to start, as the login waits for the notice to be closed; a test may add one); the
// attendance: a week of gold rewards, of which the lord takes the next one once a day (auth/attendreward
// pays it and stamps the day); the online-time boxes: steps of gold rewards by grade (the login's
// Time_box_infos), of which the lord's VIP grade takes the box of its step when it is due
// (auth/gettimebox pays it and starts the next step's time; the chat tells the step and the time left).
using System;
using System.Collections.Generic;
using Thrift.Protocol;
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

		public readonly List<MsgVipTimeboxInfo> TimeBoxes = new List<MsgVipTimeboxInfo>();
		public int TimeBoxStep = 1;
		public DateTime TimeBoxDue = DateTime.UtcNow;
		public int TimeBoxSeconds = 600;
		const int TIME_BOX_STEPS = 3;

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
			foreach (string grade in new[] { "A", "A+", "S", "S+", "SS" })
			{
				var info = new MsgVipTimeboxInfo();
				info.Reward_grade = grade;
				info.Reward_infos = new List<MsgVipTimeboxReward>();
				for (int step = 1; step <= TIME_BOX_STEPS; step++)
				{
					var box = new MsgVipTimeboxReward();
					box.Timebox_step = step.ToString();
					box.Rewards = new List<MsgReward> { Gold(50 * step * (TimeBoxes.Count + 1)) };
					info.Reward_infos.Add(box);
				}
				TimeBoxes.Add(info);
			}
			state["Time_box_infos"] = TimeBoxes;
			// The chat (and with it the box's time) is pulled every few seconds while the chat is open, else more seldom.
			((MsgSetting)state["Setting"]).Chatting_update_cycle = 5;
			((MsgSetting)state["Setting"]).Chatting_closed_update_cycle = 30;
			((List<MsgVip>)state["Vips"])[0].Time_box_reward_grade = "A";
			changes["auth/gettimebox"] = (q, r) => OpenTimeBox((MsgAuthGettimeboxResponse)r);
			Action<TBase, TBase> recent;
			changes.TryGetValue("chat/recent", out recent);
			changes["chat/recent"] = (q, r) => { recent?.Invoke(q, r); TimeBox((MsgChatRecentResponse)r); };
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

		void TimeBox(MsgChatRecentResponse response)
		{
			response.Time_box_step = TimeBoxStep.ToString();
			response.Time_box_remain = Math.Max(0, (int)Math.Ceiling((TimeBoxDue - DateTime.UtcNow).TotalSeconds));
		}

		/// <summary>Opens the due box of the lord's grade and step: pays its gold and starts the next step's time.</summary>
		void OpenTimeBox(MsgAuthGettimeboxResponse response)
		{
			if (TimeBoxDue > DateTime.UtcNow)
			{
				throw new GameError("EC_TIME_BOX", "The box is not due");
			}
			string grade = ((List<MsgVip>)state["Vips"]).Find(v => v.Id == Lord.Vip_id).Time_box_reward_grade;
			MsgReward reward = TimeBoxes.Find(t => t.Reward_grade == grade).Reward_infos[TimeBoxStep - 1].Rewards[0];
			Lord.Gold = Math.Min(Lord.Gold_max, Lord.Gold + reward.Value);
			var gain = new MsgRewardGain();
			gain.Type_reward = reward.Type_reward;
			gain.Reward_id = reward.Id;
			gain.Name = reward.Name;
			gain.Amount = gain.Value = reward.Value;
			response.Reward = gain;
			TimeBoxStep = TimeBoxStep % TIME_BOX_STEPS + 1;
			TimeBoxDue = DateTime.UtcNow.AddSeconds(TimeBoxSeconds);
			response.Time_box_step = TimeBoxStep.ToString();
			response.Time_box_remain = TimeBoxSeconds;
			response.Lord = Lord;
		}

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
