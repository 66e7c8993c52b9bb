/*
 * Supplies countdown timing: TimerData stores a duration and an absolute completion tick and
 * derives time left, progress and text from the current clock. TimeUtil turns a tick count into
 * days, hours, minutes and seconds and formats at most a given number of leading units.
 * TimerDataEx adds a null-or-over check and a rune price computed by linear interpolation over a
 * settings table. IsUnitChanged and GetTimeLeftText share the timer's own unit buffer.
 */
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using com.evlalix.network;

public static class TimeUtil {
  public const int PRECISION = 2;
  public const int ONE_HOUR_SEC = 60 * 60;
  public const long TICKS_PER_SEC = TimeSpan.TicksPerSecond;
  private static readonly string[] UNIT_ENG = {"d", "h", "m", "s"};
  public static string ToHumanText(long timeTick, int textPrecision = PRECISION, string[] unit = null) {
    return ToHumanText(timeTick, textPrecision, new int[UNIT_ENG.Length], unit);
  }

  public static string ToTimeString(long time) {
    var info = CultureInfo.CurrentCulture.DateTimeFormat;
    return new DateTime(time).ToString("g", info);
  }

  /// <summary>
  /// Starts at the first non-zero unit and shows at most textPrecision units from there, skipping
  /// zero units inside that window. Example: 1h 0m 5s with precision 2 gives "1h", while zero time
  /// gives "0s" via lastZero. The trailing space is cut at the end.
  /// </summary>
  public static string ToHumanText(long timeTick, int textPrecision, int[] store, string[] unit = null) {
    Parse(timeTick, store);
    int start = 0;
    while (start < store.Length && store[start] == 0) {
      start++;
    }
    // Clamping to the last index lets an all-zero time still print seconds.
    start = Math.Min(store.Length - 1, start);
    if (unit == null) {
      if (Message.GetLanguage() != SystemLanguage.English) {
        unit = new[] {
          Message.Get("DAY"), Message.Get("HOUR"), Message.Get("MINUTE"), Message.Get("SECOND")
        };
      } else {
        unit = UNIT_ENG;
      }
    }
    StringBuilder ret = new StringBuilder(32);
    for (int i = start; i - start < textPrecision && i < store.Length; i++) {
      bool lastZero = ret.Length == 0 && i == store.Length - 1;
      if (store[i] != 0 || lastZero) {
        ret.Append(store[i].ToString("N0"));
        ret.Append(unit[i]);
        ret.Append(" ");
      }
    }
    ret.Length = ret.Length - 1;
    return ret.ToString();
  }

  public static void Parse(long time, int[] store) {
    TimeSpan span = new TimeSpan(time);
    store[0] = span.Days;
    store[1] = span.Hours;
    store[2] = span.Minutes;
    store[3] = span.Seconds;
  }
}

public class TimerData : IComparable<TimerData> {
	private long durationTick;
	private long completeTick;
  private int[] current;
  private int[] prev;
  
	public TimerData() {
		// A one-tick duration keeps the divisor in GetProgressLeft non-zero.
		durationTick = 1;
		completeTick = 1;
	}

	public TimerData(int localTimeSec) {
		InitInSec(LocalTime.LocalTimeToTimeLeft(localTimeSec), localTimeSec);
	}

	public TimerData(int durationSec, int localTimeSec) {
		InitInSec(durationSec, localTimeSec);
	}

	public TimerData(TimerData that) {
		durationTick = that.durationTick;
		completeTick = that.completeTick;
		current = new int[that.current.Length];
		prev = new int[that.prev.Length];
		for (int i = 0; i < prev.Length; i++) {
			// -1 never equals a parsed unit, so the copy's first IsUnitChanged reports a change.
			prev[i] = -1;
		}
	}

	public TimerData Clone() {
		return new TimerData(this);
  }

	public void InitInSec(int duration, int localTime) {
		InitInTick(duration * (long)TimeSpan.TicksPerSecond, localTime * (long)TimeSpan.TicksPerSecond);
	}

	public void InitInTick(long duration, long localTick) {
    this.durationTick = duration;
    this.completeTick = LocalTime.LocalTimeToRealTime(localTick).Ticks;
    current = new int[4];
    prev = new int[4];
  }

  public void Delay(long tick) {
    this.completeTick += tick;
  }

	/// <summary>
	/// Walks days to seconds: leading zero units that match are skipped and each further matching
	/// unit is counted. At the first differing unit prev is updated and the result is true only if
	/// that unit falls inside textPrecision. Example: precision 2, prev 0d 1h 5m 30s, now 0d 1h 5m
	/// 29s: hours and minutes match (count 2), seconds differ, 2 &lt; 2 is false, so no redraw.
	/// </summary>
	public bool IsUnitChanged(int textPrecision) {
		TimeUtil.Parse(GetTimeLeftTick(), current);
		int zeroCount = 0;
		for (int i = 0; i < current.Length; i++) {
			if (current[i] == prev[i]) {
				if (zeroCount == 0 && current[i] == 0) {
					continue;
				} else {
          zeroCount++;
				}
			} else {
				Array.Copy(current, prev, current.Length);
        return zeroCount < textPrecision;
			}
		}
    return false;
  }

	public bool IsOver() {
		return GetTimeLeftTick() <= 0;
	}

  public long GetTimeLeftTick() {
    return Math.Max(0, (completeTick - Now()));
  }

  public string GetTimeLeftText(int textPrecision) {
    // Writes into current, the same buffer IsUnitChanged parses into.
    return TimeUtil.ToHumanText(GetTimeLeftTick(), textPrecision, current);
  }

  public float GetProgressLeft() {
    // Example: 30 s left of a 120 s duration gives 0.25, so GetProgress returns 0.75.
    return (float)GetTimeLeftTick() / durationTick;
  }

  public float GetProgress() {
    return 1-GetProgressLeft();
  }

  private long Now() {
    return DateTime.Now.Ticks;
  }

  public int CompareTo(TimerData that) {
    // A null argument sorts after this timer; otherwise the earlier completion sorts first.
    if (that == null) {
      return -1;
    }
    return this.completeTick.CompareTo(that.completeTick);
  }
}

public static class TimerDataEx {
  public static bool IsOverOrNull(this TimerData t) {
    return t == null || t.IsOver();
  }

  /// <summary>
  /// Finds the highest table row whose Time is at most the remaining seconds, reading the table as
  /// ascending, and interpolates toward the next row's rune cost. For the last row the slope runs
  /// from zero. Example: rows (60, 1) and (3600, 10), 1830 s left: 9 / 3540 × 1770 truncates to 4,
  /// so 1 + 4 = 5. Time below the first row gives 0.
  /// </summary>
  public static int GetSkipRune(this TimerData t) {
    var timeTable = Net.Instance.GetSetting().Time_rune_table;
    TimeSpan timeSpan = new TimeSpan(t.GetTimeLeftTick());
    int time = (int)timeSpan.TotalSeconds;
    int ret = 0;
    for (int i = timeTable.Count - 1; i >= 0; i--) {
      if (time >= timeTable[i].Time) {
        int idx = (i+1)< timeTable.Count? (i+1) : i;
        var idxv = timeTable[idx];
        int runeCount = idxv.Need_rune - ((i + 1) < timeTable.Count ? timeTable[i].Need_rune : 0);
        int timeCount = idxv.Time - ((i + 1) < timeTable.Count ? timeTable[i].Time : 0);
        float per = runeCount / (float)timeCount;
        int mulTime = (int)(per * (time - timeTable[i].Time));
        ret = timeTable[i].Need_rune + mulTime;
        break;
      }
    }
    return ret;
  }
}
