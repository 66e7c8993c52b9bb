/*
 * Grid cell for one legion board message; only messages posted by the current lord get the delete
 * button and the box_board_01 background, and delete is forwarded to the containing
 * LegionCommunityTab.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

public class LegionCommunityCell : UIGridCell {
	public HeroThumbnail thumb;
	public UIButton btn_delete;
	public UILabel name;
	public UILabel labelTime;
	public UILabel labelDesc;
	public UISprite spriteBg;
    internal MsgLegionMessage message;

	protected override void InitCell(object val) {
		message = val as MsgLegionMessage;
		thumb.SetThumbnail(message.Card_id);

		name.SetText("Lv.{0} {1}", message.Lord_lv, message.Lord_name);
		labelDesc.SetText(message.Message);
		btn_delete.SetCallback(OnDelete, false);
		
		bool is_master = Net.Instance.GetLord().Id == message.Lord_id ? true : false;
		btn_delete.SetActiveEx(is_master);
		
		if(is_master) {
			spriteBg.spriteName = "box_board_01";
		} else {
			spriteBg.spriteName = "box_board_02";
		}

		labelTime.SetTimePassedReadable(message.Created_ago);
	}
	
	/// <summary>
	/// The tab sends the delete request and redraws the grid from the list the server returns.
	/// </summary>
	private void OnDelete() {
		GetContainer<LegionCommunityTab>().OnDelete(message.Id);
	}
}
