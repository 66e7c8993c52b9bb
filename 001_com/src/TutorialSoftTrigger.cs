using UnityEngine;

/// <summary>
/// Placed on the button of a soft focus action: shows a hint beside the button while the action
/// is pending, without holding back any input. Pressing the button ends the action.
/// </summary>
public class TutorialSoftTrigger : MonoBehaviour {
	public const string PREFAB_PATH = "tutorial/soft";

	public string param;
	public GameObject inst;

	/// <summary>Shows the hint while the tutorial still waits for this param, else hides it.</summary>
	public void CheckCondition() {
		TutorialActionTableInfo action = TutorialManager.Instance.GetSoftActiveAction(param);
		if (action != null) {
			if (inst == null) {
				GameObject prefab = Resources.Load(PREFAB_PATH) as GameObject;
				if (prefab != null) {
					inst = prefab.InstantiateEx<GameObject>();
					inst.transform.SetParent(transform, false);
					inst.transform.SetLayerRecursively(gameObject.layer);
				}
			}
			inst.SetActiveEx(true);
		} else {
			inst.SetActiveEx(false);
		}
	}

	void OnClick() {
		if (TutorialManager.Instance.GetSoftActiveAction(param) != null) {
			inst.SetActiveEx(false);
			TutorialManager.Instance.EndAction(param);
		}
	}
}
