/*
 * Tabbed popup for replaying story talks: tutorial chapters from TutorialTalkTable, and leader and
 * hero scenes from the server's scene list. GetContents loads both sources. Choosing a tab calls
 * OnReplayTab, which fills the replay grid and selects its first cell. Selecting a cell, by click
 * or with the left and right buttons, records curReplayId and fills the detail panel, the reward
 * view and the grid of talking heroes. The replay button opens a ReplayDialog with the talks for
 * the current type and id.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;
using System.Collections.Generic;
using valvanor.log;
using valvanor.scene;
using System;
using config.ex;

public class ReplayPopup : PopupBase
{
    const string REPLAY_BUTTON = "replay_btn";
    const string RIGHT_BUTTON = "right_btn";
    const string LEFT_BUTTON = "left_btn";

    public UIGridLayout replayGrid;
    public UIGridLayout heroGrid;

    public HeroThumbnail rwdThumb;
    public TexLoader rwdTex;

    public UILabel rwdName;
    public UILabel rwdAmount;
    public UILabel title;
    public UILabel foreword;
    public UILabel noneHeroTxt;
    public UILabel talkDesc; 
    public UILabel talkerName;
    public UILabel tutorialNoneCleared;

    public UIScrollView heroScroll;
    public UIScrollView replayScroll;

    public ObjSwitch condiSwitch;
    public ObjSwitch rwdSwitch;
    public ObjSwitch emptySwitch;

    public GameObject cursor;

    /// <summary>
    /// Both scene lists are rebuilt in the scene-list callback of GetContents; GetReplayList and
    /// OnReplayCell read them.
    /// </summary>
    List<MsgSceneData> leaderScenes;
    List<MsgSceneData> heroScenes;
    /// <summary>
    /// Tutorial chapter talks keyed by chapter id; the first talk of each list supplies the cell's
    /// foreword and title.
    /// </summary>
    Dictionary<string, List<TalkData>> tutorialTalks;

    /// <summary>
    /// curType and curReplayId together identify the selected entry; the detail panel, the left and
    /// right buttons and the replay button all depend on them.
    /// </summary>
    ReplayType curType;
    string curReplayId;

    protected override void PreOpen ()
    {
    }

    protected override void PreClose ()
    {
    }

    protected override void PostOpen ()
    {
    }

    protected override void PostClose ()
    {
    }

    protected override void SetContentsLazy ()
    {
    }

    protected override void OnFocusImpl (bool focus, object triggerObj)
    {
    }

    /// <summary>
    /// Tabs 0, 1 and 2 are bound to tutorial, leader and hero replays in that order; SetContents
    /// relies on index 2 being the hero tab.
    /// </summary>
    protected override void Init (UIWindow window)
    {
        (tabs.GetTab(0) as ReplayTab).SetReplayType (ReplayType.TUTORIAL);
        (tabs.GetTab(1) as ReplayTab).SetReplayType (ReplayType.LEADER);
        (tabs.GetTab(2) as ReplayTab).SetReplayType (ReplayType.HERO);

        window.SetCallback (REPLAY_BUTTON, OnReplayButton);
        window.SetCallback (RIGHT_BUTTON, OnRightButton);
        window.SetCallback (LEFT_BUTTON, OnLeftButton);
    }

    protected override void GetContents (object seed, System.Action callback)
    {
        this.tutorialTalks = Singleton<TutorialTalkTable>.Instance.GetTutorialChapter ();
        Net.Instance.GetReplayList (delegate(MsgHeroScenelistResponse res) {
            this.leaderScenes = new List<MsgSceneData> ();
            this.heroScenes = new List<MsgSceneData> ();
            for (int i = 0; i < res.Scenes.Count; i++) {
                // A scene with a main hero id goes to the hero tab and one without goes to the
                // leader tab, so each scene appears on exactly one tab.
                if (res.Scenes [i].Main_hero_id != null) {
                    heroScenes.Add (res.Scenes [i]);
                } else {
                    leaderScenes.Add (res.Scenes [i]);
                }
            }
            this.top_info = new TopMenuInfo (Message.Get ("2953"), null, null, null);
            // callback runs only after both lists exist, since the tabs read them.
            callback.Call ();
        }, null);
    }
    
    protected override void SetContents ()
    {
        this.tabs.SetActiveTab (2);
    }
    
    public static void Open (System.Action<ReplayPopup> callback = null)
    {
        PopupManager.Open<ReplayPopup> (null, callback);
    }

    public void OnReplayTab (ReplayType type)
    {
        List<ReplayCellData> replays = GetReplayList (type);
        // With no entries only the empty view changes; the grid, curType and the selection keep
        // their previous values.
        emptySwitch.Set (replays.IsEmpty ());
        if (replays.IsNotEmpty ()) {
            replayScroll.ResetPosition ();
            // curType must be set before OnReplayCell, which branches on it.
            curType = type;
            replayGrid.SetModel (this, replays);
            // Selects the cell at (0, 0) so the detail panel matches the new list.
            OnReplayCell (replayGrid.GetCellComponent<ReplayCell> (0, 0));
        }
    }

    /// <summary>
    /// Finds the selected cell by replay id and selects the next one. Example: with 4 cells and the
    /// selection at index 3, size is 3 and nothing moves.
    /// </summary>
    void OnRightButton ()
    {
        List<ReplayCell> components = replayGrid.components.ConvertAll (t => t.GetComponent<ReplayCell> ());
        int i = components.FindIndex (c => c.GetReplayID () == curReplayId);
        if (i >= 0) {
            int size = components.Count - 1;
            if (i < size) {
                OnReplayCell (components [i + 1]);
            }
        } else {
            Assert.Fail (this, "Index not match");
        }
    }

    /// <summary>
    /// Selects the previous cell, staying put at index 0.
    /// </summary>
    void OnLeftButton ()
    {
        var components = replayGrid.components.ConvertAll (t => t.GetComponent<ReplayCell> ());
        int i = components.FindIndex (c => c.GetReplayID () == curReplayId);
        if (i >= 0) {
            if (i > 0) {
                OnReplayCell (components [i - 1]);
            }
        } else {
            Assert.Fail (this, "Index not match");
        }
    }

    /// <summary>
    /// Builds cell data for one tab. Tutorial entries take foreword and title from each chapter's
    /// first talk, skip chapters missing either, and share a single cleared flag from whether the
    /// tutorial is over. Leader and hero entries take the title from HeroEventTalkTable, empty when
    /// no row exists. Leader entries use a fixed foreword message; hero entries use the main hero's
    /// localized name.
    /// </summary>
    List<ReplayCellData> GetReplayList (ReplayType type)
    {
        List<ReplayCellData> datas = new List<ReplayCellData> ();
        if (type == ReplayType.TUTORIAL) {
            bool allCleared = Singleton<TutorialManager>.Instance.IsOver ();
            // Add datas for Tutorial
            foreach (string st in this.tutorialTalks.Keys) {
                TalkData td = this.tutorialTalks [st] [0];
                if (td != null && td.foreword != null && td.title != null) {
                    datas.Add (new ReplayCellData (td.foreword, td.title, st, allCleared));
                }
            }
            return datas;
        } else if (type == ReplayType.LEADER) {
            return leaderScenes.ConvertAll (scene => {
                TalkData row = Singleton<HeroEventTalkTable>.Instance.GetRow (scene.Scene_id);
                string title = row != null ? Message.Get (row.title) : string.Empty;
                return new ReplayCellData (Message.Get ("2948"), title, scene.Scene_id, scene.Is_cleared);
            });
        } else if (type == ReplayType.HERO) {
            return heroScenes.ConvertAll (scene => {
                TalkData row = Singleton<HeroEventTalkTable>.Instance.GetRow (scene.Scene_id);
                string title = row != null ? Message.Get (row.title) : string.Empty;
                return new ReplayCellData (Message.Get (scene.Main_hero_id), title, scene.Scene_id, scene.Is_cleared);
            });
        }
        Assert.Fail (this, "ReplayType Exception");
        return null;
    }

    /// <summary>
    /// Moves the cursor to the cell's y, stores its replay id and refills the detail panel.
    /// Tutorial ids are looked up in tutorialTalks. Other types search the matching scene list by
    /// scene id, and a scene not found reaches SetHeroEventInfo as null.
    /// </summary>
    public void OnReplayCell (ReplayCell cell)
    {
        if (cell != null) {
            cursor.transform.SetLocalPositionY (cell.transform.localPosition.y);
            this.curReplayId = cell.GetReplayID ();
            this.heroScroll.ResetPosition ();
            if (this.curType == ReplayType.TUTORIAL) {
                List<TalkData> list = tutorialTalks.Get (curReplayId);
                SetTutorialInfo (list);
            } else if (this.curType == ReplayType.LEADER) {
                MsgSceneData data = leaderScenes.Find (s => s.Scene_id.Equals (this.curReplayId));
                SetHeroEventInfo (data);
            } else {
                MsgSceneData data = heroScenes.Find (s => s.Scene_id.Equals (this.curReplayId));
                SetHeroEventInfo (data);
            }
        } else {
            Assert.Fail (this, "Dummy ReplayCell here");
        }
    }

    /// <summary>
    /// Fills the panel for a tutorial chapter from its first talk; both the title and foreword
    /// labels get that talk's title. The replay button is usable when the tutorial is over or
    /// TestConf.TUTORIAL is off; otherwise it is hidden and the not-cleared notice is shown.
    /// </summary>
    public void SetTutorialInfo (List<TalkData> data)
    {
        if (data != null) {
            SetFirstTalkInfo (data [0]);
            condiSwitch.Set (ReplayInfoType.DESCRIPTION);
            rwdSwitch.Set (ReplayInfoType.TUTORIAL.id);
            if (data != null) {
                this.title.SetText (data [0].title);
                this.foreword.SetText (data [0].title);
            }

            var ids = GetHeroIds (data);
            heroGrid.SetModel (this, ids);
            noneHeroTxt.gameObject.SetActiveEx (ids.Count == 0);

            bool isAllCleared = Singleton<TutorialManager>.Instance.IsOver ();
            bool isOpt = !TestConf.TUTORIAL;
            if (isAllCleared || isOpt) {
                GetButton (REPLAY_BUTTON).SetButtonActive (true, true);
                tutorialNoneCleared.SetActiveEx (false);
            } else {
                GetButton (REPLAY_BUTTON).SetActiveEx (false);
                tutorialNoneCleared.SetActiveEx (true);
            }

        } else {
            Assert.Fail (this, "Tutorial TalkData Null Exception");
        }
    }

    /// <summary>
    /// Fills the panel for a leader or hero scene. Description and speaker come from the scene's
    /// Desc_1 and Desc_2, and the title from the scene's first talk in HeroEventTalkTable.
    /// </summary>
    public void SetHeroEventInfo (MsgSceneData data)
    {
        if (data != null) {
            List<TalkData> talks = Singleton<HeroEventTalkTable>.Instance.GetList (data.Scene_id);
            if (talks.Count > 0) {
                condiSwitch.Set (ReplayInfoType.DESCRIPTION);
                talkDesc.SetText (data.Desc_1);
                talkerName.SetText (data.Desc_2);
                title.SetMessage (talks [0].title);
            } else {
                Assert.Fail (this, "I can't find TalkData of {0}", data.Scene_id);
                condiSwitch.Set (ReplayInfoType.TUTORIAL);
            }
            // load reward data
            if (data.Type_reward.Equals ("CARD") || data.Type_reward.Equals ("LIMIT_LV") || data.Type_reward.Equals ("SKILL_POINT") || data.Type_reward.Equals ("INT") || data.Type_reward.Equals ("LEAD") || data.Type_reward.Equals ("POW")) {
                this.rwdSwitch.Set (ReplayInfoType.HERO);
                string grade = HeroGrade.GetGradeString (data.Main_hero_id);
                rwdThumb.SetThumbnail (data.Main_hero_id, grade);
                rwdName.SetText (Message.Get (data.Main_hero_id));
                rwdAmount.SetText (data.Reward_desc2);
            } else if (data.Type_reward.Equals ("NONE")) {
                this.rwdSwitch.Set (ReplayInfoType.TUTORIAL);
            } else {
                rwdSwitch.Set (ReplayInfoType.ITEM);
                rwdName.SetText (data.Reward_name);
                // The amount appears only above 1: a Reward_value of 3 gives "x 3", while 1 or 0
                // leaves the label empty.
                if (data.Reward_value > 1) {
                    rwdAmount.SetText ("x {0}", data.Reward_value);
                } else {
                    rwdAmount.SetText (string.Empty);
                }
                // FAME clears the icon; types not listed here go to SetRewardIcon with their type
                // name.
                if (data.Type_reward.Equals ("EQUIP")) {
                    rwdTex.SetEquipIcon (data.Reward_id);
                } else if (data.Type_reward.Equals ("ITEM")) {
                    rwdTex.SetConsumeIcon (data.Reward_id);
                } else if (data.Type_reward.Equals ("FAME")) {
                    rwdTex.Clear ();
                } else {
                    rwdTex.SetRewardIcon (data.Type_reward, data.Reward_id);
                }
            }

            var ids = GetHeroIds (talks);
            heroGrid.SetModel (this, ids);
            noneHeroTxt.gameObject.SetActiveEx (ids.Count == 0);
            tutorialNoneCleared.SetActiveEx (false);
            GetButton (REPLAY_BUTTON).SetActiveEx (true);
            // Shown in every case here, but usable only for a cleared scene that has talks, or
            // whenever TestConf.TUTORIAL is off.
            GetButton (REPLAY_BUTTON).SetButtonActive ((data.Is_cleared && talks.Count > 0) || !TestConf.TUTORIAL, true);
        } else {
            Assert.Fail (this, "MsgSceneData Null Exception");
        }
    }

    /// <summary>
    /// The speaker name prefers heroName and is blanked when its message is "#THIS#"; without
    /// heroName it falls back to the localized heroType, or to empty.
    /// </summary>
    void SetFirstTalkInfo (TalkData talk)
    {
        talkDesc.SetText (Message.Get (talk.GetText ()));
        if (talk.heroName != null) {
            string name = Message.Get (talk.heroName);
            talkerName.SetText (name != "#THIS#" ? name : string.Empty);
        } else {
            talkerName.SetText (talk.heroType != null ? Message.Get (talk.heroType) : string.Empty);
        }
    }

    /// <summary>
    /// Collects distinct heroType ids in order of first appearance, skipping empty ones and the
    /// "#THIS#" marker. Example: types A, #THIS#, B, A give [A, B].
    /// </summary>
    List<string> GetHeroIds (List<TalkData> data)
    {
        List<string> heroIds = new List<string> ();
        for (int i = 0; i < data.Count; i++) {
            string heroId = data [i].heroType;
            bool isThis = heroId == "#THIS#";
            bool isExist = heroIds.Exists (s => s.Equals (heroId));
            if (heroId.IsNotEmpty () && !isThis && !isExist) {
                heroIds.Add (heroId);
            }
        }
        return heroIds;
    }

    /// <summary>
    /// Tutorial replays pass the stored chapter talks; scene replays reload the list from
    /// HeroEventTalkTable by the current id.
    /// </summary>
    void OnReplayButton ()
    {
        if (this.curType.Equals (ReplayType.TUTORIAL)) {
            ReplayDialog.Open (tutorialTalks.Get (curReplayId));
        } else {
            ReplayDialog.Open (Singleton<HeroEventTalkTable>.Instance.GetList (curReplayId));
        }
    }

    public override TopMenu.UI_MODE GetUiMode ()
    {
        return TopMenu.UI_MODE.TAB_POPUP;
    }
}
