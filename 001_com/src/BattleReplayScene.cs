/*
 * Starts a battle scene on its own by fetching a battle report from the server, as chosen by
 * battleReplayType. When a previous scene exists on the scene stack, it removes itself and leaves
 * the scene alone. Otherwise it points the CDN at a local content folder and keeps the battle
 * scene disabled until the server response has been stored in BattleScene.data, then enables it to
 * play.
 */
using UnityEngine;
using com.evlalix.network;
using asset.ex;

public class BattleReplayScene : MonoBehaviour {
    /// <summary>
    /// Unity saves the selected value of this field as its number, so changing the numbers would
    /// change the type that existing scenes select.
    /// </summary>
    public enum BattleReplayType {
        Colosseum = 0,
        Portal = 1,
        Arena = 2,
        Guild = 3,
        ExploreDevan = 4,
        ExploreBoss = 5,
        DungeonDevan = 6,
        DungeonBoss = 7,
        Raid = 8,
        MissionQuest = 9,
        RandomShip = 10,
        Replay = 11
    }

    public BattleScene scene;
    public BattleReplayType battleReplayType;

    private void OnEnable() {
        // With a previous scene the battle was opened normally and already has its data, so this
        // component only destroys itself.
        if (SceneStack.HasPreviousScene())
        {
            Destroy(this);
        }
        else
        {
            EditorAssetLoaderEx.SetEditorCdn();
            // Content is loaded from the _contents folder under the app's persistent data path.
            Cdn.SetCdnServer(Application.persistentDataPath + "/_contents");
            // Kept disabled so that the scene does not start before BattleScene.data is set.
            scene.enabled = false;
        }
    }

    private void OnDisable() {

    }

    private void Start() {
        // The check is repeated so that no report is requested when a previous scene exists.
        if (SceneStack.HasPreviousScene()) {
            return;
        }
        LoadBattleReport();
    }

    private void LoadBattleReport(){
        // Each branch sends one server request and, in its success callback, stores the response
        // as the scene data before enabling the scene.
        if (battleReplayType == BattleReplayType.Arena) {
            Net.Instance.AttackArena(null, delegate (MsgArenaBattleResponse res) {
                BattleScene.data = new BattleReportData(BattleType.Replay) { arenaRes = res };
                scene.enabled = true;
            }, null);
        }
        else if (battleReplayType == BattleReplayType.Guild) {
            Net.Instance.AttackLord(null, delegate (MsgLegionBattleResponse res) {
                BattleScene.data = new BattleReportData(BattleType.Replay) { legionRes = res };
                scene.enabled = true;
            }, null);
        }
        else if (battleReplayType == BattleReplayType.ExploreDevan) {
            Net.Instance.AttackExploreDevanDone(null, delegate (MsgLandInvaderdoneResponse res) {
                BattleScene.data = new BattleReportData(BattleType.Replay) { exploreDevanDoneRes = res };
                scene.enabled = true;
            }, null);
        }
        else if (battleReplayType == BattleReplayType.ExploreBoss) {
            Net.Instance.AttackExploreBossDone(null, delegate (MsgLandBossdoneResponse res) {
                BattleScene.data = new BattleReportData(BattleType.Replay) { exploreBossDoneRes = res };
                scene.enabled = true;
            }, null);
        }
        else if (battleReplayType == BattleReplayType.Raid) {
            Net.Instance.AttackRaid(null, delegate (MsgLegionRaidResponse res) {
                BattleScene.data = new BattleReportData(BattleType.Replay) { raidRes = res };
                scene.enabled = true;
            }, null);
        }
        else if (battleReplayType == BattleReplayType.DungeonDevan) {
            Net.Instance.AttackDungeonDevan(null, delegate (MsgLandDungeoninvaderResponse res) {
                // Dungeon responses carry a report id and report, which are passed straight to the
                // data constructor.
                BattleScene.data = new BattleReportData(res.Report_id, res.Report);
                scene.enabled = true;
            }, null);
        }
        else if (battleReplayType == BattleReplayType.DungeonBoss) {
            Net.Instance.AttackDungeonBoss(null, delegate (MsgLandDungeonbossResponse res) {
                BattleScene.data = new BattleReportData(res.Report_id, res.Report);
                scene.enabled = true;
            }, null);
        }
        else if (battleReplayType == BattleReplayType.Replay) {
            Net.Instance.GetBattleReplay(null, delegate (MsgBattleReport res) {
                // A plain replay has no report id, so null is passed with the report.
                BattleScene.data = new BattleReportData(null, res);
                scene.enabled = true;
            }, null);
        }
        else if (battleReplayType == BattleReplayType.Colosseum) {
            // Colosseum and mission quest requests take the callback as their first argument,
            // unlike the other requests.
            Net.Instance.AttackColosseumDone(delegate (MsgColosseumBattledoneResponse res) {
				BattleScene.data = new BattleReportData(BattleType.Replay) { coloDoneRes=res };
                scene.enabled = true;
            }, null);
        }
        else if (battleReplayType == BattleReplayType.Portal) {
            Net.Instance.AttackPortal(null, delegate (MsgPortalAttackResponse res) {
				BattleScene.data = new BattleReportData(BattleType.Replay) { portalRes=res };
                scene.enabled = true;
            }, null);
        }
        else if (battleReplayType == BattleReplayType.MissionQuest) {
            Net.Instance.AttackMissionQuestDone(delegate (MsgMissionQuestbuildinginvaderdoneResponse res) {
                BattleScene.data = new BattleReportData(BattleType.Replay){missionDoneRes = res};
                scene.enabled = true;
            }, null);
        }
        else if (battleReplayType == BattleReplayType.RandomShip) {
            Net.Instance.RandomShipAttackDone(null, delegate (MsgLandShipfightdoneResponse res) {
                BattleScene.data = new BattleReportData(BattleType.Replay){randomShipDoneRes = res};
                scene.enabled = true;
            }, null);
        }
    }
    
}
