/*
 * Shows a legion's members in a sortable grid, either for the player's own legion or for another
 * legion passed in as the seed. GetContents fetches the legion, its members and, for the own
 * legion only, the seal donaters into fields. SetContents then wraps each member with its
 * vice-leader flag and donation points, loads the grid and applies the current sort. The sort type
 * is one field shared by the four button handlers and SetSort, so a Refresh keeps the order the
 * player picked.
 */
using System.Collections.Generic;
using valvanor.ngui;
using com.evlalix.network;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UIWindow))]
public class LegionMemberListPopup : PopupBase
{
	public UIButton btnMedal;
	public UIButton btnMight;
	public UIButton btnBounty;
	public UIButton btnDonate;

    public UIGridLayout memberGrid;
	public LegionEmblem emblem;
	public UILabel labelGuildName;

    List<MsgLegionMember> members;
    MsgLegion legion;
	List<MsgSealDonater> donaters;
    GuildMemberSortType type;

    #region PopupBase
    protected override void Init(UIWindow window)
    {
		btnMedal.SetCallback(OnMedal, false);
		btnMight.SetCallback(OnMight, false);
		btnBounty.SetCallback(OnBounty, false);
		btnDonate.SetCallback(OnDonate, false);

		// Init runs once, so Medal is only the first-open default and later opens keep the last
		// chosen sort.
		type = GuildMemberSortType.Medal;
    }

    protected override void PreOpen() {}
    protected override void PreClose() {}
    protected override void PostOpen() { }
    protected override void PostClose() {}

    protected override void SetContentsLazy()
    {
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        top_info = new TopMenuInfo(Message.Get("4868"));
        // A null seed means the player's own legion, and one request returns its members and
        // donation records. Any other seed is used as the MsgLegion to show: only its members are
        // fetched, and donaters is cleared.
        if (seed == null)
        {
            Net.Instance.GetMyLegion(delegate (MsgLegionMylegionResponse r)
            {
				legion = r.Legion_single.Legion;
				members = r.Legion_single.Members;
				donaters = r.Donaters;
                callback.Call();
            }, null);
        }
        else
        {
            legion = seed as MsgLegion;
            Net.Instance.GetOppLegionMembers(legion.Id, delegate (MsgLegionMembersResponse r)
            {
                members = r.Members;
				donaters = null;
                callback.Call();
            }, null);
        }
    }

    protected override void SetContents()
    {
        List<MsgLegionMemberData> list = new List<MsgLegionMemberData>();

		MsgLord lord = Net.Instance.GetLord ();
        foreach(MsgLegionMember member in members)
        {
			// This is a linear search of donaters for each member, so the work grows with members
			// × donaters.
			int donate = GetDonaterDonate (member.Id);
			list.Add(new MsgLegionMemberData(member, LegionInfoTab.GetViceLeader(member.Id, legion), null, donate));
        }
		emblem.SetEmblem (legion);
		this.labelGuildName.SetText (legion.Name);

        memberGrid.SetModel(this, list.ToArray());
		// SetSort comes after SetModel because it installs its sorter on the model that SetModel
		// has just loaded.
		SetSort ();
    }
    #endregion

    #region static
    public static void Open(MsgLegion legion=null, System.Action<LegionMemberListPopup> callback = null)
    {
        PopupManager.Open<LegionMemberListPopup>(legion, callback);
    }

    void OnLegionChanged()
    {
        Refresh();
    }
    #endregion

    /// <summary>
    /// Returns the Donate_point of the first donater whose Lord_id matches, or 0 if the list is
    /// empty or nothing matches. For example, donaters [{A,120},{B,40}] give 40 for B and 0 for C.
    /// </summary>
    int GetDonaterDonate(string member_id)
	{
		if (donaters.GetCount () == 0)
			return 0;
		foreach (MsgSealDonater donater in donaters)
		{
			if (donater.Lord_id == member_id) {
				return donater.Donate_point;
			}
		}
		return 0;
	}
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}
	public override TopMenu.UI_MODE GetUiMode(){
		return TopMenu.UI_MODE.BACK_BUTTON;
	}
	/// <summary>
	/// Disables the button of the active sort and enables the other three, so the current order's
	/// button can't be pressed again. Any type other than Medal, Might or Bounty falls into the
	/// Donation branch. The grid's sorter is then replaced by one keyed on type.
	/// </summary>
	void SetSort(){
		if (type == GuildMemberSortType.Medal) {
			this.btnMedal.SetButtonActive (false, true);
			this.btnMight.SetButtonActive(true, true);
			this.btnBounty.SetButtonActive(true, true);
			this.btnDonate.SetButtonActive(true, true);
		} else if (type == GuildMemberSortType.Might) {
			this.btnMedal.SetButtonActive (true, true);
			this.btnMight.SetButtonActive(false, true);
			this.btnBounty.SetButtonActive(true, true);
			this.btnDonate.SetButtonActive(true, true);
		} else if (type == GuildMemberSortType.Bounty) {
			this.btnMedal.SetButtonActive (true, true);
			this.btnMight.SetButtonActive(true, true);
			this.btnBounty.SetButtonActive(false, true);
			this.btnDonate.SetButtonActive(true, true);
		} else {
			this.btnMedal.SetButtonActive (true, true);
			this.btnMight.SetButtonActive(true, true);
			this.btnBounty.SetButtonActive(true, true);
			this.btnDonate.SetButtonActive(false, true);
		}
		this.memberGrid.GetModel().SetGlobalSorter(new LegionMemberStatComparer(type));
	}
	void OnMedal(){
		type = GuildMemberSortType.Medal;
		SetSort();
	}
	void OnMight(){
		type = GuildMemberSortType.Might;
		SetSort();
	}
	void OnBounty(){
		type = GuildMemberSortType.Bounty;
		SetSort();
	}
	void OnDonate(){
		type = GuildMemberSortType.Donation;
		SetSort();
	}
}
