/*
 * Shows one raid history entry. sideSwitch is set by whether the entry's legion is the viewing
 * lord's own. Every element of each widget array gets the same value: the hero thumbnail, the time
 * since the raid, the morale and the damage.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using valvanor.type;
using com.evlalix.network;

[RequireComponent(typeof(BoxCollider2D))]
public class RaidHistoryCell : UIGridCell
{
	public ObjSwitch sideSwitch;
	public TexLoader[] thumbnail;

	public UILabel[] time;

	public UIGridLayout[] moraleGrid;

	public UILabel[] damage;
	
	private MsgRaidHistory history;

	protected override void InitCell(object val)
	{
		history = val as MsgRaidHistory;

		sideSwitch.Set(history.Legion_id == Net.Instance.GetLord().Legion_id);
		Array.ForEach(thumbnail, h => {
			h.Load(HeroThumbnailType.S.GetPath(history.Card_id));
		});

		Array.ForEach(time, t => {
			t.SetTimePassedReadable(history.Created_ago);
		});

		Array.ForEach(moraleGrid, g => {
			g.SetDummyModel(history.Morale);
		});

		Array.ForEach(damage, d => {
			d.SetPlainNumber(history.Damage);
		});
	}

	[NoObfuscate]
	public void OnClick()
	{
	}
}
