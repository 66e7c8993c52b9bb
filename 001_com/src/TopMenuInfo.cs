/// <summary>
/// What the top menu shows for the popup on top: its title, a subtitle, the tooltip to load and
/// the data its help button opens.
/// </summary>
public class TopMenuInfo
{
	public string title;
	public string sub;
	public string tooltip_name;
	public object help_data;

	public TopMenuInfo(string title, string sub = null, string tooltip_name = null, object help_data = null)
	{
		this.title = title;
		this.sub = sub;
		this.tooltip_name = tooltip_name;
		this.help_data = help_data;
	}
}
