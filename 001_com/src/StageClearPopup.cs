/*
 * Shows the result of a won exploration boss stage: it reveals up to three stars one after
 * another, lays out the boss-kill rewards, then runs a roulette across three random-reward cells
 * that stops on the reward named in the response. GetContents takes the battle response from
 * BattleScene.data and the field from the seed. SetContents sends analytics events and starts the
 * chained star animations, and each branch of that chain ends in SetBonusReward, which slides the
 * panel up and calls PlayBonusReward to arm the per-frame spin in Update. The close and back
 * buttons stay disabled until Update hands out the won reward, and PostClose then reports the
 * result to Net.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;

[RequireComponent(typeof(UIWindow))]
public class StageClearPopup : PopupBase {
    public UIGridLayout grid_reward;
    public UIGridLayout grid_random_reward;
    
    public Animation resultAnim;
    
    public Animation starAnim1;
    public Animation starAnim2;
    public Animation starAnim3;
    

    public UILabel labelResult1;
    public UILabel labelResult2;
    public UILabel labelResult3;
    

    public GameObject objStar1;
    public GameObject objStar2;
    public GameObject objStar3;
    
    public GameObject objBase;
    public GameObject objArrow;
    
    public GameObject objRewardTitle;
    
    public com.evlalix.effect.ParticleLoader partcleSuccess;
    public com.evlalix.effect.ParticleLoader star1;
    public com.evlalix.effect.ParticleLoader star2;
    public com.evlalix.effect.ParticleLoader star3;
    
    /// <summary>
    /// Battle response read in GetContents; every later step reads stars, rewards and the granted
    /// random reward from it.
    /// </summary>
    private MsgLandBossdoneResponse res;
    private MsgField field;
    /// <summary>
    /// Sequence used both for the 1.5-second wait before the panel slides and for the 0.2-second
    /// wait after the roulette stops.
    /// </summary>
    private valvanor.anim.Sequence seq = new valvanor.anim.Sequence(true);
    
    /// <summary>
    /// True while Update is stepping the roulette; set in PlayBonusReward, cleared once the spin
    /// lands on the granted reward, and reset in PreOpen.
    /// </summary>
    private bool randomStart;
    /// <summary>
    /// Steps left in the fast spin; while it is above zero its value modulo 3 picks the highlighted
    /// cell, and it also indexes timeBox.
    /// </summary>
    private int randomCnt;
    private bool randomReady;
    /// <summary>
    /// Counter that Update decrements on every step and wraps from -1 to 3; it picks the cell while
    /// randomReady is true or once randomCnt is zero, and OnTouch derives randomCnt from it.
    /// </summary>
    private int randomReadyCnt;
    /// <summary>
    /// RealTime.time of the last roulette step, compared against the current interval in Update.
    /// </summary>
    private float nowTime;
    /// <summary>
    /// Boss-kill rewards plus the picked hero, built by SetRewardGrid; its count decides whether
    /// SetBonusReward waits before sliding.
    /// </summary>
    private List<MsgRewardGain> gains;
    
    /// <summary>
    /// Seconds between roulette steps, indexed by randomCnt; every entry is 0.12, and in the shown
    /// flow randomCnt stays between 0 and 14, inside the 23 slots.
    /// </summary>
    float[] timeBox = { 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f, 0.12f};


    
    protected override void Init(UIWindow window) {
        window.AddCallback(BTN_CLOSE, Close);
    }
    
    /// <summary>
    /// Puts the popup back into its pre-animation state: empty labels, hidden stars and arrow, and
    /// the panel at local y=0.
    /// </summary>
    protected override void PreOpen() {
        labelResult1.SetText(string.Empty);
        labelResult2.SetText(string.Empty);
        labelResult3.SetText(string.Empty);
        
        objStar1.SetActiveEx(false);
        objStar2.SetActiveEx(false);
        objStar3.SetActiveEx(false);
        
        objBase.transform.SetLocalPositionY(0f);
        objArrow.SetActiveEx(false);
        
        
        randomStart = false;
        grid_reward.Clear();
        objRewardTitle.SetActiveEx(false);
        // The close button stays disabled until the random reward has been handed out in Update;
        // OnBackButton checks the same button.
        UIButtonEx.SetButtonActive(GetButton(BTN_CLOSE), false, true);
        
    }    
    protected override void PreClose() {
        
    }

    protected override void PostOpen() {
        
    }

    
    protected override void SetContentsLazy() {

    }

    /// <summary>
    /// Only field comes from the seed; the boss result is read from BattleScene.data, so that must
    /// already hold this battle's response.
    /// </summary>
    protected override void GetContents(object seed, Action callback) {
        StageClearPopupData data = seed as StageClearPopupData;
        res = BattleScene.data.exploreBossDoneRes;
        field = data.field;
        callback.Call();
    }

    protected override void SetContents() {
        // Records the slot of the granted random reward offset by 20; PlayBonusReward and then
        // OnTouch set randomCnt again before the spin starts.
        for(int i=0; i<res.Random_rewards.GetCount(); i++) {
            if (res.Random_rewards[i].Id == res.Received_random_reward.Reward_id) {
                randomCnt = i + 20;
                break;
            }
        }
        
       // --------------- sway loggin ---------------
        try {
            
        
            // The whole analytics block is wrapped so that a failure is only logged and never
            // stops the result animation that follows it.
            Dictionary<string, string> param = Net.Instance.setAndGetSwayParam();

            param.Add("id", ExploreScene.fieldId);
            // first=1 is sent only when the previous field state had no clear stars.
            if (ExploreScene.preField.Clear_stars == 0) {
                param.Add("first", "1");
            }

            param.Add("result", "win");
            param.Add("category", "explore");

            Sway.trackTimedEventEnd("stage_end", param);

            // get_reward
            param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
            // A fresh copy of the base parameters is used, so the stage_end keys added above are
            // not sent with get_reward.
            List<VillainInfo> villain_in = new List<VillainInfo>();
            List<ItemInfo> item_in = new List<ItemInfo>();
                 
            // Boss-kill rewards are split into hero entries (CARD or HERO_BOX) and item entries;
            // null entries are skipped, and an exception on one entry is only logged before moving
            // on to the next.
            foreach (MsgRewardGain rew in res.Boss_kill_rewards) {
                if (!rew.IsNull()) {
                    try {
                        if (rew.Type_reward.EqualsEx("CARD") || rew.Type_reward.EqualsEx("HERO_BOX")) {
                            MsgPickResult pick = rew.Pick_result;
                            VillainInfo info = new VillainInfo(
                                                    pick.GetHero().Name,
                                                    pick.GetHero().Card_id,
                                                    pick.GetHero().Level,
                                                    pick.GetHero().Villain_grade,
                                                    pick.GetHero().GetUnitType().GetTypeNumber());
                            villain_in.Add(info);
                        } else if (rew.Type_reward.EqualsEx("ITEM")) {
                            item_in.Add(new ItemInfo(
                                    rew.Item.Type,
                                    rew.Amount
                                ));
                        }
                    } catch (Exception e) {
                        Debug.Log("Exceed limit");
                    }
                }
            }
            // The granted random reward is added the same way, but its item count comes from
            // Item.Count, and gold and food amounts go into the ch_rs1 and ch_rs2 keys instead of
            // the JSON lists.
            try {
                if (res.Received_random_reward.Type_reward.EqualsEx("CARD") || res.Received_random_reward.Type_reward.EqualsEx("HERO_BOX")) {
                    MsgPickResult pick = res.Received_random_reward.Pick_result;
                    VillainInfo info = new VillainInfo(
                                            pick.GetHero().Name,
                                            pick.GetHero().Card_id,
                                            pick.GetHero().Level,
                                            pick.GetHero().Villain_grade,
                                            pick.GetHero().GetUnitType().GetTypeNumber());
                    villain_in.Add(info);
                } else if (res.Received_random_reward.Type_reward.EqualsEx("ITEM")) {
                    item_in.Add(new ItemInfo(
                                    res.Received_random_reward.Item.Type,
                                    res.Received_random_reward.Item.Count
                                ));
                } else if (res.Received_random_reward.Type_reward.EqualsEx("GOLD")) {
                    param["ch_rs1"] = res.Received_random_reward.Amount.ToString();
                } else if (res.Received_random_reward.Type_reward.EqualsEx("FOOD")) {
                    param["ch_rs2"] = res.Received_random_reward.Amount.ToString();
                } 
            } catch (Exception e) {
                Debug.Log("Exceed limit");
            }
    
            // The lists are serialized with LitJson and attached only when they have entries.
            if (villain_in.IsNotEmpty()) {
                param.Add("villain_in", LitJson.JsonMapper.ToJson(villain_in));
            }
            if (item_in.IsNotEmpty()) {
                param.Add("item_in", LitJson.JsonMapper.ToJson(item_in));
            }
            param.Add("type", "0");
            Sway.trackEvent("get_reward", param);
            
        } catch(Exception e) {
            Debug.LogError("sway loggin Error : " + e.Message);
            Debug.LogError(e.StackTrace);
        }
       // ---------------------------------------------------
        
        resultAnim.PlayIgnoreScale(resultAnim.clip, () => {
            // The first star is always shown once the result clip ends; the nested callbacks then
            // light the next stars one at a time, each waiting for the previous clip.
            objStar1.SetActiveEx(true);
            starAnim1.PlayIgnoreScale(starAnim1.clip, () => {
                star1.PlayUI();
                // Achieved goals use the orange color tag, missed goals the grey one.
                labelResult1.SetText("[F79F34]{0}[-]", Message.Get("5836"));
                
                // A clean clear takes the second star and the field mission the third; if only the
                // mission is met, it moves up to the second star and the clean-clear text is shown
                // grey in the third slot.
                if (IsCleanClear()) {
                    objStar2.SetActiveEx(true);
                    starAnim2.PlayIgnoreScale(starAnim2.clip, () => {
                        labelResult2.SetText("[F79F34]{0}[-]", Message.Get("5837"));
                        star2.PlayUI();
                        
                        if (res.Is_field_mission_clear) {
                            objStar3.SetActiveEx(true);
                            starAnim3.PlayIgnoreScale(starAnim3.clip, () => {
                                labelResult3.SetText("[F79F34]{0}[-]", field.Clear_mission);
                                star3.PlayUI();
                                
                                SetBonusReward();
                            });
                        }
                        else {
                            labelResult3.SetText("[888888]{0}[-]", field.Clear_mission);
                            SetBonusReward();
                        }
                    });
                }
                else if (res.Is_field_mission_clear) {
                    objStar2.SetActiveEx(true);
                    starAnim2.PlayIgnoreScale(starAnim2.clip, () => {                        
                        star2.PlayUI();                        
                        labelResult2.SetText("[F79F34]{0}[-]", field.Clear_mission);
                        labelResult3.SetText("[888888]{0}[-]", Message.Get("5837"));
                        
                        SetBonusReward();
                    });
                }
                else {
                    labelResult2.SetText("[888888]{0}[-]", Message.Get("5837"));
                    labelResult3.SetText("[888888]{0}[-]", field.Clear_mission);
                    SetBonusReward();
                }
                
                
            });            
        });
    }

    private void SetRewardGrid() {
        // Copies the boss-kill rewards into a new list, so adding the hero entry does not change
        // res.
        gains = new List<MsgRewardGain>(res.Boss_kill_rewards);
        // The separate pick result is wrapped in an otherwise empty MsgRewardGain and added only
        // when present, so it shows in the same grid.
        MsgRewardGain newHero = new MsgRewardGain();
        newHero.Pick_result = res.Pick_result;
        if (newHero.Pick_result != null) {
            gains.Add(newHero);
        }
        grid_reward.SetModel(this, gains);
        grid_reward.RefreshContents();
        NGUIUtil.Reposition(grid_reward.transform);
        
        // The random grid is filled from the field's reward list, while the roulette compares
        // against res.Random_rewards by index.
        grid_random_reward.SetModel(this, field.Random_rewards);
        
        
    }

    /// <summary>
    /// A clean clear means every hero of the player's party in the report ended with Hp above zero;
    /// a single hero at zero or below fails it.
    /// </summary>
    bool IsCleanClear() {
        MsgBattleReport report = res.Report;
        
        MsgBattlePartyInfo myInfo = report.GetMyParty();
        foreach (MsgBattleHeroInfo heroInfo in myInfo.Hero_infos) {
            if (heroInfo.Hero_after.Hp <= 0) {
                return false;
            }
        }
        return true;
    }

    void SetBonusReward() {
        SetRewardGrid();
        
        // With rewards to show, the title appears and the slide waits 1.5 seconds; with none, the
        // slide starts at once.
        if (gains.GetCount() > 0) {
            seq.Delay(1.5f);
            seq.Play(SetBonusRewardMove);
            
            objRewardTitle.SetActiveEx(true);
        }
        else {
            objRewardTitle.SetActiveEx(false);
            SetBonusRewardMove();
        }
    }

    void SetBonusRewardMove() {
        DaikonForge.Tween.TweenGroup tween2 = new DaikonForge.Tween.TweenGroup();
        tween2.SetMode(DaikonForge.Tween.TweenGroupMode.Concurrent);
        // Moves objBase up to local y=180 over 0.2 seconds with quad ease-in, making room for the
        // random reward row; PreOpen puts it back at y=0.
        var movePos = objBase.transform.TweenPosition(true).SetEasing(DaikonForge.Tween.TweenEasingFunctions.GetFunction(DaikonForge.Tween.EasingType.QuadEaseIn)).SetDuration(0.2f).SetEndValue(new Vector3(0f, 180f, 0f));
        tween2.AppendTween(movePos);
        // PlayBonusReward runs only when the tween stops.
        tween2.OnStopped(delegate (DaikonForge.Tween.TweenBase p) {
            PlayBonusReward();
        });
        tween2.Play();
    }

    void PlayBonusReward() {
        objArrow.SetActiveEx(true);
        
        
        // OnTouch below replaces this value before Update first runs.
        randomCnt = res.Received_random_reward_index + 20;
        
        randomStart = true;
        
        // first          
        randomReady = true;
        nowTime = RealTime.time;
        int num = 0;
        SetRandomReward(out num);
        
        
        // Called at once, so the spin begins immediately: randomCnt becomes randomReadyCnt plus
        // 11, giving 11 to 14 fast steps before the landing.
        OnTouch();
        
    }
    
    /// <summary>
    /// Ends the ready phase and sets how many fast steps remain; for example, with randomReadyCnt
    /// at 2 the spin runs 13 steps.
    /// </summary>
    void OnTouch() {
        randomReady = false;
        randomCnt = randomReadyCnt + 11;
    }
    
    /// <summary>
    /// Highlights one of the three random cells, returns its index through ret_num, and reports
    /// whether that cell's type, id and value equal the granted reward. The cell comes from
    /// randomReadyCnt while ready or after the countdown, otherwise from randomCnt: remainder 0
    /// picks cell 2, 1 picks cell 1 and 2 picks cell 0, so a falling count moves the highlight left
    /// to right.
    /// </summary>
    bool SetRandomReward(out int ret_num) {
        int targetNum = 0;
        
        if (randomReady || randomCnt == 0) {
            targetNum = randomReadyCnt;
        }
        else {
            targetNum = randomCnt;
        }
        
        if (targetNum % 3 == 0) {
            ret_num = 2;
            SetReward3();
            return res.Random_rewards[2].Type_reward == res.Received_random_reward.Type_reward && res.Random_rewards[2].Id == res.Received_random_reward.Reward_id &&  res.Random_rewards[2].Value == res.Received_random_reward.Amount;
        }
        else if (targetNum % 3 == 1) {
            ret_num = 1;
            SetReward2();
            return res.Random_rewards[1].Type_reward == res.Received_random_reward.Type_reward && res.Random_rewards[1].Id == res.Received_random_reward.Reward_id &&  res.Random_rewards[1].Value == res.Received_random_reward.Amount;
        }
        else if (targetNum % 3 == 2) {
            SetReward1();
            ret_num = 0;
            return res.Random_rewards[0].Type_reward == res.Received_random_reward.Type_reward && res.Random_rewards[0].Id == res.Received_random_reward.Reward_id &&  res.Random_rewards[0].Value == res.Received_random_reward.Amount;
        }

        // Reached only when the remainder is negative, which C# gives for some negative targets.
        ret_num = 0;
        return false;
    }

    /// <summary>
    /// SetReward1, SetReward2 and SetReward3 each select one cell of row 0, unselect the other two
    /// and move the arrow to that cell's x.
    /// </summary>
    void SetReward1() {
        grid_random_reward.GetCellComponent<RewardCell>(0, 0).SetSelect();
        grid_random_reward.GetCellComponent<RewardCell>(0, 1).SetUnSelect();
        grid_random_reward.GetCellComponent<RewardCell>(0, 2).SetUnSelect();
        
        objArrow.transform.SetLocalPositionX(grid_random_reward.GetCellComponent<RewardCell>(0, 0).transform.localPosition.x);
    }
    
    void SetReward2() {
        grid_random_reward.GetCellComponent<RewardCell>(0, 0).SetUnSelect();
        grid_random_reward.GetCellComponent<RewardCell>(0, 1).SetSelect();
        grid_random_reward.GetCellComponent<RewardCell>(0, 2).SetUnSelect();
        
        objArrow.transform.SetLocalPositionX(grid_random_reward.GetCellComponent<RewardCell>(0, 1).transform.localPosition.x);
    }
    
    void SetReward3() {
        grid_random_reward.GetCellComponent<RewardCell>(0, 0).SetUnSelect();
        grid_random_reward.GetCellComponent<RewardCell>(0, 1).SetUnSelect();
        grid_random_reward.GetCellComponent<RewardCell>(0, 2).SetSelect();
        
        objArrow.transform.SetLocalPositionX(grid_random_reward.GetCellComponent<RewardCell>(0, 2).transform.localPosition.x);
    }
    
    /// <summary>
    /// Reward state and hero data are handed to Net only after the popup closes.
    /// </summary>
    protected override void PostClose() {
        Net.Instance.SetRewardExploreBoss(field, res);
        Net.Instance.InvalidateHero();
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
    
    /// <summary>
    /// Steps the roulette once per interval, measured with RealTime.time.
    /// </summary>
    void Update() {    
        if (randomStart) {
            float delta = RealTime.time;
            
            // A shorter 0.05-second interval applies only while randomReady is true; OnTouch
            // clears it right after PlayBonusReward sets it.
            float entireTime = timeBox[randomCnt];
            
            if (randomReady) {
                entireTime = 0.05f;
            }

            if (delta - nowTime > entireTime) {
                // randomReadyCnt cycles 3, 2, 1, 0 on every step, whether the fast spin is running
                // or not.
                randomReadyCnt--;
                
                if (randomReadyCnt < 0) {
                    randomReadyCnt = 3;
                }
                nowTime = delta;
                
                // During the spin, randomCnt counts down; on reaching 0 it sets randomReadyCnt to
                // 0, so the next pick is cell 2, and later picks follow 3, 2, 1, 0 (cells 2, 0, 1,
                // 2) until the granted cell is highlighted.
                if (!randomReady) {
                    if (randomCnt > 0) {
                        randomCnt--;
                        if (randomCnt == 0) {
                            randomReadyCnt = 0;
                        }
                    }
                }
                

                int num = 0;
                bool result = SetRandomReward(out num);

                // Stops only when the countdown is over and the highlighted cell matches;
                // otherwise it keeps stepping.
                if (randomCnt == 0 && result) {
                    // The success particle is moved to the x of the winning cell before it plays.
                    partcleSuccess.gameObject.transform.SetLocalPositionX(grid_random_reward.GetCell(0, num).transform.localPosition.x);
                    partcleSuccess.PlayUI();
                    
                    randomStart = false;
                         
                    seq.Delay(0.2f);
                    seq.Play(() => {
                        // A hero reward opens HirePopup, passing the existing hero when it is a
                        // merge, and the close button is enabled from that popup's callback; other
                        // rewards go through SetRewardGain and the button is enabled at once.
                        if (res.Received_random_reward.Pick_result != null) {
                            MsgHero existH = null;
                            if (res.Received_random_reward.Pick_result.Merged_hero != null) {
                                existH = Net.Instance.GetHeroes().GetMyHero(res.Received_random_reward.Pick_result.Merged_hero.Id);
                            }
                            HirePopup.Open(new HeroPickData(existH, res.Received_random_reward.Pick_result, "STAGE_CLEAR"), () => {
                                UIButtonEx.SetButtonActive(GetButton(BTN_CLOSE), true, true);
                                Net.Instance.InvalidateHero(res.Received_random_reward.Pick_result);
                            });
                        } else {							
                            Net.Instance.SetRewardGain(res.Received_random_reward, "STAGE_CLEAR", true);
                            UIButtonEx.SetButtonActive(GetButton(BTN_CLOSE), true, true);
                        }
                    });
                }
            }
        }
    }   
        
    public static void Open(StageClearPopupData data, Action<StageClearPopup> callback = null) {
        PopupManager.OpenOnly<StageClearPopup>(data, callback);
    }

    public override PopupLayer GetLayer() {
        return PopupLayer.PRIORITY2;
    }
    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }

    /// <summary>
    /// Back is ignored until the close button has been enabled after the random reward.
    /// </summary>
    protected override void OnBackButton() {
        if(GetButton(BTN_CLOSE).state == UIButtonState.Enable) {
            base.OnBackButton();
        }
    }
}


/// <summary>
/// Seed passed to Open; GetContents reads only field from it.
/// </summary>
public class StageClearPopupData {
    public MsgField field;
    
    public StageClearPopupData(MsgField field) {
        this.field = field;
    }
}


/// <summary>
/// Item entry serialized into the item_in analytics parameter, with the item type as name.
/// </summary>
public class ItemInfo {
    public string name;
    public int amount;

    public ItemInfo(string name, int amount) {
        this.name = name;
        this.amount = amount;
    }
}
