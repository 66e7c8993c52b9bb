/*
 * Shows a mark and the main quest's detail text while the alert data holds a main quest whose
 * required level the lord has reached, and hides both otherwise. It redraws on Start and on each
 * "quest.changed" or "alert" event, and it turns the completion effect off every time it does.
 */
using UnityEngine;
using com.evlalix.network;

// 퀘스트가 있으면 활성화됨
public class QuestNewMark : MonoBehaviour {
 	public GameObject completeEffect; // 퀘스트 완료 이펙트
	public GameObject mark; // 퀘스트가 있을때 활성화되는 마크
 	public UILabel message;
	
	void Awake() {
		EventComponent.RegisterListener("quest.changed", Refresh);
		EventComponent.RegisterListener("alert", Refresh);
	}

    void OnDestroy() {
    	mark = null;
		EventComponent.DeregisterListener("quest.changed", Refresh);
		EventComponent.DeregisterListener("alert", Refresh);
    }

    void Start() {
        Refresh();
    }
    
    void Refresh() {
        if (Net.Instance == null) return;
        completeEffect.SetActiveEx(false);
        // A quest with Need_lv 10 shows only once Villains_level is 10 or higher.
        if (Net.Instance.GetAlert().Main_quest != null &&
            Net.Instance.GetAlert().Main_quest.Need_lv <= Net.Instance.GetLord().Villains_level) {
            mark.SetActiveEx(true);
            message.SetText(Net.Instance.GetAlert().Main_quest.Quest_detail);
        } else {
        	mark.SetActiveEx(false);
        	message.SetText(string.Empty);
        }
    }

	void SetMessage(MsgQuestListResponse res)
	{
		if (mark == null) return;
		MsgQuest q = res.GetMainQuest();
		if (q != null)
		{
			mark.SetActive(true);
			message.SetText(q.Quest_detail);
		}
		else
		{
			if (res.HasCompletedQuests())
			{
				mark.SetActive(true);
		 		message.SetMessage("2773"); // 회수할 퀘스트가 있습니다
			}
			else
			{
				mark.SetActive(false);
				message.SetText(null);
			}
		}
	}
}
