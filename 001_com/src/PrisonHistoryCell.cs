/*
 * Grid cell for one prison history entry. It shows the hero name, a thumbnail, the localised
 * action, and the time since the entry was made, and it picks an icon and background colour from
 * the action type.
 */
using UnityEngine;

using valvanor.ngui;

public class PrisonHistoryCell : UIGridCell
{
	public UILabel history;
	public UILabel time;

	public UILabel labelAction;
	public UITexture bg;
	public UITexture icon;

	public HeroThumbnail prisoner;

	public Texture icon_break;
	public Texture icon_kick;
	public Texture icon_persuade;
	public Texture icon_capture;

	protected override void InitCell (object val)
	{
		MsgPrisonHistory history = val as MsgPrisonHistory;

		this.history.SetText(history.Hero_name);
		this.labelAction.SetText(string.Format(Message.Get(history.Type_prison_action)));

		this.prisoner.SetLeadHero (history.Card_id, history.Hero_grade, false, false, false, history.Hero_name, string.Empty);

		// Matched as exact strings. "CAPTURE", "ESCAPE" and "SURRENDER" get their own look, and
		// any other type, including kicks, falls to the last branch.
		if (history.Type_prison_action == "CAPTURE")
		{
			this.icon.mainTexture = icon_capture;
			// The channels are given as 0–255 values and divided by 255f, because Unity's Color
			// takes 0–1.
			bg.color = new Color(39/255f, 37/255f, 60/255f);
		}
		else if (history.Type_prison_action == "ESCAPE")
		{
			this.icon.mainTexture = icon_break;
			bg.color = new Color(16/255f, 19/255f, 20/255f);
		}
		else if (history.Type_prison_action == "SURRENDER")
		{
			this.icon.mainTexture = icon_persuade;
			bg.color = new Color(80/255f, 118/255f, 3/255f);
		}
		else
		{
			this.icon.mainTexture = icon_kick;
			bg.color = new Color(37/255f, 37/255f, 38/255f);
		}

		this.time.SetTimePassedReadable(history.Registered_ago);
	}
}
