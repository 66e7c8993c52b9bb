/*
 * Lets the player choose how many spell points to add to one unlocked tactic. Opened with the
 * spell and the remaining point pool, it starts currPoint at the spell's current Point. Plus and
 * minus move currPoint between Point and Max_point while spending or refunding pool points, and
 * each move redraws the previous, current and next levels and the costs. Apply only closes; the
 * opener reads the clicked button, currPoint and the cost totals afterwards.
 */
using System;
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class VFCTacticUpgradePopup : PopupBase
{
    private const string PLUS_BTN = "plus_btn";
    private const string MINUS_BTN = "minus_btn";
    public const string APPLY_BTN = "apply_btn";

    public UILabel point;
    public MsgVfcSpellInfo cell;
    public UILabel increaseStat;
    public UILabel needGold;
    public UILabel needFood;
    public UILabel remainPoint;
    public UILabel increasePoint;

    public VFCTacticUpgradeView prev;
    public VFCTacticUpgradeView curr;
    public VFCTacticUpgradeView next;

    public int currPoint;
    private int mySkillPoint;

    VFCTacticUpgradePopupData data;

    protected override void Init(UIWindow window)
    {
        window.buttonHandler.SetCallback(PLUS_BTN, OnPlus);
        window.buttonHandler.SetCallback(MINUS_BTN, OnMinus);
        window.buttonHandler.SetCallback(APPLY_BTN, OnApply);
        window.buttonHandler.SetCallback("cancel_btn", Close);
    }

    protected override void PreOpen()
    {
    }

    protected override void PreClose()
    {
    }

    protected override void PostOpen()
    {
    }

    protected override void SetContentsLazy()
    {
    }

    protected override void PostClose()
    {
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        data = seed as VFCTacticUpgradePopupData;
        cell = data.info;
        callback.Invoke();
    }

    protected override void SetContents()
    {
        currPoint = cell.Point;
        // A local copy of the pool; plus and minus change only this copy.
        mySkillPoint = data.remain_skill_point;

        SetTacticView();
    }

    private void SetTacticView()
    {
        // At the spell's current level there is no lower preview, and at Max_point there is no
        // higher preview.
        if(currPoint <= cell.Point)
        {
            prev.Init(null,0,0);
            curr.Init(cell, calculateFactor(currPoint), currPoint);
            next.Init(cell, calculateFactor(currPoint + 1), currPoint + 1);
        }
        else if(currPoint >= cell.Max_point)
        {
            next.Init(null,0,0);
            curr.Init(cell, calculateFactor(currPoint), currPoint);
            prev.Init(cell, calculateFactor(currPoint - 1), currPoint - 1);
        }
        else
        {
            prev.Init(cell, calculateFactor(currPoint - 1), currPoint - 1);
            curr.Init(cell, calculateFactor(currPoint), currPoint);
            next.Init(cell, calculateFactor(currPoint + 1), currPoint + 1);
        }

        SetResLabel();

        // Apply is enabled only when at least one point has been added.
        window.buttonHandler.GetButton(APPLY_BTN).SetButtonActive(currPoint > cell.Point, true);

        increaseStat.SetText(cell.Body, calculateFactor(currPoint) - cell.Factor);
        point.SetText("+" + (currPoint - cell.Point).ToString());
        remainPoint.SetText(Message.Get("8189", mySkillPoint.ToString()));
    }

    private void SetResLabel()
    {
        needGold.SetNumber(GetTotalNeedGold());
        needFood.SetNumber(GetTotalNeedFood());
    }

    
    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }
    
    public static void Open(MsgVfcSpellInfo spell, int point, System.Action<VFCTacticUpgradePopup> callback = null)
    {
       PopupManager.Open<VFCTacticUpgradePopup>(new VFCTacticUpgradePopupData(spell, point), callback);
    }

    /// <summary>
    /// Stat value at a given level, tiered at level 5: each level up to 5 adds Increase_amount_5
    /// and each level beyond adds Increase_amount_10. Example: Point 3 to level 7 gives Factor +
    /// 2×Increase_amount_5 + 2×Increase_amount_10.
    /// </summary>
    private int calculateFactor(int point)
    {
        int curr_p = cell.Point;
        int target_p = point;

        if (curr_p < 5 && target_p <= 5)
        {
            return cell.Factor + ((target_p - curr_p) * cell.Increase_amount_5);
        }
        else if (curr_p < 5 && target_p > 5)
        {
            return cell.Factor + ( (5 - curr_p) * cell.Increase_amount_5) + ((target_p - 5) * cell.Increase_amount_10);
        }
        else if (curr_p >= 5)
        {
            return cell.Factor + ((target_p - curr_p) * cell.Increase_amount_10);
        }

        return 0;
    }

    /// <summary>
    /// Uses the same tiering as calculateFactor; a target equal to Point costs 0, and Point 3 to 7
    /// costs 2×Need_gold_5 + 2×Need_gold_10.
    /// </summary>
    public int GetTotalNeedGold()
    {
        int curr_p = cell.Point;
        int target_p = currPoint;

        if (curr_p < 5 && target_p <= 5)
        {
            return (target_p - curr_p) * cell.Need_gold_5;
        }
        else if (curr_p < 5 && target_p > 5)
        {
            return ((5 - curr_p) * cell.Need_gold_5) + ((target_p - 5) * cell.Need_gold_10);
        }
        else if (curr_p >= 5)
        {
            return (target_p - curr_p) * cell.Need_gold_10;
        }

        return 0;
    }

    /// <summary>
    /// Uses the same tiering as the gold total, with Need_food_5 and Need_food_10.
    /// </summary>
    public int GetTotalNeedFood()
    {
        int curr_p = cell.Point;
        int target_p = currPoint;

        if (curr_p < 5 && target_p <= 5)
        {
            return (target_p - curr_p) * cell.Need_food_5;
        }
        else if (curr_p < 5 && target_p > 5)
        {
            return ((5 - curr_p) * cell.Need_food_5) + ((target_p - 5) * cell.Need_food_10);
        }
        else if (curr_p >= 5)
        {
            return (target_p - curr_p) * cell.Need_food_10;
        }

        return 0;
    }

    private void OnPlus()
    {
        // Needs at least one pool point and must stay at or below Max_point.
        if (mySkillPoint > 0 && currPoint + 1 <= cell.Max_point)
        {
            --mySkillPoint;
            ++currPoint;
            point.SetText("+" + currPoint.ToString());

            SetTacticView();
        }
    }

    private void OnMinus()
    {
        // Never goes below the spell's current Point, and refunds the point to the pool.
        if (currPoint - 1 >= cell.Point)
        {
            ++mySkillPoint;
            --currPoint;
            point.SetText("+" + currPoint.ToString());

            SetTacticView();
        }
    }

    private void OnApply()
    {
        Close();
    }
}

/// <summary>
/// Seed that Open passes through PopupManager to GetContents.
/// </summary>
public class VFCTacticUpgradePopupData
{
    public MsgVfcSpellInfo info;
    public int remain_skill_point;

    public VFCTacticUpgradePopupData(MsgVfcSpellInfo info, int point)
    {
        remain_skill_point = point;
        this.info = info;
    }
}
