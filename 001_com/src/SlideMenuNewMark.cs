/*
 * Shows "new" badges for the bottom menu. Refresh lights badges from alert data and tutorial
 * unlocks, and SetVisible shows either the single total badge or the per-button badges, depending
 * on whether the menu is open. It refreshes on Awake and on each "alert" or "gift.changed" event.
 */
using UnityEngine;
using com.evlalix.network;

public class SlideMenuNewMark : MonoBehaviour
{
	public UIWidget total;
	public UIWidget mail;
	public UIWidget quest;
	public UIWidget collection;

	void Awake()
	{
		SetVisible(false);
		Refresh();
		EventComponent.RegisterListener("alert", Refresh);
		EventComponent.RegisterListener("gift.changed", Refresh);
	}

    void OnDestroy() {
    	mail = null;
		EventComponent.DeregisterListener("alert", Refresh);
		EventComponent.DeregisterListener("gift.changed", Refresh);
    }

	public void Refresh()
	{
		MsgAlert a = Net.Instance.GetAlert().Alert;
		bool unlockMail = Singleton<TutorialManager>.Instance.IsUnlocked(BottomButton.MAIL);
		bool unlockQuest = Singleton<TutorialManager>.Instance.IsUnlocked(BottomButton.QUEST);
		mail.enabled = unlockMail && (a.Has_new_notice || a.Has_new_deposit || a.Has_new_report);
		quest.enabled = unlockQuest && a.HasCompletedQuests();
		collection.enabled = a.Has_completed_wiki_collection;
		// The total badge also lights for a new hero, which has no badge of its own.
		total.enabled = mail.enabled || quest.enabled || collection.enabled || Net.Instance.GetHeroes().IsNewHero();
	}

	public void SetVisible(bool visible)
	{
		total.SetActiveEx(!visible);
		mail.SetActiveEx(visible);
		quest.SetActiveEx(visible);
		collection.SetActiveEx(visible);
	}
}
