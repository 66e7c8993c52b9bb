/*
 * Network requests for quest triggers, chapters, button unlocks and the world boss. Each
 * constructor builds its request message from the arguments. Send passes that message to the
 * matching APIClient call together with the base class's ApiCallback and ErrorCallback.
 * Preprocess, where it has a body, adjusts the received payload, mostly by converting server times
 * to local time through the MsgEx extensions.
 */
using System.Collections;
using System.Collections.Generic;
using API;
using UnityEngine;

namespace com.evlalix.network {
  class AddQuestRequest : PayloadRequest<MsgQuestTriggerResponse> {
    MsgQuestTriggerRequest req;
    internal AddQuestRequest(LzServer server, string questId) : base(server) {
      this.req = new MsgQuestTriggerRequest();
      this.req.Quest_id = questId;
    }

    protected override void Send(APIClient api) {
      api.quest_trigger(req, ApiCallback, ErrorCallback);
    }

    protected override void Preprocess(MsgQuestTriggerResponse payload) {
      // Converts the times of every returned quest; Quests must be non-null.
      payload.Quests.ForEach(q => q.ToLocalTime());
    }
  }

  class ChapterInfoRequest : PayloadRequest<MsgTriggerIndexchapterResponse> {
    MsgTriggerIndexchapterRequest req;
    internal ChapterInfoRequest(LzServer server, string episode, string chapter) : base(server) {
      this.req = new MsgTriggerIndexchapterRequest();
      this.req.Episode_id = episode;
      this.req.Chapter_id = chapter;
    }

    protected override void Send(APIClient api) {
      api.trigger_indexchapter(req, ApiCallback, this.ErrorCallback);
    }

    /// <summary>
    /// Leaves the payload as received.
    /// </summary>
    protected override void Preprocess(MsgTriggerIndexchapterResponse payload) {
    }
  }

  class CloseChapterRequest : PayloadRequest<MsgTriggerClosechapterResponse> {
    MsgTriggerClosechapterRequest req;
    internal CloseChapterRequest(LzServer server, string episode, string chapter, bool complete) : base(server) {
      this.req = new MsgTriggerClosechapterRequest();
      this.req.Episode_id = episode;
      this.req.Chapter_id = chapter;
      this.req.Is_completed = complete;
    }

    protected override void Send(APIClient api) {
      api.trigger_closechapter(this.req, this.ApiCallback, this.ErrorCallback);
    }

    protected override void Preprocess(MsgTriggerClosechapterResponse payload) {
      // Only the lord summary in this reply has its times converted.
      payload.Lord_simple.ToLocalTime();
    }
  }

  class OpenChapterRequest : PayloadRequest<MsgTriggerOpenchapterResponse> {
    MsgTriggerOpenchapterRequest req;

    internal OpenChapterRequest(LzServer server, string episode, string chapter) : base(server) {
      this.req = new MsgTriggerOpenchapterRequest();
      this.req.Episode_id = episode;
      this.req.Chapter_id = chapter;
    }

    protected override void Send(APIClient api) {
      api.trigger_openchapter(req, ApiCallback, this.ErrorCallback);
    }

    protected override void Preprocess(MsgTriggerOpenchapterResponse payload) {
    }
  }

  class UnlockButtonRequest : VoidRequest {
    MsgTriggerUnlockbuttonRequest req;
    internal UnlockButtonRequest(LzServer server, IEnumerable<string> ids) : base(server, true) {
      this.req = new MsgTriggerUnlockbuttonRequest();
      // The ids are copied into a new list, so later changes to the caller's sequence do not reach
      // the request.
      this.req.Button_ids = new List<string>(ids);
    }

    protected override void Send(APIClient api) {
      api.trigger_unlockbutton(req, ApiCallback, this.ErrorCallback);
    }
  }

  class AttackWorldBossRequest : PayloadRequest<MsgWorldbossBattleResponse> {
    MsgWorldbossBattleRequest req;
    internal AttackWorldBossRequest(LzServer server, MsgWorldbossBattleRequest req) : base(server) {
      // The caller's request object is sent as given.
      this.req = req;
    }

    protected override void Send(APIClient api) {
      api.worldboss_battle(req, ApiCallback, this.ErrorCallback);
    }

    protected override void Preprocess(MsgWorldbossBattleResponse payload) {
      // Missing card ids are replaced first; then the boss, the battle report, the lord and each
      // hero are converted to local time.
      payload.ReplaceMissing();
      payload.World_boss.ToLocalTime();
      payload.Battle_report.ToLocalTime();
      payload.Lord.ToLocalTime();
      payload.Heroes.ForEachEx(h => h.ToLocalTime());
    }
  }

  class WorldBossInfoRequest : PayloadRequest<MsgWorldbossInfoResponse> {
    internal WorldBossInfoRequest(LzServer server) : base(server) {
    }

    protected override void Send(APIClient api) {
      api.worldboss_info(ApiCallback, this.ErrorCallback);
    }

    /// <summary>
    /// An answer may carry no boss (none summoned) and no lord; each is converted where present.
    /// </summary>
    protected override void Preprocess(MsgWorldbossInfoResponse payload) {
      if (payload.World_boss != null) payload.World_boss.ToLocalTime();
      if (payload.Lord != null) payload.Lord.ToLocalTime();
      // Cool_time is a countdown, while Prev_boss_summon_ago counts elapsed time, so each uses its
      // own LocalTime conversion.
      payload.Cool_time = LocalTime.TimeLeftToLocalTime(payload.Cool_time);
      payload.Prev_boss_summon_ago = LocalTime.TimePassedToLocalTime(payload.Prev_boss_summon_ago);
    }
  }

  class WorldBossLegionRankRequest : PayloadRequest<MsgRankingWorldbosslegionResponse> {
    MsgRankingWorldbosslegionRequest req;
    internal WorldBossLegionRankRequest(LzServer server, string rankType) : base(server) {
      this.req = new MsgRankingWorldbosslegionRequest();
      this.req.Type_ranking = rankType;
    }

    protected override void Send(APIClient api) {
      api.ranking_worldbosslegion(req, ApiCallback, ErrorCallback);
    }

    protected override void Preprocess(MsgRankingWorldbosslegionResponse payload) {
      // Each ranker's legion member has its times converted.
      payload.Rankers.ForEachEx(r => r.Legion_member.ToLocalTime());
    }
  }

  class WorldBossRankRequest : PayloadRequest<MsgRankingWorldbossResponse> {
    MsgRankingWorldbossRequest req;
    internal WorldBossRankRequest(LzServer server, int rank, int pageSize, string rankType) : base(server) {
      this.req = new MsgRankingWorldbossRequest();
      // Rank, Page_size and Type_ranking are copied straight into the request.
      this.req.Rank = rank;
      this.req.Page_size = pageSize;
      this.req.Type_ranking = rankType;
    }

    protected override void Send(APIClient api) {
      api.ranking_worldboss(req, ApiCallback, ErrorCallback);
    }

    protected override void Preprocess(MsgRankingWorldbossResponse payload) {
      // Converts the legion member times of each ranker, as in the legion ranking request.
      payload.Rankers.ForEachEx(r => r.Legion_member.ToLocalTime());
    }
  }
}
