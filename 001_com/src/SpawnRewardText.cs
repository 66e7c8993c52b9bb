/*
 * Floating "+value" text that appears at a target, plays its animation once and then destroys
 * itself.
 */
using UnityEngine;

public class SpawnRewardText : MonoBehaviour
{
	public UILabel label;
	public Animation anim;

	public void Play(Transform pos, int val) {
		gameObject.SetActive(true);
		transform.position = pos.position;
		label.SetText("+{0}", val);
		if (anim != null) {
			anim.PlayEx(anim.clip, c=> { 
				// Disabling the component triggers OnDisable, which deactivates and destroys the
				// whole object. Without an Animation, the text stays until it is disabled
				// elsewhere.
				enabled = false;
			});
		}
	}

	void OnDisable() {
		gameObject.SetActive(false);
		Destroy(gameObject);
	}
}
