/*
 * Defines the spawn gain kinds and the clickable view of one explore spawn. SetSpawnGroup binds a
 * SpawnGroup to an ExploreSpawn cell, shows its action point cost with a grade color, and hooks
 * the button. A click passes the cell to the stored callback only when action points suffice and
 * ExploreSpawn.removedCell is empty; it then records the cell there and this group in
 * removedGroup, so one selection is pending at a time. SetRewardMessage later shows the result on
 * the same cell, and OnDisable releases the static slot, resets the animation and clears the
 * button handlers.
 */
using UnityEngine;
using valvanor.log;
using com.evlalix.network;

/// <summary>
/// Kinds are distinct instances named by the string given to the base; several field names differ
/// from that string, for example RECOVER_ALL is "RECOVERY", WORMHOLE is "WORM_HOLE" and RESCUE_UNIT
/// is "RESCUE_SIGNAL".
/// </summary>
public class SpawnGainType : EnumClass<SpawnGainType>
{
    public SpawnGainType(string name) : base(name)
    {
    }

    public static readonly SpawnGainType NONE = new SpawnGainType("NONE");
    public static readonly SpawnGainType GOLD = new SpawnGainType("GOLD");
    public static readonly SpawnGainType FOOD = new SpawnGainType("FOOD");
    public static readonly SpawnGainType RUNE = new SpawnGainType("RUNE");
    public static readonly SpawnGainType TICKET_CITYGUARDS = new SpawnGainType("CITYGUARDS");
    public static readonly SpawnGainType TICKET_VELRONO = new SpawnGainType("VELRONO");
    public static readonly SpawnGainType TICKET_THIEFGUILD = new SpawnGainType("THIEFGUILD");
    public static readonly SpawnGainType ACTION_POINT = new SpawnGainType("ACTION_POINT");
    public static readonly SpawnGainType HERO = new SpawnGainType("HERO");
    public static readonly SpawnGainType UNIT = new SpawnGainType("UNIT");
    public static readonly SpawnGainType MORALE = new SpawnGainType("MORALE");
    public static readonly SpawnGainType STAT_POW = new SpawnGainType("STAT_POW");
    public static readonly SpawnGainType STAT_INT = new SpawnGainType("STAT_INT");
    public static readonly SpawnGainType STAT_LDS = new SpawnGainType("STAT_LDS");
    public static readonly SpawnGainType HERO_EXP = new SpawnGainType("HERO_EXP");
    public static readonly SpawnGainType DEVAN_INVADER = new SpawnGainType("DEVAN_INVADER");
    public static readonly SpawnGainType DEVAN_ELITE = new SpawnGainType("DEVAN_ELITE_MEDAL");
    public static readonly SpawnGainType TRADER = new SpawnGainType("TRADER");
    public static readonly SpawnGainType ENVOY = new SpawnGainType("ENVOY");
    public static readonly SpawnGainType GOLD_BONUS = new SpawnGainType("GOLD_BONUS");
    public static readonly SpawnGainType SILVER_BONUS = new SpawnGainType("SILVER_BONUS");
    public static readonly SpawnGainType RECOVER_ALL = new SpawnGainType("RECOVERY");
    public static readonly SpawnGainType UNIT_ALL = new SpawnGainType("UNIT_ALL");
    public static readonly SpawnGainType FAME = new SpawnGainType("FAME");
    public static readonly SpawnGainType VISITOR_VELRONO = new SpawnGainType("VISITOR_VELRONO");
    public static readonly SpawnGainType VISITOR_THIEFGUILD = new SpawnGainType("VISITOR_THIEFGUILD");
    public static readonly SpawnGainType EQUIP = new SpawnGainType("EQUIP");
    public static readonly SpawnGainType EQUIP_BOX = new SpawnGainType("EQUIP_BOX");
    public static readonly SpawnGainType ITEM = new SpawnGainType("ITEM");
    public static readonly SpawnGainType UNIT_TRANSFER = new SpawnGainType("UNIT_TRANSFER");
    public static readonly SpawnGainType MARKET_GOBLIN = new SpawnGainType("MARKET_GOBLIN");
    public static readonly SpawnGainType TRADE_GOBLIN = new SpawnGainType("TRADE_GOBLIN");
    public static readonly SpawnGainType DISMANTLE_GOBLIN = new SpawnGainType("DISMANTLE_GOBLIN");
    public static readonly SpawnGainType SUPPLY_GOBLIN = new SpawnGainType("SUPPLY_GOBLIN");
    public static readonly SpawnGainType TRAMP_SHOP = new SpawnGainType("TRAMP_SHOP");
    public static readonly SpawnGainType WORMHOLE = new SpawnGainType("WORM_HOLE");
    public static readonly SpawnGainType BLACKHOLE = new SpawnGainType("BLACK_HOLE");
    public static readonly SpawnGainType BLACKHOLE_BOSS = new SpawnGainType("BLACK_HOLE_BOSS");
    public static readonly SpawnGainType BATTLE_SHIP = new SpawnGainType("LAST_SHIP");
    public static readonly SpawnGainType COPY_LEFT = new SpawnGainType("COPY_LEFT");
    public static readonly SpawnGainType COPY_RIGHT = new SpawnGainType("COPY_RIGHT");
    public static readonly SpawnGainType RESCUE_UNIT = new SpawnGainType("RESCUE_SIGNAL");
    public static readonly SpawnGainType RANDOM_GEM = new SpawnGainType("RANDOM_GEM");
    public static readonly SpawnGainType BATTLE_SHIP_MISSION = new SpawnGainType("MISSION_SHIP");
    public static readonly SpawnGainType  INVADER_MISSION = new SpawnGainType("MISSION_INVADER");
    public static readonly SpawnGainType RESCUE_MISSION = new SpawnGainType("MISSION_RESCUE");

    public bool IsBonus()
    {
        return this == GOLD_BONUS || this == SILVER_BONUS;
    }

    /// <summary>
    /// True for exactly eight kinds: the three stat kinds, HERO_EXP, UNIT, UNIT_TRANSFER,
    /// MARKET_GOBLIN and TRADER; HERO, EQUIP and every other kind return false.
    /// </summary>
    public bool NeedHeroSelection()
    {
        return this == HERO_EXP || this == STAT_POW || this == STAT_INT || this == STAT_LDS ||
            this == UNIT || this == UNIT_TRANSFER || this == MARKET_GOBLIN || this == TRADER;

    }
}

public class SpawnGroup : MonoBehaviour
{
    public SpawnGroupIndex groupIdx { get; set; }
    /// <summary>
    /// Set only by SetSpawnGroup; SetRewardMessage and OnGroupSelected dereference it, so that call
    /// must come first.
    /// </summary>
    public ExploreSpawn spawnCell { get; private set; }
    public UILabel costAp;
    public SpawnResult spawnResult;
    public UIButton groupBtn;
    public UISprite apBg;
    public Animation anim;
    public AnimationClip loopClip;
    public AnimationClip appearClip;
    public AnimationClip clearClip;
    System.Action<ExploreSpawn> callback;

    public void SetSpawnGroup(ExploreSpawn cell, System.Action<ExploreSpawn> callback) {
        MsgSpawn spawn = cell.data;
        // On null data the method returns before anything is assigned, so the button gets no
        // handler and the previous cell stays bound.
        if (spawn == null)
        {
            Assert.Fail(this, "Why are you bring null to me?");
            return;
        }
        spawnCell = cell;
        this.callback = callback;
        groupBtn.AddCallback(OnGroupSelected);
        costAp.SetPlainNumber(spawn.Need_action_point);
        // Grade is 1-based: grade 1 picks gradeColors[0]; grade 0, or any grade above the array's
        // length, hits the assert and the background keeps its current color.
        int idx = spawn.Grade - 1;
        if (0 <= idx && ExploreSpawn.gradeColors.Length > idx)
        {
            apBg.color = ExploreSpawn.gradeColors[idx];
            // A cost of 0 or less hides the background entirely.
            apBg.alpha = (spawn.Need_action_point > 0)? 1:0;
        }
        else
        {
            Assert.Fail(this, "Color idx out of range exception");
        }
    }

    /// <summary>
    /// Holds the group whose click set ExploreSpawn.removedCell; only that group clears it again,
    /// in OnDisable.
    /// </summary>
    public static SpawnGroup removedGroup;

    public void SetRewardMessage(MsgSpawn spawn, MsgPioneerGain gain, string msg)
    {
        // Stored on the cell first, so the cell handed to spawnResult already carries this gain.
        spawnCell.gain = gain;
        spawnResult.SetActiveEx(true);
        spawnResult.SetData(spawnCell);
        spawnResult.Align(TextAlignment.Left);
    }
    
    void OnGroupSelected() {
        int needAp = spawnCell.data.Need_action_point;     
        // A later click on any group is ignored while removedCell is still set, even if AP
        // suffices.
        if (Net.Instance.CheckResourceEnough(needAp, NavigatorCondiType.AP) &&
            null == ExploreSpawn.removedCell)
        {
            ExploreSpawn.removedCell = spawnCell;
            removedGroup = this;
            ActionEx.Call(callback, spawnCell);
        }
    }

    void OnDisable() {
        if (this == removedGroup) {
            removedGroup = null;
        }
        if (null != anim) {
            // Rewinds, samples loopClip at time 0 and stops, so the next enable starts from the
            // loop's first frame.
            anim.Rewind();
            anim.Sample(loopClip, 0);
            anim.Stop();
        }
        // Clears the button's click list so a later SetSpawnGroup starts from an empty list.
        groupBtn.onClick.Clear();
    }
}
