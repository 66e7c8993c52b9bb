
/// <summary>
/// Holds a title and description as plain public fields.
/// </summary>
public class CityInfoPopupData {
	public string title;
	public string desc;

	public CityInfoPopupData(string title, string desc) {
		this.title = title;
		this.desc = desc;
	}
}
