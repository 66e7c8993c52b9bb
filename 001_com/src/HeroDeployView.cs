/*
 * Shows a row of hero deployment slots and keeps them in step with a select view, an optional
 * enemy view and total labels. Each Init variant stops and clears the shared Sequence, empties or
 * prepares the slots, queues one load step per living hero, and sets isLoaded when the sequence
 * finishes. Slot clicks go either to SelectSlot, which toggles heroes in and out, or to
 * SelectSlotCustom, which forwards to the caller's callback. Each placed hero is compared with the
 * enemy at the same index to mark a Good, Bad or Soso matchup. After changes, UpdateTotal
 * recomputes attack, HP and might, moves the selection arrow and refreshes info icons here and on
 * enemyView.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using valvanor.anim;
using valvanor.log;
using valvanor.ngui;
using UnityEngine;
using UnityEngine.Serialization;

public class HeroDeployView : MonoBehaviour {
    public static readonly Loggerx log = LogManager.GetLogger(typeof(HeroDeployView));	
	public HeroDeploySlot[] heroSlots;
	public UILabel totalAtk;
	public UILabel totalHp;
	/// <summary>
	/// Default label color, taken from totalAtk in Awake and put back on totalHp whenever total HP
	/// is not below total max HP.
	/// </summary>
	private Color hpColor;
	[FormerlySerializedAs("selectCallback")]
	public DeploySelectView selectView;
	public bool readOnly;
	public bool clearMode = false;
	public HeroDeployView enemyView;
	/// <summary>
	/// Number of active slots, 5 by default from Awake; most loops index heroSlots up to this
	/// value, so it must not exceed the array length.
	/// </summary>
	private int maxSelectionCount;
	/// <summary>
	/// Opponents matched to slots by index; SetHero and the Good/Bad methods compare slot i with
	/// enemies[i].
	/// </summary>
	private IList<MsgHero> enemies;
	public HeroMightView might_view;
	public bool isHpMax = false;
	/// <summary>
	/// Load steps for the current Init; every Init stops and clears it before queuing new steps.
	/// </summary>
	private Sequence seq = new Sequence(true);
	/// <summary>
	/// Slot that receives the next hero added through ToggleSelection and that the arrow points to.
	/// </summary>
	private int selIndex;
	/// <summary>
	/// False while an Init sequence or a ToggleSelection load is still pending.
	/// </summary>
	private bool isLoaded = false;
	private Action<HeroDeploySlot> eachLoadCallback;
	private Action<HeroDeploySlot> heroCallback;
	private Action dragCallback;
	public GameObject panelArrow;
	public GameObject particle_effect;
	public GameObject particle_effect2;
	[HideInInspector]
	public bool realHp = false;
	
	void Awake() {
		// Read before the labels are cleared so the original color is kept.
		hpColor = totalAtk.color;
		totalAtk.SetText(null);
		totalHp.SetText(null);
		maxSelectionCount = 5;
	}
	void OnEnable() {
		realHp = false;
	}

	/// <summary>
	/// Shows the first mac_cnt slots and hides the rest without changing their heroes; with 5 slots
	/// and mac_cnt 3, slots 0-2 show and 3-4 hide.
	/// </summary>
	public void SetBattleHeroMax(int mac_cnt) {
		maxSelectionCount = mac_cnt;
		int i = 0;
		foreach (HeroDeploySlot item in heroSlots) {
			if(i < maxSelectionCount) {
				item.SetActiveEx(true);
			} else {
				item.SetActiveEx(false);
			}
			i++;
		}
	}

	/// <summary>
	/// Fills slots by position: a non-null hero with HP above zero is queued for an asynchronous
	/// skeleton load, and any other position is emptied at once.
	/// </summary>
	public void Init(IList<MsgHero> myHeroes, IList<MsgHero> opponents, int maxSelectionCount, Action<HeroDeploySlot> selectCallback = null, Action loadCallback = null) {
		List<MsgHero> allies = new List<MsgHero>(myHeroes);
		enemies = opponents;
		heroCallback = selectCallback;
		isLoaded = false;
		seq.Stop();
		seq.ClearSequence();
		this.maxSelectionCount = maxSelectionCount;

		for (int i=0; i<maxSelectionCount; i++) {
			// A per-iteration copy, because the deferred delegate would otherwise read the shared
			// loop variable after the loop has ended.
			int i2 = i;
			heroSlots[i2].veryFirst = true;
			heroSlots[i2].uiSwitch.ResetSwitch();
			heroSlots[i2].uiSwitch.Apply();
			heroSlots[i2].dragSwitch.ResetSwitch();
			heroSlots[i2].dragSwitch.Apply();
			heroSlots[i2].SetSelectCallback(SelectSlot);
			if(i < allies.Count && allies[i2] != null && MsgHeroEx.GetHp(allies[i2], realHp) > 0) {
				// The step finishes only when SetHero's load callback fires, so the skeletons load
				// one after another.
				seq.Add(delegate(Action c) { 
					SetHero(i2, allies[i2], delegate(HeroSkeleton s) { c(); });
				});
			} else {
				SetHero(i2, null);
			}
		}
  		// Queued after every hero step, so the select view receives the final slot contents.
  		if(selectView != null) {
			seq.Add(delegate() {
				selectView.SelectHeroes(GetHeroes());
			});
		}
		seq.Play(delegate() {
			isLoaded = true;
			loadCallback.Call();
		});
		this.Select(0);

		// veryFirst is cleared on every slot, including slots beyond maxSelectionCount.
		foreach (HeroDeploySlot item in heroSlots) {
			item.veryFirst = false;
		}
		
	}

	/// <summary>
	/// Places heroes by saved preferences. Each PrefId.MY_HEROS entry holds a hero id, and the hero
	/// with that id in myHeroes goes into the slot of the same index. For example, if entry 2
	/// stores the id of allies[4] and that hero has HP above zero, slot 2 loads allies[4].
	/// </summary>
	public void Init(IList<MsgHero> myHeroes, IList<MsgHero> opponents, int maxSelectionCount, string mode, Action<HeroDeploySlot> selectCallback = null, Action loadCallback = null)
	{
		List<MsgHero> allies = new List<MsgHero>(myHeroes);
		enemies = opponents;
		heroCallback = selectCallback;
		isLoaded = false;
		seq.Stop();
		seq.ClearSequence();
		this.maxSelectionCount = maxSelectionCount;
		
		// Runs over every preference entry; SetHero logs and returns for indices at or above
		// maxSelectionCount.
		for (int i=0; i<PrefId.MY_HEROS.GetCount();i++) {
			bool check = false;
			int i2 = i;

			if ((string)config.ex.GamePrefs.GetString(PrefId.MY_HEROS[i], "None") != "None")
			{
				for(int j = 0; j < allies.Count; j ++)
				{
					if(allies[j] != null)
					{
						if(allies[j].Id == (string)config.ex.GamePrefs.GetString(PrefId.MY_HEROS[i], "None"))
						{
							int j2 = j;
							if (allies[j2] != null && MsgHeroEx.GetHp(allies[j2], realHp) > 0)
							{
								heroSlots[i2].veryFirst = true;
								heroSlots[i2].SetSelectCallback(SelectSlot);
								check = true;
								seq.Add(delegate (Action c) {
									SetHero(i2, allies[j2], delegate(HeroSkeleton s) { c(); });
								});
							}
							else
							{
								SetHero(i2, null);
							}
							// Only the first hero with a matching id is used.
							break;
						}
					}
				}
			}

			// Also empties the slot when the stored id is "None" or no hero in the list has it.
			if (check == false)
			{
				SetHero(i2, null);
			}
		}
		// The loop above wires clicks only on matched slots, so this wires every active slot,
		// including empty ones.
		for (int i = 0; i < maxSelectionCount; i++) {
			heroSlots[i].SetSelectCallback(SelectSlot);
		}
		if(selectView != null) {
			seq.Add(delegate() {
				selectView.SelectHeroes(GetHeroes());
			});
		}
		seq.Play(delegate () {
			isLoaded = true;
			loadCallback.Call();
		});
		this.Select(0);
		
		foreach (HeroDeploySlot item in heroSlots)
		{
			item.veryFirst = false;
		}
		
	}
	
	/// <summary>
	/// Empties the active slots, then queues heroes[i] for slot slotNo[i] for the first
	/// maxSelectionCount entries. For example, heroes [A, B] with slotNo [3, 0] put A in slot 3 and
	/// B in slot 0. Clicks go to the caller's callback through SelectSlotCustom.
	/// </summary>
	public void InitCustom(IList<MsgHero> heroes, IList<int> slotNo, IList<MsgHero> opHeroes = null, int maxSelectionCount = 5, Action<HeroDeploySlot> callback = null, Action loadCallback = null) {
		this.heroCallback = callback;
		this.clearMode = true;
		isLoaded = false;
		seq.Stop();
		seq.ClearSequence();
		this.enemies = opHeroes;
		this.maxSelectionCount = maxSelectionCount;

		for (int i = 0; i < maxSelectionCount; i++) {
			SetHero(i, null);
			heroSlots[i].veryFirst = true;
			heroSlots[i].SetSelectCallback (SelectSlotCustom);
		}
		
		for (int i=0; i<heroes.Count;i++) {
			if(i < this.maxSelectionCount) {
				int slot = slotNo.Get (i);
				int set_num = i;
				seq.Add(delegate(Action c) { 
					SetHero(slot, heroes[set_num], delegate(HeroSkeleton s) { c(); });
				});
			}
		}
		// Unlike Init, slot 0 is selected before the sequence starts playing.
		Select(0);
		seq.Play(delegate() {
			isLoaded = true;
			loadCallback.Call();
		});

		foreach (HeroDeploySlot item in heroSlots) {
			item.veryFirst = false;
		}
	}

	/// <summary>
	/// Same layout as InitCustom, but clicks go to SelectSlot, so tapping a slot toggles its hero
	/// as in Init.
	/// </summary>
	public void InitCustomForAutoDeploy(IList<MsgHero> heroes, IList<int> slotNo, IList<MsgHero> opHeroes, int maxSelectionCount, Action<HeroDeploySlot> callback, Action loadCallback) {
		this.heroCallback = callback;
		this.clearMode = true;
		isLoaded = false;
		seq.Stop();
		seq.ClearSequence();
		this.enemies = opHeroes;
		this.maxSelectionCount = maxSelectionCount;

		for (int i = 0; i < maxSelectionCount; i++) {
			SetHero(i, null);
			heroSlots[i].veryFirst = true;
			heroSlots[i].SetSelectCallback (SelectSlot);
		}
		
		for (int i=0; i<heroes.Count;i++) {
			if(i < this.maxSelectionCount) {
				int slot = slotNo.Get (i);
				int set_num = i;
				seq.Add(delegate(Action c) { 
					SetHero(slot, heroes[set_num], delegate(HeroSkeleton s) { c(); });
				});
			}
		}
		Select(0);
		seq.Play(delegate() {
			isLoaded = true;
			loadCallback.Call();
		});

		foreach (HeroDeploySlot item in heroSlots) {
			item.veryFirst = false;
		}
	}
	
	/// <summary>
	/// Sends clicks on the active slots to the given callback instead of the built-in toggle.
	/// </summary>
	public void SetSelectCallback(Action<HeroDeploySlot> callback) {
		this.heroCallback = callback;
		for (int i = 0; i < maxSelectionCount; i++) {
			heroSlots[i].SetSelectCallback (SelectSlotCustom);
		}
	}
	
	[Obsolete]
	internal void SelectHero(HeroThumbnailCell cell) {
		ToggleSelection(cell.GetHero());
		if (cell.IsSelected()) {
			SelectNextEmptySlot();
		}
	}

	//--------------------------------------------------------------------------	
	//	extensions
	//--------------------------------------------------------------------------	
	public void Init2(IList<MsgHero> heroes, IList<MsgHero> opponents, string mode, Action loadCallback=null) {
		// "PVE" uses the preference-based layout; any other mode places heroes by position. Both
		// keep the current maxSelectionCount.
		if(mode == "PVE") {
			this.Init(heroes, opponents, maxSelectionCount, mode, null, loadCallback);
		} else {
			this.Init(heroes, opponents, maxSelectionCount, null, loadCallback);
		}
		
	}
	public void Init(IList<MsgHero> heroes, IList<MsgHero> opponents, Action loadCallback=null) {
		this.Init(heroes, opponents, maxSelectionCount, null, loadCallback);
	}	
	
	/// <summary>
	/// Kept across Init calls until replaced.
	/// </summary>
	public void SetEachLoadCallback(Action<HeroDeploySlot> eachLoadCallback) {
		this.eachLoadCallback = eachLoadCallback;
	}
	//--------------------------------------------------------------------------	
	//	method
	//--------------------------------------------------------------------------	

	private void SetHero(int i, [CanBeNull] MsgHero hero, Action<HeroSkeleton> loadCallback = null) {
		// Index is checked against the active count, not against the array length.
		if (i < 0 || i >= maxSelectionCount) {
			log.Error(this, "Index Out Of Range. {0}", i);
			return;
		}
		
		HeroDeploySlot.DeploySlotStatus isGoodBad = HeroDeploySlot.DeploySlotStatus.Soso;
		// Good when the hero is effective against the enemy at the same index, Bad when that enemy
		// is effective against the hero, otherwise Soso. The hero is checked first, so if each is
		// effective against the other the result is Good. A missing or dead enemy leaves Soso.
		MsgHero enemy = (enemies.IsNotEmpty ()&&enemies.Count > i) ? enemies[i] : null;
		if (hero != null && enemy != null) {
			if (MsgHeroEx.GetHp (enemy, realHp) > 0) {
				if (MsgUnitEx.IsEffective(hero.Unit, enemy.Unit)) {
					isGoodBad = HeroDeploySlot.DeploySlotStatus.Good;
				} else if (MsgUnitEx.IsEffective(enemy.Unit, hero.Unit)) {
					isGoodBad = HeroDeploySlot.DeploySlotStatus.Bad;
				} else {
					isGoodBad = HeroDeploySlot.DeploySlotStatus.Soso;
				}
			}
		}
		// When the skeleton is ready, eachLoadCallback fires only for a non-null skeleton, then
		// the sorting order of all loaded skeletons is refreshed before the caller's callback gets
		// the skeleton.
		heroSlots[i].SetHero(hero, readOnly, isGoodBad, delegate(HeroSkeleton skel) {
			if(this.eachLoadCallback != null && skel != null) {
				eachLoadCallback(heroSlots[i]);
			}
			UpdateRenderQueue();
			loadCallback.Call(skel);
		},realHp, (i < 5) );
		// Totals are recomputed as soon as the slot gets the hero, without waiting for the
		// skeleton load.
		UpdateTotal();
	}
	/// <summary>
	/// In a read-only view or on an empty slot a click only selects that slot; on an occupied slot
	/// it toggles the hero out, because ToggleSelection finds it already deployed.
	/// </summary>
	private void SelectSlot(HeroDeploySlot slot) {
		if(readOnly || slot.GetHero() == null) {
			Select(heroSlots.FindIndex(slot));
		} else {
			ToggleSelection(slot.GetHero());
		}
		UpdateTotal();
	}

	#region 캐릭터 선택
	
	/// <summary>
	/// Only the upper bound is checked; arrow and totals are not refreshed here.
	/// </summary>
	public void Select(int i) {
		if (i >= maxSelectionCount) {
			log.Error("Hero index out of bounds: {0}/{1}", i, maxSelectionCount);
			return;
		}
		selIndex = i;
		HeroDeploySlot slot = heroSlots[i];
		slot.Select(true);
	}

	// 캐릭터 선택
	private void SelectSlotCustom(HeroDeploySlot slot) {
		if (heroCallback != null) {
			heroCallback.Call(slot);
		}
	}
    
	public void SetDragCallback(Action callback) {
		this.dragCallback = callback;
	}

	/// <summary>
	/// Acts only when a select view is set. In clearMode the slot is selected and emptied first;
	/// then every slot with a hero, active or not, is pushed to the select view without
	/// de-duplication.
	/// </summary>
	public void SetClickCustomOk(HeroDeploySlot slot) {
		if (selectView != null){
			

			if(clearMode == true) {
				slot.Select(true);
				slot.Clear ();
			}
			List<MsgHero> heroes = new List<MsgHero> ();
			foreach (HeroDeploySlot item2 in heroSlots) {
				if (item2.GetHero () != null) {
					heroes.Add (item2.GetHero ());
				}
			}
			selectView.SelectHeroes (heroes);
			selIndex = heroSlots.FindIndex (slot);
			UpdateTotal ();
		}
	}
	#endregion
	
	/// <summary>
	/// Empties every slot in the array, including inactive ones.
	/// </summary>
	public void Clear() {
		heroSlots.ForEach(delegate(HeroDeploySlot slot) {
			slot.Clear();
		});
		UpdateTotal();
	}

	/// <summary>
	/// Sums over all of heroSlots. With isHpMax, max HP and max might are summed, so hp always
	/// equals orign_hp. Otherwise current values are used: heroes at 800/1000 and 1000/1000 give
	/// 1800 against 2000, so the HP label turns red.
	/// </summary>
	private void UpdateTotal() {
		int atk = 0;
		long hp = 0;
		long orign_hp = 0;
		int might = 0;

		foreach (HeroDeploySlot item in heroSlots) {
			MsgHero hero = item.GetHero();
			if (hero != null) {
				atk += hero.Atk;
				orign_hp += hero.Hp_max;
				if(isHpMax) {
					hp += hero.Hp_max;
					might += MsgHeroEx.GetMaxMight(hero);
				} else {
					hp += hero.GetHp(false);
					might += MsgHeroEx.GetMight(hero);
				}
			}
		}
		totalAtk.SetPlainNumber(atk);
		totalHp.SetPlainNumber(hp);
		if (might_view != null) 
			might_view.SetMight(might);
		if(hp < orign_hp) {	
			totalHp.color = Color.red;
		} else {
			totalHp.color = hpColor;
		}
		ArrowSetPos();
		// enemyView gets the same selection index.
		ShowInfo(selIndex);
		if(enemyView != null) {
			enemyView.ShowInfo(selIndex);
		}
	}

	/// <summary>
	/// A negative selection leaves the arrow and effects as they are. An out-of-range selection in
	/// an editable view, with the arrow and both effects set, parks the arrow on slot 0. Otherwise
	/// the arrow follows the selected slot, with the second effect for slots 5 and up and the first
	/// for slots 0-4.
	/// </summary>
	private void ArrowSetPos() {
		if (selIndex < 0) {
			return;
		}
		if (selIndex >= maxSelectionCount && !readOnly && panelArrow != null && ! particle_effect.IsNull() && !particle_effect2.IsNull()) {
			panelArrow.transform.position = heroSlots[0].transform.position;
			particle_effect.SetActiveEx(true);
			particle_effect2.SetActiveEx(false);
			return;
		}

		HeroDeploySlot slot = heroSlots[selIndex];
		if (!particle_effect.IsNull() && !particle_effect2.IsNull()) {
			if(selIndex >= 5) {
				particle_effect.SetActiveEx(false);
				particle_effect2.SetActiveEx(true);
			} else {
				particle_effect.SetActiveEx(true);
				particle_effect2.SetActiveEx(false);
			}
		}

		if (!readOnly && panelArrow != null) {
			panelArrow.transform.position = slot.transform.position;
		}
	}

	/// <summary>
	/// Shows each active slot's info object when it holds a hero and hides it otherwise.
	/// </summary>
	public void ShowInfo(int index) {
		for (int i = 0; i < maxSelectionCount; i++) {
			HeroDeploySlot item = heroSlots[i];
			item.info.SetActiveEx(item.GetHero() != null);
		}
	}

	private MsgHero GetHero(int i) {
		return heroSlots[i].GetHero();
	}
 
	/// <summary>
	/// The emptied slot becomes the selection, so the next hero added through ToggleSelection fills
	/// it.
	/// </summary>
	public void RemoveSlot(int slot) {
		this.SetHero(slot, null);
		Select(slot);
		if(selectView != null) {
			selectView.SelectHeroes(GetHeroes());
		}
	}
	
	/// <summary>
	/// A hero already deployed, matched by reference or id, is removed. Otherwise it loads into the
	/// selected slot, with isLoaded false until its skeleton callback, and the selection moves to
	/// the next empty slot.
	/// </summary>
	public void ToggleSelection(MsgHero hero) {
		int slot = GetSlotIndex(hero);
		if(slot >= 0) {
			this.RemoveSlot(slot);
		} else {
			isLoaded = false;
			SetHero(selIndex, hero, delegate(HeroSkeleton s) {
				isLoaded = true;
			});
			SelectNextEmptySlot();
		}
		if(selectView != null) {
			selectView.SelectHeroes(GetHeroes());
		}
		UpdateTotal();
	}
	
	/// <summary>
	/// slot is the drop target and hero is the dragged hero. If hero is already deployed, the two
	/// slots trade heroes: slot 1 holding A with B dropped from slot 3 ends with B in slot 1 and A
	/// in slot 3. Otherwise the target is emptied, which also selects it, and hero is placed there.
	/// </summary>
	public void SwapHero(HeroDeploySlot slot, MsgHero hero) {
		if(!readOnly) {
			int fromSlot = GetSlotIndex(slot);
			if(fromSlot < 0) {
				log.Warn("Drag miss");
				return;
			}
			int toSlot = GetSlotIndex(hero);
			// Dropping a hero on its own slot changes nothing and skips dragCallback.
			if(fromSlot == toSlot) {
				return;
			}
			MsgHero tempTarget = slot.GetHero();
			MsgHero tempSource = hero;
			if(toSlot >= 0) {
				RemoveSlot(fromSlot);
				RemoveSlot(toSlot);
				Select(toSlot);
				ToggleSelection(tempTarget);
				Select(fromSlot);
				ToggleSelection(tempSource);
				Select(fromSlot);
				UpdateTotal();
			} else {
				RemoveSlot(fromSlot);
				ToggleSelection(tempSource);
			}
			dragCallback.Call();
		}
	}
	
	
	/// <summary>
	/// Scans forward with wrap-around, skipping the current slot. With 5 slots and selIndex 3 it
	/// checks 4, 0, 1, 2 and keeps the selection if all are full.
	/// </summary>
	public void SelectNextEmptySlot() {
		for (int i=1; i<maxSelectionCount; i++) {
			int nextSlot = (selIndex + i) % maxSelectionCount;
			if (GetHero(nextSlot) == null) {
				Select(nextSlot);
				break;
			}
		}
	}
	
	public int GetSlotIndex(MsgHero hero) {
		for (int i=0; i<maxSelectionCount; i++) {
			// A null hero matches the first empty active slot, since both sides are null.
			if (GetHero(i) == hero || !GetHero(i).IsNull () &&hero != null && GetHero(i).Id == hero.Id) {
				return i;
			}
		}
		return -1;
	}

	public int GetSlotIndex(HeroDeploySlot slot) {
		for (int i = 0; i < maxSelectionCount; i++) {
			if(heroSlots[i] == slot) {
				return i;
			}
		}
		return -1;
	}
	
	public void ChangeMode(bool modeplay){
		clearMode = modeplay;
	}
	public int GetSelectionIndex() {
		return selIndex;
	}
	
	public MsgHero GetSelectedHero() {
		if (selIndex < 0 || selIndex >= maxSelectionCount) {
			return null;
		}
		return heroSlots[selIndex].GetHero();
	}

	/// <summary>
	/// Active slots in slot order; a hero appearing twice is logged and kept once.
	/// </summary>
	public List<MsgHero> GetHeroes() {
		List<MsgHero> heroes = new List<MsgHero>();
		for (int i = 0; i < maxSelectionCount; i++) {
			MsgHero hero = heroSlots[i].GetHero();
			if (hero != null) {
				if (!heroes.Contains(hero)) {
					heroes.Add(hero);
				} else {
					log.Error("Duplicate hero slot {0}", hero);
				}
			}
		}
		return heroes;
	}

	public List<string> GetHeroIds() {
		return GetHeroes().ConvertAll<string>(delegate (MsgHero h) {return h.Id;});
	}
	
	/// <summary>
	/// Slot indices in the same order as GetHeroes; with heroes in slots 1 and 3 it returns [1, 3].
	/// </summary>
	public List<int> GetSlotIndex() {
		List<MsgHero> heroes = new List<MsgHero>();
		List<int> heroesIndex = new List<int> ();
		for (int i = 0; i < maxSelectionCount; i++) {
			MsgHero hero = heroSlots[i].GetHero();
			if (hero != null) {
				if (!heroes.Contains(hero)) {
					heroes.Add(hero);
					heroesIndex.Add(i);
				} 
			}
		}
		return heroesIndex;
	}
	
	
	/// <summary>
	/// First active slot whose hero has this id, or null.
	/// </summary>
	public HeroDeploySlot GetSlotHero(string hero_id) {
		for (int i = 0; i < maxSelectionCount; i++) {
			MsgHero hero = heroSlots[i].GetHero();
			if (hero != null && hero.Id == hero_id) {
				return heroSlots[i];
			}
		}
		return null;
	}
	
    #region 영웅의 좋다(G)/나쁘다(B) 표기
	/// <summary>
	/// 선택한 영웅의 G/B를 표시한다.
	/// </summary>
	/// <param name="hero">Hero.</param>
	public void ShowGoodBad(MsgHero hero) {
        // Every enemy index is checked, so heroSlots needs at least enemies.Count entries; a null
        // or dead enemy gives Soso.
        if (hero != null && enemies != null) {
 		    for(int i=0; i < enemies.Count; i++) {
 		        MsgHero enemy = enemies[i];
 		        if(enemy != null && MsgHeroEx.GetHp(enemy, realHp) > 0) {
 		            if (MsgUnitEx.IsEffective(hero.Unit, enemy.Unit)) {
 		                heroSlots[i].SetDragStatus(HeroDeploySlot.DeploySlotStatus.Good);
 		            } else if (MsgUnitEx.IsEffective(enemy.Unit, hero.Unit)) {
 		                heroSlots[i].SetDragStatus(HeroDeploySlot.DeploySlotStatus.Bad);
 		            } else {
 		                heroSlots[i].SetDragStatus(HeroDeploySlot.DeploySlotStatus.Soso);
 		            }
 		        } else {
 		            heroSlots[i].SetDragStatus(HeroDeploySlot.DeploySlotStatus.Soso);
 		        }
 		    }
        }
 	}
	/// <summary>
	/// 선택한 영웅을 원복한다(GoodBad를 없엔다)
	/// </summary>
	public void ResetGoodBad () {
		// Restores each slot's status from its own deployed hero with the same order as SetHero,
		// over indices below both the active count and enemies.Count.
		if (enemies == null) {
			return;
		}
		for(int i = 0; i < maxSelectionCount && i < enemies.Count; i++) {
		    MsgHero hero = heroSlots[i].GetHero();
		    MsgHero enemy = enemies[i];
		    if(hero == null || enemy == null) {
		        heroSlots[i].SetGoodBadStatus(HeroDeploySlot.DeploySlotStatus.Soso);
		    } else if (MsgHeroEx.GetHp (enemy, realHp) > 0 &&MsgUnitEx.IsEffective(hero.Unit, enemy.Unit)) {
				heroSlots[i].SetGoodBadStatus(HeroDeploySlot.DeploySlotStatus.Good);
			} else if (MsgHeroEx.GetHp (enemy, realHp) > 0 &&MsgUnitEx.IsEffective(enemy.Unit, hero.Unit)) {
				heroSlots[i].SetGoodBadStatus(HeroDeploySlot.DeploySlotStatus.Bad);
			} else {
				heroSlots[i].SetGoodBadStatus(HeroDeploySlot.DeploySlotStatus.Soso);
			}
		}
	}
	#endregion
	
	

	void SetAddMight (MsgHero hero)
	{
		if(might_view != null && hero != null) {
			might_view.AddHero (hero);
		}
	}

	// heroSlots 의 스켈레톤들의 SortingOrder를 세팅한다.
	private void UpdateRenderQueue() {
		// Only slots whose skeleton has finished loading are re-sorted; this runs after every slot
		// load.
		heroSlots.ForEachEx(delegate(HeroDeploySlot slot) {
			if (slot.skelView.IsLoaded()) {
				slot.skelView.SetSortingOrder();
			}
		});
	}
	public bool IsLoaded() {
		return isLoaded;
	}
}
