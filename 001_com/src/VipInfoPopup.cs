/*
 * Shows a popup that browses VIP levels one at a time, starting at the player's own level. PreOpen
 * seeds baseVip from that level, and SetContents rebuilds the page from it. The title and the
 * progress bar always show the player's real level and points. The benefit rows, the achievement
 * rewards and the neighbour labels come from the level at baseVip and the one below it. Left and
 * Right move baseVip by one and call Refresh, and SetContents hides whichever arrow would step
 * past the known levels.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

[RequireComponent(typeof(UIWindow))]
public class VipInfoPopup : PopupBase
{
	public UILabel labelTitle;
	public UIProgressBar bar;
    public UILabel labelbar;
    public UIGridLayout grid; 

    public UIGridLayout grid_reward;
    public UILabel myVipName;
    public UILabel myVipNeedPoint;

    public UILabel prevVipName;
    public UILabel nextVipName;
    public UILabel nextVipNeedPoint;

    public ObjSwitch reward_switch;

	public UIScrollView scroll;

    /// <summary>
    /// The VIP level being shown, as the number form of MsgVip.Id. It starts at the player's level
    /// in PreOpen and only Left and Right change it.
    /// </summary>
    int baseVip; 
	
	protected override void Init(UIWindow window)
	{
        // The arrows only change baseVip; whether each one is visible is decided at the end of
        // SetContents.
        this.Window.AddCallback ("right_btn", Right);
        this.Window.AddCallback ("left_btn", Left);
    }

	protected override void PreOpen() 
	{
		var cvip = Net.Instance.GetVip();
        baseVip = int.Parse(cvip.Id);
	}
	
	protected override void PreClose() 
	{
	}

	protected override void PostOpen()
	{
        
    }


	protected override void SetContentsLazy() {}

    protected override void GetContents(object seed, Action callback)
    {
        // Nothing is fetched here: the callback runs at once, and SetContents reads everything
        // from Net.Instance.
        ActionEx.Call(callback);
	}

    public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

    protected override void SetContents()
    {
        var cvip = Net.Instance.GetVip ();
        MsgVip vip_a = null, vip_b = null, vip_c = null, vip_d = null;

		// The title, bar and point label use the player's real level and points, not baseVip, so
		// they stay the same while browsing.
		UILabelEx.SetText( this.labelTitle, string.Format("[FFFC38]VIP[-] {0}" ,cvip.Id));
		UIProgressBarEx.SetValue( this.bar, Net.Instance.GetLord().Vip_point, cvip.Need_point);

        // Example: 120 points toward a 300-point level shows "120 / 300", with the first number
        // coloured.
        UILabelEx.SetText(this.labelbar,"[FFFC38]{0}[-] / {1}",Net.Instance.GetLord().Vip_point,cvip.Need_point);


        List<MsgVip> all_vip = Net.Instance.GetAllVip();

        List<VipCellData> vcell_list = new List<VipCellData>(); 

		// Ids are compared as numbers, so "10" sorts after "9". The lookup loop below relies on
		// this ascending order to stop early.
		all_vip.Sort((MsgVip a, MsgVip b) => int.Parse (a.Id) - int.Parse (b.Id));

        // These neighbour numbers come straight from baseVip, whether or not such levels exist,
        // and the labels below print them unchanged.
        int prev_vip = this.baseVip-1;
        int next_vip = this.baseVip+1;

        // Finds the level below (vip_b), the shown level (vip_c) and the level above (vip_d).
        // Breaking at the level above is enough because, after sorting, the two lower levels have
        // already been passed.
        foreach (MsgVip vip in all_vip) 
		{
            if (int.Parse (vip.Id) == prev_vip)
                vip_b = vip;
            if (int.Parse (vip.Id) == this.baseVip)
                vip_c = vip;
            if (int.Parse (vip.Id) == next_vip)
                vip_a = vip;
            if (int.Parse (vip.Id) == next_vip) 
			{
                vip_d = vip;
                break;
            }
        }

        UILabelEx.SetText(this.prevVipName, "VIP  {0}", prev_vip);
        UILabelEx.SetText(this.nextVipName, "VIP  {0}", next_vip);


        UILabelEx.SetText(this.myVipName, "{0}  {1}", vip_c.Name, Message.Get("3287"));
        // The lowest level has no vip_b, so the requirement text is blanked. Otherwise message
        // 3286 is formatted with the lower level's Need_point.
        if (vip_b == null)
        {
            UILabelEx.SetText(this.myVipNeedPoint, string.Empty);
        }
        else
        {
            UILabelEx.SetText(this.myVipNeedPoint, Message.Get("3286"), vip_b.Need_point);
        }


		//--- VIP_INFO_CELL_LIST 
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.BATTLE_SKIP, vip_c, vip_b);
		// The order of these calls is the display order of the benefit rows. Any call may add
		// nothing; see CellListAdd for the rules.
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.DAY_GOLD, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.DAY_FOOD, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.HERO_TO_ADD, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.FREE_COMPLETE, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.DAY_ENERGY_CHANCE, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.DAY_MORALE_CHANCE, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.DAY_BATTLE_CHANCE, vip_c, vip_b);
		// This row bypasses CellListAdd. Its value is baseVip itself, so it is left out at level 0
		// and always marked new.
		CellListAddI(vcell_list, VIP_VENEPIT_TYPE.VIP_LAB_MISSION, vip_c, baseVip, 0, true);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.MISSION_DAY_PLAY, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.SHIP_GRADE, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.FRIEND_USE_ADD, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.RUNE_BUY_BONUS, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.PLATINUM_PREMIUM, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.DAY_QUEST_REWARD_ADD, vip_c, vip_b);
		CellListAdd(vcell_list, VIP_VENEPIT_TYPE.VISITOR_SCROLL, vip_c, vip_b);

        this.grid.SetModel(this, (IEnumerable<VipCellData>)vcell_list);

        if (vip_c.Achieve_rewards != null && vip_c.Achieve_rewards.Count > 0)
        {
            List<MsgReward> reward_list = new List<MsgReward>();

            // Merges rewards that share an Id. The first one is stored as a clone, and later ones
            // add their Value to it; for example, A:10, B:5, A:3 becomes A:13, B:5.
            foreach (MsgReward e in vip_c.Achieve_rewards)
            {
                bool find = false;
                foreach (MsgReward v in reward_list)
                {
                    if (v.Id == e.Id)
                    {
                        v.Value += e.Value;
                        find = true;
                        break;
                    }
                }
                if(!find)
                {
                    MsgReward e2 = (MsgReward)e.Clone();
                    reward_list.Add(e2);
                }
            }

            this.grid_reward.SetModel(this, (IEnumerable<MsgReward>)reward_list);
            this.reward_switch.Set(true);
        }
        else
        {
            this.reward_switch.Set(false);
        }

        // Each arrow is turned on first, so a hidden one returns once browsing leaves an end. Left
        // hides at level 0, and right hides when no level above was found.
        this.window.GetButton ("left_btn").gameObject.SetActive (true);
        if (this.baseVip == 0)
            this.window.GetButton ("left_btn").gameObject.SetActive (false);    //최소 vip 보다 높아야한다..

        this.window.GetButton ("right_btn").gameObject.SetActive (true);
        if(vip_d==null)
            this.window.GetButton ("right_btn").gameObject.SetActive (false); 
        // Returns the list to its starting position, so a newly shown level does not open
        // mid-scroll.
        this.scroll.ResetPosition ();
    }

	protected override void PostClose(){		
	}

    /// <summary>
    /// Right and Left step baseVip by one and call Refresh. The arrows are only visible where that
    /// step stays within the known levels.
    /// </summary>
    void Right()
    {
        this.baseVip++;
        Refresh();
    }

    void Left()
    {
        this.baseVip--;
        Refresh();
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

    /// <summary>
    /// The optional callback is passed to PopupManager.Open along with the popup type.
    /// </summary>
    public static void Open(Action<VipInfoPopup> callback = null) 
		{        
        PopupManager.Open<VipInfoPopup>(null, callback);
    }

    /// <summary>
    /// CellListAddI, D, B and S share one rule: they add nothing when there is no level or when the
    /// value is empty for its type (0, 0.0, false or null). An empty string still counts as a
    /// value.
    /// </summary>
    void CellListAddI(List<VipCellData> list, VIP_VENEPIT_TYPE id, MsgVip vip_a, int a, int b = 0, bool isNew = false)
    {
        if (vip_a == null) return;
        if (a == 0) return;
        // b carries a row's second number, such as the effect that goes with a purchase count.
        list.Add(new VipCellData(id, a, b,isNew));
    }

    void CellListAddD(List<VipCellData> list, VIP_VENEPIT_TYPE id, MsgVip vip_a, double a, bool isNew = false)
    {
        if (vip_a == null) return;
        if (a == 0.0) return;

        list.Add(new VipCellData(id, a, 0.0,isNew));
    }

    void CellListAddB(List<VipCellData> list, VIP_VENEPIT_TYPE id, MsgVip vip_a, bool a, bool isNew = false)
    {
        if (vip_a == null) return;
        if (a == false) return;

        list.Add(new VipCellData(id, a, false,isNew));
    }

    void CellListAddS(List<VipCellData> list, VIP_VENEPIT_TYPE id, MsgVip vip_a, string a, bool isNew = false)
    {
        if (vip_a == null) return;
        if (a == null) return;
        list.Add(new VipCellData(id, a, (string)null,isNew));
    }

    /// <summary>
    /// Decides whether one benefit row is shown for vip_now. Most types are listed only if some VIP
    /// level has a different value, so a benefit equal at every level is left out. For example, if
    /// every level gives 500 daily gold the row is omitted, but if any level gives 0 the current
    /// 500 is listed. Rows added through that check are never flagged new.
    /// </summary>
    void CellListAdd(List<VipCellData> list, VIP_VENEPIT_TYPE id, MsgVip vip_now, MsgVip vip_prev = null)
    {
        if (vip_now == null) return;

        // The loops below compare against every level, vip_now included, so a match with itself
        // never triggers a row.
        var all_vip = Net.Instance.GetAllVip();

        switch (id)
        {                 
            case VIP_VENEPIT_TYPE.BATTLE_SKIP:

                bool value_0 = vip_now.Can_battle_skip;
                foreach (MsgVip v in all_vip)
                {
                    if (v.Can_battle_skip != value_0)
                    {
                        CellListAddB(list, id, vip_now, vip_now.Can_battle_skip);
                        break;
                    }
                }
                break;

            case VIP_VENEPIT_TYPE.DAY_GOLD:

                var value_1 = vip_now.Daily_reward_gold;
                foreach (MsgVip v in all_vip)
                {
                    if (v.Daily_reward_gold != value_1)
                    {
                        CellListAddI(list, id, vip_now, vip_now.Daily_reward_gold);
                        break;
                    }
                }
                break;

            case VIP_VENEPIT_TYPE.DAY_FOOD:

                var value_2 = vip_now.Daily_reward_food;
                foreach (MsgVip v in all_vip)
                {
                    if (v.Daily_reward_food != value_2)
                    {
                        CellListAddI(list, id, vip_now, vip_now.Daily_reward_food);
                        break;
                    }
                }
                break;

            case VIP_VENEPIT_TYPE.HERO_TO_ADD:

                var value_3 = vip_now.Additional_hero_expand;
                foreach (MsgVip v in all_vip)
                {
                    if (v.Additional_hero_expand != value_3)
                    {
                        CellListAddI(list, id, vip_now, vip_now.Additional_hero_expand);
                        break;
                    }
                }
                break;

            case VIP_VENEPIT_TYPE.FREE_COMPLETE:

                var value_4 = vip_now.Free_time;
                foreach (MsgVip v in all_vip)
                {
                    if (v.Free_time != value_4)
                    {
                        CellListAddI(list, id, vip_now, vip_now.Free_time);
                        break;
                    }
                }
                break;

            case VIP_VENEPIT_TYPE.DAY_ENERGY_CHANCE:

                var value_5_0 = vip_now.Buy_ap_chance;
                var value_5_1 = vip_now.Buy_ap_effect;

                bool is_new_5 = false;
                // This row skips the all-levels check. It is new when there is no lower level, or
                // when the chance or the effect differs from that level.
                if (vip_prev == null || vip_prev.Buy_ap_chance != value_5_0 || vip_prev.Buy_ap_chance == value_5_0 && vip_prev.Buy_ap_effect != value_5_1)
                {
                    is_new_5 = true;
                }

                CellListAddI(list, id, vip_now, vip_now.Buy_ap_chance, vip_now.Buy_ap_effect, is_new_5);

                break;

            case VIP_VENEPIT_TYPE.DAY_MORALE_CHANCE:

                var value_6_0 = vip_now.Buy_morale_chance;
                var value_6_1 = vip_now.Buy_morale_effect;

                foreach (MsgVip v in all_vip)
                {
                    // This uses the same chance-or-effect test as energy, but against every level:
                    // the row appears when any level differs in either value.
                    if (v.Buy_morale_chance != value_6_0 || v.Buy_morale_chance == value_6_0 && v.Buy_morale_effect != value_6_1)
                    {
                        CellListAddI(list, id, vip_now, vip_now.Buy_morale_chance, vip_now.Buy_morale_effect);
                        break;
                    }
                }
                break;

            case VIP_VENEPIT_TYPE.DAY_BATTLE_CHANCE:

                var value_7 = vip_now.Buy_arena_chance;
                foreach (MsgVip v in all_vip)
                {
                    if (v.Buy_arena_chance != value_7)
                    {
                        CellListAddI(list, id, vip_now, vip_now.Buy_arena_chance);
                        break;
                    }
                }
                break;

            case VIP_VENEPIT_TYPE.MISSION_DAY_PLAY:

                var value_9 = vip_now.Daily_mission_chance;
                foreach (MsgVip v in all_vip)
                {
                    if (v.Daily_mission_chance != value_9)
                    {
                        CellListAddI(list, id, vip_now, vip_now.Daily_mission_chance);
                        break;
                    }
                }
                break;

            case VIP_VENEPIT_TYPE.SHIP_GRADE:

                var value_10 = vip_now.Time_box_reward_grade;

                bool is_new_10 = false;
                // Grade rows skip the all-levels check and are added whenever the grade is
                // non-null. They are new when the grade changed from the level below.
                if(vip_prev == null || vip_prev.Time_box_reward_grade != value_10) 
				{
                    is_new_10 = true;
                }

                CellListAddS(list, id, vip_now, vip_now.Time_box_reward_grade, is_new_10);

                break;

            case VIP_VENEPIT_TYPE.FRIEND_USE_ADD:

                var value_11 = vip_now.Additional_hero_rent;
                foreach (MsgVip v in all_vip)
                {
                    if (v.Additional_hero_rent != value_11)
                    {
                        CellListAddI(list, id, vip_now, vip_now.Additional_hero_rent);
                        break;
                    }
                }
                break;

            case VIP_VENEPIT_TYPE.RUNE_BUY_BONUS:

                var value_12 = vip_now.Additional_rune_bonus;

                bool is_new_12 = false;
                // Bonus rows are added when non-zero and are new at the lowest level or when the
                // value differs from the level below. DAY_QUEST_REWARD_ADD follows the same rule.
                if (vip_prev == null || vip_prev.Additional_rune_bonus != value_12) 
				{
                    is_new_12 = true;
                }

                CellListAddD(list, id, vip_now, vip_now.Additional_rune_bonus , is_new_12); 


                break;

            case VIP_VENEPIT_TYPE.PLATINUM_PREMIUM:

                var value_13 = vip_now.Showing_premium_platinum;
                foreach (MsgVip v in all_vip)
                {
                    if (v.Showing_premium_platinum != value_13)
                    {
                        CellListAddB(list, id, vip_now, vip_now.Showing_premium_platinum);
                        break;
                    }
                }
                break;

            case VIP_VENEPIT_TYPE.DAY_QUEST_REWARD_ADD:

                var value_14 = vip_now.Daily_quest_reward_bonus;

                bool is_new_14 = false;
                if (vip_prev == null || vip_prev.Daily_quest_reward_bonus != value_14) 
				{
                    is_new_14 = true;
                }

                CellListAddD(list, id, vip_now, vip_now.Daily_quest_reward_bonus, is_new_14); 


                break;

            case VIP_VENEPIT_TYPE.VISITOR_SCROLL:

                var value_15 = vip_now.Daily_reward_random_ticket;
                foreach (MsgVip v in all_vip)
                {
                    if (v.Daily_reward_random_ticket != value_15)
                    {
                        CellListAddI(list, id, vip_now, vip_now.Daily_reward_random_ticket);
                        break;
                    }
                }
                break;

            case VIP_VENEPIT_TYPE.VIP_LAB_MISSION:

                var value_16 = vip_now.Daily_reward_random_ticket;
                foreach (MsgVip v in all_vip)
                {
                    if (v.Daily_reward_random_ticket != value_16)
                    {
                        CellListAddI(list, id, vip_now, vip_now.Daily_reward_random_ticket,0,true);
                        break;
                    }
                }
                break;
        }
    }
}
