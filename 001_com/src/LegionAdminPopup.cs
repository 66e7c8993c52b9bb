/*
 * Shows one legion member's level, name, raid and PvP medals, grade and last login, then lets the
 * viewer pick one admin action with the check toggles and confirm it. GetContents unwraps the seed
 * into a MsgLegionMember before SetContents reads it. OnAdmin maps the first checked toggle to an
 * action and asks for confirmation. It then sends the matching legion request and, once the server
 * answers, tracks an analytics event and closes the popup.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.evlalix.network;

public class LegionAdminPopup : PopupBase {
	public const string OK_BUTTON = "ok_btn";

	public UILabel memberType;
	public HeroThumbnail thumbnail;
	public UILabel lordName;
	public UILabel raidMedal;
	public UILabel pvpMedal;
	public UILabel totalMedal;
	public UILabel  labelVice;
	public UILabel labelLogin;
	public UISprite gradeIcon;
	public UIToggle[] check;
	
	private MsgLegionMemberData member_data;
	private MsgLegionMember member;

	/// <summary>
	/// Order matters: OnAdmin casts the index of the first checked toggle to this enum, so check[0]
	/// appoints the leader, check[1] promotes or demotes the vice leader and check[2] kicks.
	/// </summary>
	private enum admin_kind
	{
		e_leader_appoint,
		e_viceleader_admin,
		e_guild_kick,
	}
	
	protected override void Init(UIWindow window) {
		window.AddCallback(OK_BUTTON, OnAdmin); 
	}
	protected override void PreOpen() {
	}
	
	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}
	
	protected override void GetContents(object seed, Action callback) {
        member_data = seed as MsgLegionMemberData;
		// The seed's member is either a MsgLegionMember used as is, or an MsgOppLegionMember whose
		// Legion_member is taken.
		member = member_data.member is MsgLegionMember ? member_data.member as MsgLegionMember : (member_data.member as MsgOppLegionMember).Legion_member;
		callback();
	}
	
	protected override void SetContents() {
		thumbnail.SetLeadHero(member.Head_hero);
		lordName.SetText("Lv.{0} {1}", member.Level, member.Name);
    		raidMedal.SetPlainNumber(member.Medal_raid);
		pvpMedal.SetPlainNumber(member.Medal_pvp);
		totalMedal.SetPlainNumber(member.Medal_pvp + member.Medal_raid);
		gradeIcon.SetLegionGradeIcon(member.Is_leader, member_data.is_vice_leader, member_data.donate);
		labelLogin.SetMessage("1064", TimeUtil.ToHumanText(LocalTime.LocalTimeToTimePassed(member.Last_login_ago)*TimeUtil.TICKS_PER_SEC));
		// The label offers demotion when the member is already vice leader and promotion
		// otherwise, matching the confirm text OnAdmin chooses.
		labelVice.SetText(member_data.is_vice_leader ? Message.Get("VICELEADER_DN") : Message.Get("VICELEADER_UP"));
		// Pre-selects the third toggle, so pressing OK without changing the selection takes the
		// kick path.
		check[2].value = true;
	}
	
	protected override void PostClose() {
	}

	private void OnAdmin() {
		// kind counts the toggles before the first checked one; if none is checked it ends at
		// check.Length and no case below matches.
		int kind = 0; 
		foreach(UIToggle t in check) {
			if(t.value) {
				break;
			}
			kind++;
		}
				
		// Copies the shared Sway parameters into a new dictionary, so the keys added here stay
		// local to this action.
		Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
		param.Add("gld_name", Net.Instance.GetMyLegion().Name);
		param.Add("gld_serial", Net.Instance.GetMyLegion().Id);
		param.Add("gld_lv", Net.Instance.GetMyLegion().Level.ToString());
		param.Add("gld_exp", Net.Instance.GetMyLegion().Exp.ToString());
		param.Add("gld_user", member.Id);
		switch((admin_kind)kind) {
			case admin_kind.e_leader_appoint: 
				ConfirmPopup.OpenMessage(Message.Get("LEADER_UP"), Message.Get("4973"), Message.Get("OK"), (ConfirmPopup p) => {
					if(p.GetClickedButton() == "ok_button") {
						Net.Instance.LegionAppointLeader(member.Id, (MsgLegionAppointleaderResponse p2)=> {
							param.Add("is_gld_master", "1");
							Sway.trackEvent("gld_delegate", param);
							
							Close();
						});
					}
				});
				break;
			case admin_kind.e_viceleader_admin:
				string title;
				string mess;
				if(member_data.is_vice_leader) {
					title = Message.Get("VICELEADER_DN");
					mess = Message.Get("4974");
				} else {
					title = Message.Get("VICELEADER_UP");
					mess = Message.Get("LEGION_VICELEADER_TEXT");
				}
				
				ConfirmPopup.OpenMessage(title, mess, Message.Get("OK"), (ConfirmPopup p) => {
					if(p.GetClickedButton() == "ok_button") {
						// Captures the old status before the request; the response picks message
						// 2190 for a demotion or 4843 for a promotion, and tracks gld_delegate
						// only on promotion.
						bool vice = member_data.is_vice_leader;
						Net.Instance.LegionAppointViceLeader(member.Id, !member_data.is_vice_leader, (MsgLegionViceleaderResponse p2) => {
							TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get(vice ? "2190" : "4843"), null); 
							if(!vice) {
								param.Add("is_gld_master", "0");
								Sway.trackEvent("gld_delegate", param);
							}
							Close();
						});
					}
				});
				break;
			case admin_kind.e_guild_kick:
				ConfirmPopup.OpenMessage(Message.Get("LEGION_BAN"), Message.Get("4972"), Message.Get("OK"), (ConfirmPopup p) => {
					if(p.GetClickedButton() == "ok_button") {
						Net.Instance.LegionKick(member.Id, (MsgLegionKickResponse p2) => { 
							NoticePopup.Open( new NoticePopupData(1f, true, Message.Get("LEGION_BAN_TEXT", member.Name) ), null);
							Sway.trackEvent("gld_kick", param);
							Close();
						});
					}
				});
				break;
		}
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {}
	
	public static void Open(MsgLegionMemberData member, Action<LegionAdminPopup> callback = null) {
		PopupManager.Open<LegionAdminPopup>(member, callback);
	}
}
