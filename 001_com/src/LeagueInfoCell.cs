/*
 * Fills one league grid cell from a MsgLeague: tier icon, name, promotion medal requirement and an
 * optional rank requirement. The owning LeagueInfoPopup's IsVFC picks the medal icon and the label
 * for the medal requirement.
 */
using valvanor.ngui;
using UnityEngine;

public class LeagueInfoCell : UIGridCell {
	public TexLoader leagueIcon;
	public UILabel leagueName;
	public UILabel leagueLimit;
	public UILabel leagueLimitAdd;
	public UILabel leagueDesc;
	public TexLoader medalIcon;
	private MsgLeague league;

	protected override void InitCell(object val) {
		this.league = val as MsgLeague;
        if (GetContainer<LeagueInfoPopup>().IsVFC())
        {
            medalIcon.SetMedalIcon("VFC_BATTLE");
        }
        else
        {
            medalIcon.SetMedalIcon("Normal");
        }
		leagueIcon.SetLeagueIcon(league.Type_league);
        leagueLimit.SetText("{0} : {1}", GetContainer<LeagueInfoPopup>().IsVFC() ? Message.Get("8220") : Message.Get("4968"), league.Promote_medal.ToString());

		// ABS_VALUE shows the rank number, PER_VALUE shows it as a percentage, and an unset field
		// or any other type leaves the extra text blank.
		if (league.__isset.type_league_rank && league.Type_league_rank == "ABS_VALUE")
			leagueLimitAdd.SetText(", {0} : {1} {2}{3}", Message.Get("4971"), Message.Get("2164"), league.Need_rank, Message.Get("1164"));
		else if (league.__isset.type_league_rank && league.Type_league_rank == "PER_VALUE")
			leagueLimitAdd.SetText(", {0} : {1} {2}%", Message.Get("4971"), Message.Get("2164"), league.Need_rank);
		else
			leagueLimitAdd.SetText(string.Empty);
		// The description is always set to empty.
		var desc = string.Empty;
		leagueDesc.SetText(desc);
		leagueName.SetText(league.Name);

	}

}
