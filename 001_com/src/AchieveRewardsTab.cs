/// <summary>
/// Fixed set of four tab identifiers for the achievement rewards popup, each wrapping a string id.
/// The private constructor stops other instances from being created.
/// </summary>
public class AchieveRewardsTab : EnumClass<AchieveRewardsTab> {
    private AchieveRewardsTab(string id) : base(id) {
    }

    public static readonly AchieveRewardsTab ATTENDANCE = new AchieveRewardsTab("attend_tab");
    public static readonly AchieveRewardsTab TOTALBOUNTY = new AchieveRewardsTab("level_tab");
    public static readonly AchieveRewardsTab LEAGUE = new AchieveRewardsTab("league_tab");
    public static readonly AchieveRewardsTab VIP = new AchieveRewardsTab("vip_tab");
}
