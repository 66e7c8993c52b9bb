/// <summary>
/// Pairs a hero with a pick result as one seed object.
/// </summary>
public class LimitBreakPopupData
{
	public MsgHero hero;
	public MsgPickResult pick;

	public LimitBreakPopupData(MsgHero hero, MsgPickResult result)
	{
		this.hero = hero;
		this.pick = result;
	}
}
