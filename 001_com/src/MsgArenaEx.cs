
/// <summary>
/// Builds a reset timer from the arena's Can_fight_in value.
/// </summary>
public static class MsgArenaEx
{
    public static TimerData GetResetTimer(this MsgArena arena)
    {
        return new TimerData(arena.Can_fight_in);
    }
}
