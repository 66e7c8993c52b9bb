/*
 * Shows the player's current league: GetContents reads the league list from the game settings and
 * the lord's league id from the network singleton, then SetContents finds the league whose Id
 * matches, shows its name, peace-time and pillage-bonus percentages, and calls SetMyLeague to move
 * an arrow marker onto one of five league columns. SetContents reads the leagues and myleague
 * fields that GetContents fills, so it depends on GetContents having run first. Each of the five
 * league buttons opens LeagueInfoPopup with a fixed league type string.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;

public class LeagueInfoTab : UITab {

	public GameObject myleague_arrow;
	public UILabel myleague_name;
	public UILabel peace_value;
	public UILabel bonus_value;
	public GameObject league_num;
	public UILabel myleague_text;
	public UILabel peace_text;
	public UILabel bonus_text;
	public UILabel season_name;

	/// <summary>
	/// Init binds indexes 0 to 4, so the array needs at least five buttons; a shorter array throws
	/// IndexOutOfRangeException.
	/// </summary>
	public UIButton[] leagueBtn;

	List<MsgLeague> leagues;
	string myleague;

	/// <summary>
	/// Layout values in local-position units for SetMyLeague: columns are league_distance apart
	/// starting at league_foundation_x, and each column's arrow sits league_height higher than the
	/// one before.
	/// </summary>
	int league_distance = 240;
	int league_base = 200;
	int league_height = 50;
	int league_foundation_y = -300;
	int league_foundation_x = -480;

	protected override void Init()
	{
		UIButtonEx.SetCallback(leagueBtn[0], new EventDelegate.Callback(OnBronze));
		UIButtonEx.SetCallback(leagueBtn[1], new EventDelegate.Callback(OnSilver));
		UIButtonEx.SetCallback(leagueBtn[2], new EventDelegate.Callback(OnGold));
		UIButtonEx.SetCallback(leagueBtn[3], new EventDelegate.Callback(OnDiamond));
		UIButtonEx.SetCallback(leagueBtn[4], new EventDelegate.Callback(OnJoker));
	}


	protected override void GetContents(object seed, System.Action callback)
	{
		leagues = Net.Instance.GetSetting().Leagues;
		myleague = Net.Instance.GetLord().League;
		callback.Call();
	}

	protected override void SetContents() 
	{
		// If no league matches, the name and value labels keep their old text and the markers are
		// not moved; only the captions and the season label below are set.
		foreach(MsgLeague league in leagues)
		{
			if(league.Id == myleague)
			{
				myleague_name.SetText(league.Name);
				peace_value.SetText(league.Peace_time + "%");
				bonus_value.SetText(league.Pillage_bonus_pct + "%");
				SetMyLeague(league.Id);
				break;
			}
		}
		myleague_text.SetText(Message.Get("3161") + ":");
		peace_text.SetText(Message.Get("3162") + ":");
		bonus_text.SetText(Message.Get("3163") + ":");

		season_name.SetText("SEASON {0}", Net.Instance.GetLord().Season_seq);
	}

	protected override void PreOpen() 
	{
	}

	protected override void PostClose() 
	{
	}

	/// <summary>
	/// Maps a numeric league id to a column: 11-13 go to column 0, 8-10 to 1, 5-7 to 2, 2-4 to 3
	/// and 1 to 4. Any other number or a non-numeric id hides both markers.
	/// </summary>
	void SetMyLeague(string league_type)
	{
		int index;
		int position_x;
		int position_y;

		int league_type_number;

		// A failed parse leaves the value as 0, which falls through to the default case and hides
		// the markers.
		if(int.TryParse(league_type, out league_type_number))
		{
			league_type_number = int.Parse(league_type);
		}
		else
		{
			league_type_number = 0;
		}

		switch(league_type_number)
		{
			case 11:
			case 12:
			case 13:
				index = 0;
				// Example for index 2: x = -480 + 240*2 = 0, and y = 200 + 50*2 + 130 - 300 = 130,
				// so league_num is placed at y = -150.
				position_x = league_foundation_x + (league_distance * index);
				position_y = league_base + (league_height * index) + 130 + league_foundation_y;
				myleague_arrow.transform.localPosition = new Vector3(position_x, position_y);
				// league_num sits 280 units below the arrow, in the same column.
				league_num.transform.localPosition = new Vector3(position_x, position_y - 280);
			break;
			case 8:
			case 9:
			case 10:
				index = 1;
				position_x = league_foundation_x + (league_distance * index);
				position_y = league_base + (league_height * index) + 130 + league_foundation_y;
				myleague_arrow.transform.localPosition = new Vector3(position_x, position_y);
				league_num.transform.localPosition =  new Vector3(position_x, position_y - 280);
			break;
			case 5:
			case 6:
			case 7:
				index = 2;
				position_x = league_foundation_x + (league_distance * index);
				position_y = league_base + (league_height * index) + 130 + league_foundation_y;
				myleague_arrow.transform.localPosition = new Vector3(position_x, position_y);
				league_num.transform.localPosition =  new Vector3(position_x, position_y - 280);
			break;
			case 2:
			case 3:
			case 4:
				index = 3;
				position_x = league_foundation_x + (league_distance * index);
				position_y = league_base + (league_height * index) + 130 + league_foundation_y;
				myleague_arrow.transform.localPosition = new Vector3(position_x, position_y);
				league_num.transform.localPosition =  new Vector3(position_x, position_y - 280);
			break;
			case 1:
				index = 4;
				position_x = league_foundation_x + (league_distance * index);
				position_y = league_base + (league_height * index) + 130 + league_foundation_y;
				myleague_arrow.transform.localPosition = new Vector3(position_x, position_y);
				// Column 4 moves only the arrow; league_num is hidden for this id.
				league_num.SetActiveEx(false);
				break;
			default:
				myleague_arrow.SetActiveEx(false);
				league_num.SetActiveEx(false);
				break;
		}
	}

	/// <summary>
	/// The five handlers differ only in the league type string they pass, in the same order as
	/// leagueBtn[0..4] in Init.
	/// </summary>
	void OnBronze()
	{
		LeagueInfoPopup.Open("BRONZE");
	}

	void OnSilver()
	{
		LeagueInfoPopup.Open("SILVER");
	}

	void OnGold()
	{
		LeagueInfoPopup.Open("GOLD");
	}

	void OnDiamond()
	{
		LeagueInfoPopup.Open("DIAMOND");
	}

	void OnJoker()
	{
		LeagueInfoPopup.Open("JOKER");
	}
}
