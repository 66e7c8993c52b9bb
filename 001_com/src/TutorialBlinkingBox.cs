/*
 * Shows a tutorial message box for T_BlinkBox actions and keeps it tied to the trigger and scene
 * that opened it. While enabled it listens for tutorial and scene_changing events; a blink action
 * records the current trigger index, the trigger row's scene and the action, then shows the talk
 * text.
 */
using UnityEngine;

public class TutorialBlinkingBox : MonoBehaviour {
    public GameObject ui;
    public UILabel message;

	private int triggerIndex = 0;
	private string sceneName;
	private TutorialActionTableInfo info;

    private void OnEnable() {
        EventComponent.RegisterListener("tutorial", OnTutorialChange);
        EventComponent.RegisterListener("scene_changing", OnSceneChanged);
    }

    private void OnDisable() {
        EventComponent.DeregisterListener("tutorial", OnTutorialChange);
        EventComponent.DeregisterListener("scene_changing", OnSceneChanged);
    }

    private void OnTutorialChange(object o) {
		var action = o as TutorialActionTableInfo;
        if (action != null && action.action == "T_BlinkBox") {
            var info = Singleton<TutorialTriggerTable>.Instance.GetHasAction(action);
			triggerIndex = Singleton<TutorialManager>.Instance.GetCurrentTriggerIndex();
			sceneName = info.scene;
			this.info = action;
            Show(action);
        } else {
			// Any other tutorial event hides the box only once the trigger index has moved on.
			if(Singleton<TutorialManager>.Instance.GetCurrentTriggerIndex() != triggerIndex) {
            	Hide();
			}
        }
    }

    private void OnSceneChanged(object o) {
        var scene = o as string;
        if (scene != null) {
            // An empty stored scene matches any scene; the box reappears only while the same
            // trigger is still current, and hides otherwise.
            if (sceneName == string.Empty || sceneName == scene) {
				if (Singleton<TutorialManager>.Instance.GetCurrentTriggerIndex () == triggerIndex) {
					Show (this.info);
					return;
				}
			}
        }
        Hide();
    }

    private void Show(TutorialActionTableInfo action) {
        // A param with no talk row leaves the box as it was.
        var data = Singleton<TutorialTalkTable>.Instance.GetRow(action.param);
        if (data != null) {
            Show(data.GetText());
        }
    }

    public void Show(string text) {
        message.SetMessage(text);
        ui.SetActive(true);
    }

    public void Hide() {
        ui.SetActive(false);
    }

    public bool IsVIsible() {
        return ui.activeSelf;
    }
}
