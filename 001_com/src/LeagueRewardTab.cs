/*
 * Init sets the icon and name of the player's league and fills the grid with every league from the
 * settings. SetContents only refreshes the caption, so the grid shows the data from Init time.
 */
using System.Collections.Generic;
using valvanor.ngui;
using com.evlalix.network;

public class LeagueRewardTab : UITab {
	
	public TexLoader texLeague;
	public UILabel league_name;
	public UILabel league_desc;
	public UIGridLayout grid;
	List<MsgLeague> leagues;
	
	protected override void Init()
	{
		string myleague = Net.Instance.GetLord().League;

		List<MsgLeague> leagues = Net.Instance.GetSetting().Leagues;
		// There is no break here, so if several leagues share the id, the last one sets the icon
		// and name.
		foreach(MsgLeague league in leagues)
		{
			if(league.Id == myleague)
			{
				texLeague.SetLeagueIcon(league.Type_league);
				league_name.SetText(league.Name);
			}
		}
		grid.SetModel(this, leagues);
	}
	
	protected override void GetContents(object seed, System.Action callback) 
	{
		callback.Call();
	}
	
	protected override void SetContents() 
	{
		league_desc.SetText(Message.Get("3161") + ":");
	}
	
	protected override void PreOpen() 
	{
	}
	
	protected override void PostClose() 
	{
	}
}
