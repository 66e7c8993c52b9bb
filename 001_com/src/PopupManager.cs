/*
 * Queues popup open requests that arrive as named events and opens them one at a time from Update.
 * Reward and notification popups that arrive while the battle flag is set are held back until it
 * clears. The static Open, OpenNow and OpenOnly methods wrap a request in a PopupData and send it
 * as an event. The handlers registered in OnEnable place it in pendingList, at the head of
 * pendingList, or in pendingListOnly; other handlers store pending rewards or set flags. Each
 * frame, Update first checks a fixed priority chain of held-back popups, acting on at most one and
 * usually returning, then tries the head of pendingList (or of pendingListOnly when pendingList is
 * empty) under layer rules. Popup instances are loaded lazily from Resources through GetInstance
 * and kept in instanceMap, with an LRU list that can destroy one hidden instance per load.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using core.ex;
using valvanor.util;
using log=valvanor.log.LogManager;
using valvanor.log;
using ui;
using input.ex;
using TTypes;
using com.evlalix.network;

public class PopupManager : SingletonBehaviour<PopupManager>
{
    /// <summary>
    /// Eviction starts once lruCache holds more than this many keys, so it is first tried when the
    /// ninth distinct key is loaded; each load evicts at most one entry.
    /// </summary>
    private const int CACHE_SIZE = 8;
    /// <summary>
    /// LoadInstance skips eviction when the popup it has just loaded has exactly one of these
    /// types; the match uses Type equality, so subclasses are not covered.
    /// </summary>
    private static readonly Type[] IMMORTAL = new Type[]{
        typeof(HeroSelectPopup),
        typeof(HeroNewSelectPopup),
        typeof(QuestPopup),
        typeof(MailPopup),
        typeof(InventoryPopup),
        typeof(MessagePopup),
        typeof(ConfirmPopup),
        typeof(AttackPopup),
        typeof(TransitionPopup),
        typeof(DevPopup),
        typeof(MessagePopup),
        typeof(ConfirmPopup),
		typeof(CompletePopup),
    };
    public static readonly Loggerx log = LogManager.GetLogger(typeof(PopupManager));

    /// <summary>
    /// Maps a popup key (a type name or a Resources path) to its instance; GetInstance treats a
    /// null lookup as absent and loads the popup again.
    /// </summary>
    private WeakValueDictionary<string, PopupBase> instanceMap = new WeakValueDictionary<string, PopupBase>();
    /// <summary>
    /// Keys in load order, oldest first; LoadInstance moves a key to the end only when it loads it,
    /// not when GetInstance finds it in instanceMap.
    /// </summary>
    private List<string> lruCache = new List<string> ();
    /// <summary>
    /// Entries are removed when their popup opens in OpenHead or when Update drops their request;
    /// while any entry remains, HasPendingList reports true.
    /// </summary>
    public HashSet<string> reservedList = new HashSet<string>();
    /// <summary>
    /// Main request queue; Update opens only its head, and OpenNow puts forced requests in front of
    /// every queued one.
    /// </summary>
    private List<PopupData> pendingList = new List<PopupData>();
    /// <summary>
    /// Secondary queue that Update reads only while pendingList is empty.
    /// </summary>
    private List<PopupData> pendingListOnly = new List<PopupData>();

    /// <summary>
    /// Held-back results that the battle-gated handlers store; Update opens and clears them in its
    /// priority chain once battle is false.
    /// </summary>
    private List<HeroPickData> pendingNewHero;
    private List<MsgPackPopup> pendingPackPopup;
    private List<MsgScene> pendingHeroEvent;
    private IEnumerable<MsgEquip> pendingNewEquip;
    private IEnumerable<MsgReward> pendingNewReward;
    private IEnumerable<MsgItemData> pendingNewItem;
    private MsgLord pendingLevelUp;
    private EventPopupData pendingEventPopup;
    private Queue<MsgVillainsLevelReward> pendingBountyReward;
    /// <summary>
    /// Flags set by their event handlers; Update clears each one when it opens the matching popup.
    /// </summary>
    private bool isPendingDefenseNewsPopup;
    private bool isPendingAttendPopup;
    private bool isPendingNewbieAttendPopup;
    private bool isPendingPromotionPopup;
    private bool isPendingReviewPopup;
    private bool isPendingVipPopup;
    private bool isPendingLeaguePopup;

    /// <summary>
    /// Set from the "battle" event; while true, the event handlers hold popups back instead of
    /// opening them, and Update skips its priority chain.
    /// </summary>
    private bool battle;
    /// <summary>
    /// Reset by each Update that passes the early gates; set when the head of pendingList has to
    /// wait for the popup above it.
    /// </summary>
    private bool queuePending;
    private bool tutorialExists;

    private bool isBountyUpNowOpen;
    /// <summary>
    /// True from the promotion request until its completion callback runs; IsSystemPopupOpen reads
    /// it, and Update does nothing while it is set.
    /// </summary>
    private bool isOpenPromotionPopup;

    /// <summary>
    /// Last popup opened by OpenHead; Update waits while its window still reports an opening
    /// status.
    /// </summary>
    private PopupBase opening;

    protected override void AwakeImpl()
    {
    }

    protected override void OnDestroyImpl()
    {
    }

    /// <summary>
    /// Orders requests by layer, highest first; equal layers keep their index order, so layers 5,
    /// 3, 5 with indices 0, 1, 2 sort to 0, 2, 1.
    /// </summary>
    public void SortPendingList()
    {
        pendingList.Sort((d1, d2) => {
            // Each comparison calls GetInstance, which can instantiate popups that are not loaded
            // yet.
            PopupBase p1 = this.GetInstance(d1.id.ToText());
            PopupBase p2 = this.GetInstance(d2.id.ToText());
            if (p1.GetLayer() != p2.GetLayer()) {
                return p2.GetLayer() - p1.GetLayer();
            } else {
                return d1.index - d2.index;
            }
        });
    }

    void OpenQueued(object data) 
    { 
        PopupData popup = data as PopupData;
        // Loading the instance here checks that the popup resource exists before the request is
        // queued; a missing popup is logged and the request is discarded.
        PopupBase p = this.GetInstance(popup.id.ToText());
        if (p != null) {
            pendingList.Add(popup);
            // Renumbers every entry from 0 so that index matches the list position that
            // SortPendingList uses to break ties.
            for(int i=0; i<pendingList.Count; i++) {
                pendingList[i].index = i;
            }
        } else {
            log.Error("Missing Popup {0}", popup.id.ToText());
        }
    }
    
    void OpenNow(object data)
    {
        PopupData popup = data as PopupData;
        // The forced flag lets Update open this request above a popup on a higher or equal layer;
        // it is inserted without an instance check and without renumbering.
        popup.forced = true;
        pendingList.Insert(0, popup);
        // The popup id is registered as a tutorial custom condition.
        TutorialManager.Inst.customConditions.Add(popup.id.ToString());
    }

    void OpenOnly(object data) 
    {
        PopupData popup = data as PopupData;
        PopupBase p = GetInstance(popup.id.ToText());
        if(p != null) {
            // Same as OpenQueued but for pendingListOnly, and it also registers the id as a
            // tutorial condition.
            pendingListOnly.Add(popup);
            TutorialManager.Inst.customConditions.Add(popup.id.ToString());
            for(int i=0; i<pendingListOnly.Count; i++) {
                pendingListOnly[i].index = i;
            }
        } else {
            log.Error("Missing Popup {0}", popup.id.ToText());
        }
    }

    void OnBattle(object data) {
        // The unboxing cast requires the event data to be a boxed bool; any other value throws
        // here.
        this.battle = (bool)data;
    }

    void OpenHead(PopupData popupData)
    {
        PopupBase p = null;
        // Exceptions are caught here so that Update still removes the head entry after OpenHead
        // returns, and a failing popup cannot stall the queue.
        try{
            p = this.GetInstance(popupData.id.ToText());
            if (p != null) {
                log.Debug("Open Popup '{0}'", popupData);
                opening = p;
                p.OpenPopup(popupData.data, popupData.closeCallback);
                // The open callback runs after OpenPopup, so it receives a popup that has already
                // started opening.
                popupData.openCallback.Call(p);
                reservedList.Remove(popupData.id.ToString());
            } else {
                log.Error("No popup '{0}'", popupData.id);
            }
        }catch(Exception e) {
            log.Error(this, e);
        }
    }

    void Update()
    {
        // Waits while the last opened popup is still animating, so that two popups never start
        // opening in the same frame.
        if(opening != null && opening.Window.Status.IsOpening()) {
            return;
        }
        if(IsSystemPopupOpen()) {
            return;
        }

        // The tutorial gate holds back every request except one whose head is ErrorConfirmPopup,
        // so error confirmations can still appear during an active tutorial trigger.
        if(pendingList.IsEmpty() || pendingList[0].id != typeof(ErrorConfirmPopup).Name) {
            if(TutorialTrigger.current != null && TutorialTrigger.current.IsActive()) {
                return;
            }
        }
        
        // Reaching this point means the previous opening has finished, so the reference is
        // cleared.
        opening = null;
        try {
            // Priority chain, from highest to lowest; each branch that acts returns, so at most
            // one held-back popup is handled per frame and the queues wait until the chain is
            // empty.
            if(!battle) {
                if(HasPendingPackPopup()) {
                    // This branch only clears the stored pack data; nothing is opened.
                    pendingPackPopup = null;
                    return;
                } else if(HasPendingPromotionPopup()) {
                    isPendingPromotionPopup = false;
                    // Setting this before the platform call blocks Update, through
                    // IsSystemPopupOpen, until the completion callback clears it.
                    isOpenPromotionPopup = true;
                    PlatformBridge.Inst.OpenPromotion(()=> { isOpenPromotionPopup = false; });
                    return;
                } else if(HasPendingNewbieAttendPopup()) {
                    NewbieAttendancePopup.Open();
                    isPendingNewbieAttendPopup = false;
                    return;
                } else if(HasPendingAttendPopup()) {
                    AttendRewardPopup.Open();
                    isPendingAttendPopup = false;
                    return;
                } else if(pendingEventPopup != null) {
                    // open event popup
                    EventPopup.Open(pendingEventPopup);
                    pendingEventPopup = null;
                    return;
                }else if(HasPendingHeroEvent()) {
                    // A hero event is shown only when the input stack top is not a popup. This
                    // branch has no return, so queue processing below still runs in the same
                    // frame.
                    PopupBase p = InputListenerStack.Instance.GetStackTop() as PopupBase;
                    if(p == null) {
                        MsgScene scene = pendingHeroEvent.Get(0);
                        if(scene != null) {
                            // The dialog's callback opens an EventPopup for the same scene, and
                            // the scene is removed from the pending list right away rather than
                            // when the dialog closes.
                            HeroEventDialog.Open(scene,(HeroEventDialog popup)=>{
                                EventPopup.Open(new EventPopupData(EventPopupType.EVENT, scene));
                            });
                            pendingHeroEvent.Remove(scene);
                        }
                    }
                } else if(pendingNewHero != null) {
                    // open new hero selection
                    HirePopup.Open(pendingNewHero);
                    pendingNewHero = null;
                    return;
                } else if(pendingNewEquip != null) {
                    EquipAcquisitionPopup.Open(pendingNewEquip);
                    pendingNewEquip = null;
                    return;
                } else if(pendingNewReward != null) {
                    CompletePopup.OpenComplete(CompleteType.Reward, pendingNewReward);
                    pendingNewReward = null;
                    return;
                }else if(pendingNewItem != null) {
                    ItemAcquisitionPopup.Open(pendingNewItem);
                    pendingNewItem = null;
                    return;
                }else if(pendingLevelUp != null) {
                    LevelUpPopup.Open(pendingLevelUp);
                    pendingLevelUp = null;
                    return;
                }else if(isPendingVipPopup) {
                    VipUpPopup.Open();
                    isPendingVipPopup = false;
                    return;
                }else if(isPendingLeaguePopup) {
                    LeagueUpPopup.Open();
                    isPendingLeaguePopup = false;
                    return;
                }else if(pendingBountyReward != null) {
                    // Opens one reward per frame. The queue is set to null only on a later frame
                    // when it is found empty, so HasNonBattlePendingPopup stays true until then.
                    if(pendingBountyReward.NotEmpty()) {
                        // 자동사냥으로 인해 현장에서 보상을 받는 경우 
                        if(isBountyUpNowOpen) {
                            // isBountyUpNowOpen reflects whichever of the bounty events filled the
                            // queue last.
                            BountyRecordPopup.OpenNow(pendingBountyReward.Dequeue());
                        } else {                        
                            BountyRecordPopup.Open(pendingBountyReward.Dequeue());
                        }
                    } else {
                        pendingBountyReward = null;
                    }
                    return;
                } else if(HasPendingDefendNewsPopup()) {
                    // HasPendingDefendNewsPopup requires pendingList to be empty and no popup on
                    // top, so the defense news waits behind queued requests.
                    CityDefensePopup.Open();
                    isPendingDefenseNewsPopup = false;
                    return;
                } else if(isPendingReviewPopup) {
                    ReviewPopup.Open();
                    isPendingReviewPopup = false;
                    return;
                }
            } 
            queuePending = false;
            if(pendingList.NotEmpty()) {
                PopupBase top = InputListenerStack.Instance.GetStackTop() as PopupBase;
                // The head is considered only when nothing is on the stack or the top popup has
                // finished opening.
                if(top == null || !top.Window.Status.IsOpening()) {
                    PopupData popupData = pendingList[0];
                    PopupBase p = GetInstance(popupData.id.ToText());
                    // A request whose popup cannot be loaded, or is already on top, is dropped
                    // instead of waiting.
                    if(p == null || p == top) {
                        pendingList.Remove(popupData);
                        reservedList.Remove(popupData.id.ToString());
                    } else {
                        // Only a popup whose window is Initial or Hidden can be opened; any other
                        // status leaves the request waiting.
                        if(p.Window.Status == UIPanelStatus.Initial || p.Window.Status == UIPanelStatus.Hidden) {
                            if(top == null || top.GetLayer() == UI_MODE.INIT) {
                                OpenHead(pendingList[0]);
                                pendingList.RemoveAt(0);
                            } else {
                                // Over another popup, the head opens only on a strictly higher
                                // layer or when forced. For example, layer 3 over layer 2 opens,
                                // and layer 2 over layer 2 waits.
                                if(p.GetLayer() > top.GetLayer() || popupData.forced) {
                                    OpenHead(pendingList[0]);
                                    pendingList.RemoveAt(0);
                                } else {
                                    queuePending = true;
                                }
                            }
                            
                        } else {
                            queuePending = true;
                        }
                    }
                }
            } else if(pendingListOnly.NotEmpty()) {
                PopupBase top = InputListenerStack.Instance.GetStackTop() as PopupBase;
                if(top == null || !top.Window.Status.IsShowing()) {
                    PopupData popupData = pendingListOnly[0];
                    PopupBase p = GetInstance(popupData.id.ToText());
                    if(p != top) {
                        if(p.Window.Status == UIPanelStatus.Initial || p.Window.Status == UIPanelStatus.Hidden) {
                            if(top == null || top.GetLayer() == UI_MODE.INIT) {
                                OpenHead(pendingListOnly[0]);
                                pendingListOnly.RemoveAt(0);
                            } else {
                                if(p.GetLayer() > top.GetLayer()|| popupData.forced) {
                                    OpenHead(pendingListOnly[0]);
                                    pendingListOnly.RemoveAt(0);
                                }
                            }
                        }
                    }
                }
            }
        }catch(Exception e) {
            log.Error(this, e);
            // Debug builds also show the exception text and stack trace in a message popup.
            if(Platform.isDebug) {
                MessagePopup.Open("[Debug Message]", e.Message+"\n"+e.StackTrace,  "OK");
            }
            // The input blocker is hidden so that a failed frame does not leave input blocked.
            InputBlocker.Hide(null);
        }
    }


    /// <summary>
    /// Closes the popup that OpenHead opened only if it is still opening, and releases the input
    /// blocker; otherwise it does nothing.
    /// </summary>
    public void RemoveOpening() {
        if (opening != null && opening.Window.Status.IsOpening()) {
            opening.Close();
            opening = null;
            InputBlocker.Hide();
        }
    }
    
    
    void OnLevelUp(object o)
    {
        MsgLord msgLord = o as MsgLord;
        // During battle, a newer level-up replaces an unconsumed one after logging an error;
        // outside battle the popup opens at once and bypasses the queue.
        if(battle) {
            if(pendingLevelUp != null) {
                log.Error("Level Up is not consumed yet");
            }
            pendingLevelUp = msgLord;
        } else {
            LevelUpPopup.Open(msgLord);
        }
    }

    void OnVipUp(object o)
    {
        MsgLord msgLord = o as MsgLord;
        // Only a flag is kept, so several VIP ups during one battle result in a single popup
        // afterwards.
        if(battle) {
            if(isPendingVipPopup) {
                log.Error("Level Up is not consumed yet");
            }
            isPendingVipPopup = true;
        } else {
            VipUpPopup.Open();
        }
    }

    void OnLeagueUp(object o)
    {
        // Same single-flag holding as OnVipUp, for league changes.
        if(battle) {
            if(isPendingLeaguePopup) {
                log.Error("League Up is not consumed yet");
            }
            isPendingLeaguePopup = true;
        } else {
            LeagueUpPopup.Open();
        }
    }

    void OnNewHero(object o) {
        // UNLOCK_HERO 튜토리얼 조건 추가를 위해서, 테스트 중에 여기서 벨 튀면, 실 튜토리얼 중 팝업 발견으로 튜토리얼 저장이 일어나서 막음 
        if (Platform.isDebug && !TestTab.idle) return;
        // In debug builds the handler above returns unless the test tab is idle, so no hire popup
        // is opened or stored.
        List<HeroPickData> popupData = o as List<HeroPickData>;
        if(battle) {
            // Hero picks from several events in one battle are merged into a new list, so the
            // previously stored list is not modified. For example, 2 pending and 3 new give a list
            // of 5.
            if(pendingNewHero != null) {
                log.Warn("New Hero is not consumed yet");
                var list = new List<HeroPickData>(pendingNewHero);
                list.AddRange(popupData);
                pendingNewHero = list;
            } else {
                pendingNewHero = popupData;
            }
        }else {
            HirePopup.Open(popupData);
        }
    }

    void OnNewEquip(object o) {
        ICollection<MsgEquip> popupData = o as ICollection<MsgEquip>;
        if(battle) {
            // A second equipment event during battle replaces the stored one after logging,
            // instead of merging with it.
            if(pendingNewEquip != null) {
                log.Error("New Equip is not consumed yet");
                
            }
            pendingNewEquip = popupData;
        }else {
            EquipAcquisitionPopup.Open(popupData);
        }
    }

    void OnNewItem(object o) {
        ICollection<MsgItemData> popupData = o as ICollection<MsgItemData>;
        if(battle) {
            // Same replace-after-logging rule as OnNewEquip, for items.
            if(pendingNewItem != null) {
                log.Error("New Item is not consumed yet");
                
            }
            pendingNewItem = popupData;
        }else {
            ItemAcquisitionPopup.Open(popupData);
        }
    }

    void OnBountyUp(object o) {
        // A null payload is ignored. Otherwise the queue is replaced by a copy of the collection,
        // whether or not a battle is running; Update consumes it only out of battle.
        if(!o.IsNull()) {
            ICollection<MsgVillainsLevelReward> popupData = o as ICollection<MsgVillainsLevelReward>;
            isBountyUpNowOpen = false;
            if(pendingBountyReward != null) {
                log.Error("New bounty is not yet");
            }
            pendingBountyReward = new Queue<MsgVillainsLevelReward>(popupData);
        }
    }

    void OnBountyUpNow(object o) {
        if(!o.IsNull()) {
            ICollection<MsgVillainsLevelReward> popupData = o as ICollection<MsgVillainsLevelReward>;
            // Marks the queue for BountyRecordPopup.OpenNow instead of Open when Update dequeues
            // it.
            isBountyUpNowOpen = true;
            if(pendingBountyReward != null) {
                log.Error("New bounty is not yet");
            }
            pendingBountyReward = new Queue<MsgVillainsLevelReward>(popupData);
        }
    }

    void OnEventPopup(object o) {
        EventPopupData popupData = o as EventPopupData;
        // Same battle hold-and-replace rule as the other acquisition handlers.
        if(battle) {
            if(pendingEventPopup != null) {
                log.Error("New EventPopup is not consumed yet");
                
            }
            pendingEventPopup = popupData;
        }else {
            EventPopup.Open(popupData);
        }
    }

    void OnDefenseNewsPopup()
    {
        // These handlers only set flags; the matching Has... checks later decide the scene, unlock
        // or queue conditions under which Update opens the popup.
        this.isPendingDefenseNewsPopup = true;
    }

    void OnAttendPopup()
    {
        this.isPendingAttendPopup = true;
    }

    void OnNewbieAttendPopup()
    {
        this.isPendingNewbieAttendPopup = true;
    }

    void OnPromotionPopup()
    {
        this.isPendingPromotionPopup = true;
    }

    void OnReviewPopup() {
        this.isPendingReviewPopup = true;
    }

    void OnPackPopup(object o) {
        List<MsgPackPopup> popupData = o as List<MsgPackPopup>;
        // Stored regardless of battle; Update clears it in the first branch of its priority chain.
        pendingPackPopup = popupData;
    }

    void OnHeroEvent(object data)
    {
        MsgScene scene = data as MsgScene;
        // The list is created on first use, and a scene is added only if the list does not already
        // contain it.
        if(this.pendingHeroEvent == null) {
            this.pendingHeroEvent = new List<MsgScene>();
        }
        if(!this.pendingHeroEvent.Contains(scene)) {
            this.pendingHeroEvent.Add(scene);
        }
    }

    void OnResult(object data) {
        TitleMessagePopupData popupData = data as TitleMessagePopupData;
        // Opens immediately, bypassing both the queue and the battle hold.
        TitleMessagePopup.OpenTitleMessagePopup(popupData.title, popupData.message);
    }

    void OnEnable()
    {
        // Every request path depends on these registrations: while the manager is disabled, the
        // events that the static Open methods send have no handler here.
        EventComponent.RegisterListener("level_up", OnLevelUp);
        EventComponent.RegisterListener("new_hero", OnNewHero);
        EventComponent.RegisterListener("new_equip", OnNewEquip);
        EventComponent.RegisterListener("new_item", OnNewItem);
        EventComponent.RegisterListener("hero_event", OnHeroEvent);
        EventComponent.RegisterListener("popup_manager", OpenQueued);
        EventComponent.RegisterListener("popup_open_now", OpenNow);
        EventComponent.RegisterListener("popup_open_only", OpenOnly);
        EventComponent.RegisterListener("battle", OnBattle);
        EventComponent.RegisterListener("result_message", OnResult);
        EventComponent.RegisterListener("bounty_up", OnBountyUp);
        EventComponent.RegisterListener("bounty_up_now", OnBountyUpNow);
        EventComponent.RegisterListener("event_popup", OnEventPopup);
        EventComponent.RegisterListener("defense_news", OnDefenseNewsPopup);
        EventComponent.RegisterListener("pack_popup", OnPackPopup);
        EventComponent.RegisterListener("attend_popup", OnAttendPopup);
        EventComponent.RegisterListener("newbie_attend_popup", OnNewbieAttendPopup);
        EventComponent.RegisterListener("promotion_popup", OnPromotionPopup);
        EventComponent.RegisterListener("review_go", OnReviewPopup);
        EventComponent.RegisterListener("vip_up", OnVipUp);
        EventComponent.RegisterListener("league_changed", OnLeagueUp);
    }

    void OnDisable()
    {
        // Deregisters the same set of handlers that OnEnable registered.
        EventComponent.DeregisterListener("level_up", OnLevelUp);
        EventComponent.DeregisterListener("new_hero", OnNewHero);
        EventComponent.DeregisterListener("new_equip", OnNewEquip);
        EventComponent.DeregisterListener("new_item", OnNewItem);
        EventComponent.DeregisterListener("hero_event", OnHeroEvent);
        EventComponent.DeregisterListener("popup_manager", OpenQueued);
        EventComponent.DeregisterListener("popup_open_now", OpenNow);
        EventComponent.DeregisterListener("popup_open_only", OpenOnly);
        EventComponent.DeregisterListener("battle", OnBattle);
        EventComponent.DeregisterListener("result_message", OnResult);
        EventComponent.DeregisterListener("bounty_up", OnBountyUp);
        EventComponent.DeregisterListener("bounty_up_now", OnBountyUpNow);
        EventComponent.DeregisterListener("event_popup", OnEventPopup);
        EventComponent.DeregisterListener("newbie_attend_popup", OnNewbieAttendPopup);
        EventComponent.DeregisterListener("defense_news", OnDefenseNewsPopup);
        EventComponent.DeregisterListener("pack_popup", OnPackPopup);
        EventComponent.DeregisterListener("attend_popup", OnAttendPopup);
        EventComponent.DeregisterListener("promotion_popup", OnPromotionPopup);
        EventComponent.DeregisterListener("review_go", OnReviewPopup);
        EventComponent.DeregisterListener("vip_up", OnVipUp);
        EventComponent.DeregisterListener("league_changed", OnLeagueUp);
    }

    private bool IsImmortal(Type key)
    {
        // Linear scan that requires an exact Type match.
        foreach (Type immortal in IMMORTAL) {
            if(key == immortal) {
                return true;
            }
        }
        return false;
    }
    #region factory

    public PopupBase GetInstance(string key) {
        // A missing entry, or one whose value is null, triggers a fresh load; a failed load stores
        // null under the key and returns it.
        PopupBase p = instanceMap.Get(key);
        if(p == null) {
            p = LoadInstance(key);
            instanceMap[key] = p;
        }
        return p;
    }
    public static GameObject LoadPopup(string key) {
        // Fallback lookup under the "popup/" folder of Resources.
        return Resources.Load<GameObject>("popup/"+key);
    }
    private PopupBase LoadInstance(string key)
    {
        log.Debug("Instantiate '{0}'", key);
        // The key is first tried as a full Resources path and then under "popup/".
        GameObject popupAsset = Resources.Load<GameObject>(key);
        if(popupAsset == null) {
            popupAsset = LoadPopup(key);
        }
        if (popupAsset != null) {
            // Moves the key to the most-recent end of the LRU list.
            lruCache.Remove(key);
            lruCache.Add(key);

            GameObject popupObject = popupAsset.InstantiateEx();
            popupObject.SetActive(true);
            PopupBase popup = popupObject.GetComponent<PopupBase>();
            instanceMap[key] = popup;
            // Parenting with worldPositionStays false keeps the prefab's local layout under the
            // manager, and the UI root is hidden until the popup is opened.
            popupObject.transform.SetParent(transform, false);
            popup.Window.ui.SetActive(false);
            // Eviction looks only at the oldest key and destroys it only if its window is Hidden;
            // otherwise nothing is evicted on this load, so the list can grow past CACHE_SIZE.
            if (!IsImmortal(popup.GetType()) && lruCache.Count > CACHE_SIZE ) {
                string disposeKey = lruCache[0];
                PopupBase disposed = instanceMap[disposeKey];
                if (disposed.Window.Status == UIPanelStatus.Hidden) {
                    log.Debug("Destroy '{0}'", disposed.name);
                    instanceMap.Remove(disposeKey);
                    disposed.gameObject.DestroyEx();
                    lruCache.RemoveAt(0);
                }
            }
            return popup;
        } else {
            log.Error(this, "Popup '{0}' is missing", key);
        }
        return null;
    }

    #endregion

    #region predict

    /// <summary>
    /// Only the promotion popup counts as a system popup here.
    /// </summary>
    public bool IsSystemPopupOpen() { return isOpenPromotionPopup; }
    
    public bool IsOpenOrPending(Type type) {
        // Compares the exact type of the input stack top, and then checks only pendingList; the
        // string overload also checks pendingListOnly.
        if(InputListenerStack.Instance.GetStackTop().GetType() == type) {
            return true;
        }
        return IsPending(type);
    }
    
    public bool IsPending(Type type) {
        foreach(PopupData d in pendingList) {
            if(d.id.ToString() == type.Name) {
                return true;
            }
        }
        return false;
    }
    
    public bool IsOpenOrPending(string popupName)
    {
        if(InputListenerStack.Instance.GetStackTop().GetType().Name == popupName) {
            return true;
        }
        return IsPending(popupName);
    }
    
    public bool IsPending(string popupName)
    {
        foreach (PopupData d in pendingList) {
            if (d.id.ToString() == popupName) {
                return true;
            }
        }
        foreach (PopupData d in pendingListOnly) {
            if (d.id.ToString() == popupName) {
                return true;
            }
        }
        return false;
    }
    
    public bool HasPendingList()
    {
        // Used to tell whether any popup work is outstanding: a system popup, either queue,
        // reserved keys, or held-back popups once the battle flag is off.
        return IsSystemPopupOpen() || pendingList.IsNotEmpty() || pendingListOnly.IsNotEmpty() || reservedList.IsNotEmpty() || (!battle && HasNonBattlePendingPopup());
    }
    
    private bool HasPendingPackPopup()
    {
        // The pack data is handled only out of battle, in the "city" scene, and when the main
        // tutorial is active or the tutorial is over.
        return !battle && (TutorialManager.Inst.IsMainTutorial() || TutorialManager.Inst.IsOver()) && Application.loadedLevelName == "city"  && pendingPackPopup != null;
    }
    
    private bool HasPendingAttendPopup()
    {
        bool a = true;
        // Both attendance checks use the "attend_popup" unlock key and the "city" scene; comparing
        // with a, which is true, is the same as testing the flag itself.
        return !battle && (Net.Instance != null && Net.Instance.IsUnlocked("attend_popup")) && Application.loadedLevelName == "city"  && isPendingAttendPopup == a;
    }
    
    private bool HasPendingNewbieAttendPopup()
    {
        bool a = true;
        return !battle && (Net.Instance != null && Net.Instance.IsUnlocked("attend_popup")) && Application.loadedLevelName == "city"  && isPendingNewbieAttendPopup == a;
    }
    
    private bool HasPendingPromotionPopup()
    {
        bool a = true;
        return !battle && (TutorialManager.Inst.IsMainTutorial() || TutorialManager.Inst.IsOver()) && Application.loadedLevelName == "city"  && isPendingPromotionPopup == a;
    }
    
    private bool HasPendingHeroEvent()
    {
        // Hero events are shown only in the "city" scene.
        return !battle && pendingHeroEvent != null && pendingHeroEvent.Count > 0 && Application.loadedLevelName == "city" ;
    }
    
    private bool HasPendingDefendNewsPopup()
    {
        return !battle && isPendingDefenseNewsPopup && pendingList.Empty() && !(InputListenerStack.Instance.GetStackTop() is PopupBase);
    }
    
    private bool HasNonBattlePendingPopup() {
        // Several raw flags are used here instead of their gated checks, so a held-back popup
        // counts as pending even while its scene or unlock condition is not met. The newbie
        // attendance and promotion flags are not included.
        return isPendingDefenseNewsPopup || HasPendingAttendPopup() || isPendingReviewPopup || isPendingVipPopup || isPendingLeaguePopup || pendingNewHero!=null || HasPendingPackPopup() || HasPendingHeroEvent() ||
            pendingNewEquip!=null || pendingNewReward!=null || pendingNewItem != null || pendingLevelUp != null || pendingEventPopup != null || pendingBountyReward!=null;
    }

    public bool IsQueuePending() {
        return queuePending;
    }
    #endregion
    
    
    #region interface
    
    public static void Open<P>(object popupData=null, Action<P> callback=null, Action<P> openCallback=null) where P : PopupBase {
        // The popup type's name is used both as the request id and as the key passed to
        // GetInstance.
        OpenNamed<P>(typeof(P).Name, popupData, callback, openCallback);
    }
    
    public static void OpenNamed<P>(object popupId, object popupData, Action<P> closeCallback=null, Action<P> openCallback=null) where P : PopupBase {
        // The typed callbacks are wrapped into callbacks that cast the popup to P. The request is
        // only queued: the popup opens on a later Update, not during this call.
        PopupData popup = new PopupData(popupId, popupData, ( p ) => {
            closeCallback.Call(p as P);
        }, ( p ) => {
            openCallback.Call(p as P);
        });
        EventComponent.SendEvent("popup_manager", popup);
    }

    /// <summary>
    /// 팝업 창 우선처리 
    /// </summary>
    public static void OpenNow<P>(object popupData=null, Action<P> closeCallback=null, Action<P> openCallback=null) where P : PopupBase {
        // Forced requests go to the head of pendingList and can open above a popup on a higher or
        // equal layer.
        OpenNowNamed<P>(typeof(P).Name, popupData, closeCallback, openCallback);
    }
    
    public static void OpenNowNamed<P>(object popupId, object popupData, Action<P> closeCallback=null, Action<P> openCallback=null) where P : PopupBase {
        PopupData popup = new PopupData(popupId, popupData, ( p ) => {
            closeCallback.Call(p as P);
        }, ( p ) => {
            openCallback.Call(p as P);
        });
        // Handled by the instance OpenNow, which marks the request forced and inserts it first.
        EventComponent.SendEvent("popup_open_now", popup);
    }

    public static void OpenOnly<P>(object popupData, Action<P> closeCallback=null, Action<P> openCallback=null) where P : PopupBase {
        // There is no named variant; the id is always the type name of P.
        PopupData popup = new PopupData(typeof(P).Name, popupData, ( p ) => {
            closeCallback.Call(p as P);
        }, ( p ) => {
            openCallback.Call(p as P);
        });
        EventComponent.SendEvent("popup_open_only", popup);
    }
    
    public static void CloseAll() {
        // Hides every popup on the input stack except TransitionPopup. Close callbacks are cleared
        // first, so closing this way does not fire them.
        InputListenerStack.Instance.ForEach(l=>{
            PopupBase popup = l as PopupBase;
            if(popup != null && !(popup is TransitionPopup)) {
                popup.ClearCloseCallback();
                popup.Hide(null, true);
            }
            if(popup is CityInfoPopup) {
                // Closing a CityInfoPopup also sends "city_focus_out".
                EventComponent.SendEvent("city_focus_out");
            }
            return true; // continue interating. Try to close all stack.
        });
    }
    
    public static void Close(TopMenu.UI_MODE uiMode) {
        // Like CloseAll, but only for popups whose UI mode equals uiMode, and no "city_focus_out"
        // event is sent.
        InputListenerStack.Instance.ForEach(l=>{
            PopupBase popup = l as PopupBase;
            if(popup != null && !(popup is TransitionPopup) && popup.GetUiMode() == uiMode) {
                popup.ClearCloseCallback();
                popup.Hide(null, true);
            }
            return true; 
        });
    }
    
    #endregion

}
