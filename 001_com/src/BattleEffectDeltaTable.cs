/*
 * Loads per-skill camera offsets from focus_delta.csv and returns a ready offset and a hit offset
 * for a skill id. Both getters call LazyInit before reading. Init keeps a row's ready or hit
 * triple only when one of its x, y or field-of-view values is nonzero, so for an all-zero triple
 * the getters return null.
 */
using valvanor.asset;

using System.Collections.Generic;

public class BattleEffectDeltaTable : IndexTable<BattleEffectDeltaTable, BattleEffectDeltaRow>
{
	private Dictionary<string, BattleEffectDelta> readyDelta = new Dictionary<string, BattleEffectDelta>();
	private Dictionary<string, BattleEffectDelta> hitDelta = new Dictionary<string, BattleEffectDelta>();

	protected override void Init()
	{
		this.Load("focus_delta.csv", r => r.skillId);
		foreach (BattleEffectDeltaRow row in this.Rows)
		{
			if (row.readyDeltaX != 0 || row.readyDeltaY != 0 || row.readyDeltaFov != 0)
			{
				// Keys are lowercased here and in the getters, so lookups ignore case, and a later
				// row with the same id overwrites an earlier one.
				this.readyDelta[row.skillId.ToLower()] = new BattleEffectDelta(row.readyDeltaX, row.readyDeltaY, row.readyDeltaFov);
			}
			if (row.hitDeltaX != 0 || row.hitDeltaY != 0 || row.hitDeltaFov != 0)
			{
				this.hitDelta[row.skillId.ToLower()] = new BattleEffectDelta(row.hitDeltaX, row.hitDeltaY, row.hitDeltaFov);
			}
		}
	}

	public BattleEffectDelta GetReadyDelta(string skillId)
	{
		// An empty id returns null before the table is loaded.
		if (StringEx.IsEmpty(skillId)) return null;
		this.LazyInit();
		return this.readyDelta.Get(skillId.ToLower());
	}

	public BattleEffectDelta GetHitDelta(string skillId)
	{
		if (StringEx.IsEmpty(skillId)) return null;
		this.LazyInit();
		return this.hitDelta.Get(skillId.ToLower());
	}
}

public class BattleEffectDelta
{
	public int x;
	public int y;
	public float fov;

	public BattleEffectDelta(int x, int y, float fov)
	{
		this.x = x;
		this.y = y;
		this.fov = fov;
	}
}

public class BattleEffectDeltaRow
{
	[SpreadSheetColumn("A")] public string skillId;
	[SpreadSheetColumn("B")] public int readyDeltaX;
	[SpreadSheetColumn("C")] public int readyDeltaY;
	[SpreadSheetColumn("D")] public float readyDeltaFov;
	[SpreadSheetColumn("E")] public int hitDeltaX;
	[SpreadSheetColumn("F")] public int hitDeltaY;
	[SpreadSheetColumn("G")] public float hitDeltaFov;

	public override string ToString()
	{
		return this.skillId;
	}
}
