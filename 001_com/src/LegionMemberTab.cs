/*
 * Fills a legion member grid and sorts it by a statistic chosen from a dropdown. Init wraps each
 * member with its vice-leader flag, the current sort type and its donation points, binds the list
 * to the grid, then applies the dropdown's sort. Picking a sort option sets that option's comparer
 * as the grid's sorter and switches every cell to show the chosen statistic. The comparer orders
 * members from highest to lowest and breaks ties using the other sort types.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using valvanor.ngui;
using UnityEngine;
using valvanor.scene;
using com.evlalix.network;

public class LegionMember : MonoBehaviour
{
	public UIGridLayout memberGrid;
	public DropDown drop_sort;

	MsgLegionMylegionResponse res;

	public void InitDropDown()
	{
		// Each option carries its comparer as data. OnSelectSort casts the data back to install it
		// and to read its sort type.
		List<DropDownCellData> ls = new List<DropDownCellData>(new[] {
				new DropDownCellData(Message.Get("4834"), new LegionMemberStatComparer(GuildMemberSortType.Donation)),
				new DropDownCellData(Message.Get("MEDAL"), new LegionMemberStatComparer(GuildMemberSortType.Medal)),
				new DropDownCellData(Message.Get("3231"), new LegionMemberStatComparer(GuildMemberSortType.Might)),
				new DropDownCellData(Message.Get("2928"), new LegionMemberStatComparer(GuildMemberSortType.Bounty))
			}
		);

		drop_sort.Init(PrefId.GUILD_HERO_SORT_VIEW, ls, OnSelectSort);
	}

	public void Init(MsgLegionMylegionResponse res)
	{
		if (drop_sort != null)
		{
			InitDropDown();
		}

		this.res = res;

		List<MsgLegionMemberData> lsList = new List<MsgLegionMemberData>();
		MsgLord myLord = Net.Instance.GetLord();
		// Medal is used when the dropdown has no selection.
		GuildMemberSortType sortType = GuildMemberSortType.Medal;
		if (drop_sort.GetSelected() != null)
		{
			LegionMemberStatComparer sort = drop_sort.GetSelected().data as LegionMemberStatComparer;
			sortType = sort.SortType;
		} 
	
		if (res.Legion_single.Members.IsNotEmpty())
		{

			foreach (var member in res.Legion_single.Members)
			{
				int donate = GetDonaterDonate(member.Id);
				lsList.Add(new MsgLegionMemberData(member, LegionInfoTab.GetViceLeader(member.Id, res.Legion_single.Legion), sortType, donate));
			}
		}

		memberGrid.SetModel(this, lsList);
		// Sorting runs after the model is set, so the grid starts out in dropdown order.
		drop_sort.Sort();
	}

	protected void OnSelectSort(DropDownCellData cell)
	{
		// Selection callbacks that arrive before Init has bound a model are ignored.
		if (memberGrid.GetModel() == null)
			return;
		memberGrid.GetModel().SetGlobalSorter((IComparer)cell.data);
		LegionMemberStatComparer compare = cell.data as LegionMemberStatComparer;


		memberGrid.ForEach<LegionMemberListCell>(c =>
			{
				c.SetView(compare.SortType);
			});
	}

	/// <summary>
	/// Returns the first matching donation entry. Members without an entry count as 0 points.
	/// </summary>
	int GetDonaterDonate(string member_id)
	{
		if (res.Donaters.GetCount() == 0)
		{
			return 0;
		}

		foreach (var donater in res.Donaters)
		{
			if (donater.Lord_id == member_id)
			{
				return donater.Donate_point;
			}
		}
		return 0;
	}
}

public class GuildMemberSortType : EnumClass<GuildMemberSortType>{
	GuildMemberSortType(string id) : base(id) {}
	public static readonly GuildMemberSortType Donation = new GuildMemberSortType("Donation");
	public static readonly GuildMemberSortType Medal = new GuildMemberSortType("Medal");
	public static readonly GuildMemberSortType Might = new GuildMemberSortType("Might");
	public static readonly GuildMemberSortType Bounty = new GuildMemberSortType("Bounty");
}

/// <summary>
/// Objects that are null or not MsgLegionMemberData sort after real entries: a missing left side
/// returns 1, and a missing right side returns -1.
/// </summary>
public abstract class LegionMemberComparer : IComparer
{
	public virtual int Compare(object x, object y)
	{	
		var c1 = x as MsgLegionMemberData;
		var c2 = y as MsgLegionMemberData;

		if (c1 == null)
			return 1;
		if (c2 == null)
			return -1;

		return CompareLegionMember(c1, c2);
	}

	public abstract int CompareLegionMember(MsgLegionMemberData c1, MsgLegionMemberData c2);
}

public class LegionMemberStatComparer : LegionMemberComparer
{
	public LegionMemberStatComparer() : this(GuildMemberSortType.Medal)
	{
				
	}

	public LegionMemberStatComparer(GuildMemberSortType type)
	{
		SortType = type;
	}

	public GuildMemberSortType SortType { get; set; }

	public override int CompareLegionMember(MsgLegionMemberData c1, MsgLegionMemberData c2)
	{
		// The primary key is compared first. While the result stays 0, each type in `Values` is
		// tried in turn as a tie-breaker, and the loop stops at the first nonzero result.
		var val = Compare(c1, c2, SortType);
		for (int i = 0; i < GuildMemberSortType.Values.Count && val == 0; i++)
		{
			val = Compare(c1, c2, GuildMemberSortType.Values[i]);
		}
		return val;
	}

	int Compare(MsgLegionMemberData c1, MsgLegionMemberData c2, GuildMemberSortType sort)
	{
		int val = 0;

		var m1 = c1.member as MsgLegionMember;
		var m2 = c2.member as MsgLegionMember;
	
		// Each branch subtracts c1 from c2, giving descending order. For example, donations 50 and
		// 30 give 30 - 50 = -20, so the member with 50 comes first. An unmatched type returns 0.
		if (sort == GuildMemberSortType.Donation)
		{
			val = c2.donate - c1.donate;
		}
		else if (sort == GuildMemberSortType.Bounty)
		{
			val = m2.Villains_fame - m1.Villains_fame;
		}
		else if (sort == GuildMemberSortType.Might)
		{ 
			val = m2.Might - m1.Might;
		}
		else if (sort == GuildMemberSortType.Medal)
		{
			val = m2.Medal_remains - m1.Medal_remains;
		}

		return val;
	}
}
