/// <summary>
/// Scene name constants that SceneBase compares with Application.loadedLevelName and
/// SceneStack.GetCurrentScene(); conquest_map holds "conquest", so a constant's name is not always
/// the scene name.
/// </summary>
public class SceneId
{
	public const string logo = "logo";
	public const string splash = "splash";
	public const string download = "download";
	public const string login = "login";
	public const string grade = "grade";
	public const string city = "city";
	public const string explore_map = "explore_map";
	public const string explore = "explore";
	public const string dungeon_list = "dungeon_list";
	public const string dungeon = "dungeon";
	public const string battle = "battle";
	public const string conquest_map = "conquest";
	public const string transition = "transition";
	public const string portal = "portal";
	public const string colosseum = "colosseum";
	public const string tower = "tower";
	public const string den = "den";
}
