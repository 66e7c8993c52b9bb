/*
 * Hero collection popup with three kinds of view: all heroes, per-grade tabs and named
 * collections. GetContents receives the list response as its seed. SetWikies splits it into
 * per-grade collected and full card lists and fills the collection list grid. SetContents then
 * wires the grade tabs and opens the total view. Choosing the total button, a grade tab or a
 * collection cell moves curTrans to that control's height, switches obj_swtich between "hero_view"
 * and "collection_view", and copies a title and progress into the cover area.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UIWindow))]
public class HeroCollectionPopup : PopupBase {
	public GradeTab[]					gradeTabs;
	public valvanor.ngui.UIGridLayout		collectionGrid;
	public GameObject					gradeScroll;
	public UIButton						totalBtn;
	public valvanor.ngui.UIGridLayout		heroGrid;
	public valvanor.scene.ObjSwitch		obj_swtich;

	public CollectionView				collectionView;

	public Transform					curTrans;

	public GameObject					coverStar;
	public GameObject					coverLeftWrap;
	public GameObject					coverRightWrap;
	public UILabel						coverLabel;
	public GameObject					coverNmark;
	public UIProgressBar				coverProgress;

	MsgHeroWiki[]						wikies;
	MsgHeroWiki[]						wikies_all;
	GradeTab 							currentTab;

	MsgHeroWikiCollection[]				collections;

	UIButton 							currentBtn;

	protected override void Init (UIWindow window) {
	}

	protected override void PreOpen () {
	}

	protected override void PreClose () {
	}

	protected override void PostOpen () {
	}

	protected override void PostClose () {
	}

	protected override void SetContentsLazy () {

	}

	protected override void OnFocusImpl (bool focus, object triggerObj) {
	}

	protected override void GetContents (object seed, System.Action callback) {
		top_info = new TopMenuInfo (Message.Get ("2924"));
		SetWikies (seed as MsgHeroWikilist2Response);
		callback.Call ();
	}

	protected override void SetContents () {
		if (totalBtn != null) {
			UIButtonEx.SetCallback (totalBtn, OnTotalBtn);
		}

		currentTab = null;

		// Grade values start at 1, so subtracting one gives the array index. The loop stops at the
		// first grade whose value exceeds the max grade's value; with a max of 5, grade 5 maps to
		// index 4 and grade 6 breaks.
		foreach(HeroGrade grade in EnumClass<HeroGrade>.Values) {
			int gradeVal = grade.grade;
			gradeVal -= 1;
			if(gradeVal >= HeroGrade.GetMaxGrade().grade) {
				break;
			}

			// wikies and wikies_all are indexed by grade minus one and are filled in SetWikies,
			// which must run first.
			MsgHeroWiki collected = wikies[gradeVal];
			MsgHeroWiki all = wikies_all[gradeVal];
			GradeTabData dt = new GradeTabData (collected, all);
			gradeTabs [gradeVal].SetData (dt);
			gradeTabs[gradeVal].tabCallback = OnGradeTab;
		} 

		coverLabel.SetActiveEx (true);
		coverProgress.SetActiveEx (true);

		// The total view is opened by default each time the contents are set.
		OnTotalBtn ();
	}

	public static void Open (MsgHeroWikilist2Response res, System.Action<HeroCollectionPopup> callback=null) {
		PopupManager.Open<HeroCollectionPopup> (res, callback: callback);
	}

	public void SetWikies (MsgHeroWikilist2Response res) {
		// Slot i receives the entry whose Wiki_id matches grade i+1, and there are as many slots
		// as entries returned. If no entry matches, the slot keeps an empty new MsgHeroWiki. If
		// several match, the last one wins.
		wikies = new MsgHeroWiki[res.Collect_wikies.Count];

		for(int i = 0; i < wikies.Length; i++) {
			wikies [i] = new MsgHeroWiki ();

			foreach(MsgHeroWiki elem in res.Collect_wikies) {

				if(CheckWikiGrade(elem.Wiki_id, (i+1)) == true) {
					wikies[i].Card_ids = elem.Card_ids;
					wikies[i].Wiki_id = elem.Wiki_id;
				}
			}
		}

		wikies_all = new MsgHeroWiki[res.Achieve_wikies.Count];
		for(int i = 0; i < wikies_all.Length; i++) {

			wikies_all[i] = new MsgHeroWiki ();
			foreach(MsgHeroWiki elem in res.Achieve_wikies) {

				if(CheckWikiGrade(elem.Wiki_id, (i+1)) == true) {
					wikies_all[i].Card_ids = elem.Card_ids;
					wikies_all[i].Wiki_id = elem.Wiki_id;
				}
			}
		}

		List<CollectionListCellData> colList = new List<CollectionListCellData> ();

		collections = new MsgHeroWikiCollection[res.Collections.Count];
		for(int i = 0; i < collections.Length; i++) {
			// Each collection is copied field by field into a new object. The list cell data holds
			// that copy, which CollectionView later updates when a reward is claimed.
			collections [i] = new MsgHeroWikiCollection ();
			collections [i].Card_ids = res.Collections [i].Card_ids;
			collections [i].Collection_id = res.Collections [i].Collection_id;
			collections [i].Name = res.Collections [i].Name;
			collections [i].Rewards = res.Collections [i].Rewards;
			collections [i].Is_rewarded = res.Collections [i].Is_rewarded;
			collections [i].Card_names = res.Collections [i].Card_names;

			CollectionListCellData data = new CollectionListCellData();
			data.collectionInfo = collections [i];
			// This needs wikies to be filled already, which is why the collected lists are built
			// before the collections.
			data.collectedHeroes = GetCollectedHeroes (collections [i]);

			colList.Add (data);
		}

		collectionGrid.SetModel (this, colList);
	}

	/// <summary>
	/// Scans every grade's collected ids and keeps those that belong to the collection. It returns
	/// early once the kept count equals the collection's card count; for example, with 3 ids it
	/// stops at the third match.
	/// </summary>
	public List<string> GetCollectedHeroes (MsgHeroWikiCollection collection) {
		List<string> list = new List<string> ();

		for(int i = 0; i < wikies.Length; i++) {
			foreach(string id in wikies[i].Card_ids) {

				if(collection.Card_ids.Contains(id)) {
					list.Add (id);
					if(list.Count == collection.Card_ids.Count) {
						return list;
					}
				}
			}
		}

		return list;
	}

	/// <summary>
	/// Grades 1 to 4 map to their own ids. Every other grade, including 0 and anything above 4, is
	/// compared with the legend id.
	/// </summary>
	private bool CheckWikiGrade (string wiki_id, int grade) {
		if(grade == 1) {
			return wiki_id.Equals ("PICTORIAL_NORMAL");
		} else if (grade == 2) {
			return wiki_id.Equals ("PICTORIAL_RARE");
		} else if (grade == 3) {
			return wiki_id.Equals ("PICTORIAL_SPECIAL");
		} else if (grade == 4) {
			return wiki_id.Equals ("PICTORIAL_EPIC");
		} else {
			return wiki_id.Equals ("PICTORIAL_LEGEND");
		} 
	}

	/// <summary>
	/// True while the last view shown was a hero view (total or grade). OnCollectionTab reads it to
	/// choose between Init and Refresh.
	/// </summary>
	bool isCurrentGrade = true;
	public void OnGradeTab (GradeTab tab) {
		if (tab == null || tab.data == null) {
			return;
		}

		tab.SetInfo ();

		currentBtn = tab.tabBtn;
		SetCurTrans (currentBtn.transform);

		coverStar.SetActiveEx(true);
		coverLeftWrap.SetActiveEx (true);
		coverRightWrap.SetActiveEx (true);
		coverNmark.SetActiveEx (false);
		coverProgress.SetActiveEx (true);

		coverProgress.value = tab.progressBar.value;
		coverLabel.text = tab.title.text;

		isCurrentGrade = true;

		obj_swtich.Set("hero_view");
	}

	public void OnCollectionTab (CollectionListCell cell) {
		if (cell == null) {
			return;
		}

		// The first collection picked after a hero view initialises CollectionView and switches to
		// it. Later picks only refresh it, because that view is already showing.
		if (isCurrentGrade == true) {
			currentBtn = cell.button;
			SetCurTrans (cell.transform, true);
			isCurrentGrade = false;

			collectionView.Init (new CollectionViewData(this, cell));

			obj_swtich.Set("collection_view");
		} else {
			currentBtn = cell.button;
			SetCurTrans (cell.transform, true);

			collectionView.Refresh (new CollectionViewData(this, cell));
		}

		coverStar.SetActiveEx(false);
		coverLeftWrap.SetActiveEx (false);
		coverRightWrap.SetActiveEx (false);
		coverNmark.SetActiveEx (cell.isNmarkEnabled);

		coverProgress.SetActiveEx (true);

		coverProgress.value = cell.collectionRate.value;
		coverLabel.text = cell.title.text;
	}

	/// <summary>
	/// Also called from SetContents, so the cover area and the hero grid always start in the total
	/// state.
	/// </summary>
	public void OnTotalBtn () {
		currentBtn = totalBtn;
		SetCurTrans (currentBtn.transform);

		isCurrentGrade = true;

		coverStar.SetActiveEx(false);
		coverLeftWrap.SetActiveEx (true);
		coverRightWrap.SetActiveEx (true);
		coverNmark.SetActiveEx (false);

		coverProgress.SetActiveEx(false);

		coverLabel.text = Message.Get("1105");

		SetTotalHeroView ();

		obj_swtich.Set("hero_view");
	}

	/// <summary>
	/// Gathers every collected id across grades, then lists every card from every grade, marked by
	/// whether its id is in that gathered list.
	/// </summary>
	private void SetTotalHeroView () {
		List<string> collectedTotal = new List<string> ();
		for(int i = 0; i < wikies.Length; i++) {
			foreach(string id in wikies[i].Card_ids) {
				collectedTotal.Add(id);
			}
		}

		List<CollectionCellData> list = new List<CollectionCellData> ();

		for(int i = 0; i < wikies_all.Length; i++) {
			foreach(string id in wikies_all[i].Card_ids) {
				CollectionCellData data = new CollectionCellData();
				data.cardId = id;

				if(collectedTotal.IsNotEmpty() == true) {
					data.isCollect = collectedTotal.Contains(id);
				}

				list.Add (data);
			}
		}

		heroGrid.ResetPosition ();
		heroGrid.SetModel (this, list);
	}

	/// <summary>
	/// For collection cells, 293 is subtracted from the cell's local y before it is applied to
	/// curTrans. Tab and total buttons use their y unchanged.
	/// </summary>
	private void SetCurTrans (Transform transform, bool isCollection=false) {
		if (isCollection) {
			curTrans.SetLocalPositionY (transform.localPosition.y - 293);
		} else {
			curTrans.SetLocalPositionY (transform.localPosition.y);
		}
	}

	public override TopMenu.UI_MODE GetUiMode () {
		return TopMenu.UI_MODE.TAB_POPUP_RES;
	}
}
