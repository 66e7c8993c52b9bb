/*
 * Shows purchasable item packages one at a time from a queue, and holds the static checks that
 * decide which packages to open. GetContents queues the seed's popups and, when ProductCode has no
 * data, requests product info before continuing. PostOpen shows the first package. The close and
 * check-box buttons advance the queue, and the popup closes when it runs out.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using com.evlalix.network;
using API;
using TTypes;

public class PackagePopup : PopupBase {
	public const string PACKAGE_URL = "${CDN}/res/download/package/{0}.asset";
	public UILabel title;

	public GameObject check_box_bar;
	public GameObject check_box;
	public UIButton btnCheck;

	public valvanor.ngui.UIGridLayout package_grid;
	public PackageCell cellPackage;
	public GameObject gridPackage;
	public valvanor.ngui.TexLoader packageBg;

	Queue<MsgPackPopup> packs;
	ProductCode product_data;
	/// <summary>
	/// Package currently on screen; it keys both the hide-for-today setting and OnReset's match.
	/// </summary>
	MsgPackPopup popup;
	PackagePopupData data;

	protected override void Init(UIWindow window)
	{
		// The close button goes through DequeuePack, which shows the next queued package or closes
		// when none is left.
		window.AddCallback (CLOSE, DequeuePack);

		btnCheck.SetCallback (OnCheckBox);

		RegisterEvent("package_popups", OnReset);
	}

	protected override void PreOpen()
	{
		// Cleared so the first DequeuePack saves no hide date and OnReset matches nothing until a
		// package is shown.
		popup = null;
	}

	protected override void PreClose()
	{

	}

	protected override void PostOpen()
	{
		DequeuePack();
	}

	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	protected override void SetContentsLazy()
	{
	}

	protected override void GetContents(object seed, Action callback)
	{
		data = seed as PackagePopupData;

		check_box_bar.SetActiveEx (data.banner_on);

		cellPackage.gameObject.SetActive (false);
		gridPackage.SetActiveEx (false);
	
		//배경
		packageBg.Clear();
		packs = new Queue<MsgPackPopup>(data.popups);

		product_data = new ProductCode ();

		// Product info is fetched only when ProductCode holds none, and the callback then runs
		// once the request completes. Only product ids for the market this client reports are
		// collected.
		if (!product_data.IsData()) {
			var product_ids = new List<string> ();

			foreach (MsgPackPopup item in data.popups) {
				foreach (MsgPackPopupItem pack_item in item.Items) {
					if(pack_item.Cash_item != null){
						foreach (MsgMarketInfo item2 in pack_item.Cash_item.Market_infos) {
							if (QUARIZAEx.GetMarketId () == item2.Market_id)
								product_ids.Add (item2.Product_id);
						}
					}
				}
			}

			product_data.GetProduct(product_ids, ()=>{
				callback ();
			});

		} else {
			callback ();
		}



	}

	void OnReset(object seed)
	{
		var newDatas = seed as List<MsgPackPopup>;

		foreach (MsgPackPopup item in newDatas) {
			// Only the package currently shown is refreshed from the event data; other entries are
			// ignored.
			if (popup != null && item.Id == popup.Id) {
				_SetGrid (item);
				popup = item;
				break;
			}
		}
	}
	
	protected override void SetContents()
	{
	}


	void DequeuePack()
	{
		// With the banner on and the box ticked, today's date is saved under the package id. The
		// list-based Open then skips that package for the rest of the day unless isOpen is set.
		if (popup != null && data.banner_on && check_box.activeSelf) {
			var key = PrefId.NOTICE_DATE + popup.Id;
			var save_date = System.DateTime.Now.ToShortDateString();

			config.ex.GamePrefs.SetString(key, save_date);
		}

		if (packs.NotEmpty()) {
			var pop = packs.Dequeue();
			SetGrid(pop);
			popup = pop;
		} else {
			Close ();
		}
	}

	void OnCheckBox()
	{
		// Toggles the box and moves straight on, so a fresh tick is saved for the package just
		// shown.
		if (check_box.activeSelf) {
			check_box.SetActiveEx (false);
		} else {
			check_box.SetActiveEx (true);
		}

		DequeuePack ();
	}

	void SetGrid(MsgPackPopup inData)
	{

		// Uses the first item's background, so Items must hold at least one entry.
		MsgPackPopupItem popup_item = inData.Items[0];

		if (popup_item.Image_background != null)
			packageBg.Load(null, PACKAGE_URL, popup_item.Image_background.ToLower());	// 배경 이미지

		// A single item goes in the standalone cell with index 0. More than one go in the grid,
		// numbered from 1 by _SetGrid.
		if (inData.Items.GetCount () == 1) {
			cellPackage.gameObject.SetActive (true);
			gridPackage.SetActiveEx (false);
			
			cellPackage.SetCell(this, new MsgPackPopupItemData(popup_item, 0));

		} else {
			cellPackage.gameObject.SetActive (false);
			gridPackage.SetActiveEx (true);

			_SetGrid (inData);

		}

		check_box.SetActiveEx (false);
	}

	void _SetGrid(MsgPackPopup inData)
	{

		List<MsgPackPopupItemData> item_list = new List<MsgPackPopupItemData> ();

		int count = 1;

		foreach (MsgPackPopupItem item in inData.Items) {
			item_list.Add (new MsgPackPopupItemData (item, count++));
		}

		if (inData.Items.Count > 0) {
			title.SetText (inData.Name);

			package_grid.SetModel (this, item_list);

		}
	}

	internal ProductCode GetCode()
	{
		return product_data;
	}


	/// <summary>
	/// Keeps packages that have a Condition and at least one buyable item. That is a DAILY cash
	/// item with no daily time left, or a pack item bought fewer times than its limit, e.g. 2 of 3.
	/// Without isOpen, packages hidden today are skipped, and banner_on is the inverse of isOpen.
	/// </summary>
	public static void Open(List<MsgPackPopup> data, bool isOpen = false, Action<PackagePopup> callback = null)
	{
		List<MsgPackPopup> open_data = new List<MsgPackPopup> ();

		foreach (var item in data) {
			
			bool ex_buy = false;

			if (item.Condition != null) {
				foreach (var real_item in item.Items) {

					if(real_item.Cash_item != null && real_item.Cash_item.Type.Contains("DAILY"))
					{
						if (real_item.Cash_item.Daily_expires_left == 0) {
							ex_buy = true;
							break;
						}
					}
					else if (real_item.Pack_item.Buy_count < real_item.Pack_item.Buy_limit) 
					{
						ex_buy = true;
						break;
					}

				}

				if (!isOpen) {
					if (config.ex.GamePrefs.GetString (PrefId.NOTICE_DATE + item.Id, string.Empty) == DateTime.Now.ToShortDateString ()) 
						continue;
				}

				if (ex_buy)
					open_data.Add (item);
			}


		}
		if (open_data.Count > 0)
			PopupManager.Open<PackagePopup>(new PackagePopupData(open_data, !isOpen), callback);

	}

	public static void Open(MsgPackPopup popup, Action<PackagePopup> callback = null)
	{
		PopupManager.Open<PackagePopup>(new PackagePopupData(new List<MsgPackPopup> { popup }, false), callback);
	}


	public static void OpenAll(List<MsgPackPopup> popups, Action<PackagePopup> callback = null)
	{
		PopupManager.Open<PackagePopup>(new PackagePopupData(popups, false), callback);
	}



	//시간 제한 패키지
	public static void OpenTime(MsgPackPopup popup, Action<PackagePopup> callback = null)
	{
		// Opens only when some pack item is still below its buy limit. Cool_time is rewritten
		// through LocalTime.TimeLeftToLocalTime after the open is requested.
		bool ex_buy = false;

		var packs = new List<MsgPackPopup>();

		foreach (var item in popup.Items) 
		{
			if (item.Pack_item.Buy_count < item.Pack_item.Buy_limit) 
			{
				ex_buy = true;
				break;
			}
		}
		
		if (ex_buy) 
		{
			packs.Add(popup);
			PopupManager.Open<PackagePopup>(new PackagePopupData(packs, false), callback);
			popup.Cool_time = LocalTime.TimeLeftToLocalTime(popup.Cool_time);
		}
	}

	/// <summary>
	/// Passes the first package whose cool time has run out and whose Condition matches the scene
	/// to OpenTime, then stops looking: CITY for "city", ADVENTURE for "explore_map".
	/// </summary>
	public static void CheckPackagePopupScene(string sceneId)
	{
		if (com.evlalix.network.Net.Instance == null) return;

		List<MsgPackPopup> packages = com.evlalix.network.Net.Instance.GetPackage ();

		if (packages != null) {
			foreach (var item in packages) {
				var time_data = LocalTime.GetTimeLeftInSec (item.Cool_time);

				if (time_data <= 0) {

					if (sceneId == "city" && item.Condition == "CITY") {
						PackagePopup.OpenTime (item);
						break;
					}
					else if (sceneId == "explore_map" && item.Condition == "ADVENTURE") {
						PackagePopup.OpenTime (item);
						break;
					}

				}
			}
		}

	}

	/// <summary>
	/// Same check for popups, where only ShopPopup matches, with packages whose Condition is SHOP.
	/// </summary>
	public static void CheckPackagePopup(Type popup_id)
	{
		List<MsgPackPopup> packages = com.evlalix.network.Net.Instance.GetPackage ();

		if (packages != null) {
			foreach (var item in packages) {
				var time_data = LocalTime.GetTimeLeftInSec (item.Cool_time);

				if (time_data <= 0) {

					if (popup_id == typeof(ShopPopup) && item.Condition == "SHOP") {
						PackagePopup.OpenTime (item);
						break;
					}
				}
			}
		}
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}

	public override PopupLayer GetLayer()
	{
		return PopupLayer.PRIORITY2;
	}
}
