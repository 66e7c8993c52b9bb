using UnityEngine;

/// <summary>
/// Placed on the target of a tutorial focus action. While the action is pending it shows a focus
/// cover that forwards its events to the target, with an arrow beside the target, and keeps the
/// other cameras of the target's layer from taking input. Using the target ends the action.
/// </summary>
public class TutorialTrigger : MonoBehaviour {
	public const string PREFAB_PATH = "tutorial/focus";
	public const string ARROW_PATH = "tutorial/arrow";
	public const string CIRCLE_PATH = "tutorial/circle";

	/// <summary>The trigger whose focus is shown now, or null.</summary>
	public static TutorialTrigger current;

	public string param;
	public UIForwardEvents forward;
	public GameObject inst;
	public GameObject arrow;
	private Vector2 offset;
	private bool active;

	public void SetOffset(float x, float y) {
		offset = new Vector2(x, y);
	}

	/// <summary>Shows the focus while the tutorial still waits for this param, else hides it.</summary>
	public void CheckCondition() {
		TutorialActionTableInfo action = TutorialManager.Instance.GetActiveAction(param);
		if (action != null && action.IsFocus()) {
			Show(action);
		} else {
			Hide();
		}
	}

	/// <summary>The target was used: the focus goes away and the tutorial goes on.</summary>
	public void SetCondition() {
		if (!active) return;
		Hide();
		TutorialManager.Instance.EndAction(param);
	}

	public bool IsActive() {
		return active;
	}

	public bool HasArrow() {
		return arrow != null && arrow.activeSelf;
	}

	void OnClick() {
		SetCondition();
	}

	void OnDisable() {
		Hide();
	}

	void OnDestroy() {
		Hide();
	}

	private void Show(TutorialActionTableInfo action) {
		if (inst == null) {
			GameObject prefab = Resources.Load(PREFAB_PATH) as GameObject;
			if (prefab != null) {
				inst = prefab.InstantiateEx<GameObject>();
				inst.transform.SetParent(transform, false);
				inst.transform.SetLayerRecursively(gameObject.layer);
				forward = inst.GetComponentInChildrenEx<UIForwardEvents>();
				if (forward == null) {
					forward = inst.AddComponent<UIForwardEvents>();
					forward.onClick = true;
					forward.onPress = true;
				}
				forward.target = gameObject;
			}
		}
		if (arrow == null && action.action != "A_FocusNone") {
			GameObject prefab = Resources.Load(action.action == "A_FocusCircle" ? CIRCLE_PATH : ARROW_PATH) as GameObject;
			if (prefab != null) {
				arrow = prefab.InstantiateEx<GameObject>();
				arrow.transform.SetParent(transform, false);
				arrow.transform.SetLayerRecursively(gameObject.layer);
				arrow.transform.localPosition = new Vector3(offset.x, offset.y, 0);
				arrow.transform.localEulerAngles = new Vector3(0, 0, GetArrowAngle(action.action));
			}
		}
		inst.SetActiveEx(true);
		arrow.SetActiveEx(true);
		if (!active) {
			active = true;
			SetOtherCams(gameObject.layer, false);
		}
		current = this;
	}

	private void Hide() {
		inst.SetActiveEx(false);
		arrow.SetActiveEx(false);
		if (active) {
			active = false;
			SetOtherCams(gameObject.layer, true);
		}
		if (current == this) {
			current = null;
		}
	}

	/// <summary>The arrow points down at the target; the action names the side it stands on.</summary>
	private static float GetArrowAngle(string action) {
		switch (action) {
			case "A_FocusDown": return 180;
			case "A_FocusLeft": return 90;
			default: return 0;
		}
	}

	/// <summary>
	/// Turns input on or off for the UI cameras whose events do not reach the given layer, so that while a
	/// focus is shown only its own layer takes input.
	/// </summary>
	public static void SetOtherCams(int layer, bool enable) {
		foreach (UICamera cam in UICamera.list.ToArray()) {
			if (cam == null) continue;
			if ((cam.eventReceiverMask & (1 << layer)) == 0) {
				cam.enabled = enable;
			}
		}
	}
}
