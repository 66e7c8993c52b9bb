/*
 * Shows a raid buff banner from a report's first global effect. Both icons use the effect id as
 * their sprite, and the text sprite is chosen by id. When there are no effects or the id isn't 101
 * to 104, all three sprites are hidden. Start hides them initially.
 */
using UnityEngine;

public class RaidBuff : MonoBehaviour {
	public UISprite buffIcon1;
	public UISprite buffIcon2;
	public UISprite buffText;

	void Start () {
		SetEnabled(false);
	}

	public void Init(MsgBattleReport report){
		var effects=report.Global_effects;
		if(effects.IsNotEmpty()){
			SetEnabled(true);
			GetComponentInChildren<Animation>().Play();
			buffIcon1.spriteName = effects[0].Effect_id;
			buffIcon2.spriteName = effects[0].Effect_id;
			if (effects[0].Effect_id == "101") {
				buffText.spriteName = "txt_doublegood";
			} else if (effects[0].Effect_id == "102") {
				buffText.spriteName = "txt_triplegood";
			} else if (effects[0].Effect_id == "103") {
				buffText.spriteName = "txt_crazygood";
			} else if (effects[0].Effect_id == "104") {
				buffText.spriteName = "txt_crazygood";
			} else {
				SetEnabled(false);
			}
		}else{
			SetEnabled(false);
		}
	}

	void SetEnabled(bool enabled){
		buffIcon1.enabled=enabled;
		buffIcon2.enabled=enabled;
		buffText.enabled=enabled;
	}
}
