/// <summary>
/// Sent with the "battle.wait" event when the battle waits for the player: the hero whose turn it
/// is and whether auto play is on.
/// </summary>
public class BattleWaitData
{
    public string heroId;
    public bool auto;
}
