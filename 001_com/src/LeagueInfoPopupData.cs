/// <summary>
/// Seed for LeagueInfoPopup: the tier to show and the league type, "Normal" by default.
/// </summary>
public class LeagueInfoPopupData {
    public string selectedLeague;
    public string leagueType;
    public LeagueInfoPopupData(string selectedLeague, string leagueType = "Normal"){
        this.selectedLeague = selectedLeague;
        this.leagueType = leagueType;
    }
}
