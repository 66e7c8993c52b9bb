/*
 * Viewer that loads a hero skeleton typed into an input field and lists its animations in a
 * dropdown. Start fetches a name table from the CDN and indexes its rows by localized name. Each
 * input change resolves the text to a skeleton id and loads that skeleton.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Spine;
using valvanor.asset;
using asset.ex;
using valvanor.util;
using valvanor.ngui;

public class VillainViewer: MonoBehaviour {
	public HeroSkeletonView skel;
	public UIInput input;
	public DropDown aniDropdown;

	private class HeroName {
		[SpreadSheetColumn("A")] public string id;
		[SpreadSheetColumn("B")] public string lexicon;
	}

	Dictionary<string, HeroName> indexer;

	void Start() {
		EditorAssetLoaderEx.SetEditorCdn();
		EventDelegate.Add(input.onChange, ChangeVillain);
		Cdn.Cache.GetBytes("res/table/lex/hero_name.csv", delegate(byte[] b) {
			SpreadSheet ss = new SpreadSheet(b);
			ss.allowNullRow = true;
			ss.trimSpace = true;
			var list = ss.GetRows<HeroName>(1, -1);
			indexer = list.ToDictionary(r => Message.Get(r.lexicon));
		});
	}

	void ChangeVillain() {
		// The text counts as an id if the skill table has a row for its lowercase form; otherwise
		// it is looked up as a localized name. indexer stays null until the table download
		// finishes.
		BattleHeroSkill skill = Singleton<BattleHeroSkillTable>.Inst.GetRow(input.value.ToLower());
		string id = null;
		if (skill != null) {
			id = input.value.ToLower();
		} else {
			var name = indexer.Get(input.value);
			if (name != null) {
				id = name.id.ToLower();
			}
		}
		if (id != null) {
			skel.Load(id, false, delegate(HeroSkeleton s) {
				if (s != null) {
					var list = s.GetSkel().Skeleton.Data.animations.ConvertAll(a => new DropDownCellData(a.name, a));
					aniDropdown.Init(list.Items, SelectAnim);
				}
			});
		}
	}

	void SelectAnim(DropDownCellData d) {
		skel.PlayClip(d.title, true);
	}
}
