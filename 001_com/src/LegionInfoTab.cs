/*
 * Shows the player's own legion in a tab of the legion popup: its text panels, leader and vice
 * leader, buffs, attendance state, and buttons for legion actions. GetContents fetches the legion
 * index and then the player's legion, and signals ready only once both are stored. SetContents
 * draws everything from `res` and `legionIndex`. The edit handlers open a text or emblem popup and
 * send the change. They then replace `res.Legion_single` with the server's copy and call
 * SetContents again. `tabType` is shared between the text-tab buttons and OnEditLegionText, so
 * editing always targets the panel that is currently shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class LegionInfoTab : UITab
{
	/// <summary>
	/// Picks which legion text panel is visible. The value is passed directly to
	/// `switchGuildText.Set`, and OnEditLegionText reads it to choose which field to edit.
	/// </summary>
	public enum LEGION_TAB_TYPE
	{
		NOTICE,
		DESC,
		LINK
	}

	public LegionInfo legionInfo;
	public LegionGradeFrame frame; 
	public UIGridLayout grid_buff;

	public UIButton btn_emblem;
	public UIButton btn_desc;
	public UIButton btn_move;
	public UIButton btn_skill;
	public UIButton btn_battle;
	public UIButton btn_conquest_atk;
	public UIButton btn_conquest_def;
	public UIButton btn_member;
	public UITabHandler tabs;
	public UIButton moveLinkBtn;
	public UIButton linkBtn;
	public UIButton descBtn;
	public UIButton noticeBtn;
	public UILabel linkLabel;
	public UILabel descLabel;
	public UILabel noticeLabel;

	public UIButton btn_attend;
	public UIButton btn_leader;
	public UIButton btn_vice;
	public UIButton btn_expup;

	public ObjSwitch obj_vice; // {is_vice, no_vice, no_vice_leader}
	public ObjSwitch existLeaderSwitch;
	public UILabel labelName_leader;
	public UILabel labelName_viceleader;
	public UILabel labelTime_leader;
	public UILabel labelTime_viceleader;
    public UILabel labelGuildBattle;

	public TexLoader tex_leader;
	public TexLoader tex_viceleader;

	public UIButton btn_reward;
	public UIButton btn_donate;
	public UIButton btn_rank;

	public ObjSwitch reward_switch;
	public UISprite spr1;
	public UISprite spr2;

	public UISprite spr_conquest_ret;
	public TimerBar timer_atk;
	public TimerBar timer_def;

	public GameObject obj_lock;
	public Information tooltip;

	public TimerBar attend_bar;
	public UILabel label_attend;

	public ObjSwitch switchGuildText;

	static Action<MsgConquestRewardResponse> cfa;
	static Action<MsgLegionBattlelistResponse> cfb;

	/// <summary>
	/// Server response for the player's legion. Handlers change it in place (`Can_attend`,
	/// `Legion_single`) so a redraw uses the new values without another fetch.
	/// </summary>
	public MsgLegionMylegionResponse res;
	MsgLegionIndexResponse legionIndex;
	/// <summary>
	/// Cached by SetContents, and only when a legion is present. OnGuildMove and OnLegionDonate
	/// branch on it, so they rely on SetContents having run first.
	/// </summary>
	private string legion_type;
	private LEGION_TAB_TYPE tabType;

	/// <summary>
	/// The last step selects the notice panel, so it is the default panel before any text button is
	/// pressed.
	/// </summary>
	protected override void Init()
	{
		UIButtonEx.SetCallback(this.moveLinkBtn, OnMoveLinkButton);
		UIButtonEx.SetCallback(this.linkBtn, OnLinkButton);
		UIButtonEx.SetCallback(this.descBtn, OnDescButton);
		UIButtonEx.SetCallback(this.noticeBtn, OnNoticeButton);

		UIButtonEx.SetCallback(this.btn_move, OnGuildMove);
		UIButtonEx.SetCallback(this.btn_skill, OnLegionSkill);
		UIButtonEx.SetCallback(this.btn_battle, OnGuildBattle);
		UIButtonEx.SetCallback(this.btn_attend, OnLegionAttend);
		UIButtonEx.SetCallback(this.btn_member, OnLegionMember);
		UIButtonEx.SetCallback(this.btn_conquest_atk, OnConquestAtk);
		UIButtonEx.SetCallback(this.btn_conquest_def, OnConquestDef);
		UIButtonEx.SetCallback(this.btn_leader, OnLeader);
		UIButtonEx.SetCallback(this.btn_vice, OnVice);
		UIButtonEx.SetCallback(this.btn_reward, OnReward);
		UIButtonEx.SetCallback(this.btn_expup, OnExpUp);
		UIButtonEx.SetCallback(this.btn_donate, OnLegionDonate);
		UIButtonEx.SetCallback(this.btn_rank, OnRank);

		if (this.tooltip != null)
		{
			this.tooltip.Init(Message.Get("4909"));
		} 

		this.RegisterEvent("legion.changed", new Action(Refresh));
		OnNoticeButton();
	}

	/// <summary>
	/// The second request is made inside the first callback, so `callback` fires only after both
	/// `legionIndex` and `res` are set, and SetContents reads both.
	/// </summary>
	protected override void GetContents(object seed, Action callback)
	{
		Net.Instance.GetLegion(delegate(MsgLegionIndexResponse legion)
		{
			this.legionIndex = legion;
	
			Net.Instance.GetMyLegion(delegate(MsgLegionMylegionResponse r)
			{
				res = r;
				ActionEx.Call(callback);
			});
		});
	}

	protected override void SetContents()
	{
		MsgLord myLord = Net.Instance.GetLord();
		// Emblem and description edit callbacks are attached only for the leader. For other lords
		// these two buttons get no callback here.
		if (myLord.Is_leader)
		{
			UIButtonEx.SetCallback(this.btn_emblem, OnEmblemEdit);
			UIButtonEx.SetCallback(this.btn_desc, OnEditLegionText);
		}

		// With no legion in the response the whole block is skipped, and the widgets keep whatever
		// they showed before.
		if (res.Legion_single.Legion != null)
		{
			legion_type = res.Legion_single.Legion.Type_legion;

			UILabelEx.SetText(this.linkLabel, res.Legion_single.Community_link);
			UILabelEx.SetText(this.descLabel, res.Legion_single.Legion.Desc);
			UILabelEx.SetText(this.noticeLabel, res.Legion_single.Notice);

			// For a newbie legion the notice label is overwritten with a message built from the
			// newbie level limit, so the server notice text is not shown.
			if (legion_type == "LEGION_NEWBIE")
			{
				noticeLabel.SetMessage("7979", Net.Instance.GetSetting().Newbie_legion_limit_lv);
			}

			this.legionInfo.SetLegion(res.Legion_single.Legion);
			this.frame.SetLegion(res.Legion_single.Legion);

			this.grid_buff.SetModel<MsgLegionBuff>(this, res.Legion_buff);

			MsgLegionMember leader = GetLeader(res.Legion_single);
			existLeaderSwitch.Set(leader != null);
			if (leader != null)
			{
				UILabelEx.SetText(this.labelName_leader, "{0} {1} {2}", Message.Get("LEVEL"), leader.Level, leader.Name);
				GameEx.SetTimePassedReadable(this.labelTime_leader, leader.Last_login_ago, null);
					
				TexLoaderEx.SetHeroThumbnail(this.tex_leader, leader.Head_hero.Card_id);
			}

			MsgLegionMember vice = GetViceLeader(res.Legion_single);
			// The vice slot has three states: a vice is shown, the leader sees an empty slot meant
			// for appointing one, or other members see a plain empty slot.
			if (vice != null)
			{
				UILabelEx.SetText(this.labelName_viceleader, "{0} {1} {2}", Message.Get("LEVEL"), vice.Level, vice.Name);
				GameEx.SetTimePassedReadable(this.labelTime_viceleader, vice.Last_login_ago, null);

				TexLoaderEx.SetHeroThumbnail(this.tex_viceleader, vice.Head_hero.Card_id);

				obj_vice.Set("is_vice");
			}
			else
			{
				if (myLord.Is_leader)
				{
					obj_vice.Set("no_vice_leader");
				}
				else
				{
					obj_vice.Set("no_vice");
				}
			}

			SetAttend();

			// The guild skill button follows an event switch in the server settings. The lock
			// overlay is shown exactly when the button is disabled.
			bool enabled = Net.Instance.GetSetting().Event_switch.Enable_guild_skill;

			UIButtonEx.SetButtonActive(btn_skill, enabled, true);
			this.obj_lock.SetActiveEx(!enabled);

			// The reward panel is reset to "none" on every redraw.
			reward_switch.Set("none");

			if (legionIndex.Type_guild_battle == "HARD")
			{
				UILabelEx.SetText(labelGuildBattle, Message.Get("4848"));
			}
			else
			{
				UILabelEx.SetText(labelGuildBattle, Message.Get("2639"));
			}
		}
	}

	protected override void PreOpen()
	{
		// The tab handler is initialised once, on the first open, and reopened on every later
		// open.
		if (tabs != null)
		{
			if (!tabs.initialized)
			{
				this.tabs.Init(this);
			}

			this.tabs.Open();
		}
	}

	protected override void PostClose()
	{
		if (tabs != null)
		{
			this.tabs.CloseAndResetTab();
		}
	}

	/// <summary>
	/// The link is taken from the displayed label rather than from `res`. An empty label shows a
	/// notice instead of opening the web view.
	/// </summary>
	public void OnMoveLinkButton()
	{
		if (this.linkLabel.text.IsNotEmpty())
		{
			var data = new WebViewPopupData(false, true, false, this.linkLabel.text);
			WebViewPopup.Open(data);
		}
		else
		{
			Notice.ShowRawText(Message.Get("5849"));
		}
	}

	/// <summary>
	/// Unlike the notice and description handlers, this one leaves the enabled state of `descBtn`
	/// and `noticeBtn` unchanged.
	/// </summary>
	public void OnLinkButton()
	{
		this.tabType = LEGION_TAB_TYPE.LINK;
		this.switchGuildText.Set(this.tabType);
	}

	public void OnDescButton()
	{
		this.tabType = LEGION_TAB_TYPE.DESC;
		UIButtonEx.SetButtonActive(this.descBtn, false, true);
		UIButtonEx.SetButtonActive(this.noticeBtn, true, true);

		this.switchGuildText.Set(this.tabType);
	}

	public void OnNoticeButton()
	{
		this.tabType = LEGION_TAB_TYPE.NOTICE;
		UIButtonEx.SetButtonActive(this.descBtn, true, true);
		UIButtonEx.SetButtonActive(this.noticeBtn, false, true);

		this.switchGuildText.Set(this.tabType);
	}

	public void OnEditLegionText()
	{
		// Each case opens the popup prefilled with the current text. A request is sent only when
		// "edit_btn" was clicked, and the returned legion replaces `res.Legion_single` before the
		// redraw.
		switch (this.tabType)
		{
		case LEGION_TAB_TYPE.NOTICE:
			{
				LegionMsgPopup.Open(Message.Get("2168"), res.Legion_single.Notice, p =>
				{
					if (p.GetClickedButton().EqualsEx("edit_btn"))
					{
						Net.Instance.EditLegionNotice(p.GetMessage(), data =>
						{
							res.Legion_single = data.Legion_single;
							SetContents();
						});
					}
				});
			}
			break;
		case LEGION_TAB_TYPE.DESC:
			{
				LegionMsgPopup.Open(Message.Get("1514"), res.Legion_single.Legion.Desc, p =>
				{
					if (p.GetClickedButton().EqualsEx("edit_btn"))
					{
						// The edit request carries every legion field. The current values are
						// copied so that only `Desc` changes.
						var args = new MsgLegionEditRequest()
						{
							Name = res.Legion_single.Legion.Name,
							Desc = p.GetMessage(),
							Emblem1 = res.Legion_single.Legion.Emblem1,
							Emblem2 = res.Legion_single.Legion.Emblem2,
							Emblem3 = res.Legion_single.Legion.Emblem3,
							Auto_join = res.Legion_single.Legion.Auto_join
						};
						Net.Instance.EditLegionInfo(args, data =>
						{
							res.Legion_single = data.Legion_single;
							SetContents();
						});
					}
				});
			}
			break;
		case LEGION_TAB_TYPE.LINK:
			{
				LegionMsgPopup.Open(Message.Get("5822"), res.Legion_single.Community_link, p =>
				{
					if (p.GetClickedButton().EqualsEx("edit_btn"))
					{
						Net.Instance.EditLegionLink(p.GetMessage(), data => {
							res.Legion_single = data.Legion_single;
							SetContents();
						});
					}
				});
			}
			break;
		default:
			{
				Debug.LogError(string.Format("Undefine flow called of tab type {0}", this.tabType));
			}
			break;
		}
	}

	private void OnOffenseChange()
	{
		UIButtonEx.SetButtonActive(btn_conquest_atk, true, true);
		UIButtonEx.SetButtonActive(btn_conquest_def, true, true);

		reward_switch.Set("battle_atk");
	}

	void SetAttend()
	{
		UIButtonEx.SetButtonActive(btn_attend, res.Can_attend, true);
		attend_bar.gameObject.SetActiveEx(!res.Can_attend);
		if (!res.Can_attend)
		{
			attend_bar.Init(Net.Instance.GetLord().GetLegionMatchingTimer());
			attend_bar.SetCompleteCallback(OnAttendCan);
		}
	}

	public void OnLegionSkill()
	{
		LegionSkillPopup.Open(0);
	}

	public void OnLegionDonate()
	{
		if (legion_type == "LEGION_NEWBIE")
		{
			LegionDonateTab.LegionDonate("SEAL_GOLD", 0);
		}
		else
		{
			LegionSkillPopup.Open(2);
		}
	}

	public void OnLegionAttend()
	{
		Net.Instance.LegionAttend(ret =>
		{
			// After a successful attend the local flag is cleared and the view updated, without
			// refetching the legion.
			res.Can_attend = false;
			SetAttend();
		});
	}

	void OnLegionMember()
	{
		LegionMemberListPopup.Open();
	}

	void OnAttendCan()
	{
		res.Can_attend = true;
		SetAttend();
	}

	void OnLeader()
	{
		var leader = GetLeader(res.Legion_single);
		if (leader != null)
		{
			FriendInfoPopup.Open(leader);
		}
	}

	void OnVice()
	{
		var vice = GetViceLeader(res.Legion_single);
		MsgLord myLord = Net.Instance.GetLord();
		if (vice == null)
		{
			if(myLord.Is_leader )
			{
				GetContainer<LegionPopup>().tabs.SetActiveTab("admin_tab");
			}
			else
			{	
				NoticePopup.Open(new NoticePopupData(1.0f , true , Message.Get("4938")));
			}
		}
		else
		{
			FriendInfoPopup.Open(vice);
		}
	}

	void OnReward()
	{
		Net.Instance.GetConquestReward(res => {
			TitleMessagePopup.OpenTitleMessagePopup(null , Message.Get("2543"));
		});

	}

	void OnExpUp()
	{
		// Newbie legions cannot buy guild experience and get a notice instead of the purchase
		// popup.
		if (res.Legion_single.Legion.Type_legion == "LEGION_NEWBIE")
		{
			NoticePopup.Open(new NoticePopupData(1.0f , true , Message.Get("5554")));
		}
		else
		{
			BuyResourcePopup.Open(NavigatorCondiType.GUILDEXP, (Action<BuyResourcePopup>)null);
		}
	}

	public static void OnConquestAtk()
	{
	}

	public static void OnConquestDef()
	{
	}

	public void OnGuildBattle()
	{
		// Guild battle is offered only to "LEGION_USER" legions.
		var isAvailable = res.Legion_single.Legion.Type_legion == "LEGION_USER";
		if (isAvailable)
		{
			
			Net.Instance.GetLegionBattleList(delegate (MsgLegionBattlelistResponse data) {
				// The battle popup opens only when there are opponents and a paired opposing
				// legion. Otherwise a message popup is shown.
				if (data.Opponents.IsNotEmpty() && data.Legion_pair.Opp_legion != null)
				{
					GuildBattlePopup.Open(data, (p) => {});
				}
				else
				{
					MessagePopup.OpenMessage("4", "1567","OK");
				}
			});
		}
		else
		{
			MessagePopup.OpenMessage("4", "2760","OK");
		}
	}

	void OnRank()
	{
		RankingPopup.Open();
	}

	#region 문장 편집

	public void OnEmblemEdit()
	{
		LegionEmblemPopup.Open(legionInfo.emblem, p =>
		{
			// The name, description and auto-join values are kept, and only the three emblem parts
			// are replaced with the popup's selection.
			if (p.GetClickedButton() == "ok_btn")
			{
				var args = new MsgLegionEditRequest()
				{
					Name = res.Legion_single.Legion.Name,
					Desc = res.Legion_single.Legion.Desc,
					Emblem1 = p.emblem.GetE1(),
					Emblem2 = p.emblem.GetE2(),
					Emblem3 = p.emblem.GetE3(),
					Auto_join = res.Legion_single.Legion.Auto_join
				};
				Net.Instance.EditLegionInfo(args, data =>
				{
					res.Legion_single = data.Legion_single;
					SetContents();
				});
			}
		});
	}

	#endregion


	// 길드 이동
	public void OnGuildMove()
	{
		// A newbie legion is left at once, while any other legion first asks for confirmation. In
		// both paths the leave event is logged before the request. Success switches the popup to
		// tab index 1, and failure refreshes this tab.
		if (legion_type == "LEGION_NEWBIE")
		{
			LogSWAY_gld_leave();

			Net.Instance.LeaveLegion(delegate(MsgLegionLeaveResponse res) 
			{
				GetContainer<LegionPopup>().tabs.SetActiveTab(1);
			}, (err, code, eCode) =>
			{
				Refresh();
			});
		}
		else
		{
			var txt_title = Message.Get("1462");
			var txt_msg = string.Format("{0}\n{1}\n{2}", Message.Get("2221"), Message.Get("2216"), Message.Get("2217"));

			ConfirmPopup.OpenRaw(txt_title, txt_msg, Message.Get("OK"), delegate (ConfirmPopup p) {
				if (p.GetClickedButton() == "ok_button")
				{
					LogSWAY_gld_leave();

					Net.Instance.LeaveLegion(delegate(MsgLegionLeaveResponse res) 
					{
						GetContainer<LegionPopup>().tabs.SetActiveTab(1);
					}, (err, code, eCode) =>
					{
						Refresh();
					});
				}
			});
		}
	}

	void LogSWAY_gld_leave()
	{
		// The base tracking parameters are copied into a new dictionary, so the added keys do not
		// change the shared one. `Add` throws if the base already holds one of these keys.
		var args = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
		args.Add("gld_name", this.res.Legion_single.Legion.Name);
		args.Add("gld_serial", this.res.Legion_single.Legion.Id);
		args.Add("gld_lv", this.res.Legion_single.Legion.Level.ToString());
		args.Add("gld_exp", this.res.Legion_single.Legion.Exp.ToString());

		Sway.trackEvent("gld_leave", args);
	}

	/// <summary>
	/// Returns the first member flagged as leader. Returns null for a null legion or when no member
	/// has the flag.
	/// </summary>
	public MsgLegionMember GetLeader(MsgLegionSingle legion)
	{
		if (legion == null)
		{
			return null;
		}

		foreach (var member in legion.Members)
		{
			if (member.Is_leader)
			{
				return member;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first member whose id appears in the vice leader ids. If several ids match, only
	/// the first such member in `Members` is shown.
	/// </summary>
	public MsgLegionMember GetViceLeader(MsgLegionSingle legion)
	{
		if (legion == null)
		{
			return null;
		}

		foreach (var member in legion.Members)
		{
			if (GetViceLeader(member.Id, legion.Legion))
			{
				return member;
			}
		}

		return null;
	}

	/// <summary>
	/// Does a linear scan of the vice leader ids. LegionMember also uses it to flag each member.
	/// </summary>
	public static bool GetViceLeader(string lord_id, MsgLegion legion)
	{
		foreach (var v in legion.Vice_leader_ids)
		{
			if (v == lord_id)
				return true;
		}
		return false;
	}
}
