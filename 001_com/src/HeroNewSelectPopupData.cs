/*
 * Plain data holders passed between hero screens. One bundles the settings for a hero selection
 * popup, one pairs a spawn message with its gain type and combo count, and one pairs a hero with
 * its training info response.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

public class HeroNewSelectPopupData {
	public HERO_SELECT_VIEW_TYPE type;
	public IEnumerable<MsgHero> heroes;
	public HeroCellFilter cellFilter;
	public int maxSelectionCount;
	public DropDownCellData[] sortItems;
	public List<MsgHero> initialSelection;
	public object obj;
	public HeroNewSelectPopupData() {}
	/// <summary>
	/// Leaves initialSelection null; callers that want a preselection assign it after construction.
	/// </summary>
	public HeroNewSelectPopupData(HERO_SELECT_VIEW_TYPE type, object obj, IEnumerable<MsgHero> heroes, HeroCellFilter cellFilter, int maxSelectionCount, DropDownCellData[] sortItems) {
		this.type = type;
		this.heroes = heroes;
		this.obj = obj;
		this.cellFilter = cellFilter;
		this.maxSelectionCount = maxSelectionCount;
		this.sortItems = sortItems;
	}
}
public class SpawnData {
	public MsgSpawn spawn;
	public SpawnGainType spawnType;
	public int combo;
	public SpawnData(MsgSpawn spawn, SpawnGainType spawnType, int combo) {
		this.spawn = spawn;
		this.spawnType = spawnType;
		this.combo = combo;
	}
}
public class TrainData {
	public MsgHero hero;
	public MsgHeroTraininfoResponse res;
	public TrainData(MsgHero hero, MsgHeroTraininfoResponse res) {
		this.hero = hero;
		this.res = res;
	}
}
