/*
 * Groups quests into four tab lists and answers lookups by quest id. GetQuestType and GetQuest
 * search the lists in different orders: GetQuest checks general first, while GetQuestType falls
 * back to General only after the other three. UpdateQuest swaps in a whole list for one tab.
 */
using System.Collections.Generic;

/// <summary>
/// Holds the quest lists by tab. The constructor leaves colosseum empty until UpdateQuest replaces
/// it.
/// </summary>
public class QuestList
{
    public IList<MsgQuest> general;
    public IList<MsgQuest> timeLimited;
    public IList<MsgQuest> daily;
    public IList<MsgQuest> colosseum;
    public bool invalid;
    
    public QuestList(List<MsgQuest> quests, List<MsgQuest> events, List<MsgQuest> daily)
    {
        general = quests;
        timeLimited = events;
        this.daily = daily;
        colosseum = new List<MsgQuest>();
    }
    
    /// <summary>
    /// Checks run in a fixed order; an id found in none of the other lists is General.
    /// </summary>
    public QuestType GetQuestType(string questId)
    {
        if (Contains(timeLimited, questId))
            return QuestType.TimeLimited;
        if (Contains(daily, questId))
            return QuestType.Daily;
        if (Contains(colosseum, questId))
            return QuestType.Colosseum;
        return QuestType.General;
    }

    bool Contains(IList<MsgQuest> list, string questId)
    {
        // A null list counts as not holding the id.
        return list != null && list.Find(q => q.Quest_id == questId) != null;
    }

    public void UpdateQuest(QuestType type, IList<MsgQuest> quests)
    {
        // The reference is stored, not copied, so later changes to the caller's list show up here.
        if (type == QuestType.General) {
            general = quests;
        } else if (type == QuestType.TimeLimited) {
            timeLimited = quests;
        } else if (type == QuestType.Daily) {
            daily = quests;
        } else if (type == QuestType.Colosseum) {
            colosseum = quests;
        } else {
            // Any other QuestType value fails the assert with its name and leaves every list
            // unchanged.
            valvanor.log.Assert.Fail(null, type.ToString());
        }
    }
    
    public MsgQuest GetQuest(string questId) {
        MsgQuest quest = null;
        // Each list is searched only while nothing has been found, in the order general,
        // timeLimited, daily, colosseum. The method returns null when no list holds the id.
        if (general.IsNotEmpty()) {
            quest = general.Find(q=>q.Quest_id == questId);
        }
        if (quest == null && timeLimited.IsNotEmpty()) {
            quest = timeLimited.Find(q=>q.Quest_id == questId);
        }
        if (quest == null && daily.IsNotEmpty()) {
            quest = daily.Find(q=>q.Quest_id == questId);
        }
        if (quest == null && colosseum.IsNotEmpty()) {
            quest = colosseum.Find(q=>q.Quest_id == questId);
        }
        return quest;
    }
}
