
public static class MsgAlertEx
{
    /// <summary>
    /// Determines if the specified alert indicates there's any quests completed.
    /// </summary>
    /// <returns><c>true</c> if on of the alert's has_completed_...-returns includes true; otherwise, <c>false</c>.</returns>
    public static bool HasCompletedQuests(this MsgAlert alert)
    {
        // True if any one of the four completed-quest flags is set, including daily, event and
        // colosseum quests.
        return
            alert.Has_completed_daily_fixed_quest ||
            alert.Has_completed_event_quest ||
            alert.Has_completed_quest ||
            alert.Has_completed_daily_colosseum_fixed_quest;
    }
}
