/*
 * Tab for founding a new legion from a name, an introduction, an emblem, an auto-join flag and a
 * gold cost. OnOk validates the form, checks gold, then runs CheckTicket before sending the create
 * request. On success it reports a "gld_create" event and switches the parent LegionPopup to the
 * guild layout. mode_switch flips between the "create" form and an "emblem" picker, and it is
 * reset to "create" on open and after close.
 */
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;
using UnityEngine;

public class LegionOrganizeTab : UITab {
	public UIButton okButton;
	public UIInput legionName;
	public UIInput legionIntro;
	public UILabel costNum;
    public LegionEmblem emblem;
	public UIToggle autoJoin;
	public LegionEmblemView emblemView;
	public ObjSwitch mode_switch;
	
	
	protected override void Init()
	{
		okButton.SetCallback(OnOk, false);
		emblem.GetComponent<UIButton>().SetCallback(OpenSelector, false);
		legionName.characterLimit = 8;
		legionIntro.characterLimit = 60;
	}

    void OpenSelector()
	{
		mode_switch.Set ("emblem");
		// The picker's callback copies the three emblem parts back and returns to the form. It
		// also rewrites both input labels from their values, so the typed text shows again after
		// the switch.
		emblemView.Init(this.emblem, () =>
			{
				LegionEmblem em = emblemView.emblem;
				emblem.SetEmblem(em.GetE1(), em.GetE2(), em.GetE3());
				mode_switch.Set("create");
				legionName.label.SetText(legionName.value);
				legionIntro.label.SetText(legionIntro.value);
			});
	}

	void OnOk()
	{
		MsgLegionCreateRequest req = new MsgLegionCreateRequest();
		req.Name = legionName.value;
		req.Desc = legionIntro.value;
        req.Emblem1 = emblem.GetE1();
        req.Emblem2 = emblem.GetE2();
        req.Emblem3 = emblem.GetE3();
        req.Auto_join = autoJoin.value;

		// An empty name or description stops with a notice before any leader, gold or cooldown
		// check.
		if (StringEx.IsEmpty(req.Name) || StringEx.IsEmpty(req.Desc))
		{
			NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("2705")));
			return;
		}

		if (Net.Instance.GetLord().Is_leader)
		{
			NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("3212")));
			return;
		}

		int cost = Net.Instance.GetSetting().Legion_create_cost;
		// Copies the shared parameters so the keys added below don't change the dictionary that
		// setAndGetSwayParam returns.
		var param = new System.Collections.Generic.Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
		if (Net.Instance.CheckResourceEnough(cost, NavigatorCondiType.GOLD))
		{
			this.CheckTicket (() => 
				{
					Net.Instance.CreateLegion(req, (MsgLegionCreateResponse res) =>
						{
							param.Add("gld_name", req.Name);
							param.Add("gld_serial", res.Legion_single.Legion.Id);
							param.Add("gld_lv", res.Legion_single.Legion.Level.ToString());
							param.Add("gld_exp", res.Legion_single.Legion.Exp.ToString());
							param.Add("join_auto", req.Auto_join?"1":"0");
							Sway.trackEvent("gld_create", param);
							GetContainer<LegionPopup>().OnGuildTab(true);
						});
				});
		}else
		{
			// On a gold shortfall no request is sent, only a failure event with the missing
			// amount. For example, a cost of 500 with 320 gold reports gold_lack "180".
			param.Add("gold_lack", (cost-Net.Instance.GetLord().Gold).ToString());
			Sway.trackEvent("gld_create_fail", param);
		}
	}

	/// <summary>
	/// Runs callback at once if the legion move timer is over. Otherwise it asks for confirmation
	/// and, on "ok_button", loads the inventory. If ITEM024 has a count above zero, it resets the
	/// cooldown and then runs callback; if not, it shows a caution. Any other answer does nothing.
	/// </summary>
	void CheckTicket(System.Action callback){
		var time = Net.Instance.GetLord().GetLegionMoveTimer();
		if(time.IsOver ()){
			callback.Call();
		}else{
			ConfirmPopup.OpenRaw(Message.Get("CAUTION"), Message.Get("4905"), Message.Get("OK"), (ans) =>
				{
					if (ans.GetClickedButton() == "ok_button"){
						Net.Instance.GetInventory((items) =>
							{
								MsgItem item = items.GetItem(ItemId.ITEM024);
								if (item != null && item.Count > 0){
									Net.Instance.ResetLegionMoveCool( (lord) => 
										{
											callback.Call();
										});
								}else
								{
									MessagePopup.OpenMessage("CAUTION", "3245");
								}
							});
					}
				});
		}
	}

	protected override void GetContents(object seed, System.Action callback)
	{
        okButton.SetButtonActive(Singleton<TutorialManager>.Instance.IsUnlocked("guild"));
		callback.Call();
	}

	protected override void SetContents()
	{
		emblem.SetEmblem (0,0,0);
		costNum.SetNumber(Net.Instance.GetSetting().Legion_create_cost);
		legionName.value = string.Empty;
		legionIntro.value = string.Empty;
	}

	protected override void PreOpen()
	{
		mode_switch.Set("create");
	}

	protected override void PostClose()
	{
		mode_switch.Set("create");
	}
}
