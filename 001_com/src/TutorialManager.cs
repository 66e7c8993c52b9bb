/*
 * Runs a tutorial driven by an ordered table of trigger rows, each holding condition ids, skip
 * condition ids, action ids and an optional tag. SetTable loads the rows and picks a starting row
 * from the server's main quest, or from a tag saved on the device. The processing list holds the
 * indices of the rows being watched. Game events update state fields and call Refresh, which
 * queues a single deferred PlayActions pass. That pass begins the actions of rows whose conditions
 * hold and moves forward through ProcessTable, but it stops while any focus action, action not yet
 * begun, or running act remains. EndAction and the act completions release those holds and
 * refresh, so the walk resumes.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using TTypes;
using valvanor.collection;
using com.evlalix.network;
using valvanor.util;
using valvanor.threading;
using input.ex;
using valvanor.asset;
using valvanor.log;
using FocusActData = TutorialActionTableInfo;
using Component = UnityEngine.Component;
using GameObject = UnityEngine.GameObject;
using Object = UnityEngine.Object;
using TutorialData = TutorialTriggerTableInfo;
using TutorialRow = TutorialTriggerTableInfo;

/// <summary>
/// A singleton that keeps all tutorial progress in memory. The constructor subscribes to events and
/// Dispose removes the same pairs, so any listener added here must also be removed there.
/// </summary>
public class TutorialManager : Singleton<TutorialManager> {
	/// <summary>
	/// This is also the event name sent when a talk opens, a trigger moves or a focus ends, and the
	/// key that ClearTag passes to the server.
	/// </summary>
	public const string TUTORIAL = "tutorial";
	/// <summary>
	/// When C_PopupExist has this param, or no param, it means no popup is on top of the input
	/// stack and none is waiting to open.
	/// </summary>
	public const string POPUP_EMPTY = "Empty";
	public const string MAIN_INITIAL = "M";
	public const string INTRO_BATTLE = "INTRO";
	public const int TAG_MAIN = 0;
	public const int TAG_MISSION = 1;

	public TutorialManager() {
		EventComponent.RegisterListener("quest.changed", SaveQuestNum);
		EventComponent.RegisterListener("battle.start", OnBattleStart);
		EventComponent.RegisterListener("battle.turn", OnBattleTurn);
		EventComponent.RegisterListener("battle.turn_over", OnTurnOver);
		// PlayActions is registered directly here, so this event runs a pass at once instead of
		// through the Refresh coalescing.
		EventComponent.RegisterListener("tutorial.trigger", PlayActions);
		EventComponent.RegisterListener("tutorial.trjgger.delay", Refresh);
		EventComponent.RegisterListener("battle", OnBattleOver);
		EventComponent.RegisterListener("scene_changing", OnSceneChange);
		EventComponent.RegisterListener("battle.over", OnBattleTurnsEnd);
		EventComponent.RegisterListener("bounty_up", OnLevelUp);
		EventComponent.RegisterListener("intro", OnIntro);
		EventComponent.RegisterListener("anim_end", OnAnimEnd);
		// A cleared spawn only asks for a recheck, so spawn conditions fetch fresh data on the
		// next pass.
		EventComponent.RegisterListener("spawn.cleared", Refresh);
        EventComponent.RegisterListener("alert", OnAlert);
        EventComponent.RegisterListener("insert_quest", OnInsertQuest);
	}

	public override void Dispose() {
		base.Dispose();
		EventComponent.DeregisterListener("quest.changed", SaveQuestNum);
		EventComponent.DeregisterListener("battle.start", OnBattleStart);
		EventComponent.DeregisterListener("battle.turn", OnBattleTurn);
		EventComponent.DeregisterListener("battle.turn_over", OnTurnOver);
		EventComponent.DeregisterListener("tutorial.trigger", PlayActions);
		EventComponent.DeregisterListener("tutorial.trjgger.delay", Refresh);
		EventComponent.DeregisterListener("battle", OnBattleOver);
		EventComponent.DeregisterListener("scene_changing", OnSceneChange);
		EventComponent.DeregisterListener("battle.over", OnBattleTurnsEnd);
		EventComponent.DeregisterListener("bounty_up", OnLevelUp);
		EventComponent.DeregisterListener("intro", OnIntro);
		EventComponent.DeregisterListener("anim_end", OnAnimEnd);
		EventComponent.DeregisterListener("spawn.cleared", Refresh);
        EventComponent.DeregisterListener("alert", OnAlert);
        EventComponent.DeregisterListener("insert_quest", OnInsertQuest);
		// A deferred PlayActions that was queued before disposal checks this flag and returns
		// without touching any state.
		this.disposed = true;
	}

	/// <summary>
	/// The stored intro event is what C_Intro compares against: its id must equal the param and it
	/// must be marked done.
	/// </summary>
	private void OnIntro(object o) {
		this.introStatus = (IntroEvent) o;
		Refresh();
	}

	private void OnAnimEnd(object o) {
		// C_AnimEnd matches this value. A payload that is not a string stores null, which matches
		// no non-null param.
		this.animEnd = o as string;
	}
    /// <summary>
    /// Both payload kinds end in the same string overload. Payloads of any other type are ignored.
    /// </summary>
    private void OnInsertQuest(object o) {
        if (o is MsgQuest) {
            InsertQuest((MsgQuest) o);
        } else if (o is string) {
            InsertQuest((string) o);
        }
    }

    /// <summary>
    /// Inserts the main quest named by the latest alert, if the alert has one. Unlike
    /// InsertQuest(MsgQuest), this path skips the level check.
    /// </summary>
    private void OnAlert() {
        MsgQuest mainQuest = Net.Instance.GetAlert().Main_quest;
        if (mainQuest != null) {
            InsertQuest(mainQuest.Quest_id);
        }
    }

	/// <summary>
	/// The explore map is invalidated so stage conditions fetch fresh field data. The UNLOCK rows
	/// are rerun because a level gate may now pass. The main quest goes through
	/// InsertQuest(MsgQuest), which applies the Need_lv check.
	/// </summary>
	private void OnLevelUp(object o) {
		Net.Instance.InvalidateExploreMap();
		RefreshConditionUnlock();
		InsertQuest(Net.Instance.GetAlert().Main_quest);
		Refresh();
	}

	private void OnBattleOver(object o) {
		// A payload of false clears the battle id, start flag, current turn and boss. With true
		// those values are kept, but conditions are still rechecked.
		if (!(bool) o) {
			BattleId = null;
			battleState = false;
			turn = null;
			bossInfo = null;
		}
		Refresh();
	}

	private void OnSceneChange(object o) {
		// Clearing this flag on every scene change keeps C_BattleEnd from carrying over into the
		// next scene.
		isBattleTurnOver = false;
		string sceneName = o as string;
		if (sceneName == "battle") {
			isFirstTurn = true;
			// Entering battle makes that battle's related quest eligible, so rows keyed to it can
			// start during the fight.
			if (BattleScene.data != null && BattleScene.data.RelatedQuestId != null) {
				InsertQuest(BattleScene.data.RelatedQuestId);
			}
		}
		// No recheck is queued while the download or city scene is loaded. Other scenes get a pass
		// after the change.
		if (Application.loadedLevelName != "download" && Application.loadedLevelName != "city") {
			Refresh();
		}
	}

	private void OnBattleStart(object o) {
		battleState = (bool) o;
	}

	/// <summary>
	/// A new turn resets both turn-over flags. This lets C_BattleTurn rows match first, and
	/// C_BattleTurnOver rows for the same turnLeft match only after OnTurnOver.
	/// </summary>
	private void OnBattleTurn(object o) {
		turn = (BattleTurn) o;
		isTurnOver = false;
		isBattleTurnOver = false;
		Refresh();
	}

	private void OnTurnOver(object o) {
		// Setting isTurnOver switches the battle-turn conditions from the C_BattleTurn form to the
		// C_BattleTurnOver form.
		isTurnOver = true;
		isFirstTurn = false;
		Refresh();
	}

	private void OnBattleTurnsEnd(object o) {
		// C_BattleEnd becomes true from here until the next turn or scene change resets the flag.
		isBattleTurnOver = true;
		Refresh();
	}

	#region Public functions
	/// <summary>
	/// Sets up a fresh run. The main quest decides the first row, and the end argument overrides it
	/// with the row whose triggerId equals end. A tag saved under the quest type can move the start
	/// to a later row of the same quest. Rows before the chosen row then have their A_Unlock
	/// actions replayed, so buttons match the progress already made.
	/// </summary>
	public void SetTable(IList<TutorialTriggerTableInfo> rows, string end = null) {
		this.unlocked.Clear();
		this.isActive = true;
        this.isBuildingInvader = false;
        this.bannerState = null;
		this.rows = rows;
		// SetCondition(type, param) finds the condition id that a row checks by its type and param.
		rows.ForEachEx(row => {
			// Skip ids go into the same map as condition ids. For example, C_SceneName-battle is
			// stored under the keys C_SceneName and battle.
			row.conditions.ForEachEx(c => conditionMap.Add(GetConditionType(c), GetTutorialParam(c), c));
			row.skips.ForEachEx(c => conditionMap.Add(GetConditionType(c), GetTutorialParam(c), c));
		});
		string mainQuestId = string.Empty;
		TutorialTriggerTableInfo curTable = null;
		// UNLOCK rows are evaluated before the start row is chosen. They do not depend on the
		// processing list.
		RefreshConditionUnlock();
		if (Net.Instance != null && Net.Instance.GetAlert() != null) {
			// Processing of Main Quest
			if (Net.Instance.GetAlert().Main_quest != null && Net.Instance.GetAlert().Main_quest.Need_lv <= Net.Instance.GetLord().Villains_level) {
				 mainQuestId = Net.Instance.GetAlert().Main_quest.Quest_id;
			}
			TutorialData proceedTutorialInfo = GetTableInfoOfQuest(mainQuestId);
			if(proceedTutorialInfo == null) log.Warn("There's a problem with MainQuest : {0}", mainQuestId);
			// With an end trigger, the quest id becomes EndTutorial. GetQuestType turns that into
			// the pref key EndTutorial for the saved-tag lookup below.
			if (end != null) {
				mainQuestId = "EndTutorial";
				proceedTutorialInfo = rows.Find(p => p.triggerId == end);
				if(proceedTutorialInfo == null) log.Error("No End Tutorial");
			}
			// Returning here leaves processing without a start row and skips the unlock replay.
			if(proceedTutorialInfo == null) return;
			
			// Saved tags are keyed by the letter part of the quest id, so every quest of the same
			// type shares one tag slot.
			if (config.ex.GamePrefs.HasKey(GetQuestType(mainQuestId))) {
				var info = rows.Find(p => p.triggerId == config.ex.GamePrefs.GetString(GetQuestType(mainQuestId), string.Empty));
				if (info != null) {
					// 저장된 태그가 현재 메인 퀘스트에 포함되어 있지 않고, 메인퀘스트의 Tag가 있을수 있는 경우
					// 저장된 태그가 메인 퀘스트에 포함되어 있지 않으면, 테이블 제일 위부터 시작한다.
				    log.Info("info from local : {0}",info.triggerId);
                    // A saved tag that points into a different quest is discarded, and the run
                    // starts at this quest's first row instead.
                    if (info.questId != mainQuestId) {
                        config.ex.GamePrefs.Remove(GetQuestType(mainQuestId));
                        curTable = proceedTutorialInfo;
                        AddProcessing(proceedTutorialInfo.GetIndex());
                    } else {
                        curTable = info;
                        AddProcessing(info.GetIndex());
                    }
				} else {
					// When the saved tag names no row, curTable stays null. Nothing is added to
					// processing and no unlocks are replayed.
					log.Error("there is no saved local tag: {0}", config.ex.GamePrefs.GetString(GetQuestType(mainQuestId), string.Empty)); 
				}
			} else {
				curTable = proceedTutorialInfo;
				AddProcessing(proceedTutorialInfo.GetIndex());
			}
		}
		log.Info("From Network MainQuest id : {0}", mainQuestId);
		// The -1 default only appears in this log line. It is not stored.
		log.Info("GamePrefs : {0}", config.ex.GamePrefs.GetString(GetQuestType(mainQuestId),"-1")); 

		// 현재 진행중인 trigger의 앞에 잇는 trigger들의 Unlock 구문만 리셋
		if (curTable != null) {
			// processing stores GetIndex values and reads them back as positions in rows, so each
			// row's GetIndex must equal its position in the list. Here, rows 0 up to the start row
			// are replayed.
			for (int i = 0; i < curTable.GetIndex(); i++) {
				TutorialRow row = rows[i];
				row.actions.ForEachEx(delegate (string actionId) {
					FocusActData a = GetAction(actionId);
					// GetAction builds a row from the id's prefix when the table has none, so
					// unknown ids still yield an object to test.
					if (a.action == "A_Unlock") {
						// Events are suppressed per row, and one unlock event is sent after the
						// loop instead of one for each row.
						Unlock(a, false);
						log.Info("Unlocking {0}",row.GetIndex());
					}
				});
			}
			EventComponent.SendEvent ("unlock", null);
		}
	}

	/// <summary>
	/// Keeps processing free of duplicates. Callers sort afterwards so that entry 0 is the lowest
	/// row index.
	/// </summary>
	private void AddProcessing(int index) {
		if (!processing.Contains(index)) {
			processing.Add(index);
		}
	}

	/// <summary>
	/// Returns true if the key was unlocked locally, if the server reports it as unlocked, or if
	/// TestConf.TUTORIAL is off. A null key returns false.
	/// </summary>
	public bool IsUnlocked(object key) {
		if (key == null) return false;
		var strKey = key.ToString();
		return unlocked.Contains(strKey) || Net.Instance.IsUnlocked(strKey.ToString()) || !TestConf.TUTORIAL;
	}

    /// <summary>
    /// Ids unlocked during this run. SetTable empties it, while the server-side unlock state stays
    /// in place.
    /// </summary>
    private readonly HashSet<string> unlocked = new HashSet<string>();
	/// <summary>
	/// Soft focus actions, keyed by param. They are re-attached on every pass and are removed by
	/// EndAction.
	/// </summary>
	private Dictionary<string,FocusActData> softPending = new Dictionary<string,FocusActData>();
	/// <summary>
	/// Focus and other pending actions, keyed by param. While any remain, PlayActions only retries
	/// them and does not advance rows.
	/// </summary>
	private Dictionary<string,FocusActData> actionsPending = new Dictionary<string,FocusActData>();
	/// <summary>
	/// Asynchronous acts. HasPendingAction disposes and clears them all at once, but only after
	/// every one reports IsOver.
	/// </summary>
	private List<TutorialAct> actPending = new List<TutorialAct>();
	/// <summary>
	/// Focus actions whose target object was not found yet. Each pass clears the set and tries them
	/// again, and the ones still missing are added back.
	/// </summary>
	private HashSet<FocusActData> actionsNotBegun = new HashSet<FocusActData>();
    private HashSet<string> conditions = new HashSet<string>();
    private bool isActive = true;
	/// <summary>
	/// Holds quest ids added by InsertQuest and flags set by A_AddCondition. C_ConditionExist,
	/// C_ConditionNotExist and C_PopupExist read it, and a quest id is removed when its tag-end row
	/// completes.
	/// </summary>
	public HashSet<string> customConditions = new HashSet<string>();
    public string BattleId { get; private set; }
	private IntroEvent introStatus = new IntroEvent();
    /// <summary>
    /// Read when an A_OpenPopup action opens MainQuestEndPopup. No popup opens while this is null.
    /// </summary>
    public MsgQuest cleared_quest;
    public bool isBuildingInvader;

    public string bannerState;

	/// <summary>
	/// Indices of the rows being watched, kept without duplicates. Callers sort it after adding.
	/// </summary>
	private List<int> processing = new List<int>();

	/// <summary>
	/// unity event id ==> condition
	/// </summary>
    private readonly Dictionary<string, bool> conditionSwitch = new Dictionary<string, bool>();
    /// <summary>
    /// Built in SetTable from every condition and skip id, and used by SetCondition and
    /// ClearCondition to turn a type and param into a condition id.
    /// </summary>
    private readonly MultiKeyMap<string/*type*/,string/*param*/,string/*conditionId*/> conditionMap = new MultiKeyMap<string, string, string>();

	/// <summary>
	/// The triggerId of a row whose actions left something pending. Once nothing is pending,
	/// PlayActions processes that row, unless it holds an A_MoveCurrent action.
	/// </summary>
	private string localTagPending;
	/// <summary>
	/// A value of -1 means the number is not known yet. SaveQuestNum stores 0 when there is no main
	/// quest, and otherwise the quest id's suffix number.
	/// </summary>
	private int proceedQuestNum = -1;
	private bool battleState;
	private bool isFirstTurn;
	private bool isTurnOver;
	private bool isBattleTurnOver;
	
	private bool disposed;
	/// <summary>
	/// Set by an A_Drag action. C_Drag reads its success flag.
	/// </summary>
	private DragAct drag;
	private string bossInfo;
    public bool wasLevelUp;
    private bool initialTuto;
    private string animEnd;
    private IList<TutorialTriggerTableInfo> rows;
    private BattleTurn turn;
    /// <summary>
    /// True while a PlayActions pass is queued, so repeated Refresh calls within one frame queue
    /// only one pass.
    /// </summary>
    private bool refresh;
	/// <summary>
	/// Each of these caches the act behind one asynchronous condition. The first check starts the
	/// request and later checks return false until IsOver. The result is then read and the field is
	/// cleared, so the next check starts a fresh request.
	/// </summary>
	private ColosseumAct coloAct;
	private InventoryAct itemOverAct;
	private InventoryAct itemUnderAct;
	private EquipAct equipAct;
	private EquipAct noEquipAct;
	private MailAct mailAct;
	private SpawnAct spawnAct;
	private SpawnAct noSpawnAct;
	private PrisonAct prisonOverAct;
	private PrisonAct prisonUnderAct;
	private ExploreAreaAct stagePassedAct;
	private ExploreAreaAct stageReadyAct;

	/// <summary>
	/// Runs one pass over the tutorial. If anything is pending, it only retries pending focus
	/// actions and actions not yet begun. Otherwise it walks processing in index order, handling
	/// skipped rows and rows whose conditions hold, until a row leaves something pending.
	/// </summary>
	public void PlayActions() {
		// Soft focus triggers are re-attached before any checks, so they come back after a UI
		// rebuild even when the pass returns early.
		ActivateSoftFocus();
		// Nothing is processed while a help tooltip is showing.
		if (disposed || (TooltipHelp.current != null && TooltipHelp.current.isActiveAndEnabled)) {
			log.Info("can't process condition");
			return;
		}
		// Nothing happens when no rows are loaded, or when the list is empty and the tutorial is
		// over.
		if (rows.IsEmpty() || (processing.IsEmpty() && IsOver())) {
			log.Info("no trigger");
			return;
		}
		var sceneName = Application.loadedLevelName;
		if (HasPendingAction()) {// Character Talk로 진전되야할 때까지 Process 진행 않도록(Condition - questId = Current 설정)
			List<FocusActData> pending = new List<FocusActData>(actionsPending.Values);
			pending.ForEach(a => {
                if (a.IsFocus()) {
					// The scene comes from the trigger row that owns the action. An empty scene
					// matches any scene, and a case-insensitive match is enough.
					var t = Singleton<TutorialTriggerTable>.Instance.GetHasAction(a);
					var sceneMatched = t.scene.IsEmpty() || StringEx.EqualsIgnoreCase(sceneName, t.scene);
					if (sceneMatched) {
                        GameObject go = FindObject(a);
                        if (go != null) {
                            BeginFocusAction(a);
						}
					}
                } else if (a.action == "A_Unlock") {
					Unlock(a, true);
				}
			});
			// The set is copied and cleared before the retry because BeginFocusAction adds back
			// the actions whose object is still missing.
			List<FocusActData> l = new List<FocusActData>(actionsNotBegun);
			actionsNotBegun.Clear();
			foreach (var a in l) {
				if (a.IsFocus()) {
					BeginFocusAction(a);
				} else {
					log.Error("No action path {0}", a.param);
				}
			}
		} else {
			if (localTagPending.IsNotEmpty()) {
				TutorialData info = rows.Find(p => p.triggerId == localTagPending);
				localTagPending = null;
				if (info != null) {
					var isMoved = false;
					info.actions.ForEachEx(action => {
						// The test is on the resolved action row's id. A row that moved the
						// trigger is not processed again, because MoveTrigger already placed its
						// target in processing.
						if (GetAction(action).id == "A_MoveCurrent") {
							isMoved = true;
						}       
					});
					if (!isMoved) {
						log.Info("Processing from LocalTagePending control");
						ProcessTable(info.GetIndex());
					}
				}
			}
            // Setting i to -1 restarts the scan after ProcessTable changes and re-sorts
            // processing. Rows whose conditions become true in the same pass then run in index
            // order.
            for (int i = 0; i < processing.GetCount(); i++) {
                var line = rows[processing[i]];
                var skip = IsSkipCondition(line.skips);
                if (HasPendingAction()) break; // action 에 의해 실질적으로 tutorial가 진행되는 경우, 이후 tutorial 진행을 축차적으로 진행해야 하기 때문
                if (skip) {
                    log.Info("Skipping {0}", line.triggerId);
                    // Only the first A_SaveLocalTag action of a skipped row runs, so the saved
                    // resume point still moves past it.
                    if (line.actions.Exists(p => p.StartsWith("A_SaveLocalTag"))) {
                        BeginAction(line, line.actions.Find(p => p.StartsWith("A_SaveLocalTag")));
                    }
                    ProcessTable(line.GetIndex());
                    i = -1;
                }
                else if (IsCondition(line)) {
                    // Input is blocked while the row's actions start, and unblocked after the row
                    // has either advanced or been parked in localTagPending.
                    InputBlocker.Show(this);
                    StringBuilder str = new StringBuilder();
                    
                    if (log.IsLoggable(LogLevel.DEBUG)) {
                        str.Append(">>> ").Append(processing[i]).Append(": ");
                    }
                    line.actions.ForEachEx(action => {
                        if (log.IsLoggable(LogLevel.VERBOSE)) {
                            str.Append(" ").Append(action);
                        }
                        // An action id equal to the last saved T action is not begun again. Every
                        // action starting with T is saved as that value before it runs, so a talk
                        // or story that just ran is not repeated.
                        if (config.ex.GamePrefs.GetString(PrefId.QUEST_NUM, "NONE") == "NONE" || config.ex.GamePrefs.GetString(PrefId.QUEST_NUM, "NONE") != action) {
                            if (action[0] == 'T') {
                                config.ex.GamePrefs.SetString(PrefId.QUEST_NUM, action);
                            }
                            BeginAction(line, action);
                        }
                    });
                    if (log.IsLoggable(LogLevel.VERBOSE)) {
                        str.Append(" ").Append(line.tag);
                    }
                    // If the row's actions left something pending, the row is kept for later.
                    // Otherwise it advances at once and the scan restarts.
                    if (HasPendingAction()) {
                        localTagPending = line.triggerId;
                    }
                    else {
                        localTagPending = null;
                        ProcessTable(line.GetIndex());
                        i = -1;
                    }
                    log.Info("{0}", str);
                    InputBlocker.Hide(this);
                }
            }
		    // Listeners hear tutorial.hidden after a pass that ends with nothing pending.
		    if (!HasPendingAction()) {
				EventComponent.SendEvent("tutorial.hidden", null);
			}
		}
		// Cleared at the end so the next Refresh can queue a new pass.
		refresh = false;
	}

	/// <summary>
	/// Moves the tutorial past row tableIndex. A tag-end row drops its quest entirely, a row that
	/// moved the trigger just drops itself, and any other row is replaced by the next index.
	/// Nothing happens when processing is empty.
	/// </summary>
	private void ProcessTable(int tableIndex) {
		if (processing.IsNotEmpty()) {
			TutorialData nowTable = rows[tableIndex];
			log.Info("Processing trigger ID : {0}", rows[tableIndex].triggerId);
            // The first MAIN quest row handled for this lord on this device sends a begin tracking
            // event and starts a timed end event. The pref is then set to false, so this runs only
            // once per lord id.
            if (config.ex.GamePrefs.GetBool(PrefId.FIRST_TUT + Net.Instance.GetLord().Id, true) 
                && rows[(int) tableIndex].questId.Contains("MAIN")) {
                var trackingInfo = new Dictionary<string, string>();
                trackingInfo.Add("id", rows[(int) tableIndex].questNum);
                trackingInfo.Add("ver", "1.4");
                Sway.trackEvent("tut_begin", trackingInfo);
                try {
                    if(rows[(int) tableIndex].questNum == "12"){
                        trackingInfo.Add("postback","12");
                    }
                } catch (Exception e) {
                    Debug.LogError("Error : " + e.Message);
                }
                Sway.trackTimedEventBegin("tut_end", trackingInfo, false);
                config.ex.GamePrefs.SetBool(PrefId.FIRST_TUT+Net.Instance.GetLord().Id, false);
            }
			// At a tag end, the timed event closes and tracking starts for the next row. The quest
			// id, the row and the saved tag for the quest type are removed, so a later SetTable
			// will not resume inside a finished quest.
			if (nowTable.IsTagEnd()) {
				if (rows[(int) tableIndex].questId.Contains("MAIN")) {
                    var trackingInfo = new Dictionary<string, string>();
                    trackingInfo.Add("id", rows[tableIndex].questNum);
					trackingInfo.Add("ver", "1.4");
					Sway.trackTimedEventEnd("tut_end", trackingInfo);
	            	if (rows.Get(tableIndex+1) != null) {
						var trackingInfo2 = new Dictionary<string, string>();
						trackingInfo2.Add("id", rows.Get(tableIndex+1).questNum);
						trackingInfo2.Add("ver", "1.4");
						Sway.trackEvent("tut_begin", trackingInfo2);
                        try {
                            if(rows.Get(tableIndex+1).questNum == "12"){
                                trackingInfo2.Add("postback","12");
                            }
                        } catch (Exception e) {
                            Debug.LogError("Error : " + e.Message);
                        }
                        Sway.trackTimedEventBegin("tut_end", trackingInfo2, false);
						}
				}
				customConditions.Remove(nowTable.questId);
				processing.Remove(nowTable.GetIndex());
				config.ex.GamePrefs.Remove(GetQuestType(nowTable.questId));
			} else if(!IsSkipCondition(nowTable.skips) && nowTable.actions.Exists(p => p.StartsWith("A_MoveCurrent"))){
				processing.Remove(nowTable.GetIndex());
			} else {
				// For example, with processing [3, 7] and tableIndex 3, the list becomes [4, 7].
				processing.Remove(tableIndex);
				AddProcessing(nowTable.GetIndex() + 1);
				processing.Sort();
				if (processing.IsEmpty()) {
					log.Info("There is no next tutorial to process");
				}
				if (rows.Get((int) tableIndex + 1) != null) {
					log.Info("Next trigger is : {0}", rows.Get((int) tableIndex + 1).triggerId);
				}
			}

			Refresh();
		}
	}
    /// <summary>
    /// A null quest, or one whose Need_lv is above the lord's level, is ignored. initialTuto is an
    /// OR, so once it is set it stays true until A_InitialTutoEnd clears it.
    /// </summary>
    public void InsertQuest(MsgQuest quest) {
        if (quest.IsNull() || quest.Need_lv > Net.Instance.GetLord().Villains_level) {
            return;
        }
        InsertQuest(quest.Quest_id);
        initialTuto |= IsInitialTutorial();
    }

	/// <summary>
	/// Makes the first row of questId eligible. Empty ids, an inactive manager and the download and
	/// login scenes are ignored.
	/// </summary>
	public void InsertQuest(string questId) {
        if (StringEx.IsEmpty(questId) || !isActive) return;
        if (Application.loadedLevelName == "download" || Application.loadedLevelName == "login") return;
		var questInfo = GetTableInfoOfQuest(questId);
		if (questInfo == null) {
			log.Warn("There is no matching id for {0}", questId);
			return;
		}        
		log.Info("Incoming questId : {0}",questId);
		// The id is added even when the quest is already running, which C_ConditionExist and
		// C_PopupExist rely on.
		customConditions.Add(questId);
		// check if quest is in a processing
		for (int i = 0; i < processing.GetCount(); i++) {
			// Any watched row of the same quest counts, so a quest already in progress does not
			// restart at its first row.
			if (rows[processing.Get(i)].questId == questId) {
				return;
			}
		}

		AddProcessing(questInfo.GetIndex());
		processing.Sort();
		Refresh();
	}

	/// <summary>
	/// Adds the row with this triggerId to processing without removing any row. ProcessTable
	/// removes the calling A_MoveCurrent row. Unknown ids are logged and ignored.
	/// </summary>
	public void MoveTrigger(string triggerId) {
		if (processing != null && triggerId.IsNotEmpty()) {
			TutorialData info = rows.Find(p => p.triggerId == triggerId);
			if (info == null) {
				log.Error("There is no matching id for {0}", triggerId);
				return;
			}
			if (processing.Contains(info.GetIndex())) {
				return;
			}
			AddProcessing(info.GetIndex());
			processing.Sort();
			log.Info("Move Trigger to " + triggerId + " is succeed");
		} else {
			log.Error("Move Trigger to "+triggerId+" is failed");
		}
	}

    
    /**
     * 현재 진행중인 TutorialTrigger.
     **/
    public int GetCurrentTriggerIndex() {
        // Processing is kept sorted, so this is the lowest watched row index.
        return processing.Get(0);
    }
    
    private TutorialTriggerTableInfo GetCurrentProcessInfo() {
        if (processing.IsNotEmpty()) {
            return rows[GetCurrentTriggerIndex()];
        } else {
            return null;
        }
    }

	/// <summary>
	/// Returns the first run of ASCII letters in the id, or an empty string when there is none. For
	/// example, MAIN3 gives MAIN.
	/// </summary>
	public string GetQuestType(string questId) {
		if (questId.IsNotEmpty()) {
			var res = Regex.Match(questId, "[a-zA-Z]+");
			if (res.Success) {
				return res.Value;
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// Returns the first row in table order with this questId, which is the row a quest starts at.
	/// An empty id returns null.
	/// </summary>
	public TutorialData GetTableInfoOfQuest(string questId) {
		if (questId.IsEmpty()) {
			return null;
		}
		return rows.FindEx(p => p.questId == questId);
	}

    public void SetBossInfo(string cardId) {
        bossInfo = cardId;
    }

	/// <summary>
	/// Rows whose triggerId is UNLOCK are checked outside processing. Every action of a row whose
	/// conditions hold runs, and this repeats on each call.
	/// </summary>
	private void RefreshConditionUnlock() {
		rows.Filter(p => p.triggerId == "UNLOCK").ForEachEx(line => {
			if (IsCondition(line)) {
				line.actions.ForEachEx(action => {
					BeginAction(line, action);
				});
			}
		});
	}

	private void Unlock(FocusActData a, bool sendEvent = true) {
		// The param is split on commas and spaces with empty parts dropped. For example, "a, b"
		// gives the ids a and b.
		string[] ids = a.param.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (ids.IsNotEmpty()) {
			unlocked.AddAll(ids);
			// IsUnlocked reads these ids and the lord's unlocked buttons, which the server keeps.
			Net.Instance.UnlockButton(ids, null, null);
		}
		if (sendEvent) {
			EventComponent.SendEvent("unlock", null);
		}
	}

	/// <summary>
	/// Checks one condition id of the form type-param. If TestConf.TUTORIAL is off, every condition
	/// is false. Asynchronous types return false until their request completes and a later pass
	/// reads the result.
	/// </summary>
	private bool IsCondition(string condId) {
		if(!TestConf.TUTORIAL) return false;
		var param = GetTutorialParam(condId);
		var conditionType = GetConditionType(condId);
		if (conditionType.IsEmpty()) {
			log.Error("Condition Argument error");
			return false;
		}

		switch (conditionType) {
			case "C_SceneName":
				if (StringEx.IsNotEmpty(param) && StringEx.EqualsIgnoreCase(Application.loadedLevelName, param)) {
					return true;
				}
				return false;
			case "C_NotSceneName":
				if (StringEx.IsNotEmpty(param) && !StringEx.EqualsIgnoreCase(Application.loadedLevelName, param)) {
					return true;
				}
				return false;
			// Always true. Whether the row is watched at all depends on InsertQuest.
			case "C_QuestId": return true;
			case "C_LocalTag":
				return HasLocalTag(param);
			case "C_NoLocalTag":
				return !HasLocalTag(param);
			case "C_IsNotSaveTag": 
				// True when the lowest watched row is row 0, the first row of the table.
				return processing.Get(0) == 0;
			case "C_BattleTurnOver":
			case "C_BattleTurn":
				// With param 3, C_BattleTurn holds when turnLeft is at most 3 and the turn is not
				// over. C_BattleTurnOver needs the same turnLeft but only after OnTurnOver.
				var turnLimit = 0;
				if (Int32.TryParse(param, out turnLimit)) {
					bool isCondition = turn != null && turn.turnLeft <= turnLimit;
					bool isOver = condId.StartsWith("C_BattleTurnOver");
					return isCondition && (isOver ? isTurnOver : !isTurnOver);
				} else {
					Assert.Fail(null, "Condition ID Exception");
				}
				return false;
			case "C_BattleContinued": {
					return SceneStack.GetCurrentScene() == "battle" && BattleScene.data != null && BattleScene.data.battleInfoRes != null;
				}
			case "C_BattleStart": {
					return battleState;
				}
			case "C_BattleEnd":
				if (isBattleTurnOver) {
					return true;
				}
				return false;
			case "C_BattleSkill":
				if (turn != null) {
					for (int i = 0; i < turn.turn.Skill_infos.GetCount(); i++) {
						// True when a skill in this turn was used by the hero taking the turn.
						if (turn.turn.Skill_infos[i].Actor_info.IsSkill() && turn.turn.Skill_infos[i].Actor_info.Hero_id == turn.turn.Actor_info.Hero_id) {
							return true;
						}
					}
				}
				return false;
			case "C_EnemyCondition": // 체력 미리 깐 다음 hp 비교해서 턴 이미 돈게 있는 지
				if (turn != null && BattleObjManager.Instance != null && BattleStat.Instance != null) {
					var h = BattleObjManager.Instance.GetHero(turn.turn.Actor_info.Hero_id).GetData();
					log.Info("Now Hero is {0}", h.humanReadableId);
					// The param has the form type%percent. For example, with X%50 the acting
					// hero's type must be X, and the enemy of that type must be below half of its
					// Hero_before hp. With a Hero_before hp of 200, the enemy's hp must be under
					// 100.
					var depamtnt = param.Split(new char[] { '%' }, StringSplitOptions.RemoveEmptyEntries);
					if (depamtnt.GetCount() == 2) {
						if (StringEx.EqualsIgnoreCase(depamtnt[0], h.heroType) && BattleStat.Instance.GetEnemyParty() != null) {
							var e = (BattleStat.Instance.GetEnemyParty().GetDataType(depamtnt [0]));
							if (e != null) {
								if ( e.hero.Hero_before.Hp * StringEx.GetSuffixNumber(depamtnt[1]) / 100f > e.hp) {
									return true;
								} else {
                                    log.Info("suffix : {0}",StringEx.GetSuffixNumber(depamtnt[1]));
                                    log.Info("MAX : {0}% : {1} {2}", e.hero.Hero_before.Hp.ToString(), depamtnt[1], e.hero.Hero_before.Hp / 100f * StringEx.GetSuffixNumber(depamtnt[1]));
                                    log.Info("Before HP : {0}", e.hero.Hero_before.Hp);
                                    log.Info("After HP : {0}", e.hero.Hero_after.Hp);
                                    log.Info("Current HP : {0}", e.hp);
								}
							}
						}
					} else {
						log.Error("wrong parameter number");
					}
				}
				return false;

			case "C_CurrentHero":// 집행자 Type이 Param인지 확인
				if (turn != null && BattleObjManager.Instance != null && BattleStat.Instance != null) {
					var h = BattleObjManager.Instance.GetHero(turn.turn.Actor_info.Hero_id).GetData();
					log.Info("Now Hero is {0}", h.humanReadableId);
					if (StringEx.IsNotEmpty(param) && StringEx.EqualsIgnoreCase(param, h.heroType)) {
						return true;
					}
				}
				return false;
			case "C_BossHp":
				if (turn != null && BattleObjManager.Instance != null && BattleStat.Instance != null) {
					var h2 = BattleObjManager.Instance.GetHero(turn.turn.Actor_info.Hero_id);
					if (h2 == null) return false;
					var h = h2.GetData();
                    // The acting hero must be of the bossInfo type. The comparison here is
                    // inclusive, so with a before hp of 200 and a param giving 50, an hp of
                    // exactly 100 passes.
                    if (StringEx.IsNotEmpty(param) && StringEx.EqualsIgnoreCase(this.bossInfo, h.heroType) && BattleStat.Instance.GetEnemyParty() != null) {
						var e = (BattleStat.Instance.GetEnemyParty().GetDataType(this.bossInfo));
						if (e != null) {
							if (e.hero.Hero_before.Hp * StringEx.GetSuffixNumber(param) / 100f >= e.hp) {
								return true;
							}
						}
					}
				    
				}
				return false;
			case "C_BossDead":
				if (turn != null && BattleStat.Instance != null) {
                    if (BattleStat.Instance.GetEnemyParty() != null) {
                        BattleStatCellData boss = BattleStat.Instance.GetEnemyParty().GetDataType(this.bossInfo);
                        if (boss != null && boss.hp <= 0) return true;
                    }
				}
				return false;
            case "C_IsBoss":
                return StringEx.IsNotEmpty(this.bossInfo);
			case "C_Victory": {
					// Both C_Victory and C_Lose stay false until the battle data reports that the
					// battle is over.
					if (BattleScene.data != null && BattleScene.data.IsOver()) {
						return BattleScene.data.Winner;
					}
					return false;
				}
			case "C_Lose": {
					if (BattleScene.data != null && BattleScene.data.IsOver()) {
						return !BattleScene.data.Winner;
					}
					return false;
				}
			case "C_StageClear":
                var currentFieldNum = int.Parse(param);// 현재 스테이지 Id
			    // The next field is the following id, except that an id ending in 0 wraps to the
			    // first id of its group of ten. For example, 23 gives 24 and 30 gives 21.
			    int nextFieldId = currentFieldNum % 10 == 0 ? currentFieldNum - 9 : currentFieldNum + 1;
				// 다음 FieldId Init
				FieldData fData = Net.Instance.GetField("" + nextFieldId);
			    // Missing or invalid field data starts a map and area fetch that refreshes when
			    // done. This pass returns false.
			    if (fData == null || !fData.IsValid()) {
					Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), delegate (MsgLandIndex2Response res) {
						ExploreAreaId areaid = ExploreAreaId.GetAreaId(nextFieldId);
						Net.Instance.GetExploreFields((string)areaid, delegate (MsgLandAreaResponse fields) {
							Refresh();
						});
					});
					return false;
				} else {// 다음 Stage Lock?
                    MsgField nextField = fData.Field;
                    return nextField.Is_locked == false;
                }
			case "C_MainQuestEnd":
				if (proceedQuestNum == -1) {
					// The first check fetches the number and returns false. Both callbacks
					// request a recheck.
					Net.Instance.GetMainQuestNum(delegate (int num) {
						proceedQuestNum = num;
						Refresh();
					}, delegate  (int code, string msg, string msg_code) {
						Refresh();
					});
					return false;
				}else if(proceedQuestNum == 0){
					return true;
				} else {
					// The suffix number of the param is compared with the current quest number.
					// For example, M5 passes once proceedQuestNum is 6 or more.
					if(param.Contains("M")){
						var num = StringUtil.GetSuffix(param);
						return proceedQuestNum > num;
					} else {
						Assert.Fail(null, "I get odd quest ID from table");
						return false;
					}
				}
			case "C_PopupExist":// 중복 Popup의 경우 Stack를 확인하도록 필요.
                // A param that names a custom condition passes even when no popup is open. Any
                // other param is matched against the class name of the top popup.
                bool hasPending = SingletonBehaviour<PopupManager>.Instance.HasPendingList();
			    var topPopup = valvanor.util.Singleton<InputListenerStack>.Instance.GetStackTop() as PopupBase;
			    if (param.IsEmpty() || param == POPUP_EMPTY) {
                    return topPopup == null && !hasPending;
			    } else if (customConditions.Contains(param)) {
					return true;
				} else {
                    if (topPopup == null) return false;  
					return topPopup.GetType().Name == param;
				}
            case "C_PopupNotExist":
                // True unless the PopupManager reports the named popup as open or waiting to open.
                if(!SingletonBehaviour<PopupManager>.Instance.IsOpenOrPending(param)) {
                    return true;
                }
			    return false;
			// One prisoner request serves both the act and the count check. With param 3, the
			// condition holds once there are at least 3 prisoners. C_PrisonUnder uses at most 3.
			case "C_PrisonOver":
				if (prisonOverAct == null) {
					prisonOverAct = new PrisonAct(param);
					actPending.Add(prisonOverAct);
					prisonOverAct.Execute();
				}
				if (prisonOverAct.IsOver()) {
					var cond = 0;
					if (int.TryParse(param, out cond)) {
						var lambCount = prisonOverAct.res.Prisoners.GetCount();
						prisonOverAct = null;
						return lambCount >= cond;
					} else {
						log.Error("Wrong parameter number");
						return false;
					}
				} else {
					return false;
				}
				
			case "C_PrisonUnder":
				if (prisonUnderAct == null) {
					prisonUnderAct = new PrisonAct(param);
					actPending.Add(prisonUnderAct);
					prisonUnderAct.Execute();
				}
				if (prisonUnderAct.IsOver()) {
					var cond = 0;
					if (int.TryParse(param, out cond)) {
						var lambCount = prisonUnderAct.res.Prisoners.GetCount();
						prisonUnderAct = null;
						return lambCount <= cond;
					} else {
						log.Error("Wrong parameter number");
						return false;
					}
				} else {
					return false;
				}
			case "C_StageCurrent":
				return IsCurrentStage(param);
			// The same request-then-read pattern as the prison checks, but the result comes from
			// the act's stage-passed test.
			case "C_StagePassed":
				if (stagePassedAct == null) {
					stagePassedAct = new ExploreAreaAct(param);
					actPending.Add(stagePassedAct);
					stagePassedAct.Execute();
				}
				if (stagePassedAct.IsOver()) {
					var c = stagePassedAct.IsStagePassed();
					stagePassedAct = null;
					return c;
				} else {
					return false;
				}
			case "C_StageReady":
				if (stageReadyAct == null) {
					stageReadyAct = new ExploreAreaAct(param);
					actPending.Add(stageReadyAct);
					stageReadyAct.Execute();
				}
				if (stageReadyAct.IsOver()) {
					var c = stageReadyAct.IsStageReady();
					stageReadyAct = null;
					return c;
				}
				return false;
			case "C_FieldCurrent":
				// Matches the current explore field id exactly, so an empty field id never passes.
				if (StringEx.IsNotEmpty(ExploreScene.fieldId) && param == ExploreScene.fieldId) {
					return true;
				}
				return false;
			// The inventory act gets the param both to build its request and to test the count, at
			// least for C_ItemOver and at most for C_ItemUnder.
			case "C_ItemOver":
				if (itemOverAct == null) {
					itemOverAct = new InventoryAct(param);
					actPending.Add(itemOverAct);
					itemOverAct.Execute();
				}
				if (itemOverAct.IsOver()) {
					var res = itemOverAct.IsItemCountMoreEqual(param);
					itemOverAct = null;
					return res;
				}
				return false;
			case "C_ItemUnder":
				if (itemUnderAct == null) {
					itemUnderAct = new InventoryAct(param);
					actPending.Add(itemUnderAct);
					itemUnderAct.Execute();
				}
				if (itemUnderAct.IsOver()) {
					var res = itemUnderAct.IsItemCountLessEqual(param);
					itemUnderAct = null;
					return res;
				}
				return false;
			// One equipment request, then HasEquip(param). C_NoEquip uses its own act and negates
			// the result.
			case "C_Equip":// 해당 장비템을 가지고 있는지 확인
				if (equipAct == null) {
					equipAct = new EquipAct();
					actPending.Add(equipAct);
					equipAct.Execute();
				}
				if (equipAct.IsOver()) {
					var res = equipAct.HasEquip(param);
					equipAct = null;
					return res;
				}
				return false;
			case "C_NoEquip":// 해당 장비템을 가지고 있지 않은지 확인
				if (noEquipAct == null) {
					noEquipAct = new EquipAct();
					actPending.Add(noEquipAct);
					noEquipAct.Execute();
				}
				if (noEquipAct.IsOver()) {
					var res = !noEquipAct.HasEquip(param);
					noEquipAct = null;
					return res;
				}
				return false;
			case "C_LevelOver": // 해당 Level 이상
				// Compared with the number that GetSuffixNumber reads from the param.
				return Net.Instance.GetLord().Villains_level >= StringEx.GetSuffixNumber(param);
            case "C_PartyExist":
                return Net.Instance.GetParties().Get(param) != null;
            case "C_PartyNotExist":
                return Net.Instance.GetParties().Get(param) == null;
            case "C_Intro":
                // Both the intro id and the done flag set by the intro event must match.
                return this.introStatus.id == param && this.introStatus.done;
            case "C_MissionStatus":
                MsgMissionQuestSimple sim = Net.Instance.GetAlert().Mission_quest_simple;
                if(sim != null && StringEx.EqualsIgnoreCase(sim.Type_status,param)) {
                    return true;
                }
                return false;
            case "C_MissionBattleInvader":
                return this.isBuildingInvader;
            case "C_MissionAccepted":
                MsgMissionQuestSimple misFinished = Net.Instance.GetAlert().Mission_quest_simple;
                if (misFinished != null) {
                    // A mission counts as accepted in either the STARTED or the INVADER status.
                    if (misFinished.Type_status == "STARTED" || misFinished.Type_status == "INVADER") {
                        return true;
                    }
                }
                return false;
            case "C_HasQuestId":
                bool containsQuestId = false;
                if (Net.Instance.GetAlert().Main_quest != null && StringEx.EqualsIgnoreCase(Net.Instance.GetAlert().Main_quest.Quest_id, param)) {
                    containsQuestId = true;
                }
                if(Net.Instance.GetAlert().Mission_quest_simple != null && StringEx.EqualsIgnoreCase(Net.Instance.GetAlert().Mission_quest_simple.Quest_id, param)) {
                    containsQuestId = true;
                }
                return containsQuestId;
            case "C_HasNotQuestId":
                // The param is a list of quest ids joined by underscores. For example, A_B gives A
                // and B, and the result is false if the main quest or the mission quest has either
                // id.
                var otherQuests = param.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                bool notContainQuestId = true;
                if (Net.Instance.GetAlert().Main_quest != null) {
                    if (otherQuests.Find(p => StringEx.EqualsIgnoreCase(p, Net.Instance.GetAlert().Main_quest.Quest_id)).IsNotEmpty()) {
                        notContainQuestId = false;
                    }
                }
                if (Net.Instance.GetAlert().Mission_quest_simple != null) {
                    if (otherQuests.Find(p => StringEx.EqualsIgnoreCase(p, Net.Instance.GetAlert().Mission_quest_simple.Quest_id)).IsNotEmpty()) {
                        notContainQuestId = false;
                    }
                }
                return notContainQuestId;
			case "C_SpawnNotExist":
				// The first check only starts the request and returns false, and the result is
				// read on a later check. An empty spawn list gives false here and in C_SpawnExist
				// as well.
				if (noSpawnAct == null) {
					noSpawnAct = new SpawnAct();
					actPending.Add(noSpawnAct);
					noSpawnAct.Execute();
				} else if(noSpawnAct.IsOver()){
					var resSpawns = noSpawnAct.spawns;
					noSpawnAct = null;
					if (resSpawns.IsNotEmpty()) {
						foreach (var s in resSpawns) {
							if (s.Type_location.StartsWith(param)) {
								return false;
							}
						}
						return true;
					}
				}
				return false;
					case "C_SpawnExist":
						if (spawnAct == null) {
							spawnAct = new SpawnAct();
							actPending.Add(spawnAct);
							spawnAct.Execute();
						} else if( spawnAct.IsOver()){
							var resSpawns = spawnAct.spawns;
							spawnAct = null;
							if (resSpawns.IsNotEmpty()) {
								foreach (var s in resSpawns) {
									if (s.Type_location.StartsWith(param)) {
										return true;
									}
								}
							}
						}
						return false;
			case "C_SpawnCleared":
				// The field counts as cleared once its spawn count differs from the original
				// count.
				var clearedField = Net.Instance.GetField(ExploreScene.fieldId);
				if (clearedField != null && clearedField.Field != null ) { 
                    return clearedField.Field.Original_spawn_count != clearedField.Field.Spawn_count;
				} else {
					log.Error("Field data is null");
					return false;
				}
					case "C_ProgressExceed":
				int progress;
				if (ExploreScene.GetField() != null) {
					// MAX passes when pioneer points reach their maximum. A numeric param needs
					// strictly more points than the value given.
					if (param.EqualsIgnoreCase("MAX")) {
						if (ExploreScene.GetField().Field.Pioneer_point >= ExploreScene.GetField().Field.Pioneer_point_max) {
							return true;
						}
					} else if (int.TryParse(param, out progress)) {
						if(ExploreScene.GetField().Field.Pioneer_point > progress) {
							return true;
						}
					} else {
						log.Error("Param should be Numeric");
					}
				}
				return false;
			case "C_BannerStatus":
				if (this.bannerState != null && StringEx.IsNotEmpty(param) && StringEx.EqualsIgnoreCase(this.bannerState, param)) {
					return true;
				}
				return false;
			case "C_Drag":
				return drag.success;
			case "C_MailEmpty":
				// C_MailEmpty and C_MailNotEmpty share mailAct. Whichever check first sees it
				// finished consumes the result, and the other starts a new request.
				if (mailAct == null) {
					mailAct = new MailAct();
					actPending.Add(mailAct);
					mailAct.Execute();
				}
				if (mailAct.IsOver()) {
					var depoCount = mailAct.res.Depos.GetCount();
					mailAct = null;
					return depoCount == 0;	
				}
				return false;
			case "C_MailNotEmpty":
				if (mailAct == null) {
					mailAct = new MailAct();
					actPending.Add(mailAct);
					mailAct.Execute();
				}
				if (mailAct.IsOver()) {
					var depoCount = mailAct.res.Depos.GetCount();
					mailAct = null;
					return depoCount > 0;
				}
				return false;
			case "C_HeroSkillLevel": // 상세 Hero 정보에서 Level들과 일치하는지 확인
				// The text before the last underscore is the hero type, and the text after it is a
				// list of levels separated by slashes. For example, KNIGHT_1/2/3 requires trait
				// levels 1, 2 and 3 in order, and only as many traits as both lists have are
				// compared.
				var dot = param.LastIndexOf('_');
				var heroType = param.Substring(0, dot);
				var intArray = StringEx.SplitEx(param.Substring(dot+1),'/');
				 
				var heroData = Net.Instance.GetHeroes().GetHeroByType(heroType);
				if (heroData != null) {
					for (int i = 0; i < heroData.Traits.Count && i < intArray.Length; i++) {
						var val = int.Parse(intArray[i]);
						if (heroData.Traits[i].Level != val) {
							return false;
						}
					}
					return true;
				}
				return false;

			// Applies the same trait-level test as C_HeroSkillLevel.
			case "C_HeroUnit":// 상세 Hero 정보에서 Level들과 일치하는지 확인
				var dot2 = param.LastIndexOf('_');
				var heroType2 = param.Substring(0, dot2);
				var intArray2 = StringEx.SplitEx(param.Substring(dot2+1),'/');

				var heroData2 = Net.Instance.GetHeroes().GetHeroByType(heroType2);
				if (heroData2 != null) {
					for (int i = 0; i < heroData2.Traits.Count && i < intArray2.Length; i++) {
						var val = int.Parse(intArray2[i]);
						if (heroData2.Traits[i].Level != val) {
							return false;
						}
					}
					return true;
				}
				return false;
			case "C_Colosseum":
				if (coloAct == null) {
					coloAct = new ColosseumAct();
					actPending.Add(coloAct);
					coloAct.Execute();
				}           
				if (coloAct.IsOver()) {
					// Compares the colosseum status string exactly, so case matters.
					var b = coloAct.res.Status == param;
					coloAct = null;
					return b;
				} else {
					return false;
				}
            case "C_ConditionExist":
		        return customConditions.Contains(param);
            case "C_ConditionNotExist":
                return !customConditions.Contains(param);
            case "C_AnimEnd":
                return param == animEnd;
			// Types with no case here fall back to the flags that SetCondition set for this full
			// id.
			default:
				log.Error("There is no Condition for {0}", condId);
				return conditionSwitch.Get(condId);
		}
	}


	/// <summary>
	/// All conditions must hold, and an empty list passes. A C_PopupExist condition naming a real
	/// popup adds one more requirement for rows with a T_Talk: when the top popup has a tooltip, a
	/// true bool pref with the popup's name is also required.
	/// </summary>
	public bool IsCondition(TutorialTriggerTableInfo line) {
		for (int i = 0; i < line.conditions.GetCount(); i++) {
			var c = line.conditions[i];
			
			if (!IsCondition(c)) {
				log.Info("condition {0}  failed",line.conditions[i]);
				return false;
            }
		    if (c.StartsWith("C_PopupExist")) {
                // Skips the type name and the single separator character after it, leaving the
                // popup name.
                var currentPopupName = c.Substring("C_PopupExist".Length + 1);
                if (currentPopupName != POPUP_EMPTY) {
                    foreach (var action in line.actions) {
                        if (action.StartsWith("T_Talk")) {
                            var popup = valvanor.util.Singleton<InputListenerStack>.Instance.GetStackTop() as PopupBase;
                            if (popup != null && popup.tooltip != null) {
                                if (!config.ex.GamePrefs.GetBool(currentPopupName, false)) {
                                    return false;
                                }                                
                            } 
                        }
                    }
                }
            }     
		}
		return true;
	}
	 
	/// <summary>
	/// The param is split on underscores. The first part must equal the current field's area id,
	/// and the last digit of the third part must equal the field's last digit. For example, a third
	/// part of 23 matches stage 3.
	/// </summary>
	private bool IsCurrentStage(string param) {
		var sp = param.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
		var fData = ExploreScene.GetField();
		if (fData == null) {
			return false;
		}
		var fieldId = fData.Field.Field_id.GetSuffixNumber();
		var areaId = ExploreAreaId.GetAreaId(fieldId) ;
		int stageNum = fieldId % 10;
		return areaId.ToString() == sp[0]  && stageNum == int.Parse(sp[2]) % 10;
	}

	/// <summary>
	/// Every iteration compares against the lowest watched row. The result is true when processing
	/// is not empty and the tag saved under that row's quest type equals param. ERROR is the
	/// default when no tag is saved.
	/// </summary>
	public bool HasLocalTag(string param) {
		foreach (var process in processing) {
			var info = rows[process];
			if (config.ex.GamePrefs.GetString(GetQuestType(GetCurrentProcessInfo().questId), "ERROR") == param) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Any one skip condition is enough, and an empty list never skips.
	/// </summary>
	public bool IsSkipCondition(List<string> conditions) {
		for (var i = 0; i <conditions.GetCount(); i++) {
			if(IsCondition(conditions[i])){
				log.Info("skipping {0} success", conditions[i]);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the text after the first hyphen, or the whole id when there is no hyphen. For
	/// example, A_Unlock-a,b gives a,b.
	/// </summary>
	private string GetTutorialParam(string id) {
        int dotIdx = id.IndexOf('-');
		if (dotIdx < 0) return id;
		return id.Substring(dotIdx + 1);
	}

	/// <summary>
	/// Only a quest list response updates the number. Having no main quest stores 0, which makes
	/// C_MainQuestEnd pass.
	/// </summary>
	private void SaveQuestNum(object o) {
		if (o is MsgQuestListResponse) {
			var quest = (o as MsgQuestListResponse).GetMainQuest();
			if (quest != null) {
				proceedQuestNum = StringUtil.GetSuffix(quest.Quest_id);
			} else {
				proceedQuestNum = 0;
			}
		}
	}
	#endregion

	#region Writes & Resets
    /// <summary>
    /// True until initial_end is unlocked, and also while the initialTuto flag is set.
    /// </summary>
    public bool IsInitialTutorial() {
        return !this.IsUnlocked("initial_end") || this.initialTuto;
    }

    public bool IsOver() {
        if (Net.Instance == null || Net.Instance.GetAlert() == null) return false;
		// The && binds first. The result is true when the tutorial is off, or when rows are loaded
		// and the alert has no main quest.
		return rows != null && Net.Instance.GetAlert().Main_quest == null || !TestConf.TUTORIAL;
	}

	public bool IsMainTutorial() {
		if (processing.IsEmpty() || Net.Instance == null || Net.Instance.GetAlert().Main_quest == null || IsOver()) {
			return false;
		}
	    // True only for a watched main quest once the initial tutorial has finished.
	    return !IsInitialTutorial() && Net.Instance.GetAlert().Main_quest != null;
	}

	public void ReplayStartTalk() {
		// Explain the mainQuest title talk infos
		var mainQuestId = Net.Instance.GetAlert().Main_quest.Quest_id;
		string titleTalkId = string.Empty;
		// Find stops at the first row of the main quest that has a T_Talk whose talk row has a
		// title. titleTalkId is reassigned on every row tested, so at that point it holds the id
		// for the matched row.
		var info = rows.Find(p => {
			var res = p.actions.FindAll(a => a.StartsWith("T_Talk"));
			titleTalkId = res.Find(t => {
				TalkData talk = Singleton<TutorialTalkTable>.Instance.GetRow(t);
				return talk != null && talk.title.IsNotEmpty();	
			});
			return p.questId.EqualsEx(mainQuestId) && titleTalkId.IsNotEmpty();
		});
		if (info != null && titleTalkId.IsNotEmpty()) {
			TutorialDialog.Open(titleTalkId);
		} else {
			log.Error("There is no matching questId or no TalkAction");
		}
	}

	[System.Diagnostics.Conditional("UNITY_EDITOR")][System.Diagnostics.Conditional("DEBUG")]
	public void EndTutorial() {
		// Also returns on release builds, in addition to the conditional compilation.
		if (core.ex.Platform.isReleaseBuild) {
			return;
		}
		// Unlocks every id listed in the A_Unlock-All action row, then stops the tutorial:
		// processing is cleared and InsertQuest is turned off.
		Net.Instance.UnlockButton(Singleton<TutorialActionTable>.Instance.GetRow("A_Unlock-All").param.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries), null, null);
		processing.Clear();
		isActive = false;
	}

	[System.Diagnostics.Conditional("DEBUG")][System.Diagnostics.Conditional("UNITY_EDITOR")]
	public void PrintTutorial() {
		StringBuilder processLog = new StringBuilder ();
		processing.ForEachEx (process => {
			processLog.Append(rows.Get(process).triggerId + ", ");
		});
		log.Info("Current Active Trigger Infos : {0}", processLog);
	}

	[System.Diagnostics.Conditional("DEBUG")][System.Diagnostics.Conditional("UNITY_EDITOR")]
	public void RemoveTutorial(string triggerId) {
		// Removes every watched row whose triggerId matches.
		for (int i = 0; i < processing.GetCount(); i++) {
			if (rows.Get(processing[i]).triggerId == triggerId) {
				processing.Remove(processing[i]);
				log.Debug("Remove {0} sucess",triggerId);
			}
		}
	}
	#endregion

	#region Actions
	/// <summary>
	/// Returns the table row for actionId, or builds one from the id's prefix. Both
	/// A_FocusAttackPopup and A_FocusSpawn become A_FocusCircle, and the spawn form also targets
	/// spawn. An unknown prefix is logged and returns an object with only the id set.
	/// </summary>
	private FocusActData GetAction(string actionId) {
		FocusActData a = Singleton<TutorialActionTable>.Instance.GetRow(actionId);
		if (a == null) {
			a = new FocusActData();
			a.id = actionId;
			if (actionId.StartsWith("T_Talk")) {
				a.action = "T_Talk";
				a.param = actionId;
			} else if (actionId.StartsWith("T_BlinkBox")) {
				a.action = "T_BlinkBox";
				a.param = actionId;
            } else if (actionId.StartsWith("A_ChangeName")) {
                a.action = "A_ChangeName";
			} else if (actionId.StartsWith("T_Story")) {
				a.action = "T_Story";
				a.param = actionId;
			} else if (actionId.StartsWith("A_CamShake")) {
				a.action = "A_CamShake";
			} else if (actionId.StartsWith("A_SaveLocalTag")) {
				int a_SaveLocalTagLength = "A_SaveLocalTag".Length;
				a.action = "A_SaveLocalTag";
				// Takes the text after the tag name and one separator character as the tag param.
				a.param = actionId.Substring(a_SaveLocalTagLength + 1);
			} else if (actionId.StartsWith("A_ChangeScene")) {
				a.action = "A_ChangeScene";
				a.param = GetTutorialParam(actionId);
            } else if (actionId.StartsWith("A_BattleSpeed")) {
                a.action = "A_BattleSpeed";
                a.param = GetTutorialParam(actionId);
            } else if (actionId.StartsWith("A_Unlock")) {
				a.action = "A_Unlock";
				a.param = GetTutorialParam(actionId);
			} else if (actionId.StartsWith("A_MoveCurrent")) {
				a.action = "A_MoveCurrent";
				a.param = GetTutorialParam(actionId);
			} 	else if (actionId.StartsWith("A_OpenPopup")) {
				a.action = "A_OpenPopup";
				a.param = GetTutorialParam(actionId);
			} else if (actionId.StartsWith("A_OpenBuilding")) {
				a.action = "A_OpenBuilding";
				a.param = GetTutorialParam(actionId);
			} else if (actionId.StartsWith("A_FocusAttackPopup")) {
				a.action = "A_FocusCircle";
				a.param = GetTutorialParam(actionId);
			} else if (actionId.StartsWith("A_FocusHero")) {
				a.action = "A_FocusHero";
				a.param = GetTutorialParam(actionId);
			} else if (actionId.StartsWith("A_HelpInfoPopup")) {
				a.action = "A_HelpInfoPopup";
				a.param = GetTutorialParam(actionId);
			} else if (actionId.StartsWith("A_FocusSpawn")) {
				a.action = "A_FocusCircle";
				a.param = GetTutorialParam(actionId);
				a.target = "spawn";
			} else if (actionId.StartsWith("A_MenuVisible")) {
				a.action = "A_MenuVisible";
				a.param = GetTutorialParam(actionId);
			} else if (actionId.StartsWith("A_AddCondition")) {
				a.action = "A_AddCondition";
				a.param = GetTutorialParam(actionId);
			} else if (actionId.StartsWith("A_RemoveCondition")) {
				a.action = "A_RemoveCondition";
				a.param = GetTutorialParam(actionId);
			} else if (actionId == "A_AutoBattleOff") {
				a.action = "A_AutoBattleOff";
				a.param = actionId;
			} else if (actionId.StartsWith("A_Mute")) {
				a.action = "A_Mute";
				a.param = GetTutorialParam(actionId);
            } else if(actionId.StartsWith("A_Alert")) {
                a.action = "A_Alert";
            }  else if(actionId == "A_CityOverview") {
                a.action = "A_CityOverview";
            } else if(actionId == "A_InitialTutoEnd") {
                a.action = "A_InitialTutoEnd";
            } else if(actionId == "A_InitialHeroSelectPopup") {
                a.action = "A_InitialHeroSelectPopup";
            } 
            else { 
				log.Error("Missing Action {0}", actionId);
			}
		}
		return a;
	}

	/// <summary>
	/// Starts one action. Ids starting with # are ignored. A table action whose param is already
	/// pending is dropped as a duplicate. Pending kinds are registered first, and then every
	/// action, pending or not, goes through the dispatch chain below.
	/// </summary>
	public void BeginAction(TutorialData row, string actionId) {
		if (actionId.StartsWith("#"))
			return;
		FocusActData action = Singleton<TutorialActionTable>.Instance.GetRow(actionId);
		if (action != null && StringEx.IsNotEmpty(action.param)) {
			// Ignore duplicate
			if (actionsPending.ContainsKey(action.param)) {
				return;
			}
		}

		if (action == null) {
			action = GetAction(actionId);
		}

		// A focus action starts at once. Any other pending action is stored under its param until
		// EndAction removes it.
		if (action.IsPendingAction()) {
			if (action.IsFocus()) {
				BeginFocusAction(action);
			} else {
				actionsPending[action.param] = action;
			}
        } 
        
        if (action.action == "A_PlayBattle") {
			PlayBattle(action.param);
		} 
        else if (action.action.StartsWith("A_BattleSpeed")) {
            // A param that does not parse stores speed 0.
            var id = 0;
            int.TryParse(action.param, out id);
            config.ex.GamePrefs.SetInt(PrefId.BATTLE_SPEED, id);
        } 
        else if (action.action == "A_ChangeScene") {
			TransitionPopup.ChangeScene(action.param);
		} 
        else if (action.action == "A_CamShake") {
			UnityEngine.Camera.main.transform.parent.GetComponent<Animation>().Play("destroy_cam");
		} 
        else if(action.action == "A_SelectQuarter"){
			var faction = action.param.Split (new[]{' ',','}, StringSplitOptions.RemoveEmptyEntries);
			TutorialSelectPopup.Open (faction);
        } 
        else if(action.action == "A_ChangeName"){
			LordNamePopup.Open(true);
        } 
        // T_ = TutorialAct , A_ = Act
		else if (action.action == "T_Story") {
			// The story act is added to actPending, so rows wait until the popup reports that it
			// is over.
			StoryPopupAct tutorialAct = new StoryPopupAct(actionId);
			tutorialAct.Execute();
			actPending.Add (tutorialAct);
        } 
        else if (action.action == "T_Talk") {
            TutorialDialog.Open(action);
            EventComponent.SendEvent(TUTORIAL,null);
        } 
        else if (action.action == "A_Unlock") {
			Unlock(action, true);
        } 
        else if (action.action == "A_MoveCurrent") {
			// The caller row is dropped later by ProcessTable, and the refresh then picks up the
			// moved-to row.
			MoveTrigger(action.param);
			EventComponent.SendEvent (TUTORIAL, null);
			Refresh ();
        } 
        else if (action.action == "OpenWebview") {
			WebViewPopup.Open(new WebViewPopupData(false, false, true, action.param));
        } 
        else if (action.action == "A_SaveLocalTag") {
			SaveTag();
		}
        else if(action.action == "AddQuest"){
            Net.Instance.AddQuest(action.param, null, null);
        }
        else if(action.action == "PlayBGM") {
            AudioGroup.Broadcast(PathUtil.GetFileNameWithoutExt(action.param));
        }
        else if (action.action == "EndFocus_Unselect" || action.action == "EndFocus") {
            // Ending a focus frees its param, so PlayActions can advance. Listeners are then told
            // which action ended.
            actionsPending.Remove(action.param);
            EventComponent.SendEvent(TUTORIAL, action);
        } 
        else if (action.action == "A_OpenPopup") {
            if (action.param == "MainQuestEndPopup") {
                if (this.cleared_quest != null) {
                    MainQuestEndPopup.Open(this.cleared_quest);
                }
            } else if (action.param == "MainQuestStartPopup") {
                MainQuestStartPopup.Open(Net.Instance.GetAlert().Main_quest);
            } else if(action.param == "HeroSelectPopup") {
                HeroSelectPopup.Open(HERO_SELECT_TYPE.INFO,new HeroCellFilter(HeroSelectView.AllSelectableFilter),0, HeroSelectView.GetAllSortItems(HeroSortType.Atk));
            }else if (action.param == "TutorialRewardStartPopup") {
				TutorialRewardPopup.Open("start");
            }else if(action.param == "TutorialRewardCompletePopup") {
                TutorialRewardPopup.Open("complete");
            }else if (action.param == "TutorialRewardStart2Popup") {
				TutorialRewardPopup.Open("start2");
            }
        } 
        else if (action.action == "A_OpenBuilding") {
			var cityType = EnumClass<CityId>.Parse(action.param);
			EventComponent.SendEvent ("building_create_eft", cityType);
        } 
        else if (action.action == "A_Intro") {
            this.introStatus = new IntroEvent();
            this.introStatus.id = action.param;
			EventComponent.SendEvent("intro", this.introStatus);
        } 
        else if (action.action == "A_Drag") {
		    // Any previous drag is disposed first. The new one goes into actPending, so rows wait
		    // until it finishes.
		    if (drag != null) {
		        drag.Dispose();
		    }
		    drag = new DragAct();
		    drag.Init(action.param);
		    drag.Execute();
		    actPending.Add(drag);
		} 
        else if (action.action == "A_TwinkleStart") {
			var twinkle = this.FindObject(action);
			if (twinkle != null) {
				// The object's alpha ping-pongs toward 0 over 0.8 seconds. A_TwinkleRemove samples
				// the tween at its start and disables it.
				var anim = TweenAlpha.Begin(twinkle, 0.8f, 0f);
				anim.style = UITweener.Style.PingPong;
				anim.PlayForward();
			}
        } 
        else if (action.action == "A_TwinkleRemove") {
			var twinkle = this.FindObject(action);
			if (twinkle != null) {
				TweenAlpha anim = twinkle.GetComponent<TweenAlpha>();
				if (anim != null) {
					anim.Sample(0f, false);
					anim.enabled = false;
				}
			}
        } 
        else if (action.action == "A_HelpInfoPopup") {
			// A param that parses as a BuildingId opens help by the action id. Any other param is
			// passed on as the help text key.
			BuildingId buildingId = EnumClass<BuildingId>.ParseIgnoreCase(action.param);
			if (buildingId != null) {
                HelpInfoPopup.Open(action.id, null, null);
			} else {
				HelpInfoPopup.Open(null, action.param);
			}
        } 
        else if (action.action == "A_MenuVisible") {
			// Only the text true, in any case, shows the menu. Anything else hides it.
			var visible = action.param.EqualsIgnoreCase("true");
			EventComponent.SendEvent("menu.visible", visible);
        } 
        else if( action.action == "A_AddCondition") {
			this.customConditions.Add(action.param);
        } 
        else if (action.action == "A_RemoveCondition") {
			this.customConditions.Remove(action.param);
        } 
        else if(action.action == "A_CityOverview") {
			var info = valvanor.util.Singleton<InputListenerStack>.Instance.GetStackTop() as CityInfoPopup;
			if (info != null) {
				info.Close();
			} else {
				Assert.Fail(null, "No CityInfoPopup");
			}
        } 
        else if (action.action == "A_InitialTutoEnd") {
			this.initialTuto = false;
        } 
        else if (action.action == "A_InitialHeroSelectPopup") {
            HeroSelectPopup.InitPos();
        } 
        else if (action.action == "A_AutoBattleOff") {
        } 
        else if (action.action == "A_Alert") {
		    AlertAct alert = new AlertAct();
		    actPending.Add(alert);
		    alert.Execute();
		} 
        else if (action.action == "A_Mute") {
		    bool bgmOn = false;
		    // Only a param that parses as true turns the BGM on. Anything else turns it off.
		    bool.TryParse(action.param, out bgmOn);
		    if (bgmOn) {
		        AudioBridge.Play(AudioEvent.BGM_ON, "bgm");
		    } else {
		        AudioBridge.Play(AudioEvent.BGM_OFF, "bgm");
		    }
		}
        else if (action.IsSoftFocus()) {// 자동선택(Soft Focus)
			BeginSoftFocusAction (action);
		} 
        else {
			// Action types not handled above are sent to listeners as a TUTORIAL event carrying
			// the action.
			EventComponent.SendEvent(TUTORIAL, action);
		}
	}

	/// <summary>
	/// For each watched row that has a tag and whose conditions or skips hold, the tag is saved
	/// under the row's quest type. SetTable reads this back to resume.
	/// </summary>
	private void SaveTag() {
		processing.ForEachEx (process => {
			TutorialData row = rows[process];

			if (row.tag.IsNotEmpty ()) {
				if (IsCondition (row) || IsSkipCondition (row.skips)) {
					config.ex.GamePrefs.SetString (row.GetQuestType (), row.tag);
				}
			}
		});
	}

	private void PlayBattle(string battleId) {
		BattleId = battleId;
		ExploreMapScene.areaId = ExploreAreaId.CHAOS.ToString();
		Net.Instance.GetBattleReplay (battleId, delegate(MsgBattleReport r) {
			// Turn_max is set to the number of turn records before the scene loads the report.
			r.Turn_max = r.Battle_turn_infos.Count;
			BattleScene.Load(battleId, r);
		}, delegate(int c, string m, string mc) {
			// A failed replay fetch retries with no limit.
			PlayBattle (battleId);
		});
	}

	/// <summary>
	/// Removes the param from both the focus and the soft maps, then queues a pass, so the walk
	/// that was blocked on this action resumes.
	/// </summary>
	public void EndAction(string param) {
		if (StringEx.IsNotEmpty(param) && actionsPending.ContainsKey(param)) {
			actionsPending.Remove(param);
			log.Debug("Remove obj '{0}'", param);
		}
		if (StringEx.IsNotEmpty(param) && softPending.ContainsKey(param)) {
			softPending.Remove(param);
			log.Debug("Remove obj '{0}'", param);
		}

		if (actionsPending.Count > 0 && log.IsLoggable(LogLevel.VERBOSE)) {
			log.Debug("Active Acitons: {0}", StringUtil.Join(", ", actionsPending.Keys));
		}
		Refresh();
	}

	/// <summary>
	/// An existing TutorialTrigger is reused. The param and offset are only set when a new
	/// component is added.
	/// </summary>
	private TutorialTrigger CreateTrigger(GameObject go, FocusActData a) {
		TutorialTrigger trigger = go.GetComponent<TutorialTrigger>();
		if (trigger == null) {
			log.Info("Create Tutorial TriggerAction for {0}", a.param);
			trigger = go.AddComponent<TutorialTrigger>();
			trigger.param = a.param;
			trigger.SetOffset(a.offsetX, a.offsetY);
		}
		trigger.CheckCondition();
		return trigger;
	}

	/// <summary>
	/// Finds the object a focus action points at, in one of four ways. On success the action goes
	/// into actionsPending and gets a TutorialTrigger. On failure it goes into actionsNotBegun, to
	/// be retried on the next pass.
	/// </summary>
	private void BeginFocusAction(FocusActData a) {
		if (a.id.StartsWith("A_FocusAttackPopup")) {
			var ap = Object.FindObjectOfType<AttackPopup>(); 
			if(ap == null){
				actionsNotBegun.Add(a);
			}else{
			    // Marks every cell in the attack popup grid whose hero card id matches the param
			    // and whose thumbnail has a UIButton.
			    ap.selectView.grid.ForEach(delegate(HeroSelectCell p) {
			        if (p.Hero != null && p.Hero.Card_id.EqualsIgnoreCase(a.param) && p.thumbnail.GetComponent<UIButton>() != null) {
			            actionsPending[a.param] = a;
			            TutorialTrigger trigger = p.thumbnail.gameObject.GetComponent<TutorialTrigger>();
			            if (trigger == null) {
			                log.Info("Create Tutorial TriggerAction for {0}", a.param);
			                trigger = p.thumbnail.gameObject.AddComponent<TutorialTrigger>();
			                trigger.param = a.param;
			                trigger.SetOffset(a.offsetX, a.offsetY);
			            }
			            trigger.CheckCondition();
			        }
			    }, true);
			}
		} else if (a.target.EqualsEx("spawn")) {
			SpawnManager field = Object.FindObjectOfType<SpawnManager>();
			var spawn = field == null ? null : field.SpawnList.FindEx(s => s.data.Type_location.StartsWith(a.param));
			var spawnTrigger = spawn == null? null : spawn.GetComponentInChildren<UIEventTrigger>();
			var go = spawnTrigger == null? null : spawnTrigger.gameObject;
			if (go == null || go.GetComponent<UIEventTrigger>() == null) {
				actionsNotBegun.Add(a);
			} else {
				actionsPending[a.param] = a;
				TutorialTrigger trigger = CreateTrigger(go, a);
				// A click on the spawn's event trigger calls the trigger's SetCondition.
				go.GetComponentInChildren<UIEventTrigger>().AddCallback( trigger.SetCondition);
			}
		} else if (a.target.EqualsEx("text")) {
			GameObject go = FindObject(a);
			if (go == null || go.GetComponent<UIInput>() == null) {
				actionsNotBegun.Add(a);
			} else {
				actionsPending[a.param] = a;
				TutorialTrigger trigger = CreateTrigger(go, a);
				// Any change to the input field's text calls the trigger's SetCondition.
				go.GetComponent<UIInput>().onChange.Add(new EventDelegate(trigger.SetCondition));
			}
		} else if(a.action == "A_FocusHero") {
            // The last path segment is the hero card id, and the rest is the container path. For
            // example, Root/Grid/KNIGHT looks in Root/Grid for the KNIGHT cell.
            var path = StringEx.SplitEx(a.param, '/');
            var heroType = path.GetLast();
            var pathWithoutLast = path.Remove(path.Length - 1);
            var go = GameObjectEx.FindPath(pathWithoutLast);
            if (go == null) {
                actionsNotBegun.Add(a);
			} else {
				TutorialTrigger trigger = null;
				foreach(var cell in go.GetComponentsInChildren<HeroSelectCell>()) {
					if(cell.Hero != null && cell.Hero.Card_id.EqualsIgnoreCase(heroType)) {
                        actionsPending[a.param] = a;
                        trigger = CreateTrigger(cell.gameObject, a);
						break;
					}
				}
				if(trigger == null) {
					actionsNotBegun.Add(a);
				}
			}
		} else {
			GameObject triggerGo = FindObject(a);
			// The default target needs a UIButton or a UIEventTrigger. Any other object is treated
			// as not found yet.
			if (triggerGo == null || (triggerGo.GetComponent<UIButton>() == null && triggerGo.GetComponent<UIEventTrigger>() == null)) {
				actionsNotBegun.Add(a);
			} else {
				actionsPending[a.param] = a;
				TutorialTrigger trigger = triggerGo.GetComponent<TutorialTrigger>();
				if (trigger == null) {
					log.Info("Create Tutorial TriggerAction for {0}", a.param);
					trigger = triggerGo.AddComponent<TutorialTrigger>();
					trigger.param = a.param;
					trigger.SetOffset(a.offsetX, a.offsetY);
				}
				trigger.CheckCondition();
				if(triggerGo.GetComponent<UIEventTrigger>() != null) {
					triggerGo.GetComponent<UIEventTrigger>().AddCallback( trigger.SetCondition);
				}
			}
		}
	}

	private void BeginSoftFocusAction(FocusActData action) {
		// The action is stored before the lookup, so a missing object is retried on every pass by
		// ActivateSoftFocus.
		softPending[action.param] = action;
		GameObject triggerGo = FindObject(action);
		if (triggerGo != null && triggerGo.GetComponent<UIButton>() != null) {
			TutorialSoftTrigger trigger = triggerGo.GetComponent<TutorialSoftTrigger>();
			if (trigger == null) {
				log.Info("Create Tutorial TriggerAction for {0}", action.param);
				trigger = triggerGo.AddComponent<TutorialSoftTrigger>();
				trigger.param = action.param;
			}
			trigger.CheckCondition();
		}
	}

	private void ActivateSoftFocus() {
		// Iterates over a copy because BeginSoftFocusAction writes back into softPending.
		var sps = new List<TutorialActionTableInfo>(softPending.Values);
		foreach (var sp in sps) {
			if (sp.IsSoftFocus()) {
				BeginSoftFocusAction(sp);
			} else {
				log.Error("No action path {0}", sp.param);
			}
		}
	}

	public TutorialActionTableInfo GetSoftActiveAction(string param) {
		return softPending.Get(param);
	}

	private GameObject FindObject(FocusActData a) {
		var path = a.GetPaths();
		return GameObjectEx.FindPath (path);
	}

	private CityId GetUnlockCityId(string param) {
		if (param == "BUILDING_PALACE") {
			return CityId.palace;
		}
		if (param == "BUILDING_ASSEMBLY") {
			return CityId.council;
		}
		if (param == "BUILDING_GUILD") {
			return CityId.guardian;
		}
		if (param == "BUILDING_KNIGHT_HALL") {
			return CityId.knight;
		}
		if (param == "BUILDING_PRISON") {
			return CityId.prison;
		}
		if (param == "BUILDING_BARRACKS") {
			return CityId.barrack;
		}
		// Params not listed above map to the palace.
		return CityId.palace;
	}

	private int GetUnlockButtonIndex(string param) {
		var btn = EnumClass<BottomButton>.Parse(param);
		// Returns -1 when the param is not a BottomButton name.
		return btn != null ? btn.ordinal : -1;
	}
	#endregion

	#region Condition
	public TutorialActionTableInfo GetActiveAction(string param) {
		return actionsPending.Get (param);
	}

	public void ClearTag(Action callback) {
		// A failed save retries with no limit. The callback runs only after a success.
		Net.Instance.SaveTag (TUTORIAL, string.Empty, callback, delegate {
			ClearTag (callback);
		});
	}

	/// <summary>
	/// Turns an external event into the condition id registered in SetTable and sets its flag. The
	/// param is also recorded, and a pass is queued whether or not the id was found.
	/// </summary>
	public void SetCondition(string type, string param) {
		var id = conditionMap.Get(type, param.ToText());
		if (id != null) {
			if (StringEx.IsNotEmpty(id) && !conditionSwitch.Get(id)) {
				conditionSwitch[id] = true;
				log.Debug("Condition '{0}' is now true. ({1}/{2})", id, type, param);
			}
		} else {
			log.Warn("No condition {0}.{1}", type, param);
		}
		if (param != null) conditions.Add(param);
		Refresh();
	}

	public void SetCondition(string id) {
		conditions.Add(id);
		Refresh();
	}

	/// <summary>
	/// Removing the flag makes the default case of IsCondition stop reporting this id as true.
	/// </summary>
	public void ClearCondition(string type, object param) {
		if (conditionMap == null) return;
		var id = conditionMap.Get(type, param.ToString());	
		if (StringEx.IsNotEmpty(id)) {
			conditionSwitch.Remove(id);
		}
	}
	#endregion

	#region Refresh
	/// <summary>
	/// Coalesces requests: only the first call before the pass runs queues PlayActions, and
	/// PlayActions clears the flag when it finishes.
	/// </summary>
	private void Refresh() {
		if (!refresh) {
			refresh = true;
			Threading.InvokeLater(PlayActions);	
		}
	}
	#endregion
	/// <summary>
	/// Counts the acts that are still running. When none are, it disposes and clears them all, so
	/// this check changes state. It returns true while any focus action, action not yet begun or
	/// act remains.
	/// </summary>
	internal bool HasPendingAction() {
		var actionsPendingCount = 0;
		foreach (var a in actPending) {
			if (!a.IsOver()) {
				actionsPendingCount++;
			}
		}
		if(actionsPendingCount == 0){
			actPending.ForEach(delegate(TutorialAct a) {
				a.Dispose();
			});
			actPending.Clear();
		}
		bool hasPending = actionsPending.Count > 0 || actionsNotBegun.Count > 0 || actionsPendingCount > 0;
		if (hasPending && log.IsLoggable(LogLevel.DEBUG)) {
			var ap = StringUtil.Join(", ", actionsPending.Keys);
            var ap2 = StringUtil.Join(", ", IEnumerableEx.ConvertAll(actionsNotBegun,t=>t.id));
			var actp = StringUtil.Join(", ", actPending.ConvertAll(t => t.GetType().Name));
			log.Info("Pending actions: {0}  {1}  {2}", ap, ap2, actp);
		}

		return hasPending;
	}

	/// <summary>
	/// Returns the text before the first hyphen, with empty parts dropped. For example, C_X-1-2
	/// gives C_X, and its param is 1-2.
	/// </summary>
	private string GetConditionType(string id) {
		return id.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries).Get(0);
	}
}
