/*
 * Prepares a pre-battle deployment popup where the player arranges heroes against an opponent.
 * Each static opener gathers the player's heroes and the opponent's heroes, often after network
 * calls for the hero index or a scout. It wraps them in AttackPopupData with a deck key, a mode
 * string, a cell filter and a hero limit. Open stores the attack callback on that data and shows
 * the popup through PopupManager. The popup lifecycle then runs GetContents, SetContents and
 * SetContentsLazy to fill the views, restore a saved deck or auto-pick, and load the enemy side.
 * Pressing attack saves the deck to GamePrefs and invokes the stored callback, which reads hero
 * ids and slot indexes back from the popup.
 */
using System;
using System.Collections.Generic;
using valvanor.scene;
using UnityEngine;
using com.evlalix.network;
using config.ex;
using core.ex;

[RequireComponent(typeof(UIWindow))]
public class AttackPopup:PopupBase {
	/// <summary>
	/// Runs the callback only when the lord's morale is at least moraleNeeded. Otherwise it opens
	/// the morale purchase popup and drops the callback, so callers must expect it may never run.
	/// </summary>
	public static void CheckMorale(int moraleNeeded, Action callback){
		if(Net.Instance.GetLord().Morale < moraleNeeded){
			BuyResourcePopup.Open(NavigatorCondiType.MORALE, null);
		}else{
			callback.Call();
		}
	}
	/// <summary>
	/// In peace mode the player must confirm first, and the callback runs only if the clicked
	/// button is "ok_button". Outside peace mode the callback runs at once.
	/// </summary>
	public static void CheckPeace(Action callback){
		if(Net.Instance.GetLord().Is_peace_mode)
		{
			var name = Net.Instance.GetLord().Name;
			ConfirmPopup.OpenRaw(Message.Get("SYSTEM"), Message.Get("ATTACK_PEACE_MSG"), Message.Get("OK"), delegate(ConfirmPopup p){
				if(p.GetClickedButton() == "ok_button"){
					callback.Call ();
				}
			});
		} else {
			callback.Call ();
		}
	}
	/// <summary>
	/// Builds a PVE popup from a battle report, using each hero's before-battle state. Unlike the
	/// guild and revenge openers, it runs no morale or peace check.
	/// </summary>
	public static void OpenIntro(MsgBattleReport report, Action<AttackPopup> attackRequest){
		var your_heroes
			= report.Battle_party_attack.Hero_infos.ConvertAll((i) => i.Hero_before);

		var enemy_heroes
			= report.Battle_party_defense.Hero_infos.ConvertAll((i) => i.Hero_before);

		var lord = Net.Instance.GetLord();
		
		// The two Swap calls run in this order on the attacking list before it becomes the offense
		// side, so reordering them changes the resulting positions.
		your_heroes.Swap(1, 3);
		your_heroes.Swap(0, 1);

		var data = new AttackPopupData(AttackPopup.DECK.E_DECK_NONE, "PVE", lord.Name, lord.Family_name, enemy_heroes, your_heroes, null, false, new HeroCellFilter(HeroSelectView.AllSelectableFilter), 5);

		Open(data, attackRequest);
	}
	/// <summary>
	/// Runs a chain of steps: a morale check for 1, then the peace check, then a hero index
	/// refresh, then a scout of the target lord. The scouted heroes are placed by their slot ids
	/// through Serialize with offset 0. The player's whole hero list is offered under the portal
	/// deck key in "PVP" mode.
	/// </summary>
	public static void OpenGuild(MsgLegionMember targetLord, Action<AttackPopup> attackRequest){
		CheckMorale(1, delegate(){
			CheckPeace(delegate(){
				Net.Instance.GetHeroIndex(false, p0 =>
				{
					Net.Instance.Scout(targetLord.Id, true, (res) => {
				       
						var hs = Net.Instance.GetHeroes();
						var _sloop   = res.Heroes.Serialize(res.Slot_ids,0);
						var _heroes  = new List<MsgHero>();
                		foreach (var loop in hs.GetHeroes()) { _heroes.Add(loop);}
		 				var  data    = new AttackPopupData(AttackPopup.DECK.E_DECK_PORTAL,"PVP", targetLord.Name, targetLord.Family_name, _sloop, _heroes, null, false, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), 5);
						Open(data, attackRequest);
		 			});					
				});
			});
		});
	}
	/// <summary>
	/// Pairs the opened popup with the supporters picked before it, so the revenge callback
	/// receives both together.
	/// </summary>
	public class RevengeData {
		public AttackPopup atk_popup;
		public List<MsgSupporter> sups;
		public RevengeData(AttackPopup atk_popup, List<MsgSupporter> sups) {
			this.atk_popup = atk_popup;
			this.sups = sups;
		}
	}
	/// <summary>
	/// After the morale and peace checks, fetches comrade supporters and lets the player pick up to
	/// Revenge_support_max of them. If that selection popup is not confirmed, nothing further
	/// happens. On OK it refreshes the hero index, scouts the arena target, and opens an "ARENA"
	/// popup under the revenge deck key.
	/// </summary>
	public static void OpenRevenge(string targetLord_id, Action<RevengeData> callback) {
		CheckMorale(1, delegate(){
			CheckPeace(delegate(){
				Net.Instance.GetComradeHeroes("", delegate(MsgLandSupporterlistResponse res_sup){
					HeroNewSelectPopup.Open (HERO_SELECT_VIEW_TYPE.PARTYMEMBER, res_sup.Supporters, null, null, res_sup.Revenge_support_max , 
					                         HeroSelectView.GetAllSortItems (HeroSortType.Atk), delegate(HeroNewSelectPopup p) {
						if(p.IsOk())
						{
							List<MsgSupporter> sups = p.GetSelectedSupporter();
							Net.Instance.GetHeroIndex(false, delegate(MsgHeroIndexResponse popup) {						
								Net.Instance.ScoutArena(targetLord_id, 	(res) => {
									var hs   = Net.Instance.GetHeroes();
									var _sloop   = res.Heroes.Serialize(res.Slot_ids,0);
									var _heroes  = new List<MsgHero>();
									// The stored heroes are copied into a new list because
									// supporters are appended to it next.
									foreach (var loop in hs.GetHeroes()) { _heroes.Add(loop);}
									// Each selected supporter's hero has its recovery timer set to
									// zero before it joins the offense list. This changes the same
									// objects held in sups, which are later passed on in
									// RevengeData.
									if(sups != null){
										foreach(var s in sups){
											s.Hero.Recovery_remain_time = 0;
											_heroes.Add(s.Hero);
										}

									}
									var  data    = new AttackPopupData(AttackPopup.DECK.E_DECK_REVENGE, "ARENA", res.Name, res.Family_name, _sloop, _heroes, null, false, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), 5);
									AttackPopup.Open(data, delegate(AttackPopup atkPopup){
										callback.Call(new RevengeData(atkPopup, sups));
									});
								});
							});
						}
					});

				}, null);
			});
		});
	}

	/// <summary>
	/// Explore battles offer only the party's heroes and set the explore flag, which makes OnAttack
	/// skip the unit count confirmation.
	/// </summary>
	public static void OpenDevan(TacticsPopupType popupType, MsgDevan devan, MsgParty party, Action<AttackPopup> request){
		var hs    = Net.Instance.GetHeroes();
		var heroes = hs.GetHeroes(party.Hero_ids);
		var data = new AttackPopupData(AttackPopup.DECK.E_DECK_EXPLORE, "PVE", devan.Name, devan.Name, devan.Heroes, heroes, null, true, new HeroCellFilter(ExpeditionPopup.ExpeditionFilter), 5);

		var field = ExploreScene.GetField().Field;
		// A super boss card id takes precedence over a field boss, and the field boss case uses
		// Boss_hero's card id. When the field is null, the boss fields on data are left unchanged.
		if(field != null){
			if( field.Super_boss_card_id != null ){
				data.bossId = field.Super_boss_card_id;
				data.bossType = BossType.SUPER_BOSS;
			} else if( field.Field_boss != null ) {
				data.bossId = field.Boss_hero.Card_id;
				data.bossType = BossType.NORMAL_BOSS;
			}else{
				data.bossId = null;
				data.bossType = BossType.NONE;
			}
		}
		Open(data, request);	
	}

	
	/// <summary>
	/// Continues only when CheckResourceEnough passes for the tactic's morale cost. The attack
	/// callback builds a raid request from the popup's hero ids, slot indexes and the tactic type.
	/// </summary>
	public static void OpenRaid (MsgDevanElite raid, MsgTactic tactic)
	{
		var net = Net.Instance;
		if(net.CheckResourceEnough(tactic.Need_morale, NavigatorCondiType.MORALE))
		{
			net.GetHeroIndex(false,(MsgHeroIndexResponse popup) =>
			                 {
				var hs   = net.GetHeroes();
				var _heroes  = new List<MsgHero>();
				foreach (var loop in hs.GetHeroes())
				{ _heroes.Add(loop);}
				
				Open(new AttackPopupData(AttackPopup.DECK.E_DECK_RAID, "RAID", raid.Name, raid.Name, raid.Heroes, _heroes, null, false, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), 5){
					bossType = BossType.RAID,
				}, delegate(AttackPopup p) {
					var request = new MsgLegionRaidRequest();
					request.Hero_ids = p.GetHeroIds();
					request.Slot_ids = p.GetSlotIndex();
					request.Type_tactic = tactic.Type_tactic;
					// The same sway_params dictionary feeds both events. "result" is added only
					// after the battle returns, so the begin events are sent without it.
					var sway_params = Net.Instance.setAndGetSwayParam();
					sway_params.Add("purpose", "raid");
					sway_params.Add("id", "-1");
					sway_params.Add("category", "guildbattle");
					Sway.trackEvent("stage_beg",sway_params);
					Sway.trackTimedEventBegin("stage_end",sway_params);
					// On success the battle scene loads, RaidPopup opens as its onset action, and
					// this popup closes. On error, only "EC_0049" refreshes alerts and closes the
					// popup; any other error leaves it open.
					net.AttackRaid(request, (atkRes) => {
						Action onset = delegate(){
							PopupManager.Open<RaidPopup>();
						};
						BattleScene.Load(atkRes.Report_id, atkRes.Report, SceneStack.GetCurrentScene(), SceneStack.GetCurrentScene(), onset);
						var win = atkRes.Report.AmIWinner();
						sway_params.Add("result",win ? "win" : "lose");
						Sway.trackTimedEventEnd("stage_end",sway_params);
						p.Close();
					},
					            
					               delegate(int code, string message, string error_code) {
						if(error_code == "EC_0049") {
							net.RefreshAlert();
							p.Close();
						}
					});
				});
			});
		}
	}
	
	/// <summary>
	/// Uses the cached hero list with no network refresh. The floor counts as a boss floor when the
	/// current floor id equals Floor_max as a string; for example, Floor_max 10 and Floor_now.Id
	/// "10" give TOWER_BOSS. After the attack returns, the battle scene loads and every popup is
	/// closed.
	/// </summary>
	public static void OpenTower (MsgTower tower)
	{
		var net             = Net.Instance;
		var hs              = net.GetHeroes();
		var _heroes         = new List<MsgHero>();
		foreach (var loop in hs.GetHeroes()) { _heroes.Add(loop);}
		
		Open(new AttackPopupData(AttackPopup.DECK.E_DECK_TOWER, "TOWER", tower.Name, tower.Name, tower.Floor_now.Heroes, _heroes, null, false, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), 5){
			bossType = tower.Floor_now.Id == tower.Floor_max.ToString() ? BossType.TOWER_BOSS : BossType.NONE,
		}, delegate(AttackPopup p) {
			var request = new MsgTowerBattleRequest();
			request.Hero_ids = p.GetHeroIds();
			request.Slot_ids = p.GetSlotIndex();
			request.Tower_id = tower.Id;
			net.AttackTower(request, (atkRes) => {
				BattleScene.Load(new BattleReportData(BattleType.Tower){battleTowerRes = atkRes, attack_tower = tower});
				PopupManager.CloseAll();
			});
		});
	}

	/// <summary>
	/// defenseView shows the enemy side, offenseView holds the player's deployment, and selectView
	/// lists the heroes the player can pick.
	/// </summary>
	public HeroDeployView defenseView;
	public HeroDeployView offenseView;
	public DeploySelectView selectView;

	public ObjSwitch btnSwitch;
	public ObjSwitch btnUpDn;

	public TacticsInfo tactics;
	public VFCTacticInfo vfcTactics;
	public ObjSwitch tacticSwitch;

	/// <summary>
	/// These are button names bound in Init. ATTACK_BUTTON and ATTACK_BUTTON2 both route to
	/// OnAttack, and RefreshAttackButton enables or disables both together.
	/// </summary>
	public const string ATTACK_BUTTON = "attack_btn";
	public const string ATTACK_BUTTON2 = "attack_btn_2";
	public const string SKIP_BUTTON = "skip_btn";
	public const string SORT_ATK_BUTTON = "atk_btn";
	public const string SORT_HP_BUTTON = "hp_btn";
	public const string UPDOWN_BUTTON = "updn_btn";
	public const string VFC_TACTIC_SLOT1 = "vfc_tactic_slot1";
	public const string VFC_TACTIC_SLOT2 = "vfc_tactic_slot2";

	/// <summary>
	/// Each member's name, through ToString, is the GamePrefs key in GetDeckInfo and SeveDack, so
	/// renaming a member orphans decks already saved. E_DECK_NONE turns saving off, and its name
	/// also marks empty slots inside a saved list.
	/// </summary>
	public enum DECK
	{
		E_DECK_NONE              = 0,
		E_DECK_ARENA,
		E_DECK_PVP,
		E_DECK_PORTAL,
		E_DECK_PORTAL_NEUTRAL,
		E_DECK_EXPLORE,
		E_DECK_RAID,
		E_DECK_WORLDBOSS,
		E_DECK_PARTYSELECT,
		E_DECK_COLOSSEUM,
		E_DECK_TOWER,
		E_DECK_DEN,
		E_DECK_VFC,
		E_DECK_REVENGE,
		E_DECK_VFC_REVENGE
	}

	public List<MsgHero> GetHeroes(){
		return offenseView.GetHeroes();
	}
	
	public List<int> GetSlotIndex(){
		return offenseView.GetSlotIndex();
	}
	
	public List<int> GetItems(){
		return null;
	}

	/// <summary>
	/// Both attack buttons share one handler. The VFC slots use SetCallback rather than
	/// AddCallback. autoToggle gets a change listener that persists the setting, plus a handler
	/// that can ask for confirmation before switching off.
	/// </summary>
	protected override void Init(UIWindow window)
	{
		window.AddCallback(CLOSE, Close);
		window.AddCallback(ATTACK_BUTTON, OnAttack);
		window.AddCallback(ATTACK_BUTTON2, OnAttack);
		window.AddCallback(SKIP_BUTTON, OnSkip);
		window.AddCallback(SORT_ATK_BUTTON, OnAtkSort);
		window.AddCallback(SORT_HP_BUTTON, OnHpSort);
		window.AddCallback(UPDOWN_BUTTON, OnUpDn);
		window.SetCallback(VFC_TACTIC_SLOT1, OnVFCTactic);
		window.SetCallback(VFC_TACTIC_SLOT2, OnVFCTactic);

		defenseView.readOnly = false;
		offenseView.readOnly = false;

		autoToggle.onChange += OnAuto;
		autoToggle.handler += autoToggleHandler;
	}

	/// <summary>
	/// Clears every view and hides the select view until SetContentsLazy shows it again. It also
	/// resets the sort direction to descending on each open.
	/// </summary>
	protected override void PreOpen()
	{
		selectView.Clear();

		offenseView.Clear();
		defenseView.Clear();
		
		selectView.gameObject.SetActive(false);
		
		is_down_sort = true;
	}
	
	void OnVFCTactic(){
		VFCTacticPopup.Open("atk", delegate(VFCTacticPopup p) {
			vfcTactics.Init(p.GetSelectedTactics());
		});
	}

	/// <summary>
	/// Persists the auto setting so the next monster battle starts the toggle from it.
	/// </summary>
	void OnAuto(bool b){

		GamePrefs.SetBool(PrefId.SETTING_AUTO, b);
	}

	/// <summary>
	/// True only for the "PVE", "WORLD_BOSS" and "MISSION_INVADER" modes. This decides whether the
	/// auto toggle is offered and is passed to the hero detail popup.
	/// </summary>
	private bool IsMonsterBattle()
	{
		if (data.type == "PVE") {
			return true;
		} else if (data.type == "WORLD_BOSS") {
			return true;
		} else if (data.type == "MISSION_INVADER") {
			return true;
		}

		return false;
	}

	protected override void PostOpen()
	{
	}

	protected override void PreClose()
	{
	}

	protected override void PostClose()
	{
		defenseView.Clear();
		offenseView.Clear();
	}

	/// <summary>
	/// The seed is cast with as, and SetBattleSlot reads the result right away, so the seed must be
	/// an AttackPopupData.
	/// </summary>
	protected override void GetContents(object seed, Action callback)
	{
		top_info = new TopMenuInfo("");
		data = seed as AttackPopupData;

		SetBattleSlot();

		callback.Call();
	}
	/// <summary>
	/// Sets the skeleton scale for each loaded enemy slot. When bossId is set, only the hero whose
	/// card id matches it, ignoring case, gets the boss scale, and every other hero gets normal
	/// scale. Without a bossId, every enemy gets the boss type's scale if IsBoss accepts it or the
	/// type is RAID; otherwise all get normal scale.
	/// </summary>
	void HeroSlotLoadCallback (HeroDeploySlot slot)
	{
		if (slot != null) {
			MsgHero hero = slot.GetHero();
			if (hero != null) {
				if (data.bossId != null) {
					if( StringEx.EqualsIgnoreCase(hero.Card_id, data.bossId)){
						slot.skelView.SetScale(data.bossType.scale);
					}else{
						slot.skelView.SetScale(BossType.NONE.scale);
					}
				}else if(BossType.IsBoss(data.bossType)){
					slot.skelView.SetScale(data.bossType.scale);
				}else if(data.bossType == BossType.RAID){
					slot.skelView.SetScale(BossType.RAID.scale);
				}else{
					slot.skelView.SetScale(BossType.NONE.scale);
				}
			}
		}
	}

	protected override void SetContents()
	{
		btnUpDn.Set (is_down_sort);

		// Monster battles show the toggle only once "auto_toggle" is unlocked, restoring the saved
		// preference, which defaults to off. Every other mode forces auto off and hides the
		// toggle.
		if(IsMonsterBattle()){
			autoToggle.SetActiveEx (Net.Instance.IsUnlocked("auto_toggle"));
			autoToggle.Init (GamePrefs.GetBool(PrefId.SETTING_AUTO, false));
		} else {
			autoToggle.Init (false);
			autoToggle.SetActiveEx(false);
		}
	
		bool b = int.Parse (Net.Instance.GetLord().Vip_id) > 0;
		
		btnSwitch.Set(false);

		tacticSwitch.Set(data.type != "VFC");

		// These modes hide and clear the tactics panel, and every other mode initialises it with
		// the mode string.
		if (data.type == "RAID" || data.type == "WORLD_BOSS" || data.type == "MISSION_INVADER" || data.type == "TOWER" || data.type == "PORTAL_NEUTRAL" ||
			data.type == "VFC" ) {

			tactics.Clear();
			tactics.gameObject.SetActive(false);
		} else {
			tactics.Init (data.type);
			tactics.gameObject.SetActive(true);
		}
		// VFC fills its tactic slots asynchronously, from the last-used spells stored in
		// preferences.
		if (data.type == "VFC") {
			Net.Instance.GetVfcTaticInfo (delegate (MsgVfcSpellinfoResponse res){
				var lastUsed = GetLastUsedVFCTactic(res);
				vfcTactics.Init(lastUsed);
			});
		}

		/*
		 * 컨퀘스트인경우
		 */

		if (data.type == "CONQUEST") {
				labelBtn.SetText (Message.Get("2733"));
		}else if (data.type == "PORTAL_NEUTRAL" && data.defenseHeroes.Count == 0 )
				labelBtn.SetText (Message.Get("2074"));
		else
				labelBtn.SetText (Message.Get("ATTACK"));
	}

	/// <summary>
	/// The order here matters: the select view must be active and filled before a saved deck is
	/// restored or heroes are auto-picked. Restoring is skipped when "deck_save" is locked, during
	/// the initial tutorial, or when nothing usable was saved. Any exception shows a warning whose
	/// OK closes the popup. OnAtkSort runs in every case, so the list always starts sorted by
	/// attack.
	/// </summary>
	protected override void SetContentsLazy()
	{
		selectView.gameObject.SetActive(true);
		try
		{
			selectView.InitHero(data.offenseHeroes, data.defenseHeroes, data.heroFilter);
			DECK deck = data.deck;
			if(!Net.Instance.IsUnlocked("deck_save"))
			{
				deck = DECK.E_DECK_NONE;
			}
			List<MsgHero> savedHeroes = GetDeckInfo(deck, data.offenseHeroes);
			if(!Singleton<TutorialManager>.Instance.IsInitialTutorial() && savedHeroes.IsNotEmpty())
			{
				// A restored deck may be partial, so OnAutoDeploy fills the remaining slots before
				// the enemy view loads.
				offenseView.Init(savedHeroes, data.defenseHeroes, delegate() {
					selectView.use_auto_btn = !data.is_might_limit;
					OnAutoDeploy(offenseView);
					selectView.SelectHeroes(offenseView.GetHeroes());
					SetEnemyView();
				});
			}
			else
			{
				selectView.SetAutoHero(delegate() {
					SetEnemyView();
				});
				selectView.use_auto_btn = !data.is_might_limit;
			}
		}
		catch (Exception e)
		{
			log.Error(this, e);
			MessagePopup.OpenMessage("WARNING", "2136", "OK", delegate(MessagePopup p) {
				Close();
			});
		}
		OnAtkSort();
	}

	/// <summary>
	/// The load callback is registered before Init so that boss scaling applies to each slot as it
	/// loads. Raid and world boss modes show real HP. The attack buttons are re-evaluated once the
	/// enemy side has loaded.
	/// </summary>
	private void SetEnemyView()
	{
		defenseView.SetEachLoadCallback(HeroSlotLoadCallback);
		if (data.type == "RAID" || data.type == "WORLD_BOSS") {
			defenseView.realHp = true;
		}
		defenseView.Init(data.defenseHeroes, null, delegate() {
			RefreshAttackButton();
		});
		defenseView.SetSelectCallback(HeroDefenseSlotClickCallback);
	}
	
	public UIButton btn_atk;
	public UIButton btn_hp;
	
	private AttackPopupData data;
	private HeroSortType sortType = HeroSortType.Atk;
	private bool is_down_sort;
	
	public UILabel labelBtn;
	
	public UIDragToggleTexture autoToggle;

	/// <summary>
	/// Merges the mage, melee and range spell lists, then keeps each spell whose id matches either
	/// saved attack tactic preference.
	/// </summary>
	private List<MsgVfcSpellInfo> GetLastUsedVFCTactic(MsgVfcSpellinfoResponse res){
		var tactics = new List<MsgVfcSpellInfo>();
		tactics.AddRange (res.Mage_spell_infos);
		tactics.AddRange (res.Melee_spell_infos);
		tactics.AddRange (res.Range_spell_infos);
		var lastUsed = tactics.FindAll (p=>{
				return p.Spell_id == GamePrefs.GetString(PrefId.VFC_TACTIC_1_ATK ,string.Empty) || p.Spell_id == GamePrefs.GetString(PrefId.VFC_TACTIC_2_ATK, string.Empty);
		});
		return lastUsed;
	}

	/// <summary>
	/// The parameter shadows the defenseView field; SetContentsLazy passes offenseView here.
	/// Candidates are selectable heroes with HP above zero, sorted best first. Each pass from the
	/// current count up to min(candidates, maxCount) adds the first candidate not yet placed, in
	/// the lowest free slot. For example, with maxCount 5, heroes in slots 0 and 3, and six
	/// candidates, three heroes are added into slots 1, 2 and 4.
	/// </summary>
	public void OnAutoDeploy(HeroDeployView defenseView)
	{
		List<MsgHero> deployed = defenseView.GetHeroes();
		int maxCount = data.hero_max_cnt;
		var cells = selectView.grid.FilterCellData<HeroSelectCellData>(c => c.selectfilter(c.hero).selectable && c.hero.GetHp(false) > 0);
		var candidates = cells.ConvertAll(d => d.hero);
		candidates.Sort(new HeroStatComparer(HeroSortType.Best, true).CompareHero);
		var heroes = new List<MsgHero>(defenseView.GetHeroes());
		var slots = new List<int>(defenseView.GetSlotIndex());
		int count = Math.Min(candidates.Count, maxCount);
		for (int k = deployed.Count; k < count; k++)
		{
			foreach (MsgHero candidate in candidates)
			{
				if (heroes.Exists(h => h.Id == candidate.Id))
				{
					continue;
				}
				heroes.Add(candidate);
				for (int slot = 0; slot < maxCount; slot++)
				{
					if (!slots.Contains(slot))
					{
						slots.Add(slot);
						break;
					}
				}
				break;
			}
		}
		defenseView.InitCustomForAutoDeploy(heroes, slots, null, maxCount, null, delegate() {
			RefreshAttackButton();
		});
		selectView.SelectHeroes(heroes);
	}
	
	/// <summary>
	/// Switching auto on passes true immediately. Switching it off opens a one-time confirmation: a
	/// null popup or OK passes false, and any other answer passes true, so auto stays on.
	/// </summary>
	void autoToggleHandler(bool b, Action<bool> t){
		if (b) {
						t (true);
				} else {
						ConfirmOnetimePopup.OpenOnetimeMessage ( (string)PrefId.SETTING_AUTO_CONFIRM, "4", "8034", "OK", delegate(ConfirmOnetimePopup p) {
								if (p == null || p.IsOk ()) {
										t (b);
								} else {
										t (true);
								}
						}
						);
				}
	}
	
	private void HeroDefenseSlotClickCallback(HeroDeploySlot slot)
	{
		if(slot.GetHero() != null){
			HeroDetailPopup.Open(slot.GetHero(), true, IsMonsterBattle());
		}
	}
	
	/// <summary>
	/// Both attack buttons are enabled only once both deploy views have loaded. OnAttack repeats
	/// this check itself.
	/// </summary>
	private void RefreshAttackButton()
	{
		
		UIButton button = Window.GetButton(ATTACK_BUTTON);
		if (button != null) {
			button.isEnabled = offenseView.IsLoaded() && defenseView.IsLoaded();
		}
		UIButton button2 = Window.GetButton(ATTACK_BUTTON2);
		if (button2 != null) {
			button2.isEnabled = offenseView.IsLoaded() && defenseView.IsLoaded();
		}
	}
	
	public static System.Collections.Generic.List<MsgHero> SortHeroList(System.Collections.Generic.List<MsgHero> heroes, System.Collections.Generic.List<int> slotIds)
	{
		var list = new System.Collections.Generic.List<MsgHero>(heroes);
		list.Serialize (slotIds,0);
		return list;
	}

	/// <summary>
	/// Fills a fixed array of selectMax positions in three passes. First, each opponent position
	/// takes the first remaining hero whose unit is effective against that opponent. Second, each
	/// unfilled position takes a remaining hero of the same unit type. Third, any empty position
	/// takes leftover heroes in list order. Opponents are indexed into the array, so their count
	/// must not exceed selectMax. If heroes run out, the result keeps nulls. For example, opponents
	/// [A, B] and heroes [x, y, z], with x effective against B and y sharing A's type, give [y, x,
	/// z, null, null].
	/// </summary>
	public  static System.Collections.Generic.List<MsgHero> AutoDeploy(List<MsgHero> heroes, List<MsgHero> opponents, int selectMax = 5)
	{
		var result = new System.Collections.Generic.List<MsgHero>(heroes);
		
		MsgHero[] tmp = new MsgHero[selectMax];
		
		for (int i = 0; i < opponents.Count; i++ ) {
			MsgHero opHero = opponents [i]; 
			if (opHero != null) {
				MsgUnitSimple opUnit = opHero.Unit;
				foreach (MsgHero tempHero in result) {
					if (MsgUnitEx.IsEffective(tempHero.Unit, opUnit)) {
						tmp [i] = tempHero;
						result.Remove (tempHero);
						break;
					}
				}
			}
		}
		
		for (int i = 0; i < opponents.Count; i++) {
			if (tmp [i] != null)
				continue;
			MsgHero opHero = opponents [i]; 
			if (opHero != null) {
				MsgUnitSimple opUnit = opHero.Unit;
				foreach (MsgHero tempHero in result) {
					if (tempHero.Unit.Type_unit == opUnit.Type_unit) {
						tmp [i] = tempHero;
						result.Remove (tempHero);
						break;
					}
				}
			}
		}
		
		
		for (int i = 0; i < tmp.Length; i++) {
			if(result.Count>0 && tmp[i] == null)
			{
				tmp[i] = result[0];
				result.Remove (result[0]);
			}
		}
		
		return new
			System.Collections.Generic.List<MsgHero>(tmp);
	}
	
	/// <summary>
	/// The offense, defense and select views all share the data's hero limit.
	/// </summary>
	private void SetBattleSlot()
	{
		offenseView.SetBattleHeroMax(data.hero_max_cnt);
		defenseView.SetBattleHeroMax(data.hero_max_cnt);

		selectView.SetBattleHeroMax(data.hero_max_cnt);
		selectView.use_auto_btn = !data.is_might_limit;
	}
	
	/// <summary>
	/// Returns silently until both views have loaded, and shows a notice if no hero is deployed. In
	/// non-explore battles, any hero below full HP triggers a confirmation first. The deck is saved
	/// before the attack request runs.
	/// </summary>
	private  void OnAttack()
	{
		if (!defenseView.IsLoaded() || !offenseView.IsLoaded())
			return;
		System.Collections.Generic.List<MsgHero> heroes = offenseView.GetHeroes();
		if (heroes.IsNotEmpty())
		{
			// unit count confirm
			if(!data.explore)
			{
				
				bool confirm_unit_count = false;
				
				foreach(var h in heroes)
				{
					long hp = h.GetHp(false);
					
					confirm_unit_count = confirm_unit_count | (hp < h.Hp_max);
				}
				
				if(confirm_unit_count)
				{
					ConfirmPopup.OpenMessage("WARNING", "CONFIRM_UNIT_COUNT", "OK", delegate(ConfirmPopup p)
					                         {
						if(p.GetClickedButton() == "ok_button")
						{
							SetDeck(heroes);
							data.attackRequest.Invoke(this);
						}
					});
				}
				else
				{
					SetDeck(heroes);
					data.attackRequest.Invoke(this);
				}
			}
			else
			{
				SetDeck(heroes);
				data.attackRequest.Invoke(this);
			}			
		} else {
			NoticePopup.Open (new NoticePopupData(1, false, Message.Get ("1592")), null);
		}
	}

	/// <summary>
	/// A locked "deck_save" maps the deck to E_DECK_NONE, which SeveDack ignores, so nothing is
	/// stored.
	/// </summary>
	private void SetDeck(List<MsgHero> heroes)
	{
		DECK deck = data.deck;
		if(!Net.Instance.IsUnlocked("deck_save"))
		{
			deck = DECK.E_DECK_NONE;
		}
		SeveDack (deck, heroes, offenseView.GetSlotIndex());
	}
	
	/// <summary>
	/// First resets the first five MY_HEROS preferences to "None", then writes hero ids in slot
	/// order, with empty slots written as "None". With null slot_ids, only the reset happens.
	/// </summary>
	public static void SaveDack_Explore(List<MsgHero> heroes, List<int> slot_ids)
	{
			List<string> _dirheroes   = new List<string>();
			int count = 0;
			for(int i = 0 ; i < 5; i++)
			{
				GamePrefs.SetString(PrefId.MY_HEROS[i], "None");
			}
			foreach(MsgHero header_loop in heroes)
			{
				_dirheroes.Add(header_loop.Id );				
			}
			if(slot_ids != null){				
				_dirheroes   = _dirheroes.Serialize(slot_ids,0);
				foreach(string _s in _dirheroes)
				{
					
					if(_s==null)
					{ 
						GamePrefs.SetString(PrefId.MY_HEROS[count], "None");
					}
					else
					{
						GamePrefs.SetString(PrefId.MY_HEROS[count],_s);
					}
					count++;
				}
			}
			
	}
	
	private void OnEquip()
	{
		PopupManager.Open<TacticsPopup>(data.type);
	}
	
	/// <summary>
	/// Calls the attack request only when the current area's Round is above zero. In the editor, a
	/// PVE battle can also skip when the tutorial test setting is off. Otherwise a notice is shown.
	/// </summary>
	private void OnSkip()
	{
		Net.Instance.GetExploreArea(ExploreMapScene.areaId,  delegate(MsgAreaSimple res){
			if(res.Round > 0 || (Platform.isEditor && (!TestConf.TUTORIAL) && ObjectEx.EqualsEx(data.type, "PVE"))) {
				data.attackRequest.Invoke(this);
			}
			else
			{
				NoticePopup.Open (new NoticePopupData(1, true, Message.Get ("3315")), null);
			}
		});
	}

	/// <summary>
	/// Disabling the button of the active sort leaves only the other sort clickable.
	/// </summary>
	public void OnAtkSort()
	{
		selectView.Sort(new HeroStatComparer(HeroSortType.Atk, is_down_sort));

		sortType = HeroSortType.Atk;
		
		btn_atk.isEnabled = false;
		btn_hp.isEnabled = true;
	}

	public void OnHpSort()
	{
		selectView.Sort(new HeroStatComparer(HeroSortType.Hp, is_down_sort));

		sortType = HeroSortType.Hp;
		
		btn_atk.isEnabled = true;
		btn_hp.isEnabled = false;
	}

	/// <summary>
	/// Flips the sort direction and reapplies whichever sort is currently active.
	/// </summary>
	public void OnUpDn()
	{
		is_down_sort = !is_down_sort;

		btnUpDn.Set (is_down_sort);

		if (sortType == HeroSortType.Atk) {
			OnAtkSort();
		} else {
			OnHpSort();
		}
	}

	public List<string> GetHeroIds()
	{
		return offenseView.GetHeroIds();
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	/// <summary>
	/// The attack callback travels on the data object itself. The optional callback is handed to
	/// PopupManager when the popup opens.
	/// </summary>
	public static void Open(AttackPopupData data, Action<AttackPopup> request, Action<AttackPopup> callback = null)
	{
		data.attackRequest = request;
		PopupManager.Open<AttackPopup>(data, callback);
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.HIDE;
	}

	/// <summary>
	/// Reads the comma list saved under the deck's name and skips null entries and E_DECK_NONE
	/// markers. Each id is kept if its hero still exists in checkHeores and is either free of both
	/// locks or belongs to the explore deck; the &amp;&amp; binds before the ||. The slot counter
	/// advances for every entry, skipped ones included, so positions survive. For example, ["h1",
	/// "E_DECK_NONE", "h3"] with h3 locked yields h1 at slot 0. Returns null when the deck is
	/// E_DECK_NONE or nothing is saved.
	/// </summary>
	public static List<MsgHero> GetDeckInfo(DECK deck, List<MsgHero> checkHeores)
	{
		List<string> _heroes   = new List<string>();
		List<int> _slot   = new List<int>();
		var _herolist = GamePrefs.GetList(deck.ToString(), str=>str, _heroes);
		if(_herolist.GetCount() > 0 && deck != DECK.E_DECK_NONE)
		{
			
			var _recovery_heroes = new List<MsgHero>();
			int _slot_cnt = 0;
			for(int i = 0 ; i < _herolist.Count; i++)
			{
				if(_herolist[i] != null && _herolist[i] != DECK.E_DECK_NONE.ToString() )
				{
					var _herodata = checkHeores.Find(h => h.Id == _herolist[i]);
					if(_herodata != null)
					{
						if(!_herodata.Is_locked  && _herodata.Locked_neutral.IsEmpty() || deck == DECK.E_DECK_EXPLORE)
						{
							_recovery_heroes.Add(_herodata);
							_slot.Add(_slot_cnt);
						}
					}
                }
                _slot_cnt++;
			}
			_recovery_heroes   = _recovery_heroes.Serialize(_slot,0);

			return _recovery_heroes;
		}
		return null;
	}
	
	/// <summary>
	/// E_DECK_NONE saves nothing. With slot ids, the hero ids are laid out by slot and empty slots
	/// are saved as the E_DECK_NONE name, which GetDeckInfo later skips. Without slot ids, the ids
	/// are saved in hero order.
	/// </summary>
	public static void SeveDack(DECK deck, List<MsgHero> heroes, List<int> slot_ids = null)
	{
		if(deck != DECK.E_DECK_NONE){
			List<string> _dirheroes   = new List<string>();
			
			int _slot_cnt = 0;
			
			foreach(MsgHero header_loop in heroes)
			{
				_dirheroes.Add(header_loop.Id );				
			}
			if(slot_ids != null)
			{
				_dirheroes   = _dirheroes.Serialize(slot_ids,0);
				
				List<string> save = new List<string>();
				
				foreach(string _s in _dirheroes)
				{
					
					if(_s==null){
						save.Add (DECK.E_DECK_NONE.ToString());
					}
					else{
						save.Add (_s);
					}
				}
				GamePrefs.SetList(deck.ToString(), save, ",");
			}
			else
			{
				GamePrefs.SetList(deck.ToString(), _dirheroes, ",");
			}

		}
	}
}
