/// <summary>
/// Intro event payload: a stage id and a flag marking it finished.
/// </summary>
public class IntroEvent {
	public const string TITLE = "title";
	public const string APPEAR = "appear";
	public const string DESTROY = "destroy";
    public string id;
	public bool done;
}
