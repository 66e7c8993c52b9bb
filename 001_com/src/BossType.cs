/// <summary>
/// Boss type.
/// NONE : 보스가 아닌 일반 아군 스아울 구조물 등
/// RAID : 컨퀘스트 레이드 보스 몬스터
/// BOSS : 막공 던전 몬스터
/// </summary>
public class BossType : EnumClass<BossType> {
    public const string ICON_URL = "${CDN}/res/download/icon_spawn/{0}.png";
	
	public readonly float scale;
    private BossType(string id, float scale) : base(id) {
        this.scale = scale;
    }
	
	public static readonly BossType NONE = new BossType("none", 1);
	public static readonly BossType RAID = new BossType("raid", 1.4f);
	public static readonly BossType NORMAL_BOSS = new BossType("boss", 1.5f);
	public static readonly BossType SUPER_BOSS = new BossType("super", 1.5f);
	public static readonly BossType TOWER_BOSS = new BossType("TOWER_BOSS", 2f);
	
	/// <summary>
	/// 보스 여부
	/// </summary>
	/// <returns><c>true</c>, if boss was ised, <c>false</c> otherwise.</returns>
	/// <param name="type">Type.</param>
	public static bool IsBoss(BossType type) {
		// Only NORMAL_BOSS and SUPER_BOSS count as bosses. RAID and TOWER_BOSS do not, despite
		// their larger scale.
		return type.Equals(NORMAL_BOSS) || type.Equals(SUPER_BOSS);
	}
	
	public static string GetIconName(BossType type) {
		// Every type except SUPER_BOSS, NONE included, gets the regular guardian icon.
		return type.EqualsEx(SUPER_BOSS) ? "icon_super_guardian" : "icon_guardian";
	}
}
