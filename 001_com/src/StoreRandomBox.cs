/*
 * Offers one LP box whose cost and reward list come from the friend settings. OnEnable reads them
 * each time the object is enabled and sets up the button and info text. OnOpenBox checks the LP
 * balance, confirms, opens one box and shows the first reward.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.ngui;
using com.evlalix.network;

public class StoreRandomBox : MonoBehaviour 
{
	public Information info;
	public BuyButton button;
	int boxCapacity;
	
	void OnEnable () 
	{
		MsgLord lord = Net.Instance.GetLord();
		MsgFriendSetting setting = Net.Instance.GetSetting().Friend_setting;
		// This is stored for OnOpenBox, so the balance check and the confirmation use the same
		// cost the button shows.
		boxCapacity = setting.Legionz_point_pick;
		
		button.SetButton(CostType.LP, boxCapacity, OnOpenBox);

		List<MsgReward> rewards = setting.Legionz_point_rewards;
		string contents = string.Empty;
		for (int i = 0; i < rewards.Count; i++) 
		{
			MsgReward rewardApi = rewards.Get(i);
			contents += string.Format("[DBE3AF]{0}[-] x {1}\n", rewardApi.Name, rewardApi.Value);
		}
		
		info.Init(contents);
	}

	void OnOpenBox()
	{
		MsgLord lord = Net.Instance.GetLord();
		if(Net.Instance.CheckResourceEnough(boxCapacity, NavigatorCondiType.LP))
		{
			ShopPopup.ConfirmBuy(Message.Get("6088"), "LP", boxCapacity, delegate { 
                Net.Instance.OpenLPBox(1, (res) => {
                    string desc = null;
                    // Only the first reward is shown. A CARD reward adds an extra message.
                    if (res.Rewards[0].Type_reward == "CARD"){
                        desc = string.Format(Message.Get("PRESENT_SEND"));
                    }

                    CompletePopup.OpenComplete(CompleteType.Reward, res.Rewards[0], desc, p => {});
                });
			});
		}
	}
}
