/*
 * Extension helpers that write game values into NGUI labels and grids: ranks with up or down
 * arrows, stats with a bonus, requirement and resource numbers colored green or red by whether the
 * current amount is enough, times and durations through TimeUtil and LocalTime, levels, localized
 * messages and compact amounts whose units depend on the language. Most go through
 * UILabelEx.SetText or SetPlainNumber. Those that emit [RRGGBB]…[-] markup turn on supportEncoding
 * first so the tags are parsed rather than shown.
 */
using System;
using System.Globalization;
using valvanor.ngui;
using UnityEngine;

/**
 * UIWidget 확장 메소드
 */
public static class GameEx
{

	#region UILABEL EXTENSION

	static readonly Color STAT_COLOR = Color.white;
	/// <summary>
	/// BONUS_STAT_COLOR_STR is a const, so its value is known here even though it is declared
	/// below; SetStat reuses the same hex string as inline markup.
	/// </summary>
	static readonly Color BONUS_STAT_COLOR = NGUIText.ParseColor24 (BONUS_STAT_COLOR_STR, 0);
	const string BONUS_STAT_COLOR_STR = "21D200";
	/// <value>요구량을 충족시켰을 때의 폰트색상</value>
	public readonly static Color sufficientColor = Color.green;
	/// <value>요구량을 충족시키지 못했을 때의 폰트색상</value>
	public readonly static Color insufficientColor = Color.red;

	public static void SetRank(this UILabel label, int rank, int rankDelta, string color = "FFFFFF") {
		// 랭킹은 낮을 수록 높은 순위
		label.supportEncoding = true;
		// A rank of 0 or less shows a hyphen. A positive delta means the number grew, i.e. the
		// player fell, so rank 5, delta 2 and the default color give "[FFFFFF]5[-] [FF0000]▼2[-]";
		// a negative delta shows its absolute value.
		if (rank > 0) {
			if (rankDelta > 0) {
                UILabelEx.SetText(label, "[{0}]{1}[-] [FF0000]▼{2:N0}[-]", color, rank, rankDelta);			// 내려가면 빨간색
			} else if (rankDelta < 0) {
                UILabelEx.SetText(label, "[{0}]{1}[-] [00FF00]▲{2:N0}[-]", color, rank, Math.Abs (rankDelta));			// 올라가면 녹색
			} else {
                UILabelEx.SetText(label, "[{0}]{1}[-]", color, rank);
			}
		} else {
            UILabelEx.SetText(label, "-");
		}
	}
		
	public static void SetStat(this UILabel label, long n, int bonus = 0, string prefix = "") {
		// Without a bonus, encoding is off and the text is plain; with one, empty prefix, n 1200
		// and bonus 50 give "[21D200]1,200[-](+50)" under an English culture.
		if (bonus == 0) {
			label.supportEncoding = false;
            UILabelEx.SetText(label, "{0}{1:N0}", prefix, n);
		} else {
			label.supportEncoding = true;
            UILabelEx.SetText(label, string.Format("{0}[{1}]{2:N0}[-](+{3:N0})", prefix, BONUS_STAT_COLOR_STR, n, bonus));
		}
	}

	/// <summary>
	/// Shows the number plainly and signals a bonus through the label color instead of markup.
	/// </summary>
	public static void SetStatColor(this UILabel label, long n, int bonus=0)
	{
		label.supportEncoding = false;
        UILabelEx.SetPlainNumber(label, n);
		
		if (bonus == 0) {
			label.color = STAT_COLOR;
		} else {
			label.color = BONUS_STAT_COLOR;
		}
	}

	public static bool SetRequirement(this UILabel label, int req, int now)
	{
		return SetRequirement(label, req, now, false);
	}
	
	/// <summary>
	/// Displays the required amount but colors it by whether now reaches it, and returns the same
	/// test; equality counts as met.
	/// </summary>
	public static bool SetRequirement(this UILabel label, int req, int now, bool sign)
	{
        UILabelEx.SetPlainNumber(label, req, null, sign);
		SetRequirementColor(label, req, now);
		return now >= req;
	}
	
	public static void SetRequirementColor(this UILabel label, int req, int now)
	{
		label.color = (req <= now) ? sufficientColor:insufficientColor;
	}
	
	public static void SetRequirementColor(this UILabel label, long req, long now)
	{
		label.color = (req <= now) ? sufficientColor:insufficientColor;
	}
	
	public static bool SetResource(this UILabel label, int req, int now)
	{
		return SetResource(label, req, now, false);
	}
	
	/// <summary>
	/// Unlike SetRequirement this displays the current amount; color and result use the same now
	/// &gt;= req rule.
	/// </summary>
	public static bool SetResource(this UILabel label, int req, int now, bool sign)
	{
        UILabelEx.SetPlainNumber(label, now, null, sign);
		label.color = (req <= now) ? sufficientColor:insufficientColor;
		return now >= req;
	}
	
	public static void SetDateTime(this UILabel label, long time)
	{
        UILabelEx.SetText(label, TimeUtil.ToTimeString(time));
	}
	
	public static void SetTimeString(this UILabel label, int localTime)
	{
		DateTime time = LocalTime.LocalTimeToRealTime(localTime);
        UILabelEx.SetText(label, time.ToString(CultureInfo.CurrentCulture));
	}
	
	public static void SetTimeDurationReadable(this UILabel label, int duration, string[] unit=null)
	{
        // The duration is in seconds, turned into ticks and passed to ToHumanText with a unit
        // count of 2.
        UILabelEx.SetText(label, TimeUtil.ToHumanText(duration*TimeSpan.TicksPerSecond, 2, unit));
	}
	
	public static void SetTimeLeftReadable(this UILabel label, int localTime, string[] unit=null)
	{
        UILabelEx.SetText(label, TimeUtil.ToHumanText(LocalTime.LocalTimeToTimeLeft(localTime)*TimeSpan.TicksPerSecond, 2, unit));
	}
	
	public static void SetTimePassedReadable(this UILabel label, int localTime, string[] unit=null)
	{
		// The readable elapsed text is inserted into the message with key 4928.
		string humanStr = TimeUtil.ToHumanText(LocalTime.LocalTimeToTimePassed(localTime)*TimeSpan.TicksPerSecond, 2, unit);
        UILabelEx.SetText(label, Message.Get("4928", humanStr));
	}

	/// <summary>The time passed in its largest unit only, e.g. "3m" ago.</summary>
	public static void SetSimpleTimeAgo(this UILabel label, TimeSpan passed)
	{
		UILabelEx.SetText(label, Message.Get("4928", TimeUtil.ToHumanText(passed.Ticks, 1)));
	}

	public static void SetLevel(this UILabel label, int level, int levelMax=-1)
	{
		if (label == null) {
			return;
		}

		// levelMax -1 means no maximum and gives plain "Lv. n"; otherwise the level is bold and
		// colored one way at levelMax and another below it.
		if (levelMax == -1) {
            UILabelEx.SetText(label, ToLevelString(level));
		} else {
			string color = (levelMax==level ? "F90E1B" : "C3FE34");
            UILabelEx.SetText(label, string.Format("[{0}]{1} [b]{2}[/b][-]",color,"LV. ", level));
		}
	}
	
	public static void SetLevelValue(this UILabel label, int level, int levelMax=-1)
	{
		if (label == null) {
			return;
		}
		
		if (levelMax == -1) {
            UILabelEx.SetText(label, ToLevelString(level));
		} else {
			// Only the number, green at the maximum and white otherwise.
			string color = (levelMax==level ? "00ff00" : "ffffff");
            UILabelEx.SetText(label, string.Format("[b][{0}]{1}[-][/b]",color,level));
		}
	}

	public static void SetHeroLevelName(this UILabel label, int level, string name) {
        UILabelEx.SetText(label, "{0} {1}", ToLevelString(level), name);
	}
	
	public static void SetMessage(this UILabel label, string messageKey, params object[] param) {
		if (label == null) {
			return;
		}
        UILabelEx.SetText(label, Message.Get(messageKey, param));
	}
	
	public static void SetMessages(this UILabel label, params string[] keys)
	{
		if (label == null) {
			return;
		}
		System.Text.StringBuilder sb = new System.Text.StringBuilder ();
		// Each message is followed by a space, so the text ends with one.
		foreach (string key in keys) {
			sb.Append (Message.Get (key)).Append (" ");
		}
        UILabelEx.SetText(label, sb.ToString());
	}

    public static void SetProgress(this UILabel label, int add, int current, int max) {
        UILabelEx.SetText(label, "+{0:N0} ({1:N0}/{2:N0})", add, current, max);
    }
	
	public static void SetResourceSimple(this UILabel label, int val)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder(64);
		int pos = 0;
        // Eastern-currency languages: at 1,000,000 or more show val/10000 with the message 1182
        // unit and drop the rest, e.g. 1,234,567 gives "123" plus that unit; below that, the full
        // number with separators.
        if (LanguagePopup.GetLanguage().IsEasternCurrency())
        {
            if (val >= 1000000)
            {
                sb.Append(string.Format("{0:N0}{1}", val / 10000, Message.Get("1182")));
                val %= 10000;
                ++pos;
            }
            else
            {
                sb.Append(string.Format("{0:N0}", val));
            }
        }
        else
        {
            // Other languages: at 1,000,000 or more show whole millions with "M", e.g. 2,500,000
            // gives "2M"; below that, the raw number without separators.
            if (val >= 1000000)
            {
                sb.AppendFormat("{0:N0}{1}", val / 1000000, "M");
                val %= 1000000;
            }
            else
            {
                sb.Append(val);
            }
        }
        UILabelEx.SetText(label, sb.ToString());
	}

	public static void SetResource(this UILabel label, int val)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder(64);
		int pos=0;
        if (LanguagePopup.GetLanguage().IsEasternCurrency())
        {
            // Splits into the 10000 unit (message 1182) and the 1000 unit (message 1183), adding
            // the rest only if fewer than two units were written: 12,345 gives "1" and "2" with
            // units and drops 345; 1,500 gives "1" with unit then "500"; 0 gives empty text.
            if (val >= 10000) {
                sb.Append(val / 10000 + Message.Get("1182"));
                val %= 10000;
                ++pos;
            }
            if (val >= 1000) {
                sb.Append(val / 1000 + Message.Get("1183"));
                val %= 1000;
                ++pos;
            }
            if (pos < 2 && val > 0) {
                sb.Append(val);
            }
        }
        else
        {
            // Other languages show whole thousands with the 1183 unit, e.g. 12,345 gives "12" plus
            // that unit; below 1000 the raw number.
            if (val >= 1000) {
                sb.AppendFormat("{0:N0}{1}", val / 1000, Message.Get("1183"));
                val %= 1000;
            } else {
                sb.Append(val);
            }
        }
        UILabelEx.SetText(label, sb.ToString());
	}
	
	public static void SetThreshold(this UILabel label, int threshold, int cur, string text = null) {
		// Shows the threshold itself unless text is given, and turns green once cur reaches it.
		if (text == null) {
            UILabelEx.SetPlainNumber(label, threshold);
		} else {
            UILabelEx.SetText(label, text);
		}
		if (cur >= threshold) {
			label.color = Color.green;
		} else {
			label.color = Color.red;
		}
	}
    
    #endregion

    #region Custom

    public static string ToLevelString(this int level) {
		// e.g. 1234 gives "Lv. 1,234" under an English culture.
		return string.Format ("Lv. {0:N0}", level);
	}
	
	public static void SetGrade(this UIGridLayout grid, string grade) {
		if (grid != null) {
			// The grid is activated and its model is an array of that many false entries, e.g.
			// grade 4 gives four.
			int gradeInt = HeroGrade.ParseEx (grade).grade;
			grid.gameObject.SetActive(true);
			grid.SetModel(grid, new bool[gradeInt], grid.IsHorizontal());
		}
	}

	public static void SetTextOrHyphen (this UILabel label, string text) {
		if (StringEx.IsNotEmpty (text)) {
            UILabelEx.SetText(label, text);
		} else {
            UILabelEx.SetText(label, "-");
		}
	}

	public static bool IsHeroType(this string s, bool exact)
	{
		if (s == null) {
			return false;
		}
		// With exact set only 11-character ids pass; then the four characters from index 3 must be
		// _hc_, _ic_ or _ec_ ignoring case, e.g. "abc_HC_0001".
		if (exact && s.Length != 11) {
			return false;
		}
		return 0==string.Compare (s, 3, "_hc_", 0, 4, StringComparison.OrdinalIgnoreCase) ||
			0==string.Compare (s, 3, "_ic_", 0, 4, StringComparison.OrdinalIgnoreCase) ||
			0==string.Compare (s, 3, "_ec_", 0, 4, StringComparison.OrdinalIgnoreCase);
	}
	
	#endregion

}
