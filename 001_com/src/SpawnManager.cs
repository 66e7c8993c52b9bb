/*
 * Shows the spawn cells of one explore field as a horizontal row, with index i at local x = i *
 * 128, and clears them through the server as the player taps them. InitSpawnList builds pooled
 * cells from a spawn list and slides them in, and CheckSpawnCombo lays group overlays over runs of
 * linked cells. A tap goes to OnSpawnCell, which may ask for a hero or warn that storage is full
 * before ClearSpawnNet sends the request. The response either rebinds the row in place
 * (CopySpawnProcess) or cuts the cleared range out and slides the remaining cells left
 * (PlaySpawnClearProcess, then RemainderMoveAnim). The static ExploreSpawn.removedCell and
 * SpawnGroup.removedGroup mark the tapped cell and group, and they are reset on cancel or failure.
 * Init must run first because it creates the lists, the pool and net.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using valvanor.anim;
using DaikonForge.Tween;
using System.Linq;
using valvanor.ngui;
using valvanor.util;
using valvanor.log;
using com.evlalix.network;
using valvanor.collection;

public class SpawnManager : MonoBehaviour
{
    /// <summary>
    /// Horizontal distance between neighbouring cells. Cell i rests at x = i * 128, and after a
    /// clear the cells to the right move left by 128 times the cleared group size, so clearing a
    /// group of 3 moves them by 384.
    /// </summary>
    private const int cellSizeX = 128;
    private const string BOSS_ICON_URL = "${CDN}/res/download/icon_spawn/{0}.png";

    public UIScrollView scroll;

    public ExploreBanner exploreBanner;
    public Transform spawnParent;
    public GameObject spawnPref;
    public GameObject doubleGroupPref;
    public GameObject tripleGroupPref;

    public Spotlight spotlight;

    public Animation fullyExploredAnim;

    public GameObject bossSpawn;
    public Animation bossSpawnAnim;
    public UIButton bossSpawnBtn;

    /// <summary>
    /// Cells cut out of spawnList by the latest clear. They are kept here until their exit
    /// animation releases them, and the list is emptied in RemainderMoveAnim or in the non-idle
    /// branch of PlaySpawnClearProcess.
    /// </summary>
    List<ExploreSpawn> clearedSpawns;
    /// <summary>
    /// One cell per field spawn, in the same order, so group indices from FieldData can index this
    /// list directly.
    /// </summary>
    List<ExploreSpawn> spawnList;
    /// <summary>
    /// Active group overlays, each holding the groupIdx it was built for; these indices are
    /// compared against the field's current grouping after every change.
    /// </summary>
    List<SpawnGroup> groupList;
    GameObjectPool objPool;

    public List<ExploreSpawn> SpawnList { get { return spawnList; } }
    /// <summary>
    /// Response of the last clear that ran the full clear process; it is not set on the copy path.
    /// </summary>
    MsgLandPioneerResponse curSpawnRes;
    public MsgLandPioneerResponse CurSpawnRes { get { return curSpawnRes; } }

    string fieldId;
    NetSpawn net;
    /// <summary>
    /// Scatter animation started by DeployBossSpawn; OnBossSpawn skips it so the cells do not keep
    /// moving while the boss is summoned.
    /// </summary>
    Sequence spawnBounceSeq;

    /// <summary>
    /// Creates the per-field net helper, wires the banner to the two RefreshSpawnList overloads and
    /// rebinds the pool. If the given list is empty and the field has no enemy, OnRefresh asks the
    /// server for new spawns; otherwise the given list is shown at once.
    /// </summary>
    internal void Init(string fieldId, IList<MsgSpawn> spawns)
    {
        net = new ExploreNetSpawn (fieldId);
        this.fieldId = fieldId;
        exploreBanner.Init (fieldId, () => RefreshSpawnList (), (spawns_) => RefreshSpawnList (spawns_));
        bossSpawn.SetActiveEx (false);

        // Init Local Variables
        clearedSpawns = new List<ExploreSpawn> ();
        spawnList = new List<ExploreSpawn> ();
        groupList = new List<SpawnGroup> ();

        // ObjectPool
        if (objPool != null)
            objPool.Clear ();
        objPool = gameObject.GetComponentEx<GameObjectPool> ();
        objPool.SetObjectPrefabs (spawnPref, doubleGroupPref, tripleGroupPref);

        FieldData field = GetField ();

        if (spawns.Count == 0 && field.Field.IsEnemyNull ())
        {
            OnRefresh ();
        }
        else
        {
            RefreshSpawnList (spawns);
        }
    }

    /// <summary>
    /// ResetPositionX is called with the scroll view enabled, and the view is left disabled
    /// afterwards. Callers enable it again only once the row is settled, for example in the stopped
    /// handler of InitSpawnList or at the end of UpdateSpawnList.
    /// </summary>
    void ResetScrollPosition()
    {
        scroll.enabled = true;
        scroll.ResetPositionX();
        scroll.enabled = false;
    }

    /// <summary>
    /// Rebuilds the whole row. Each cell starts at x 1600 and tweens to i * 128 after a delay of
    /// forEachDelay * i, so the cells arrive one after another (cell 3 waits three delays). With
    /// doAnim false, the cells are placed directly and only their combo animation is checked. Group
    /// overlays, tap callbacks and the spotlight are set up only after every move has stopped.
    /// </summary>
    internal void InitSpawnList(IList<MsgSpawn> spawns, bool doAnim=true)
    {
        // Clear Data
        ClearSpawnList ();
        ResetScrollPosition ();
        if (bossSpawn != null && bossSpawn.activeSelf) {
            bossSpawn.SetActive(false);
        }

        // Generate Spawns
        var refreshConfig = SingletonBehaviour<ExploreSceneConfig>.Instance.refreshConfig;
        TweenGroup group = new TweenGroup ().SetMode (TweenGroupMode.CONCURRENTLY);
        FieldData field = GetField ();
        // Every cell is taken from the pool before any SetData call, because GetCellGroup indexes
        // spawnList at positions after i.
        for(int n = 0; n < spawns.Count; n++) {
            GameObject spawnObj = objPool.Get (spawnPref.name, spawnParent);
            spawnList.Add (spawnObj.GetComponent<ExploreSpawn> ());
        }

        for (int i = 0; i < spawns.Count; i++) {
            ExploreSpawn spawn = spawnList [i];
            // A link is drawn only when the next spawn is in the same group, so the last cell
            // never links.
            bool existLink = (i + 1 < spawns.Count && field.IsInTheSameGroup (i, i + 1));
            SpawnGroupIndex groupIdx = field.GetGroupIndex (spawns [i]);

            spawn.transform.localPosition = new Vector3 (1600, 10);
            spawn.transform.localScale = Vector3.one;
            spawn.icon.transform.localScale = Vector3.one;
            spawn.SetData (spawns [i], existLink, groupIdx.Size, GetCellGroup(groupIdx));

            Vector3 dest = new Vector3 (i * cellSizeX, 10);
            if (doAnim) {
                spawn.moveTween = spawn.transform.TweenMoveTo (dest, true)
                    .SetEndRelative (false)
                    .SetDelay (refreshConfig.forEachDelay * i)
                    .SetDuration (refreshConfig.animDuration)
                    .SetEasing (TweenEasingFunctions.GetFunction (refreshConfig.easeType));

                group.AppendTween (
                    spawn.moveTween.OnStopped (
                        (TweenBase t) => {
                            spawn.PlaySquashAnim ();
                        }
                    )
                );
            } else {
                spawn.transform.localPosition = dest;
                spawn.CheckComboAnim ();
            }
        }

        // delay end
        group.AppendDelay (0);

        // Runs once the row is in place. If the field is in normal mode and fully explored, the
        // boss is deployed and the scroll view stays disabled; otherwise scrolling is turned back
        // on.
        group.Play ().OnStopped (
            (tween) => {
                CheckSpawnCombo (spawnList);
                spawnList.ForEach (spawn => spawn.SetCallback (OnSpawnCell));
                ShowSpotlight(exploreBanner.IsIdleState());

                MsgField msgField = field.Field;
                if (msgField.IsNormalMode () && msgField.IsFullyExplored ()) {
                    DeployBossSpawn ();
                } else {
                    scroll.enabled = true;
                }
            }
        );
        // Sent at once, without waiting for the cell animations to finish.
        EventComponent.SendEvent ("tutorial.trigger", null);
    }

    /// <summary>
    /// Collects the cells from group.first through group.first + Size - 1. An index past spawnList
    /// is logged and skipped, so the result can be shorter than Size: with first 4, Size 3 and 5
    /// cells, only cell 4 is returned and two errors are logged.
    /// </summary>
    List<ExploreSpawn> GetCellGroup(SpawnGroupIndex group)
    {
        List<ExploreSpawn> cells = new List<ExploreSpawn> ();
        for (int i = 0; i < group.Size; i++) {
            if (group.first + i < spawnList.Count) {
                cells.Add (spawnList [group.first + i]);
            } else {
                string msg = "Total spawn count is {0} but try access idx {1}";
                Debug.LogErrorFormat (msg, spawnList.Count, group.first + i);
            }
        }
        return cells;
    }

    /// <summary>
    /// Brings the existing cells up to date with a new spawn list. If a black hole exists and the
    /// field is fully explored, all cells slide to x -500 together over one second and the row is
    /// then rebuilt with InitSpawnList. If the counts match, each cell is rebound in place.
    /// Otherwise the assert fires and nothing is changed.
    /// </summary>
    void UpdateSpawnList(IList<MsgSpawn> spawns)
    {
        FieldData field = GetField ();

        if (field.Field.Black_hole != null && field.Field.IsFullyExplored ()) {
            Sequence outSeq = new Sequence (true);
            Vector3 beforeBlackHolePos = new Vector3(-500, 0);
            spawnList.ForEachEx(spawn => {
                outSeq.AddConcurrent( c => {
                    spawn.transform.TweenMoveTo(beforeBlackHolePos, true)
                        .SetDuration(1f)
                        .SetEasing(TweenEasingFunctions.GetFunction(EasingType.Linear))
                        .Play()
                        .OnStopped( f => {
                        // Completes this cell's concurrent step; the Play callback below runs only
                        // after every cell has reported.
                        c.Call();
                    });
                });
            });
            outSeq.Play(() => {                
                InitSpawnList(spawns);
            });
        } else if (spawnList.Count == spawns.Count) {
            for (int i = 0; i < spawns.Count; i++) {
                bool existLink = (i + 1 < spawns.Count && field.IsInTheSameGroup (i, i + 1));
                SpawnGroupIndex groupIdx = field.GetGroupIndex (spawns [i]);
            
                ExploreSpawn spawn = spawnList [i];
                // An interrupted link clip could leave the icon at an in-between scale, so the
                // scale is reset whenever the clip is stopped here.
                if (spawn.anim.IsPlaying (spawn.linkClip.name)) {
                    spawn.anim.Stop (spawn.linkClip.name);
                    spawn.icon.transform.localScale = Vector3.one;
                }
                spawn.SetData (spawns[i], existLink, groupIdx.Size, GetCellGroup(groupIdx));
            }
            scroll.enabled = true;
        } else {
            Assert.Fail (this, "SpawnList count and SpawnList count are diffrence");
        }
    }

    /// <summary>
    /// Used for copy rewards, where the spawn count does not change. The cells are rebound first.
    /// Then every overlay whose stored range no longer matches the field's grouping at its first
    /// index is released, the tapped group is animated out, and overlays are built for any new
    /// runs.
    /// </summary>
    void CopySpawnProcess(IList<MsgSpawn> spawns)
    {
        UpdateSpawnList (spawns);
        FieldData field = GetField ();

        // Refresh Group
        List<SpawnGroup> removal = new List<SpawnGroup>();
        List<MsgSpawn> spawnFieldData = field.Spawns;
        for(int i = 0; i < groupList.Count; i++) {
            // The tapped group is skipped here because ReleaseRemovedGroup removes it with its own
            // clear animation.
            if (SpawnGroup.removedGroup != null && groupList [i] == SpawnGroup.removedGroup) {
                continue;
            }
            SpawnGroupIndex group = groupList [i].groupIdx;
            MsgSpawn spawn = spawnFieldData [group.first];
            SpawnGroupIndex fieldGroupIdx = field.GetGroupIndex(spawn);    
            if(!group.IsSameGroup(fieldGroupIdx)) {
                removal.Add (groupList [i]);
            }
        }

        removal.ForEach (g => {
            groupList.Remove(g);
            objPool.Release(g.gameObject);
        });
        removal.Clear ();

        ReleaseRemovedGroup ();
        CheckSpawnCombo (spawnList);
        ShowSpotlight (exploreBanner.IsIdleState ());
        ExploreSpawn.removedCell = null;
    }

    /// <summary>
    /// Does nothing unless the field mode is BLACK_HOLE, compared without regard to case. The
    /// request holds one entry per group, each with the party's first hero. When a group spans
    /// first to last, the indices first + 1 through last go into except, and later spawns whose
    /// Position is in except are left out, so a group spanning 0 to 2 adds 1 and 2.
    /// </summary>
    public void ClearBlackholeFever(System.Action callback = null)
    {
        FieldData field = GetField ();
        string fieldMode = field.Field.Field_mode;
        if(fieldMode.EqualsIgnoreCase("BLACK_HOLE") == false) {
            return;
        }

        MsgLandPioneerRequest msg = new MsgLandPioneerRequest();
        msg.Field_id = fieldId;
        msg.Positions = new List<int>();
        msg.Hero_ids = new List<string>();
        string heroId = net.GetParty ().Hero_ids [0];
        List<int> except = new List<int> ();

        for (int i = 0; i < field.Spawns.Count; i++) {
            MsgSpawn spawn = field.Spawns [i];
            if (except.Contains (spawn.Position)) {
                continue;
            }
            SpawnGroupIndex groupIdx = field.GetGroupIndex (spawn);
            if (groupIdx.Size > 1) {
                for(int g = groupIdx.first + 1; g <= groupIdx.last; g++) {
                    except.Add (g);
                }
            }

            msg.Positions.Add (spawn.Position);
            msg.Hero_ids.Add (heroId);
        }

        // On success the spotlight plays first. After that every cell plays its fever clip in turn
        // and is released when its clip ends. spawnList is emptied as soon as the steps are
        // queued, while each closure keeps its own target. On error the spawn list is fetched
        // again.
        Net.Instance.ClearBlackholeFever (msg, (res) => {
            scroll.enabled = false;
            spotlight.ShowFeverSpotlight (() => {
                Sequence seq = new Sequence(true);
                spawnList.ForEachEx( spawn => {
                    ExploreSpawn target = spawn;
                    seq.Add( c => {
                        // The step ends after 0.1 seconds, not when the clip ends, so the clips
                        // overlap in a quick chain.
                        TimerControl.CreateTimer(gameObject, c, 0.1f).Begin();
                        // The concatenation gives "explore.spawn_combo1" for every cell, which is
                        // the same sound as a single-cell clear.
                        Singleton<AudioTable>.Instance.Play( "explore.spawn_combo" + 1);
                        target.anim.PlayEx(target.feverClip, (clipName) => {
                            objPool.Release (target.gameObject);
                        });
                    });
                });
                spawnList.Clear();
                seq.Play( () => {
                    MsgField curField = GetField().Field;
                    bool isInitBlackHoleBanner = this.exploreBanner.blackholeMgr.IsInit();
                    bool isExistBlackHole = (curField.Black_hole != null);
                    // If the banner still shows an initialised black hole but the field no longer
                    // has one, a notice is shown and the black hole display is cleared; otherwise
                    // the banner state is refreshed.
                    if(isInitBlackHoleBanner && !isExistBlackHole) {
                        Notice.ShowRawText(Message.Get("4967"));
                        this.exploreBanner.blackholeMgr.Clear();
                    } else {
                        exploreBanner.RefreshBannerState();
                    }
                    callback.Call();
                });
            });
        }, (c, m, mc) => {
            RefreshSpawnList();
        });
    }

    /// <summary>
    /// Resets both static markers and returns every overlay and cell to the pool, leaving groupList
    /// and spawnList empty.
    /// </summary>
    void ClearSpawnList()
    {
        // Clear Data
        ExploreSpawn.removedCell = null;
        SpawnGroup.removedGroup = null;
        groupList.ForEach (g => objPool.Release (g.gameObject));
        groupList.Clear ();

        spawnList.ForEachEx (s => objPool.Release (s.gameObject));
        spawnList.Clear ();
    }

    /// <summary>
    /// For each cell with comboCnt above 1, finds its group in the field. A group is skipped when
    /// an overlay for the same range already exists or when either end falls outside the list.
    /// Otherwise one overlay is built on the first cell and centred between the group's ends. A
    /// group of size 2 uses the double prefab, and every other size uses the triple prefab.
    /// </summary>
    void CheckSpawnCombo(List<ExploreSpawn> cells)
    {
        if (cells.IsEmpty ()) {
            return;
        }

        for(int n = 0; n < cells.Count; n++) {
            if(cells[n] == null || cells[n].comboCnt <= 1) {
                continue;
            }

            SpawnGroupIndex groupIdx = GetField ().GetGroupIndex (cells [n].data);

            if(groupList.Exists ((g) => groupIdx.IsSameGroup (g.groupIdx)) ||
                    groupIdx.first >= cells.Count || 
                    groupIdx.last >= cells.Count  ||
                    groupIdx.first < 0 ||
                    groupIdx.last < 0)
            {
                continue;
            }

            ExploreSpawn firstCell = cells [groupIdx.first];
            ExploreSpawn lastCell = cells [groupIdx.last];
            // Jumps to the group's last index, so the loop's increment continues with the first
            // cell after the group and its other members are not visited again.
            n = groupIdx.last;

            GameObject groupPref = (groupIdx.Size == 2) ? doubleGroupPref : tripleGroupPref;
 
            GameObject groupObj = objPool.Get (groupPref.name, firstCell.transform);
            // The overlay is a child of the first cell, so half the distance between the two ends
            // puts it at their midpoint: ends at x 256 and 512 give a local x of 128.
            float lineX = (lastCell.transform.localPosition.x - firstCell.transform.localPosition.x) / 2;
            groupObj.transform.localPosition = new Vector3 (lineX, 0);
            groupObj.transform.localScale = Vector3.one;

            SpawnGroup spawnGroup = groupObj.GetComponent<SpawnGroup> ();

            spawnGroup.SetSpawnGroup (firstCell, OnSpawnCell);
            spawnGroup.groupIdx = GetField().GetGroupIndex(firstCell.data);

            Animation anim = spawnGroup.anim;
            // Plays the overlay's default clip once, then switches to the looping clip.
            anim.PlayEx ((clipName) => {
                anim.Play (spawnGroup.loopClip);
            });
            groupList.Add (spawnGroup);
        }
    }

    /// <summary>
    /// Tap handler for both cells and overlays. The checks run in this order: hero selection, then
    /// the black hole fever clear, then storage limits, where comboCnt counts as the number of
    /// items gained. With 98 of 100 equipment and a combo of 3, the check 100 &lt; 101 holds and
    /// the full-storage popup opens. Cancelling a popup resets the static markers so the tap can be
    /// made again.
    /// </summary>
    void OnSpawnCell(ExploreSpawn spawn)
    {
        MsgLord lord = Net.Instance.GetLord ();
        MsgField field = this.GetField ().Field;

        SpawnGainType gainType = GetField ().GetSpawnGainType (spawn.data);
        if (gainType.NeedHeroSelection ()) {
            OpenHeroPopup (spawn);
            return;
        } 

        // When the field has a black hole and is fully explored, any tap clears the whole row at
        // once instead of the tapped group.
        if (field.Black_hole != null && field.IsFullyExplored ()) {
            ClearBlackholeFever ();
            return;
        }

        if ((gainType == SpawnGainType.EQUIP ||
                gainType == SpawnGainType.EQUIP_BOX) &&
                (lord.Equip_count_max < lord.Equip_count+spawn.comboCnt)) {
            
            EquipFullPopup.Open ((popup) => {
                if(popup.IsOK()) {
                    ClearSpawnNet(spawn, net.GetParty().Hero_ids[0]);
                } else {
                    ExploreSpawn.removedCell = null;
                    SpawnGroup.removedGroup = null;
                }
            });
        } else if ((gainType == SpawnGainType.HERO) &&
                (lord.Heroes_count_max < Net.Instance.GetHeroes().GetHeroCount() + spawn.comboCnt)) {
            HeroFullPopup.Open ((p) => {
                if(p.IsOK()) {
                    ClearSpawnNet(spawn, net.GetParty().Hero_ids[0]);
                } else {
                    ExploreSpawn.removedCell = null;
                    SpawnGroup.removedGroup = null;
                }
            });
        } else {
            ClearSpawnNet (spawn, net.GetParty().Hero_ids [0]);
        }
    }

    /// <summary>
    /// Opens hero selection limited to one hero, built from the party's heroes and the tapped spawn
    /// with its group size. The clear is sent only when a hero was actually picked.
    /// </summary>
    void OpenHeroPopup(ExploreSpawn spawn)
    {
        var myHeroes = Net.Instance.GetHeroes().GetMyHeroes(net.GetParty().Hero_ids);
        var data = new SpawnData(spawn.data, GetField().GetSpawnGainType(spawn.data), GetField().GetGroupIndex(spawn.data).Size);
        var popupData = new HeroNewSelectPopupData (HERO_SELECT_VIEW_TYPE.PIONEER, data, myHeroes,  new HeroCellFilter(HeroSelectView.AllSelectableFilter),
            maxSelectionCount: 1, sortItems: HeroNewSelectView.GetAllSortItems (HeroSortType.Best)  );                
        HeroNewSelectPopup.Open (popupData, (popup) => {
            if (popup.IsOk ()) {
                MsgHero hero = popup.selectView.GetSelectedHero (0);
                if (hero != null) {
                    ClearSpawnNet (spawn, hero.Id);
                }
            } else {
                ExploreSpawn.removedCell = null;
                SpawnGroup.removedGroup = null;                
            }
        });
    }

    /// <summary>
    /// Plays the sound for the group size ("explore.spawn_combo2" for a pair) and sends the clear.
    /// A copy reward takes the full clear process only when the cleared group sits at the edge
    /// being tested or when the field had a single spawn; in every other case the row is rebound in
    /// place. On failure the markers are reset, the cached field is invalidated and the spawns are
    /// fetched again.
    /// </summary>
    void ClearSpawnNet(ExploreSpawn spawn, string heroId)
    {
        FieldData field = GetField ();
        // Both values are read before the request is sent, so they describe the row as it was when
        // the player tapped.
        int preSpawnCount = field.Spawns.Count;
        SpawnGroupIndex clearedGroup = field.GetGroupIndex (spawn.data);
        
        Singleton<AudioTable>.Instance.Play ("explore.spawn_combo" + clearedGroup.Size);
        net.ClearSpawn (spawn.data, heroId, (res) => {
            var gainType = EnumClass<SpawnGainType>.Parse (spawn.data.Rewards[0].Type_reward);
            if (gainType == SpawnGainType.COPY_LEFT || gainType == SpawnGainType.COPY_RIGHT) {
                // For a left copy, the group counts as first only when it starts at index 0. In
                // every other case it counts as first only when its first index equals the number
                // of spawns in the response.
                bool isFirst = (gainType == SpawnGainType.COPY_LEFT.ToString()) ? (clearedGroup.first == 0) : (clearedGroup.first == res.Spawns.Count);
                if (isFirst || preSpawnCount == 1) {
                    PlaySpawnClearProcess (spawn, res);
                } else {
                    CopySpawnProcess (res.Spawns);
                }
            } else {
                PlaySpawnClearProcess (spawn, res);
            }
        }, () => {
            ExploreSpawn.removedCell = null;
            SpawnGroup.removedGroup = null;
            Net.Instance.InvalidateExploreField (fieldId);
            RefreshSpawnList ();
        });
    }

    /// <summary>
    /// Uses the field's cleared group to move that range out of spawnList and into clearedSpawns.
    /// It then shifts the overlays that sat after the range and drops any that no longer match the
    /// field, sends the appear or cleared event, and shows the reward text. If the banner is idle,
    /// the cleared cells animate out and the rest slide left; if not, everything is released at
    /// once.
    /// </summary>
    void PlaySpawnClearProcess(ExploreSpawn spawn, MsgLandPioneerResponse res) {
        scroll.enabled = false;
        curSpawnRes = res;
        FieldData field = GetField ();

        // Setting for the clear process
        SpawnGroupIndex clearedGroup = field.GetClearedGroup ();
        // The tapped cell's index is taken before the removal; it later decides how the reward
        // text is aligned.
        int clearedTargetIdx = spawnList.FindIndex (s => s == spawn);
        clearedSpawns.AddRange (spawnList.GetRange (clearedGroup.first, clearedGroup.Size));
        spawnList.RemoveRange (clearedGroup.first, clearedGroup.Size);

        // Refresh Group
        List<SpawnGroup> removal = new List<SpawnGroup>();
        List<MsgSpawn> spawnFieldData = new List<MsgSpawn> (field.Spawns);
        
        for(int i = 0; i < groupList.Count; i++) {
            if(SpawnGroup.removedGroup != null && SpawnGroup.removedGroup == groupList[i]) {
                continue;
            }
            
            SpawnGroupIndex group = groupList [i].groupIdx;
            // Only overlays that begin after the cleared range have their stored index shifted by
            // the cleared size; overlays before it keep their indices.
            if (clearedGroup.last < group.first) {
                group.MoveGroupIndex(clearedGroup.Size);
            } else if (clearedGroup.last == group.first) {
                Assert.Fail(this, "This is impossible");
            }

            if (group.first < spawnFieldData.Count) {
                MsgSpawn s = spawnFieldData [group.first];
                SpawnGroupIndex fieldGroupIdx = field.GetGroupIndex(s);
                
                if(group.IsSameGroup(fieldGroupIdx) == false) {
                    removal.Add (groupList [i]);
                }
            } else {
                Assert.Fail (this, "Range Exception");
                removal.Add (groupList [i]);
            }
        }

        foreach (SpawnGroup g in removal) {
            if (g != null) {
                groupList.Remove (g);
                objPool.Release(g.gameObject);
            }
        }
        removal.Clear ();

        MsgDevan devan = res.Gains.IsNotEmpty () ? res.Gains.GetLast ().Devan_elite : null;
        if (devan != null) {
            EventComponent.SendEvent ("enemy.appear", devan);
        }
        else {
            EventComponent.SendEvent ("spawn.cleared", spawn.data.Gossip);
        }

        RefreshExploreBanner ();
        if (res.Gains.IsNotEmpty ()) {
            string msg = res.Gains.GetLast ().Message;
            // Only the first two colon-separated parts are kept, on two lines, so "A:B:C" becomes
            // "A" and "B" on separate lines.
            var msgSplit = msg.Split (new char[] { ':' });
            if (msgSplit.Length > 1) {
                msg = string.Format ("{0}\n{1}", msgSplit [0], msgSplit [1]);
            }
            if (spawn.comboCnt > 1) {
                if (SpawnGroup.removedGroup != null) {
                    SpawnGroup.removedGroup.SetRewardMessage (spawn.data, res.Gains.GetLast (), msg);
                }
            } else {
                TextAlignment alignment = TextAlignment.Center;
                // A tapped first cell aligns left. A tapped cell that was last before the removal
                // aligns right, for example index 4 of 5, because the count is now 4. Any other
                // cell is centred.
                if (clearedTargetIdx == 0) {
                    alignment = TextAlignment.Left;
                } else if (clearedTargetIdx == spawnList.Count) {
                    alignment = TextAlignment.Right;
                }
                spawn.SetRewardMessage (res.Gains.GetLast (), alignment);
            }
        }

        ReleaseRemovedGroup ();

        if (exploreBanner.IsIdleState ()) {
            clearedSpawns.ForEachEx (s => {
                ExploreSpawn target = s;
                // Moved under the banner before the exit animation plays, so it is no longer under
                // the scroll parent.
                s.transform.parent = exploreBanner.transform;
                target.anim.PlayEx (target.clickClip, (clip) => {
                    objPool.Release (target.gameObject);
                });
            });
            RemainderMoveAnim (res);
        } else {
            clearedSpawns.ForEachEx (s => objPool.Release (s.gameObject));
            clearedSpawns.Clear ();
            ClearSpawnList ();
        }
    }

    /// <summary>
    /// Takes the tapped overlay out of the list and clears the static marker. When the banner is
    /// idle, the overlay is moved under the banner (it was a child of its first cell) and released
    /// after its clear clip; otherwise it is released at once.
    /// </summary>
    void ReleaseRemovedGroup()
    {
        if (SpawnGroup.removedGroup == null) {
            return;
        }
        
        SpawnGroup group = SpawnGroup.removedGroup;
        SpawnGroup.removedGroup = null;
        groupList.Remove (group);
        
        if (exploreBanner.IsIdleState ()) {
            group.transform.parent = exploreBanner.transform;
            group.anim.PlayEx (group.clearClip, (c) => {
                objPool.Release (group.gameObject);
            });
        } else {
            objPool.Release (group.gameObject);
        }
    }

    /// <summary>
    /// Slides every remaining cell whose world x is right of the last cleared cell left by 128
    /// times the cleared size, so clearing two cells moves each later cell by 256. Cells to the
    /// left stay where they are. After all moves stop, the row is either rebuilt, when it is now
    /// empty, or rebound from res.Spawns with its overlays and spotlight, and then the boss check
    /// runs and the tapped cell's touch is unlocked.
    /// </summary>
    void RemainderMoveAnim(MsgLandPioneerResponse res)
    {
        ExploreSpawn lastCell = clearedSpawns.GetLast ();
        // If nothing was cleared, no slide is needed and the follow-up handler below is never set
        // up.
        if (lastCell == null) {
            clearedSpawns.Clear ();
            return;
        }

        ExploreSceneConfig.ExploreConfig config = SingletonBehaviour<ExploreSceneConfig>.Instance.remainderConfig;
        TweenGroup moveGroup = new TweenGroup ().SetMode (TweenGroupMode.CONCURRENTLY);
        spawnList.ForEachEx (spawn => {
            if (spawn.transform.position.x <= lastCell.transform.position.x) {
                return;
            }

            spawn.moveTween = spawn.transform.TweenMoveTo (new Vector3 (-cellSizeX * GetField().GetClearedGroup().Size, 0), true)
                .SetDuration (config.animDuration)
                .SetEndRelative (true)
                .SetEasing (TweenEasingFunctions.GetFunction (config.easeType));

            moveGroup.AppendTween (
                spawn.moveTween.OnStopped (
                    (t) => {
                        spawn.anim.Rewind (spawn.squashClip);
                        spawn.anim.PlayEx (spawn.squashClip, (clipName) => {
                            spawn.CheckComboAnim ();
                        });
                    }
                )
            );
        });

        // delay end
        moveGroup.AppendDelay (0);

        moveGroup.Play ().OnStopped (
            (tween) => {

                MsgField curField = GetField().Field;
                bool isInitBlackHoleBanner = this.exploreBanner.blackholeMgr.IsInit();
                bool isExistBlackHole = (curField.Black_hole != null);
                if(isInitBlackHoleBanner && !isExistBlackHole) {
                    Notice.ShowRawText(Message.Get("4966"));
                    this.exploreBanner.blackholeMgr.Clear();
                } else if (spawnList.Count == 0) {
                    ShowSpotlight(false);
                    exploreBanner.isScouted = false;
                    RefreshExploreBanner();
                    if (exploreBanner.BannerState == SpawnBannerState.SCOUT) {
                        EventComponent.SendEvent("ship.booster", null);
                    }
                    if (exploreBanner.IsIdleState()) {
                        InitSpawnList(res.Spawns);
                    }
                } else {
                    UpdateSpawnList (res.Spawns);
                    CheckSpawnCombo (spawnList);
                    ShowSpotlight(exploreBanner.IsIdleState());
                }

                if (curField.IsNormalMode() && curField.IsFullyExplored()) {
                    DeployBossSpawn();
                }

                if (ExploreSpawn.removedCell != null) {
                    ExploreSpawn.removedCell.UnlockTouch ();
                }

            }
        );
        // Emptied right away; the cleared cells are released by their own exit clips, not by this
        // list.
        clearedSpawns.Clear ();
    }

    /// <summary>
    /// Asks the server for a new set of spawns, retrying once. A second failure leaves for the
    /// explore_map scene. On success the row is cleared, the scout flag is reset and the banner
    /// refreshed, and the row is built only if the banner ends up idle.
    /// </summary>
    internal void OnRefresh()
    {
        System.Action<IList<MsgSpawn>> callback = (spawns) => {
            ClearSpawnList ();
            exploreBanner.isScouted = false;
            RefreshExploreBanner();
            if(exploreBanner.BannerState == SpawnBannerState.SCOUT) {
                EventComponent.SendEvent ("ship.booster", null);
            }
            if(exploreBanner.IsIdleState()) {
                InitSpawnList(spawns);
            }
        };

        // Refresh SpawnList
        Net.Instance.RefreshExploreSpawns (fieldId, (spawns) => {
            callback(spawns);
        }, (c1, m1, mc1) => {
            Net.Instance.RefreshExploreSpawns (fieldId, (spawns) => {
                callback(spawns);
            }, (c2, m2, mc2) => {
                ExitScene ();
            });
        });
    }

    FieldData GetField()
    {
        return Net.Instance.GetField (fieldId);
    }

    /// <summary>
    /// Fetches the current spawns, unlike OnRefresh, which asks for new ones. It retries once and
    /// leaves the scene if the retry also fails.
    /// </summary>
    public void RefreshSpawnList()
    {
        Net.Instance.GetExploreSpawns (fieldId, RefreshSpawnList, (_c1, _m1, _mc1) => {
            Net.Instance.GetExploreSpawns(fieldId, RefreshSpawnList, (_c2, _m2, _mc2) => ExitScene());
        });
    }

    /// <summary>
    /// RefreshExploreBanner empties the row when the banner is not idle, so the cells are built
    /// only in the idle state.
    /// </summary>
    public void RefreshSpawnList(IList<MsgSpawn> spawns)
    {
        RefreshExploreBanner ();
        if (exploreBanner.IsIdleState ()) {
            InitSpawnList(spawns);
        }
    }

    /// <summary>
    /// Runs only when the boss button is inactive, the field is fully explored and no enemy is
    /// present, so a repeated call does nothing. After the server call succeeds, the cells are
    /// rebound, the boss button is shown, taps on all cells and overlays are removed, and the fully
    /// explored animation plays. If the server call fails, the whole method runs again.
    /// </summary>
    internal void DeployBossSpawn()
    {
        if (bossSpawn == null) {
            Debug.LogError ("Boss Spawn is null");
            return;
        }

        MsgField field = GetField ().Field;
        if (bossSpawn.activeSelf || !field.IsFullyExplored () || !field.IsEnemyNull ()) {
            return;
        }

        Net.Instance.ClearExploreSpawn (fieldId, null, null, (res) => {
            UpdateSpawnList(GetField().Spawns);

            // Activate BossSpawn , Move to Next Frame
            bossSpawn.transform.Translate (0, 3000, 0);
            bossSpawn.SetActiveEx (true);

            // Display Boss
            bossSpawn.GetComponent<TexLoader> ().SetBossIcon (field);

            // Boss Button Callback
            bossSpawnBtn.SetCallback (OnBossSpawn, false);

            ShowSpotlight (false);
            ResetScrollPosition ();
            groupList.ForEachEx ((g) => g.groupBtn.SetCallback(null, false));
            spawnList.ForEachEx (spawn => spawn.trigger.onClick.Clear());

            Singleton<AudioTable>.Instance.Play ("explore.fully_explored");
            fullyExploredAnim.PlayEx ((clip) => {
                // After half a second, and only if no boss has been summoned yet, the overlays are
                // hidden and every cell is scattered off the row.
                TimerControl.CreateTimer(gameObject, () => {
                    // Check already summoned a boss
                    if (GetField().Field.Field_boss != null) {
                        return;
                    }

                    groupList.ForEachEx ((t) => t.SetActiveEx (false));
                    spawnBounceSeq = new Sequence (true);
                    spawnList.ForEachEx (spawn => {
                        spawnBounceSeq.AddConcurrent (c => {
                            spawn.ap.SetActiveEx(false);
                            Transform trans = spawn.transform;
                            Vector3 des = trans.localPosition;
                            // The integer overload excludes its upper bound, so deltaX lies in
                            // -100 to 99 and the rise in 64 to 149.
                            float deltaX = UnityEngine.Random.Range(-100, 100);
                            des.x += deltaX;
                            des.y += UnityEngine.Random.Range (64, 150);
                            trans.TweenMoveTo (des, true).SetEasing (TweenEasingFunctions.GetFunction (EasingType.CircularEaseOut)).SetDuration (0.55f)
                                .OnStopped (tw => {
                                // The cell can be destroyed while its first tween runs, and in
                                // that case the fall is skipped.
                                if (trans == null) {
                                    return;
                                }
                                // des still holds the raised position, so the whole horizontal
                                // drift is twice deltaX: with deltaX 40 and a rise of 100, the
                                // cell goes to (x + 40, y + 100) and then to (x + 80, y - 500).
                                des.x += deltaX;
                                des.y -= 600;
                                trans.TweenMoveTo (des, true).SetEasing (TweenEasingFunctions.GetFunction (EasingType.CircularEaseIn)).SetDuration (0.35f).Play ();
                            }).Play ();

                            float rotateAmount = UnityEngine.Random.Range(120, 720);
                            trans.TweenRotateTo(new Vector3(0, 0, deltaX > 0 ? rotateAmount : -rotateAmount), false, true).SetEasing(TweenEasingFunctions.GetFunction(EasingType.SineEaseInOut)).SetDuration(1).Play();
                        });
                    });

                    spawnBounceSeq.Play ();
                    Singleton<AudioTable>.Instance.Play ("explore.boss_spawn_appear");
                }, 0.5f).Begin();
                bossSpawnAnim.PlayEx ();
            });
        }, (c1, m2, mc2) => {
            // Server error
            DeployBossSpawn();
        });
    }

    /// <summary>
    /// Summons the boss only if the field is still fully explored with no enemy, retrying once
    /// before leaving the scene. Otherwise an error popup is shown and closing it leaves the scene.
    /// </summary>
    internal void OnBossSpawn()
    {
        MsgField msgField = GetField ().Field;
        if (msgField.IsFullyExplored () && msgField.IsEnemyNull ()) {
            if (spawnBounceSeq != null)
                spawnBounceSeq.Skip ();
            SummonBossCallback ((c1, m1, mc1) => SummonBossCallback((c2, m2, mc2) => ExitScene()));
        } else {
            ConfirmPopup.OpenRaw ("Error", "Boss Error", "OK", p => ExitScene ());
        }
    }

    /// <summary>
    /// The refreshed spawn list rebuilds the row; the spotlight is hidden first.
    /// </summary>
    void SummonBossCallback(ErrorCallback errorCallback = null)
    {
        Net.Instance.RefreshExploreSpawns (fieldId, (spawns) => {
            spotlight.SetVisible (false);
            RefreshSpawnList (spawns);
        }, errorCallback);
    }

    void ExitScene()
    {
        TransitionPopup.ChangeScene ("explore_map");
    }

    /// <summary>
    /// Whenever the banner leaves the idle state, the row is emptied and the spotlight hidden,
    /// which is why callers check IsIdleState again before building cells.
    /// </summary>
    internal void RefreshExploreBanner()
    {
        exploreBanner.RefreshBannerState ();
        if (!exploreBanner.IsIdleState ()) {
            ClearSpawnList ();
            ShowSpotlight (false);
        }
    }

    /// <summary>
    /// Chooses one cell and sends it in the spotlight event; null hides the spotlight. The first
    /// pass picks the largest group. Scanning runs from the end with a strict comparison, so a tie
    /// goes to the rightmost spawn. If no group is larger than 1, the second pass picks the
    /// location type with the most cells, using Need_action_point to break ties. If that pass also
    /// finds no more than one cell, the third pass picks the highest Need_action_point, again with
    /// ties going to the rightmost spawn.
    /// </summary>
    public void ShowSpotlight(bool show)
    {
        if (show) {
            FieldData field = GetField ();
            if (field != null) {
                Dictionary<int, ExploreSpawn> cellDic = new Dictionary<int, ExploreSpawn> ();
                List<MsgSpawn> spawns = field.Spawns;

                spawnList.ForEachEx (spawn => {
                    MsgSpawn spawnData = spawn.data;
                    if(spawnData != null) {
                        // Positions must be unique here, because Dictionary.Add throws on a
                        // duplicate key.
                        cellDic.Add(spawnData.Position, spawn);
                    }
                });

                int maxChargeSize = 0;
                ExploreSpawn spotlightTargetCell = null;

                for (int n = spawns.Count - 1; n >= 0; n--) {
                    SpawnGroupIndex property = field.GetGroupIndex (spawns [n]);
                    if (property.Size > maxChargeSize) {
                        spotlightTargetCell = cellDic.Get (spawns [n].Position);
                        maxChargeSize = property.Size;
                    }
                }

                if (maxChargeSize <= 1) {
                    maxChargeSize = 0;
                    MultiMap<string, ExploreSpawn> map = new MultiMap<string, ExploreSpawn> ();
                    for (int n = spawns.Count - 1; n >= 0; n--) {
                        ExploreSpawn target = cellDic.Get (spawns [n].Position);
                        if (target != null && target.data != null) {
                            map.Add (spawns [n].Type_location, target);
                        }
                    }

                    foreach (var group in map) {
                        // On the second pass, a location type with the same count replaces the
                        // current target only when its first cell needs more action points than
                        // the current target.
                        int spotlightEffectAmount = spotlightTargetCell != null ? spotlightTargetCell.data.Need_action_point : 0;
                        int targetEffectAmount = group.Value [0].data.Need_action_point;
                        if ((group.Value != null && maxChargeSize < group.Value.Count)
                            || (maxChargeSize == group.Value.Count && spotlightEffectAmount < targetEffectAmount)) {
                            maxChargeSize = group.Value.Count;
                            spotlightTargetCell = group.Value [0];
                        }
                    }
                }

                // From here on maxChargeSize holds an action point value, not a group size.
                if (maxChargeSize <= 1) {
                    maxChargeSize = 0;
                    for (int n = spawns.Count - 1; n >= 0; n--) {
                        if (maxChargeSize < spawns [n].Need_action_point) {
                            maxChargeSize = spawns [n].Need_action_point;
                            spotlightTargetCell = cellDic.Get (spawns [n].Position);
                        }
                    }
                }

                EventComponent.SendEvent ("spotlight", spotlightTargetCell);
            }

        } else {
            EventComponent.SendEvent ("spotlight", null);
        }
    }
    
}
