/*
 * Fills a panel that describes the player's current VFC league. Init binds the five league
 * buttons, each of which opens LeagueInfoPopup for one league. It then stores the league id and
 * calls SetContents, which looks the id up in the server settings to show the league's name, peace
 * time and pillage bonus, plus the season number. SetMyLeague then places the arrow and the number
 * marker over the column for the id's range.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NGUITools = valvanor.ngui.NGUITools;
using TTypes;

public class VFCLeagueInfoView : MonoBehaviour
{
	public GameObject myleague_arrow;
	public UILabel myleague_name;
	public UILabel peace_value;
	public UILabel bonus_value;
	public GameObject league_num;
	
	public UILabel myleague_text;
	public UILabel peace_text;
	public UILabel bonus_text;
	public UILabel season_name;

	public UIButton [] leagueBtn;
	
	/*Variables*/
	private List<MsgLeague> leagues;
	private string myleague;
	public bool is_init = false;
	/// <summary>
	/// Marker layout: the columns are league_distance apart, starting at league_foundation_x, and
	/// each column sits league_height above the one before.
	/// </summary>
	int league_distance = 240;
	int league_base = 200;
	int league_height = 50;
	int league_foundation_y = -300;
	int league_foundation_x = -480;
	
	/*Variables*/
	
	public void Init(string myLeague)
	{
		leagueBtn[0].SetCallback(OnBronze);
		leagueBtn[1].SetCallback(OnSilver);
		leagueBtn[2].SetCallback(OnGold);
		leagueBtn[3].SetCallback(OnDiamond);
		leagueBtn[4].SetCallback(OnJoker);
		
		myleague = myLeague;
		is_init = true;
		
		SetContents();
	}

	protected void SetContents()
	{
		leagues = com.evlalix.network.Net.Instance.GetSetting().Vfc_leagues;
		// If no league has this id, the value labels keep their earlier text and the markers are
		// not moved.
		foreach (MsgLeague one_league in leagues)
		{
			if (one_league.Id == myleague)
			{
				myleague_name.SetText(one_league.Name);
				peace_value.SetText(one_league.Peace_time + "%");
				bonus_value.SetText(one_league.Pillage_bonus_pct + "%");
				SetMyLeague(one_league.Id);
				break;
			}
		}

		myleague_text.SetText(Message.Get("3161") + ":");
		peace_text.SetText(Message.Get("3162") + ":");
		bonus_text.SetText(Message.Get("3163") + ":");
		season_name.SetText("SEASON {0}", com.evlalix.network.Net.Instance.GetLord().Season_seq);
	}
	
	private void SetMyLeague(string league_type)
	{
		// This local shadows the league_num field, so the marker object is reached through
		// this.league_num.
		int league_num;
		int x;
		int y;
		int league_data;
		// A non-numeric id becomes 0 and falls to the default branch, which hides both markers.
		if (Int32.TryParse(league_type, out league_data))
			league_data = Int32.Parse(league_type);
		else
			league_data = 0;

		switch(league_data)
		{
		// Ids 11 to 13 use column 0: x = -480 and y = 200 + 0 + 130 - 300 = 30, with the number
		// marker 280 lower, at -250.
		case 11:case 12:case 13:
			league_num = 0;
			x = league_foundation_x + league_distance * league_num;
			y = league_base + league_height * league_num + 130 + league_foundation_y;
			myleague_arrow.transform.localPosition = new Vector3(x, y);	
			this.league_num.transform.localPosition = new Vector3(x, y - 280);
			break;
		case 8:case 9:case 10:
			league_num = 1;
			x = league_foundation_x + league_distance * league_num;
			y = league_base + league_height * league_num + 130 + league_foundation_y;
			myleague_arrow.transform.localPosition = new Vector3(x, y);	
			this.league_num.transform.localPosition = new Vector3(x, y - 280);
			break;
		case 5:case 6:case 7:
			league_num = 2;
			x = league_foundation_x + league_distance * league_num;
			y = league_base + league_height * league_num + 130 + league_foundation_y;
			myleague_arrow.transform.localPosition = new Vector3(x, y);	
			this.league_num.transform.localPosition = new Vector3(x, y - 280);
			break;
		case 2:case 3:case 4:
			league_num = 3;
			x = league_foundation_x + league_distance * league_num;
			y = league_base + league_height * league_num + 130 + league_foundation_y;
			myleague_arrow.transform.localPosition = new Vector3(x, y);	
			this.league_num.transform.localPosition = new Vector3(x, y - 280);
			break;
		// Id 1 alone uses column 4, at x = -480 + 960 = 480 and y = 200 + 200 + 130 - 300 = 230.
		// Its number marker is hidden rather than placed.
		case 1:
			league_num = 4;
			x = league_foundation_x + league_distance * league_num;
			y = league_base + league_height * league_num + 130 + league_foundation_y;
			myleague_arrow.transform.localPosition = new Vector3(x, y);	
			this.league_num.SetActiveEx(false);
			break;
		default : 
			myleague_arrow.SetActiveEx(false);
			this.league_num.SetActiveEx(false);
			break;
		}
	}
	
	/*Button Events*/
	void OnBronze()
	{
		LeagueInfoPopup.Open("BRONZE", "VFC");
	}
	void OnSilver()
	{
		LeagueInfoPopup.Open("SILVER", "VFC");
	}
	void OnGold()
	{
		LeagueInfoPopup.Open("GOLD", "VFC");
	}
	void OnDiamond()
	{
		LeagueInfoPopup.Open("DIAMOND", "VFC");
	}
	void OnJoker()
	{
		LeagueInfoPopup.Open("JOKER", "VFC");
	}
	
	/*Button Events*/
}
