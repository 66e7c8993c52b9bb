/*
 * Lets the player pick a party of heroes and send it exploring a field. GetContents loads the hero
 * list, and SetContents loads the ship skeleton. Its callback SetHeroes builds the grid, reads the
 * field's recommended might and preselects a saved deck or the first heroes. Each toggle then
 * updates the ship's hero skeletons, the count label and the difficulty text. The explore button
 * sends analytics and fetches supporters, then may show a supporter or low-might popup. Finally
 * EnterField sets the party, tweens the ship away and loads the explore scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;
using DaikonForge.Tween;
using UnityEngine;
using valvanor.ngui;

public class PartySelectPopup : PopupBase
{
	/// <summary>
	/// Used for the click callback, for hiding the button when nothing is selected, and by IsOk to
	/// tell whether the popup closed through it.
	/// </summary>
	private const string EXPLORE_BUTTON = "explore_btn";
	public HeroPartyView partyView;
	public SpineView ship;
	
	public SyncPosition syncBody;
	/// <summary>
	/// Captured once in Init so that SetHeroes can move the body back before attaching it to each
	/// newly loaded ship.
	/// </summary>
	private Vector3 syncBodyPos;
	
	public UILabel count;
	public Animation windowAnim;
	public HeroSelectView selectView;
	public HeroDetailView detailView;
	/// <summary>
	/// Last hero toggled on; cleared on deselect and on every open.
	/// </summary>
	public MsgHero now_click_hero;
	public UILabel recomMight;
	
	public HeroMightView mightView;
	
	public UILabel difficulty;
	
	public Vector3 shipDefaultPos;
	
	/// <summary>
	/// Hero id to the skeleton placed for that hero in partyView; ShippingHero compares it with the
	/// current selection.
	/// </summary>
	private Dictionary<string, HeroSkeletonView> skelMap = new Dictionary<string, HeroSkeletonView>();
	
	/// <summary>
	/// Smaller of the requested cap and the number of listed heroes, set in SetHeroes.
	/// </summary>
	private int selectMax;
	private MsgField field;
	
	protected override void Init(UIWindow window)
	{
		window.SetCallback(EXPLORE_BUTTON, OnPartySelected);
		selectView.SetSorter(HeroSelectView.GetSortItems(true, HeroSortType.Atk, HeroSortType.Hp, HeroSortType.Might));
		selectView.SetSorterCallback(OnSortter);
		
		syncBodyPos = syncBody.transform.position;
		RegisterEvent("hero.changed", OnHeroChanged);
	}
	
	protected override void PreOpen()
	{
		EventComponent.SendEvent("blur.changed", false);
		now_click_hero = null;
	}
	
	protected override void PreClose()
	{
	}
	
	protected override void PostOpen()
	{
	}
	
	PartySelectPopupData data;
	/// <summary>
	/// When the cached hero list is invalid, the heroes come from a fresh network index and
	/// data.heroes is ignored.
	/// </summary>
	protected override void GetContents(object seed, Action callback)
	{
		this.top_info = new TopMenuInfo(Message.Get("HERO_PARTY_TEXT"), null, "tooltip_party");
		
		data = seed as PartySelectPopupData;
		if (Net.Instance.IsHeroesInvalid()) {
			Net.Instance.GetHeroIndex(false, (MsgHeroIndexResponse res) => {
				selectView.heroes = Net.Instance.GetHeroes();
				callback.Call();
			}, null);
		} else {
			selectView.heroes = data.heroes;
			callback.Call();
		}
	}
	
	protected override void SetContents()
	{
		mightView.SetActiveEx(true);
		
		skelMap.Clear();
		windowAnim.gameObject.SetActive(true);
		
		ship.SetActiveEx(true);
		ship.LoadBattleShip(SetHeroes);
	}
	
	protected override void SetContentsLazy()
	{
		
	}
	
	// 후원한 용병 id를 전달 받음.
	public void SetSupporter(MsgHero h)
	{
		// Recomputes might from the selected heroes plus the supporter; passing null leaves only
		// the selected heroes.
		mightView.SetHeroes(GetSelectedHeroes());
		if (h != null) {
			mightView.AddHero(h);
		}
		
		set_cal_might();
	}
	
	/// <summary>
	/// Runs as the ship-loaded callback, so it repeats for every SetContents call.
	/// </summary>
	private void SetHeroes(SkeletonAnimation shipSkel) {
		// 배위치 초기화
		ship.transform.localPosition = shipDefaultPos;
		// syncbody 초기화
		syncBody.SetSyncTarget(null);
		// The body is detached first, moved to the position captured in Init, then attached to the
		// bone named "body" found breadth-first in the new ship skeleton.
		syncBody.transform.position = syncBodyPos;
		syncBody.SetSyncTarget(shipSkel.transform.BreadthFirstSearch("body"));	
		
		List<HeroSelectCellData> list = selectView.heroes.ConvertAll(h => new HeroSelectCellData(h, PartySelectableFilter));
		UIGridModel model = new UIGridModel(selectView, list, true, 6);
		selectView.SetHeroGrid(model, PartySelectableFilter);
		field = Net.Instance.GetField(data.fieldId).Field;
		// -1 marks an unknown recommended might: the label shows "???" and the difficulty text is
		// hidden.
		if (field.Recommended_might == -1) {
			UILabelEx.SetText(recomMight, "???");
			difficulty.SetActiveEx(false);
		} else {
			difficulty.SetActiveEx(true);
			UILabelEx.SetNumber(recomMight, field.Recommended_might);
		}
		mightView.ResetMight(field.Recommended_might);
		
		set_cal_might();
		
		// E.g. a requested cap of 4 with only 3 heroes listed gives 3.
		selectMax = (data.selectMax < list.Count) ? data.selectMax : list.Count;
		selectView.selectCallback = OnHeroSelected;
		
		bool pre_set = false;
		// The saved deck is used only when deck saving is unlocked. If applying it fails, the
		// first heroes are selected instead.
		if (Net.Instance.IsUnlocked("deck_save") == true) {
			pre_set = true;
		}
		
		List<MsgHero> pre_invite_data = AttackPopup.GetDeckInfo(AttackPopup.DECK.E_DECK_PARTYSELECT, selectView.GetAllMsgHeroes());
		if (pre_set == true && pre_invite_data != null) {
			bool res = selectView.SelectHeroes(pre_invite_data);
			if (!res) {
				selectView.SelectFirstHeroes(selectMax);
			}			
		} else {
			selectView.SelectFirstHeroes(selectMax);	
		}
	}
	
	protected override void PostClose()
	{
		selectView.Clear();
		partyView.Release();
		EventComponent.SendEvent("blur.changed", true);
	}
	
	public static void Open(PartySelectPopupData data, Action<PartySelectPopup> callback = null) {
		PopupManager.Open<PartySelectPopup>(data, callback);
	}
	
	public static void Open(string titleKey, int selectMax, IEnumerable<MsgHero> heroes, string fieldId, Action<PartySelectPopup> callback = null) {
		Open(new PartySelectPopupData(titleKey, selectMax, heroes, fieldId), callback);
	}
	
	public void OnHeroChanged() {
		var heroes = Net.Instance.GetHeroes();
		// Swaps each cell's hero for the fresh object with the same id. Heroes no longer found
		// keep their old object.
		selectView.heroGrid.GetModel().ForEach((i, j, c) => { 
			HeroSelectCellData hc = (HeroSelectCellData)c;
			if(hc.hero != null){
				MsgHero hero = heroes.GetHero(hc.hero.Id);
				if(hero != null){
					hc.hero = hero;
				}
			}
			return true;
		});
		selectView.heroGrid.RefreshContents();
	}
	
	public void OnHeroSelected(HeroSelectCell cell)
	{
		var cells = selectView.GetSelectedHeroes();
		
		// A selected cell is toggled off. Otherwise, when the party is full, the last selected
		// cell is dropped first, e.g. with selectMax 3 and 3 selected, the count stays 3.
		if (cell.toggle.value) {
			cell.toggle.value = false;
			now_click_hero = null;
		} else {
			if (cells.Count >= selectMax) {
				int index = cells.Count - 1;
				cells[index].toggle.value = false;
			}
			
			cell.toggle.value = true;
			now_click_hero = cell.Hero;
		}
		
		// Read again because the toggles above changed the selection.
		cells = selectView.GetSelectedHeroes();
		ShippingHero(cells);
		
		var selectedHeroes = GetSelectedHeroes();
		int count = selectedHeroes.Count;
		
		UILabelEx.SetText(this.count, "{0} / {1}", count, selectMax);
		GetButton(EXPLORE_BUTTON).gameObject.SetActive(count > 0);
		
		mightView.SetHeroes(selectedHeroes);
		set_cal_might();
	}
	
	private List<MsgHero> GetSelectedHeroes()
	{
		var selectCells = selectView.GetSelectedHeroes();
		return selectCells.ConvertAll(c => c.Hero);
	}
	
	/// <summary>
	/// Syncs placed skeletons with the selection as a set difference. With placed {a, b} and
	/// selected {b, c}, a is released, c goes into an empty party slot, and b is left untouched.
	/// </summary>
	private void ShippingHero(List<HeroSelectCell> heroes) {
		HashSet<string> addId = new HashSet<string>();
		foreach(HeroSelectCell c in heroes) {
			if (c.Hero != null) {
				addId.Add(c.Hero.Id);
			}
		}
		
		HashSet<string> remainId = new HashSet<string>(skelMap.Keys);
		HashSet<string> interSect = new HashSet<string>(remainId);
		interSect.IntersectWith(addId);
		remainId.RemoveAll(interSect);
		addId.RemoveAll(interSect);
		
		foreach(string id in remainId) {
			HeroSkeletonView skelView = skelMap.Get(id);
			if (skelView != null) {
				skelView.Release();
				skelMap.Remove(id);
			} else {
				log.Error("No way");
			}
		}
		
		foreach(string id in addId)
		{
			// Each id came from this list, so Find returns a cell.
			string cardId = heroes.Find(c => c.Hero.Id == id).Hero.Card_id;
			int index = partyView.GetEmptyIndex();
			partyView.SetHero(cardId, index);
			skelMap[id] = partyView.GetSkelView(index);
		}
	}
	
	private void set_cal_might() {
		// Compares in integers against a band of Might_calc percent around the recommendation.
		// With Recommended_might 1000 and Might_calc 10, party might of 1100 or more gives 8051,
		// below 900 gives 8053, and anything between gives 8052.
		if (field.Recommended_might * (100 + field.Might_calc) <= mightView.GetPartyMight() * 100) {
			UILabelEx.SetText(difficulty, Message.Get("8051"));
		} else if (field.Recommended_might * (100 - field.Might_calc) > mightView.GetPartyMight() * 100) {
			UILabelEx.SetText(difficulty, Message.Get("8053"));
		} else {
			UILabelEx.SetText(difficulty, Message.Get("8052"));
		}
	}
	
	internal bool IsOk() {
		return GetClickedButton() == EXPLORE_BUTTON;
	}
	
	internal void OnClose ()
	{
		ship.SetActiveEx(false);
		Close();
	}
	
	private void OnPartySelected()
	{
		// An empty selection only shows a notice.
		var ids = selectView.GetSelectedHeroes().ConvertAll(cell => cell.Hero.Id);
		if (ids.IsNotEmpty()) {
			MsgLandSetpartyRequest req = new MsgLandSetpartyRequest();
			req.Field_id = ExploreScene.fieldId;
			req.Hero_ids = ids;
			
			// A copy, so the keys added below do not change the dictionary returned by
			// setAndGetSwayParam.
			Dictionary<string, string> parameters = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
			parameters.Add("id", ExploreScene.fieldId);
			parameters.Add("category", "explore");
			
			// The analytics purpose comes from matching the field id against the map's main-quest
			// and mission field ids; anything else counts as farming.
			Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), delegate(MsgLandIndex2Response map) {
				if (ExploreScene.fieldId == map.Main_quest_field_id) {
					parameters.Add("purpose", "mainquest");
				} else if (ExploreScene.fieldId == map.Mission_field_id) {
					parameters.Add("purpose", "requestquest");
				} else {
					parameters.Add("purpose", "farming");
				}
			
				Sway.trackEvent("stage_beg", parameters);
				
				try {
					// Numeric ids below 11 get a postback of the next stage, e.g. "7" gives "8". A
					// non-numeric id throws, is logged, and adds no postback.
					int stageId = Convert.ToInt32(ExploreScene.fieldId, 10);
					if (stageId < 11) {
						parameters.Add("postback", (stageId + 1).ToString());
					}
				} catch (Exception ex) {
					Debug.LogError("Error : " +ex.Message);
				}
			
				Sway.trackTimedEventBegin("stage_end", parameters, false);
			}, null);
			
			Net.Instance.GetComradeHeroes(ExploreScene.fieldId, delegate (MsgLandSupporterlistResponse res) {
				// The window animation stays hidden while a follow-up popup is open and comes back
				// on cancel.
				windowAnim.gameObject.SetActive(false);
				if (Net.Instance.IsUnlocked("supporter_popup")) {
					// The supporter popup opens only when unlocked and when there are supporters
					// or the lord has a family name. A supporter with a lord id is sent as LEGION,
					// one without as NPC, and no choice as NONE.
					if (res.Supporters.IsNotEmpty() || Net.Instance.GetLord().Family_name.IsNotEmpty()) {
						string title = string.Empty;
						SupporterSelectPopup.Open(new SupporterSelectPopupData(title, "desc", partyView, res.Supporters, this),
						                          (popup) => {
							if (popup.IsOk()) {
								MsgSupporter sup = popup.GetSelectedSupporter();
								if (sup != null) {
									req.Support_lord_id = sup.Lord_id != null ? sup.Lord_id : string.Empty;
									string legion = "LEGION";
									string npc = "NPC";
									req.Supporter_type = sup.Lord_id != null ? legion : npc;
								} else {
									req.Support_lord_id = string.Empty;
									req.Supporter_type = "NONE";
								}
								
								EnterField(req);
							} else {
								popup.Clear();
								windowAnim.gameObject.SetActive(true);
							}
						});
						// Skips the no-supporter path below.
						return;
					}
				}
				
				req.Support_lord_id = string.Empty;
				req.Supporter_type = "NONE";
				// Without a supporter, a confirmation is required when party might is below a
				// known recommendation.
				if (field.Recommended_might != -1 && field.Recommended_might > mightView.GetPartyMight()) {
					ConfirmPopup.OpenMessage("4961", Message.Get("2865") + "\n\n" + Message.Get("2866"), "OK", (p) => {
						if (p.IsOk()) {
							EnterField(req);
						} else {
							windowAnim.gameObject.SetActive(true);
						}
					});
				} else {
					EnterField(req);
				}
			}, null);
		} else {
			Notice.ShowNotice("1347");
		}
	}
	
	private void OnSortter() {
		
	}
	
	private void EnterField(MsgLandSetpartyRequest req) {
		// On success, the deck is saved if unlocked and the ship tweens to (1200, 100) over one
		// second. When the tween stops, the popup closes and the explore scene loads. On failure
		// the popup just closes.
		Net.Instance.EnterExplore(req, delegate(MsgLandSetpartyResponse res) {
			if (Net.Instance.IsUnlocked("deck_save") == true) {
				AttackPopup.SeveDack(AttackPopup.DECK.E_DECK_PARTYSELECT, selectView.GetSelectedMsgHeroes());
			}
			
			mightView.SetActiveEx(false);
			Singleton<AudioTable>.Instance.Play("explore.ship_leave");
			this.ship.transform.TweenMoveTo(new Vector3(1200, 100), true).SetDuration(1.0f).SetEasing(TweenEasingFunctions.GetFunction(EasingType.BackEaseOut)).Play().OnStopped(  (t) => 
           		 {
					OnClose();
					if (ExploreScene.fieldId.IsEmpty()) {
						// Reports an empty field id but still loads the scene.
						valvanor.log.Assert.Fail(this, ExploreScene.fieldId);
					}
				
					SceneLoader.Load("explore", true);
					
                });
		}, delegate(int result, string code, string msgCode) {
			Close();
		});
	}
	
	/// <summary>
	/// Adds to the default filter: a selectable hero already in a party is marked EXPEDITION and
	/// made unselectable.
	/// </summary>
	public static HeroCellStatus PartySelectableFilter(MsgHero hero)
	{
		HeroCellStatus status = HeroSelectView.DefaultSelectableFilter(hero);
		MsgParty party = Net.Instance.GetParty(hero.Id);
		if (status.selectable && party != null)
		{
			status.status = HeroStatus.EXPEDITION;
			status.message = Message.Get("1362");
			status.selectable = false;
		}
		return status;
	}
	
	/// <summary>
	/// The argument is cast to MsgHero, so any other type throws.
	/// </summary>
	public void AddPartyMight(object hero) {
		mightView.AddHero((MsgHero)hero);
		set_cal_might();
	}
	
	public void RemovePartyMight(object hero) {
		mightView.RemoveHero((MsgHero)hero);
		set_cal_might();
	}

	protected override void OnDepthChange ()
	{
	}
	
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}

	public override TopMenu.UI_MODE GetUiMode ()
	{
		return TopMenu.UI_MODE.BACK_BUTTON;
	}
}

/// <summary>
/// Seed passed to GetContents, carrying the selection cap, the candidate heroes and the field id
/// that SetHeroes looks up.
/// </summary>
public class PartySelectPopupData {
	public readonly string titleKey;
	public readonly int selectMax;
	
	public HeroComparer sorter;
	public IEnumerable<MsgHero> heroes;
	public string fieldId;
	

	public PartySelectPopupData(string titleKey,
	                              int selectMax,
	                              IEnumerable<MsgHero> heroes,
	                              string fieldId) {
		this.titleKey = titleKey;
		this.selectMax = selectMax;
		this.heroes = heroes;
		this.fieldId = fieldId;
	}
}
