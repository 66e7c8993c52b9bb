/*
 * A cell of the resource-buying popup that shows one owned item and lets the player use it from
 * the cell. A time-reduction item is spent on the cell data's hero task, and once the task has no
 * time left the task is completed and the popup closed. Any other item is used after a
 * confirmation, with guild events tracked for guild experience items. After each use the cell
 * redraws itself from the item the server returns.
 */
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;
using UnityEngine;
using System.Collections.Generic;
using config.ex;

	public class BuyResourceCell : UIGridCell {
		public UIButton useButton;
		public UILabel itemCount;
		public TexLoader itemTex;
		public UILabel itemName;
		public UILabel itemDesc;

		private MsgItem item;
		private BuyResourceCellData data;
		/// <summary>
		/// Whether the next time-reduction use asks for confirmation. InitCell sets it back to
		/// true, so only InitCellRepeated keeps later uses unconfirmed.
		/// </summary>
		bool first = true;
		protected override void InitCell (object val) {
			data = val as BuyResourceCellData;
			item = data.item;
			itemTex.SetConsumeIcon(item);
			// The count shows in green when it is above zero and in white at zero; the use button
			// is active only when the count is above zero.
			itemCount.SetText("{0} : [{1}]{2}[-]", Message.Get("1650"), item.Count>0 ?"00ff00":"ffffff",item.Count);
			itemName.SetText(item.Name);
			itemDesc.SetText(item.Desc);
			first = true;
			if(item.Type_effect == "TIME_REDUCE") {
				useButton.SetCallback(OnUseSkipButton);
			} else {
				useButton.SetCallback(OnUseButton);
			}
			useButton.SetButtonActive((item.Count>0));
		}
		/// <summary>
		/// Redraws the cell, then sets the flag, which InitCell would otherwise leave true.
		/// </summary>
		private void InitCellRepeated(BuyResourceCellData celldata, bool is_first) {
			InitCell(celldata);
			first = is_first;
		}

		void OnUseButton() {
			   ConfirmOnetimePopup.OpenOnetimeMessage(PrefId.USE_AP_ITEM, "CONFIRM", "1313", "OK", (ConfirmOnetimePopup p) => {
						// Goes ahead when the saved USE_AP_ITEM preference is on or the player
						// pressed OK.
						if (GamePrefs.GetBool(PrefId.USE_AP_ITEM) || p.IsOk()) {
						// The guild level before the use, kept so the reply can show whether the
						// use raised it.
						int before_guild_lv = Net.Instance.GetMyLegion().Level;
						Net.Instance.UseItem(item.Type, 1, delegate(MsgItemUseResponse res) {
						// 로컬의 내 길드 정보를 최신화합니다.
							Net.Instance.GetMyLegion(delegate(MsgLegionMylegionResponse response) {
								if (item.Type_effect == "GUILD_EXP") {
									var sway = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
									var l = response.Legion_single.Legion;
									sway.Add("gld_name", l.Name);
								    sway.Add("gld_serial", l.Id);
								    sway.Add("gld_lv", l.Level.ToString());
								    sway.Add("gld_exp", l.Exp.ToString());
								    var jd_item = new LitJson.JsonData();
								    jd_item["name"] = new LitJson.JsonData(item.Type);
								    jd_item["amount"] = new LitJson.JsonData("1");
									// 사용한 아이템의 정보, 결과 길드 정보를 포함한 로그를 담아서 보냅니다.
									// 1) 길드 레벨의 변경이 있으면 gld_lv_up 
    								if (l.Exp >= l.Exp_max || l.Level > before_guild_lv || l.Exp == 0) {
								    	Sway.trackEvent("gld_lv_up", sway);
									}
									
									// 2) 아이템 종류에 상관없이 EXP 변경이 항상 있으므로 gld_exp_up 
									sway.Add("item_use", "["+ jd_item.ToJson()+"]");
								    // item_use is added only after gld_lv_up is sent, so only
								    // gld_exp_up carries the item.
								    Sway.trackEvent("gld_exp_up", sway);
								}
							});
						InitCell(new BuyResourceCellData(res.Item));
						GetContainer<BuyResourcePopup>().Refresh();
						}, null);
						}
				});
		}

		void OnUseSkipButton() {
			if (first) {
			   ConfirmPopup.OpenMessage("CONFIRM", "1313", "OK", (ConfirmPopup p) => {
						if (p.IsOk()) {
							Net.Instance.UseSkipItem(item.Type, data.task.GetTask().Id, delegate(MsgItemUsetimereduceticketResponse res) {
								LogUseReduceTicket(data.task.GetTask().GetTaskType().ToString(), item.Type);
								InitCellRepeated(new BuyResourceCellData(res.Item, data.task), false);
								TitleMessagePopup.OpenTitleMessagePopup(Message.Get("SUCCESS"), Message.Get("4949"));
								// When the task's timer has no time left, the task is completed
								// here and the popup closed.
								if (LocalTime.GetTaskTimer(res.Task).GetTimeLeftTick() <= 0) {
							        data.task.OnCompleteButton();
									GetContainer<BuyResourcePopup>().Close();									
								}
							}, null);
						}
				});
		    // Set as soon as the popup opens, whatever the answer, so later clicks go straight to
		    // the server.
		    first = false;
			} else {
				Net.Instance.UseSkipItem(item.Type, data.task.GetTask().Id,
				delegate(MsgItemUsetimereduceticketResponse res) {
					LogUseReduceTicket(data.task.GetTask().GetTaskType().ToString(), item.Type);
					InitCellRepeated(new BuyResourceCellData(res.Item, data.task), false);
					TitleMessagePopup.OpenTitleMessagePopup(Message.Get("SUCCESS"), Message.Get("4949"));
					if (LocalTime.GetTaskTimer(res.Task).GetTimeLeftTick() <= 0) {
						data.task.OnCompleteButton();
						GetContainer<BuyResourcePopup>().Close();
					}
				}, null);

			}
		}
		/// <summary>
		/// Adds the task type and ticket item type to the shared tracking parameters and sends
		/// use_reduce_ticket.
		/// </summary>
		private void LogUseReduceTicket(string target_action, string reduce_ticket) {
			var param = Net.Instance.setAndGetSwayParam();
			param["target_action"] = target_action;
			param["reduce_ticket"] = reduce_ticket;
			Sway.trackEvent("use_reduce_ticket", param);
		}
	}

public class BuyResourceCellData {
	public MsgItem item;
	public HeroTask task;
	public BuyResourceCellData(MsgItem item, HeroTask task = null) {
		this.item = item;
		this.task = task;
	}
}
