// For opening ItemInfoPopup
public class ItemInfoPopupData {
    public string type_reward;
    public object seed;
	public bool is_rewarded;
	public string dtMileage;

	/// <summary>
	/// When callers omit them, is_rewarded defaults to false and dtMileage to an empty string.
	/// </summary>
	public ItemInfoPopupData(string type_reward, object seed, bool is_rewarded=false, string dtMileage="") {
        this.type_reward = type_reward;
        this.seed = seed;
		this.is_rewarded = is_rewarded;
		this.dtMileage = dtMileage;
    }
}
