/*
 * Drives the colosseum lobby scene. Init wires the buttons, then asks the server for the colosseum
 * index and routes on it: an unfinished battle is reloaded in BattleScene, a non-idle run reopens
 * the option popup, and an idle run with auto-compete on goes straight to entering. The same
 * response, kept in res, is joined with the platform friend list to fill the rival grid and to
 * check whether the player's new best win count passed a friend's, which OnFocusImpl repeats when
 * focus returns from the option popup. Auto-compete state lives in the IS_AUTO_COMPETE_ING pref
 * and in the colo_auto_start and colo_auto_stop events.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NGUITools = valvanor.ngui.NGUITools;
using config.ex;
using valvanor.ngui;
using com.evlalix.network;
using TTypes;
using QUARIZA;
using LitJson;

public class ColosseumScene : SceneBase 
{
    private const string ENTER_BUTTON = "enter_btn";
    private const string RANK_BUTTON = "rank_btn";
    private const string CITY_BUTTON = "city_btn";
    private const string INFO_BTN = "info_btn";
    private const string VFC_INFO_BTN = "vfc_info_btn";
    private const string RANK_PVP_BUTTON = "pvp_rank_btn";
    private const string PVP_BUTTON = "pvp_btn";
    private const string AUTO_COMPETE_STOP_BUTTON = "stop_auto_btn";
    public GameObject winCountObj;
    public UILabel winCount;
    public Animation[] sillhoutteAnims;
    public UIGridLayout socialGrid;
    public GameObject socialListObj;
    public GameObject lock_icon;

    public static bool autoBattle = false;
    
    /// <summary>
    /// Latest colosseum index. It stays null until GetColosseumIndex answers, and OnFocusImpl
    /// replaces its Colosseum part.
    /// </summary>
    private MsgColosseumIndexResponse res;
    /// <summary>
    /// Same list object the grid was built from, so it also holds the player once their own profile
    /// has loaded.
    /// </summary>
    private List<Friend> friendList;
    private Friend userInfo;
    
    protected override void OnEnableImpl()
    {
        // Listeners exist only while the scene is enabled; the matching calls in OnDisableImpl
        // keep events from reaching a disabled scene.
        EventComponent.RegisterListener("colo_auto_stop", OnColoAutoStop);
        EventComponent.RegisterListener("colo_auto_start", OnColoAutoStart);
    }

    protected override void OnDisableImpl()
    {
        EventComponent.DeregisterListener("colo_auto_stop", OnColoAutoStop);
        EventComponent.DeregisterListener("colo_auto_start", OnColoAutoStart);
    }

	protected override void Init (ButtonHandler buttonHandler) 
    {
        buttonHandler.SetCallback(ENTER_BUTTON, OnEnterButton);
        buttonHandler.SetCallback(RANK_BUTTON, OnRankButton);
        buttonHandler.SetCallback(CITY_BUTTON, OnCityButton);
        buttonHandler.SetCallback(INFO_BTN, OnInfo);
        buttonHandler.SetCallback(VFC_INFO_BTN, OnVFCInfo);
        buttonHandler.SetCallback(RANK_PVP_BUTTON, OnPvpRankButton);
        buttonHandler.SetCallback(PVP_BUTTON, OnPvp);
        buttonHandler.SetCallback(AUTO_COMPETE_STOP_BUTTON, OnStopAutoCompete);
        buttonHandler.GetButton(RANK_PVP_BUTTON).SetButtonActive(false, true);
        // The stop button follows a persisted auto-compete flag, so its state survives leaving and
        // re-entering the scene.
        buttonHandler.GetButton(AUTO_COMPETE_STOP_BUTTON).SetActiveEx(GamePrefs.GetBool(PrefId.IS_AUTO_COMPETE_ING, false));
        winCountObj.SetActiveEx(false);
        autoBattle = false;
        lock_icon.SetActiveEx(!Net.Instance.IsUnlocked("vfc"));
        // Starts each silhouette animation at a random point of its clip, so the silhouettes don't
        // move in step.
        sillhoutteAnims.ForEachEx(anim => {
            var clip =  anim.clip;
            anim[clip.name].time = UnityEngine.Random.Range(0f, clip.length);
        });
        socialListObj.SetActiveEx(false);
        socialGrid.Clear();
        
        StartCoroutine(CityScene.CheckIAMScene(0, 3600, "colosseum"));
        
        Net.Instance.GetColosseumIndex(index => {
            res = index;
            // The best count is stored only once, on the first visit with at least one win, as the
            // baseline CheckOvertake compares against. With zero wins the flag stays unset and
            // this check runs again on the next visit.
            if(!PrefId.ENTER_COLOSSEUM.GetBool(false))
            {
                if(res.Colosseum.Win_count_best > 0)
                {   // 최초 진입시.
                    PrefId.COLOSSEUM_BEST_WIN.SetInt(res.Colosseum.Win_count_best);
                    PrefId.ENTER_COLOSSEUM.SetBool(true);
                }
            }
            // The order matters: a pending battle takes priority over a non-idle status, which
            // takes priority over auto-compete.
            if(res.Colosseum.Battle_id.IsNotEmpty())
            {
                BattleScene.preColosseum = res.Colosseum;
                Net.Instance.GetBattleInfo(res.Colosseum.Battle_id, battleInfo =>
                {
                    BattleScene.Load(new com.evlalix.network.BattleReportData(BattleType.Colosseum){battleId = res.Colosseum.Battle_id, battleInfoRes = battleInfo}, "explore", "city");
                }, null);
            }
            else if(!res.Colosseum.Status.Equals("IDLE"))
            {
                SetWinCounter();
                ColoOptionPopup.Open();
            }
            else if(ColoSelectPopup.isAutoCompete)
            {
                OnEnterButton();
            }
            
            // 라이벌 ㄱㄱ
            Net.Instance.GetDPFriends(list => {
                // With no friends the social list stays hidden and friendList is not assigned.
                if(list.IsEmpty())
                    return;
                
                friendList = list;
                
                socialListObj.SetActiveEx(true);
                var socialUserType = QUARIZAEx.GetSocialType();
                // Blocks input while the player's own profile is fetched and is hidden as soon as
                // the answer arrives, with or without data.
                NetSyncBlocker.ShowDP(this);
                QUARIZA.Core.GetUser(socialUserType, result => {
                    NetSyncBlocker.Hide(this);
                    if(result.data.IsNotEmpty())
                    {
                        userInfo = JsonMapper.ToObject<Friend>(result.data);
                        list.Add(userInfo);
                        var me = Net.Instance.GetLord();
                        // The player's record is found by lord id and given the social id, so the
                        // join below and CheckOvertake can match it by social id.
                        var sfMe = res.Social_friends.Find(f => f.Lord_id.EqualsEx(me.Id));
                        sfMe.Social_id = userInfo.id;
                        // Runs once userInfo and the player's own record carry the social id, which
                        // the brag looks the player up by.
                        CheckOvertake(list);
                    }
                    // Pairs each friend, the player included when loaded, with the server record
                    // that has the same social id. It keeps only pairs with an id, a found record
                    // and a best win count above zero, then sorts them with ColoSocialComparer.
                    var chickFriends = list.ConvertAll(df => {
                                var socialFriend = res.Social_friends.Find(f => f.Social_id.EqualsEx(df.id));
                                return new ColoSocialData(socialFriend, df);
                            }).Filter(d => d.dpFriend.id.IsNotEmpty() && d.socialFriend != null && d.socialFriend.Colosseum_win_count_best > 0);
                    var collection = new UIGridModel(this, chickFriends, socialGrid.IsHorizontal(), socialGrid.maxPerLine);
                    collection.SetGlobalSorter(new ColoSocialComparer());
                    socialGrid.SetModel(collection);
                });
            });
        }, null);
        DortelixLogBridge.SendActionLog("round", "start", string.Empty, "COLOSSEUM", 0L);
    }
    
    protected override void OnButtonImpl (KeyCode button, input.ex.ButtonState state)
    {
        // A key-down of Escape leaves for the city, the same as the city button.
        if(button == KeyCode.Escape && state == input.ex.ButtonState.DOWN)
        {
            OnCityButton();
        }
    }
    
    /// <summary>
    /// Opens a brag popup when the player's best win count has risen past a friend's. It runs only
    /// while the status is IDLE and only when the server best exceeds the stored one, which
    /// defaults to 1; the stored value is updated first, so each rise is announced once. Example:
    /// stored 3, new best 7: a friend at 5 qualifies, but friends at 3 or 7 do not, because both
    /// bounds are strict. Only the first match is shown.
    /// </summary>
    private void CheckOvertake(List<Friend> dpFriends)
    {
        if(dpFriends.IsEmpty())
            return;
        var bestWinCount = GamePrefs.GetInt(PrefId.COLOSSEUM_BEST_WIN, 1);
        if(res.Colosseum.Win_count_best > bestWinCount && res.Colosseum.Status.Equals("IDLE"))
        {
        	GamePrefs.SetInt(PrefId.COLOSSEUM_BEST_WIN, res.Colosseum.Win_count_best);
            var otherSf = res.Social_friends.Find(f => f.Colosseum_win_count_best > bestWinCount && f.Colosseum_win_count_best < res.Colosseum.Win_count_best);
            if(otherSf != null)
            {
                var sfMe = res.Social_friends.Find(f => f.Social_id.EqualsEx(userInfo.id));
                var otherDpFriend = dpFriends.Find(df => df.id.EqualsEx(otherSf.Social_id));
                ColoBoastPopup.Open(new ColoBoastData(sfMe, otherSf, userInfo, otherDpFriend));
            }
        }
    }

    private void OnEnterButton()
    {
        // Asks the server again instead of reading res: IDLE opens run selection, and any other
        // status goes back to choosing an option.
        Net.Instance.GetColosseum(res =>
        {
            if(res.Status.Equals("IDLE"))
                ColoSelectPopup.Open(res);
            else
                ColoOptionPopup.Open();
        });
    }

    private void OnRankButton()
    {
        ColoRankingPopup.Open();
    }
    
    private void OnCityButton()
    {
        TransitionPopup.ChangeScene("city");
    }

    private void SetWinCounter()
    {
        Net.Instance.GetColosseum(res => {
            // The counter is hidden at 0 or 1 wins and shown from 2 wins up.
            winCountObj.SetActiveEx(res.Win_count > 1);
            winCount.SetMessage("5481", res.Win_count);
        });
    }
    
    private void OnInfo()
    {
        // 일단은 공통으로 처리
        HelpInfoPopup.Open(null, "colosseum");
    }

    private void OnVFCInfo()
    {
        HelpInfoPopup.Open(null, "vfc");
    }
    
    private void OnPvpRankButton()
    {
        ArenaLordRankPopup.Open();
    }
    
    private void OnPvp()
    {
        if(Net.Instance.IsUnlocked("vfc"))
        {
            VFCPopup.Open();
        }else{
            Notice.ShowNotice("8210", 2f);
        }
    }

    private void OnColoAutoStart()
    {
        buttonHandler.GetButton(AUTO_COMPETE_STOP_BUTTON).SetActiveEx(true);
    }
    
    private void OnColoAutoStop()
    {
        GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE_ING, false);
        buttonHandler.GetButton(AUTO_COMPETE_STOP_BUTTON).SetActiveEx(false);
    }
    
    /// <summary>
    /// Clears the flag, hides the button, then broadcasts colo_auto_stop. While enabled, this scene
    /// also receives the event, and OnColoAutoStop repeats the same two steps.
    /// </summary>
    private void OnStopAutoCompete()
    {
        GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE_ING, false);
        buttonHandler.GetButton(AUTO_COMPETE_STOP_BUTTON).SetActiveEx(false);
        EventComponent.SendEvent("colo_auto_stop", null);
    }
    
    protected override void OnFocusImpl (bool focus, object triggerObj)
    {
        // The social grid is visible only while the scene has focus. When focus returns from
        // ColoOptionPopup, the run state is refreshed, so a best count raised during the run is
        // checked against friends.
        socialGrid.gameObject.SetActiveEx(focus);
        if(focus && triggerObj is ColoOptionPopup)
        {
            Net.Instance.GetColosseum(colosseum => {
                res.Colosseum = colosseum;
                CheckOvertake(friendList);
            });
        }
    }
}
