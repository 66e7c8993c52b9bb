/*
 * Shows one hero collection: a grid of its member cards, each marked as collected or not, a grid
 * of its rewards, and a button to claim them. Init and Refresh both take a CollectionViewData that
 * wraps a list cell. They rebuild both grids from the cell's collectionInfo and collectedHeroes,
 * then set the stamp, the button and the title. Claiming sends the collection id to the server.
 * When the reply says the reward was granted, the new flag is written back into the cell's shared
 * data, the new marks are hidden and the reward grid is rebuilt.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;

public class CollectionView : MonoBehaviour {
	public  UILabel							title;
	public  UIButton						getBtn;
	public	UILabel							getBtnText;

	public	valvanor.ngui.UIGridLayout		rewardLayout;
	public	valvanor.ngui.UIGridLayout		skelLayout;

	public	GameObject						getStamp;

	public 	GameObject						rewardCenterLine;

	public	GameObject						coverNewmark;

	CollectionViewData						res;

	public void Init (CollectionViewData data) {
		res = data;
		SetSkeletonCell (res);
		SetRewardCell (res);

		SetContents ();
	}

	private void SetContents () {
		if (res.cell.data.collectionInfo.Is_rewarded) {
			GameObjectEx.SetActiveEx (getStamp, true);
			getBtn.SetActiveEx (false);
		} else {
			GameObjectEx.SetActiveEx (getStamp, false);
			getBtn.SetActiveEx (true);
		}

		// The button is enabled only when the reward is unclaimed and the number of collected
		// heroes equals the number of card ids. For example, 4 of 5 collected leaves it disabled.
		// Only the counts are compared here, not which ids they are.
		UIButtonEx.SetButtonActive (
			getBtn, 
			(res.cell.data.collectionInfo.Is_rewarded == false 
			&& res.cell.data.collectedHeroes.Count == res.cell.data.collectionInfo.Card_ids.Count) ? true : false, 
			true);

		getBtnText.text = Message.Get ("6190");

		UIButtonEx.SetCallback (getBtn, OnGetBtn);

		if(title != null) {
			title.text = res.cell.data.collectionInfo.Name;
		}
	}

	private void SetSkeletonCell (CollectionViewData res) {
		List<SkeletonCellData> list = new List<SkeletonCellData> ();

		// Card_ids and Card_names are read at the same index i, so the name at each position is
		// paired with the id at that position.
		for(int i = 0; i < res.cell.data.collectionInfo.Card_ids.Count; i++) {
			SkeletonCellData data = new SkeletonCellData ();
			data.card_id = res.cell.data.collectionInfo.Card_ids.Get(i);
			data.hero_name = res.cell.data.collectionInfo.Card_names.Get(i);
			// collectedHeroes comes from HeroCollectionPopup.GetCollectedHeroes and holds the ids
			// of this collection that the player has collected.
			data.isCollected = (res.cell.data.collectedHeroes.Contains (res.cell.data.collectionInfo.Card_ids.Get (i))) ? true : false;
			list.Add (data);
		}

		skelLayout.SetModel (this, list);
	}

	private void SetRewardCell (CollectionViewData res, bool isRefresh = false) {
		List<CollectionRewardCellData> list = new List<CollectionRewardCellData> ();

		foreach(MsgReward data in res.cell.data.collectionInfo.Rewards) {
			CollectionRewardCellData rewardData = new CollectionRewardCellData ();
			rewardData.reward = data;
			rewardData.isRewarded = res.cell.data.collectionInfo.Is_rewarded;
			list.Add (rewardData);
		}

		// The centre line shows only when there are two or more rewards.
		if(list.Count > 1)
			GameObjectEx.SetActiveEx (rewardCenterLine, true);
		else
			GameObjectEx.SetActiveEx (rewardCenterLine, false);


		rewardLayout.SetModel (this, list);
	}

	public void Refresh (CollectionViewData data) {
		res = data;
		SetSkeletonCell (res);
		SetRewardCell (res);

		SetContents ();
	}

	private void OnGetBtn () {
		Net.Instance.GetWikicollectionReward (res.cell.data.collectionInfo.Collection_id, delegate(MsgHeroWikicollectionrewardResponse f) {
			// The flag is stored on the collectionInfo object that the list cell shares, so a
			// later Refresh from that cell sees the claimed state.
			res.cell.data.collectionInfo.Is_rewarded = f.Collection.Is_rewarded;

			if(f.Collection.Is_rewarded) {
				UIButtonEx.SetButtonActive(getBtn, false, true);
				getBtn.SetActiveEx(false);

				GameObjectEx.SetActiveEx(getStamp, true);

				GameObjectEx.SetActiveEx(res.cell.new_mark, false);

				GameObjectEx.SetActiveEx(coverNewmark, false);

				// The reward grid is rebuilt so that every reward cell gets isRewarded set to
				// true.
				SetRewardCell(res);
			}
		});
	}
}

/// <summary>
/// Pairs the popup with the list cell whose data is shown; only the cell is read by CollectionView.
/// </summary>
public class CollectionViewData {
	public HeroCollectionPopup container;
	public CollectionListCell cell;

	public CollectionViewData (HeroCollectionPopup container, CollectionListCell cell) {
		this.container = container;
		this.cell = cell;
	}
}
