/// <summary>
/// Holds one equipment reward's name, type, level limit, grade number and kind for the analytics
/// JSON.
/// </summary>
public class EquipInfo
{
	public string name;
	public string id;
	public int limit_lv;
	public int star;
	public string type;

	public EquipInfo(string name, string id, int lv, int star, string type)
	{
		this.name = name;
		this.id = id;
		limit_lv = lv;
		this.star = star;
		this.type = type;
	}
}
