/*
 * Converts server times into one int scale, whole seconds since the fixed local instant in
 * startTime, and back again. Server fields arrive as seconds remaining, seconds elapsed or Unix
 * seconds; TimeLeftToLocalTime, TimePassedToLocalTime and ServerToLocalTime map each kind onto the
 * scale, while LocalTimeToRealTime, GetTimeLeft and IsOver measure a scale value against the
 * clock. The ToLocalTime extension overloads rewrite a message's fields in place and descend into
 * nested messages. The Get...Timer helpers hand those converted fields to TimerData.
 */
using System;
using com.evlalix.network;

public static class LocalTime
{
	/// <summary>
	/// Origin of the local scale. Its kind is Local, so differences against DateTime.Now need no
	/// zone conversion. An int of seconds from it spans roughly 68 years either way.
	/// </summary>
	private static DateTime startTime = new DateTime (2015, 5, 1, 0, 0, 0, DateTimeKind.Local);

	/// <summary>
	/// The single clock source used by every conversion and comparison below.
	/// </summary>
	public static DateTime Now ()
	{
		return DateTime.Now;
	}

	/// <summary>
	/// Turns seconds-remaining into the scale: now plus the duration, minus startTime, truncated
	/// toward zero. With now 1000 s after startTime, 60 becomes 1060. The result is absolute, so
	/// running it on an already converted value would add the elapsed offset a second time; each
	/// field must be converted exactly once.
	/// </summary>
	public static int TimeLeftToLocalTime (this int timeLeftInSec)
	{
		DateTime endTime = Now ().AddSeconds (timeLeftInSec);
		return (int)endTime.Subtract (startTime).TotalSeconds;
	}

	public static int ServerToLocalTime (int serverTime)
	{
		// serverTime is Unix seconds. The epoch DateTime has Unspecified kind, which ToLocalTime
		// treats as UTC before shifting it into the machine's zone, so the later subtraction from
		// the Local startTime lines up.
		DateTime serverDate = new DateTime (1970, 1, 1).Add (new TimeSpan (0, 0, serverTime)).ToLocalTime ();
		return (int)serverDate.Subtract (startTime).TotalSeconds;
	}

	/// <summary>
	/// Mirror of TimeLeftToLocalTime for seconds-ago values: the span is taken from now instead of
	/// added. With now at 1000 on the scale, 100 seconds ago becomes 900.
	/// </summary>
	public static int TimePassedToLocalTime (this int timeBeforeInSec)
	{
		DateTime createdTime = Now ().Subtract (new TimeSpan (0, 0, timeBeforeInSec));
		return (int)createdTime.Subtract (startTime).TotalSeconds;
	}

	/// <summary>
	/// Inverse of TimeLeftToLocalTime: 1060 read when now is 1030 gives 30. Times already past give
	/// negative values.
	/// </summary>
	public static int LocalTimeToTimeLeft (int localTime)
	{
		return (int)LocalTimeToRealTime (localTime).Subtract (Now ()).TotalSeconds;
	}

	/// <summary>
	/// Seconds elapsed since a scale value; this is positive once that moment lies in the past.
	/// </summary>
	public static int LocalTimeToTimePassed (this int localTime)
	{
		TimeSpan timeLeft = Now ().Subtract (LocalTimeToRealTime (localTime));
		return (int)timeLeft.TotalSeconds;
	}

	public static DateTime LocalTimeToRealTime (int timeSec)
	{
		return startTime.AddSeconds (timeSec);
	}

	/// <summary>
	/// This overload takes ticks, not seconds. A long argument binds here, so a seconds count held
	/// in a long would be read as 100-nanosecond ticks.
	/// </summary>
	public static DateTime LocalTimeToRealTime (long timeTick)
	{
		return startTime.AddTicks (timeTick);
	}

	public static TimeSpan GetTimeLeft (int localTime)
	{
		TimeSpan timeLeft = LocalTimeToRealTime (localTime).Subtract (Now ());
		return timeLeft;
	}

	/// <summary>
	/// Gives the same figure as LocalTimeToTimeLeft, reached through GetTimeLeft.
	/// </summary>
	public static int GetTimeLeftInSec (int localTime)
	{
		return (int)GetTimeLeft (localTime).TotalSeconds;
	}

	public static string GetTimeLeftInHumanText (int localTime, string[] unit = null)
	{
		// Casting TotalSeconds to long before scaling drops the fraction, so the text only changes
		// in whole seconds. An expired time yields negative ticks.
		long tick = (long)GetTimeLeft (localTime).TotalSeconds * (long)TimeSpan.TicksPerSecond;
		return TimeUtil.ToHumanText (tick, 2, unit);
	}

	/// <summary>
	/// Each ToLocalTime overload overwrites its message's time fields in place and returns at once
	/// for a null message. Remaining-time fields go through TimeLeftToLocalTime, elapsed fields
	/// such as Created_ago through TimePassedToLocalTime, and Unix timestamps through
	/// ServerToLocalTime.
	/// </summary>
	public static void ToLocalTime (this MsgPortalSpot spot)
	{
		if (spot == null)
			return;

		spot.Peace_ends_in = TimeLeftToLocalTime (spot.Peace_ends_in);
		spot.Negotiate_ends_in = TimeLeftToLocalTime (spot.Negotiate_ends_in);
	}

	public static void ToLocalTime (this MsgConquestArea area)
	{
		if (area == null || area.Forts == null)
			return;

		// Of each fort, only its Defender is converted.
		area.Forts.ForEachEx (delegate (MsgConquestFort fort) {
			ToLocalTime (fort.Defender);
		});
	}

	public static void ToLocalTime (this MsgConquestParty party)
	{
		if (party == null || party.Heroes == null)
			return;

		party.Heroes.ForEachEx (delegate (MsgHero hero) {
			hero.ToLocalTime ();
		});
	}

	public static void ToLocalTime (this MsgLegion l)
	{
		if (l == null)
			return;

		// This Created_at holds seconds elapsed. MsgChat.Created_at below is a Unix timestamp
		// instead.
		l.Created_at = TimePassedToLocalTime (l.Created_at);
	}

	public static void ToLocalTime (this MsgDungeon d)
	{
		if (d == null)
			return;
		
		d.Boss.ToLocalTime ();
		d.Devan_invader.ToLocalTime ();
	}

	public static void ToLocalTime (this MsgChat c)
	{
		if (c == null)
			return;

		// Chat timestamps are Unix seconds, so this overload uses ServerToLocalTime.
		c.Created_at = LocalTime.ServerToLocalTime (c.Created_at);
	}
	public static void ToLocalTime (this MsgEffect e)
	{
		if (e == null)
			return;

		e.Expires_in = TimeLeftToLocalTime (e.Expires_in);
	}

	public static void ToLocalTime (this MsgTask t)
	{
		if (t == null)
			return;

		t.Due_to = TimeLeftToLocalTime (t.Due_to);
	}

	public static void ToLocalTime (this MsgPrisonHistory h)
	{
		if (h == null)
			return;

		h.Registered_ago = TimePassedToLocalTime (h.Registered_ago);
	}

	public static void ToLocalTime (this MsgVisitorHistory h)
	{
		if (h == null)
			return;

		h.Created_ago = TimePassedToLocalTime (h.Created_ago);
	}

	public static void ToLocalTime (this MsgPrisoner p)
	{
		if (p == null)
			return;

		p.Escapes_in = TimeLeftToLocalTime (p.Escapes_in);
	}

	public static void ToLocalTime (this MsgVisitor v)
	{
		if (v == null)
			return;

		v.Leaves_in = TimeLeftToLocalTime (v.Leaves_in);
	}

	public static void ToLocalTime (this MsgTrain t)
	{
		if (t == null)
			return;
	}

	public static void ToLocalTime (this MsgSearch s)
	{
		if (s == null)
			return;
	}

	public static void ToLocalTime (this MsgField f)
	{
		if (f == null)
			return;

		f.Devan_invader.ToLocalTime ();
		f.Field_boss.ToLocalTime ();
		f.Tramp_shop.ToLocalTime ();
		f.Worm_hole.ToLocalTime ();
		f.Random_ship.ToLocalTime ();
		// The black hole converter is named ToLocalTimer, so it has to be called by that name.
		f.Black_hole.ToLocalTimer ();
	}

	public static void ToLocalTime (this MsgLegionBuff buff)
	{
		if (buff == null)
			return;

		buff.Expires_in = LocalTime.TimeLeftToLocalTime (buff.Expires_in);
	}

	public static void ToLocalTime (this MsgLegionActiveSkill skill)
	{
		if (skill == null)
			return;
	}

	public static void ToLocalTime (this MsgTrampShop shop)
	{
		if (shop == null)
			return;

		shop.Expires_in = LocalTime.TimeLeftToLocalTime (shop.Expires_in);
	}

	public static void ToLocalTime (this MsgRandomShip ship)
	{
		if (ship == null)
			return;

		ship.Expires_in = LocalTime.TimeLeftToLocalTime (ship.Expires_in);
	}

	public static void ToLocalTime (this MsgWormHole hole)
	{
		if (hole == null)
			return;

		hole.Expires_in = LocalTime.TimeLeftToLocalTime (hole.Expires_in);
	}

	public static void ToLocalTimer (this MsgBlackHole hole)
	{
		if (hole == null)
			return;

		hole.Expires_in = LocalTime.TimeLeftToLocalTime (hole.Expires_in);
	}

	public static void ToLocalTime (this MsgExchange e)
	{
		if (e == null)
			return;

		e.Expires_in = LocalTime.TimeLeftToLocalTime (e.Expires_in);
	}

	public static void ToLocalTime (this MsgBuilding b)
	{
		if (b == null)
			return;
	}

	public static void ToLocalTime (this MsgSupporter supporter)
	{
		if (supporter == null)
			return;

		supporter.Available_in = TimeLeftToLocalTime (supporter.Available_in);
		supporter.Hero.ToLocalTime ();
	}

	public static void ToLocalTime (this MsgDevan devan)
	{
		if (devan == null)
			return;

		devan.Heroes.ForEachEx (delegate (MsgHero h) {
			h.ToLocalTime ();
		});
		devan.Expires_in = TimeLeftToLocalTime (devan.Expires_in);
	}

	public static void ToLocalTime (this MsgRaidHistory history)
	{
		if (history == null)
			return;

		history.Created_ago = LocalTime.TimePassedToLocalTime (history.Created_ago);
	}

	public static void ToLocalTime (this MsgPioneerGain gain)
	{
		if (gain == null)
			return;

		// Each nested part is checked for null before it is converted. Equips and Pick_results are
		// converted one element at a time.
		if (gain.Visitor != null) {
			gain.Visitor.ToLocalTime ();
		}
		if (gain.Equips != null) {
			gain.Equips.ForEachEx (delegate (MsgEquip e) {
				e.ToLocalTime ();
			});
		}
		if (gain.Pick_results != null) {
			gain.Pick_results.ForEachEx (delegate(MsgPickResult p) {
				p.ToLocalTime ();
			});
		}
		if (gain.Devan_elite != null) {
			gain.Devan_elite.ToLocalTime ();
		}
	}

	public static void ToLocalTime (this MsgPackItem item)
	{
		if (item == null)
			return;

		item.Sale_expires_in = TimeLeftToLocalTime (item.Sale_expires_in);
	}

	public static void ToLocalTime (this MsgLegionSingle legion)
	{
		if (legion == null)
			return;
		
		legion.Legion.ToLocalTime ();
		legion.Members.ForEachEx (delegate(MsgLegionMember m) {
			m.ToLocalTime ();
		});
	}

	public static void ToLocalTime (this MsgLegionMember member)
	{
		if (member == null)
			return;
		
		member.Last_login_ago = TimePassedToLocalTime (member.Last_login_ago);
		member.Peace_expires_in = TimeLeftToLocalTime (member.Peace_expires_in);
	}

	public static TimerData GetPeaceTimer (this MsgLegionMember member)
	{
		return new TimerData (member.Peace_expires_in);
	}

	public static void ToLocalTime (this MsgOppLegionMember member)
	{
		if (member == null)
			return;
		
		member.Legion_member.ToLocalTime ();
	}

	public static void ToLocalTime (this MsgLegionPair pair)
	{
		if (pair == null)
			return;
		
		pair.Legion.ToLocalTime ();
		pair.Opp_legion.ToLocalTime ();
	}

	public static void ToLocalTime (this MsgPick pick)
	{
		if (pick == null)
			return;
		
		pick.Expires_in = TimeLeftToLocalTime (pick.Expires_in);
		// Free_pick_resets_at is a Unix timestamp, and it is converted only when the server set
		// it, so an unset field keeps its value.
		if (pick.__isset.free_pick_resets_at)
			pick.Free_pick_resets_at = ServerToLocalTime (pick.Free_pick_resets_at);
	}

	public static void ToLocalTime (this MsgPickResult pick)
	{
		if (pick == null)
			return;

		pick.Picked_hero.ToLocalTime ();
		pick.Merged_hero.ToLocalTime ();
	}

	public static void ToLocalTime (this MsgSocialFriend friend)
	{
		if (friend == null)
			return;

		friend.Exchange_expires_in = TimeLeftToLocalTime (friend.Exchange_expires_in);
		friend.Invite_expires_in = TimeLeftToLocalTime (friend.Invite_expires_in);
	}

	public static void ToLocalTime (this MsgFriend friend)
	{
		if (friend == null)
			return;
		
		friend.Exchange_expires_in = TimeLeftToLocalTime (friend.Exchange_expires_in);
		friend.Member.ToLocalTime ();
	}

	public static void ToLocalTime (this MsgNotice n)
	{
		if (n == null)
			return;

		n.Posted_ago = TimePassedToLocalTime (n.Posted_ago);
	}

	public static void ToLocalTime (this MsgAlert alert)
	{
		if (alert == null)
			return;

		alert.Fevers.ForEachEx (delegate (MsgFever f) {
			f.ToLocalTime ();
		});
	}

	public static void ToLocalTime (this MsgFever fever)
	{
		if (fever == null)
			return;
		
		fever.Started_ago = TimePassedToLocalTime (fever.Started_ago);
		fever.Expires_in = TimeLeftToLocalTime (fever.Expires_in);
	}

	public static void ToLocalTime (this MsgBooster booster)
	{
		if (booster == null)
			return;
		
		booster.Started_ago = TimePassedToLocalTime (booster.Started_ago);
		booster.Expires_in = TimeLeftToLocalTime (booster.Expires_in);
	}

	public static void ToLocalTime (this MsgEquip equip)
	{
		if (equip == null)
			return;

		equip.Created_ago = TimePassedToLocalTime (equip.Created_ago);
	}

	public static void ToLocalTime (this MsgQuest q)
	{
		if (q == null)
			return;

		q.Created_ago = TimePassedToLocalTime (q.Created_ago);
		q.Expires_in = TimeLeftToLocalTime (q.Expires_in);
	}

	public static void ToLocalTime (this MsgShopLabel label)
	{
		if (label == null)
			return;

		label.Expires_in = TimeLeftToLocalTime (label.Expires_in);
	}

	public static void ToLocalTime (this MsgResearch research)
	{
		if (research == null)
			return;

		research.Time = TimeLeftToLocalTime (research.Time);
	}

	public static void ToLocalTime (this MsgDeposit depo)
	{
		if (depo == null)
			return;

		depo.Expires_in = TimeLeftToLocalTime (depo.Expires_in);
	}

	public static void ToLocalTime (this MsgRoulette sm)
	{
		if (sm == null)
			return;


		sm.Cool_time = TimeLeftToLocalTime (sm.Cool_time);
	}

	public static void ToLocalTime(this MsgConquest l)
	{
		if (l == null)
			return;

		l.Phase_ends_in = TimeLeftToLocalTime(l.Phase_ends_in);
	}

	/// <summary>
	/// The timer getters dereference their argument without a check, except GetTimer for
	/// MsgBlackHole, so callers pass non-null messages whose fields are already on the local scale.
	/// </summary>
	public static TimerData GetLPTimer (this MsgFriend res)
	{
		return new TimerData(res.Exchange_expires_in);
	}

	public static TimerData GetRefreshTimer (this MsgMissionIndexResponse res)
	{
		return new TimerData(3600, res.Remain_time);
	}

	public static TimerData GetRefreshTimer (this MsgSaloonIndexResponse res)
	{
		// (now − start) + (end − now) reduces to the span from Event_start_time to Remain_time.
		// For example, start 1000, end 4600 and now 2000 give 1000 + 2600 = 3600.
		return new TimerData (LocalTimeToTimePassed (res.Event_start_time) + LocalTimeToTimeLeft (res.Remain_time), res.Remain_time);
	}

	public static TimerData GetEmptyRefreshTimer (this MsgSaloonIndexResponse res)
	{
		return new TimerData(res.Next_schedule_remain_time);
	}

	public static TimerData GetBoostTimer (this MsgBooster boost)
	{
		return new TimerData(boost.Expires_in);
	}

	public static TimerData GetTaskTimer (this MsgTask task)
	{
		return new TimerData(task.Time_total, task.Due_to);
	}

	public static TimerData GetDevanTimer (this MsgDevan devan)
	{
		return new TimerData(devan.Life_time, devan.Expires_in);
	}

	public static TimerData GetTrampShopTimer (this MsgTrampShop shop)
	{
		return new TimerData (shop.Expires_in);
	}

	public static TimerData GetRandomShipTimer (this MsgRandomShip ship)
	{
		return new TimerData (ship.Time_limit, ship.Expires_in);
	}

	public static TimerData GetWormholeTimer (this MsgWormHole hole)
	{
		return new TimerData (hole.Time_limit, hole.Expires_in);
	}

	public static TimerData GetTimer (this MsgBlackHole hole)
	{
		if (hole == null)
			return new TimerData ();
		return new TimerData (hole.Time_limit, hole.Expires_in);
	}

	public static TimerData GetRaidTimer (this MsgLegionRaidinfoResponse raid)
	{
		return new TimerData(raid.Active_elite.Expires_in);
	}

	public static TimerData GetTimer (this MsgSupporter s)
	{
		return new TimerData (s.Available_in);
	}

	public static TimerData GetTimer (this MsgResearch research)
	{
		return new TimerData (research.Need_time, research.Time);
	}

	public static TimerData GetQuestTimer (this MsgQuest quest)
	{
		// Both fields are on the scale after ToLocalTime, so their difference is the quest's
		// lifetime. Created 100 s ago and expiring in 200 s with now at 1000 gives 1200 − 900 =
		// 300.
		int duration = quest.Expires_in - quest.Created_ago;
		return new TimerData (duration, quest.Expires_in);
	}

	public static TimerData GetExpireTimer (this MsgDeposit depo)
	{
		return new TimerData (depo.Expires_in);
	}

	public static TimerData GetTimer(this MsgVisitor visitor)
	{
		return new TimerData(visitor.Leaves_in);
	}

	public static bool IsDone (this MsgTask task)
	{
		// A missing task counts as done.
		return (task == null) || IsOver(task.Due_to);
	}

	public static bool IsFreeDone (this MsgTask task)
	{
		return (task == null) || IsFreeOver(task.Due_to);
	}

	public static bool IsOver (int localTime)
	{
		// True when the scale value is now or earlier.
		return LocalTimeToRealTime (localTime).CompareTo (LocalTime.Now ()) <= 0;
	}

	public static bool IsFreeOver (int localTime)
	{
		int timeLeft = LocalTimeToTimeLeft (localTime);
		MsgVip vip = Net.Instance.GetVip ();
		// Free_time is multiplied by 60, so it is counted in minutes. With Free_time 5, a task
		// with 299 s left is already free to finish, while one with 300 s left is not.
		if (timeLeft < vip.Free_time * 60)
			return true;
		return LocalTimeToRealTime (localTime).CompareTo (LocalTime.Now ()) <= 0;
	}

	public static void ToLocalTime (this MsgMissionQuestSimple l)
	{
		if (l == null)
			return;

		// Remain_time is converted only when it is present, as with Free_pick_resets_at above.
		if (l.__isset.remain_time)
			l.Remain_time = TimeLeftToLocalTime (l.Remain_time);
	}
}
