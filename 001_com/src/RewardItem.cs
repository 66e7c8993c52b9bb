/*
 * Fills one reward slot, made of an icon and a text label, from several reward shapes: a
 * MsgReward, a MsgRewardGain, a type with an amount or id, an item, or a gem. A null reward or
 * gain clears both the icon and the text. When posSwitch is assigned, it is set to "multi".
 * SetRewardGain switches it to "one" with an empty label for a single unnamed gain.
 */
using UnityEngine;

public class RewardItem : MonoBehaviour {
    public valvanor.ngui.TexLoader image;
    public UILabel name;
    public valvanor.scene.ObjSwitch posSwitch;
    public void SetReward(MsgReward reward) {
        if (posSwitch != null) {
            posSwitch.Set("multi");
        }
        if (reward == null) {
            image.Clear();
            name.SetText(string.Empty);
        } else {
            // CARD rewards show their name. Other rewards show the amount with group separators;
            // for example, 12000 becomes "x 12,000" in an English culture.
            if (reward.Type_reward == "CARD") {                
                image.SetRewardIcon(reward);
                name.SetText("{0}", reward.Name);
            } else {
                image.SetRewardIcon(reward);
                name.SetText("x {0:N0}", reward.Value);
            }
        }
    }

    public void SetRewardGain(MsgRewardGain gain) {
        if (gain == null) {
            image.Clear();
            name.SetText(string.Empty);
        } else {                     
            image.SetRewardGainIcon(gain);

            // rName decides only the posSwitch layout below. The label text is always set from
            // Amount.
            string rName = string.Empty;
            if (gain.Item != null) {
                if (gain.Amount > 1) {
                    rName = string.Format("{0} x {1:N0}", gain.Item.Name, gain.Amount);
                } else {
                    rName = gain.Item.Name;
                }
            } else if (gain.Gem != null) {
                // [00ff00]…[-] is NGUI color markup, so the amount is drawn in green.
                rName = string.Format("{0} [00ff00]x{1:N0}[-]", gain.Gem.Name, gain.Amount);
            } else if (gain.Equip != null) {
                rName = string.Format("{0} {1}", gain.Equip.Prefix, gain.Equip.Name);
            } else if (gain.Pick_result != null) {
                rName = gain.Pick_result.Picked_hero.Name;
            } else if(gain.Type_reward == "CARD"){
                rName = gain.Name;
            }
            name.SetText("x {0:N0}", gain.Amount);

            if(posSwitch != null){
                posSwitch.Set("multi");
                // For example, a gain with no item, gem, equip, pick result or CARD type and an
                // Amount of 1 switches to "one" with a blank label. An Amount of 5 stays "multi"
                // and shows "x 5".
                if(rName.Length == 0 && gain.Amount == 1){
                    posSwitch.Set("one");
                    name.SetText(string.Empty);
                }
            }
        }
    }

    public void SetReward(string reward_type, int reward_value) {
        image.SetRewardIcon(reward_type);
        name.gameObject.SetActiveEx(true);
        name.SetText("x {0:N0}", reward_value);
    }

    /// <summary>
    /// Sets only the icon and leaves the label as it was.
    /// </summary>
    public void SetReward(string reward_type, string reward_id)
    {
        image.SetRewardIcon(reward_type,reward_id);
    }

    public void SetItem(MsgItem item) {
        image.SetConsumeIcon(item);
        name.gameObject.SetActive(true);
        name.SetText(item.Name);
    }

    public void SetGem(MsgGem gem) {
        image.SetGemIcon(gem.Id);
        // A gem with an amount of 0 or less shows its name without a count.
        if (gem.Amount > 0) {
            name.SetText("{0} [00ff00]x{1}[-]", gem.Name, gem.Amount);    
        } else {
            name.SetText("{0}", gem.Name);
        }
    }
}
