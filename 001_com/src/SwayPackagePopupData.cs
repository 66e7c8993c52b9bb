/*
 * Turns server message data into a priority-sorted list of popup actions for the current screen,
 * and queues shop product requests grouped by message group. The main constructor walks each
 * message's actions and substitutes the lord's name for "%[nick]". It drops actions outside their
 * time window, actions not aimed at the position in `from`, and messages already seen. Product
 * actions also feed `shelves_request`, which fills `json_req_data`. The resulting
 * `json_action_list` is sorted by descending "priority" with `compare`.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using LitJson;
using com.evlalix.network;

public class SwayPackagePopupData
{
	/// <summary>
	/// Set only by the first constructor; the JSON constructor leaves it null.
	/// </summary>
	public List<MsgPackPopup> popups;
	public List<string> actions;
	/// <summary>
	/// One entry per action (or per matching notify entry of a product) that passes all filters,
	/// sorted by priority once construction ends.
	/// </summary>
	public List<JsonData> json_action_list = new List<JsonData>();
	/// <summary>
	/// Keyed by msg_serial_grp, so products from several messages in one group share one
	/// SwayJsonReq.
	/// </summary>
	public Dictionary<string, SwayJsonReq> json_req_data = new Dictionary<string, SwayJsonReq> ();
	public bool banner_on = false;
	/// <summary>
	/// Position name that every action's "positions" array must contain for the action to be shown.
	/// </summary>
	public string from;

	public SwayPackagePopupData (List<MsgPackPopup> popups, bool banner_on) 
	{
		this.popups = popups;
		this.banner_on = banner_on;
	}

	public SwayPackagePopupData (JsonData swayIam, string msg_serial, string msg_serial_grp, bool banner_on, string from)
	{
	}

	public SwayPackagePopupData (JsonData wholeData, bool banner_on, string from)
	{
		this.banner_on = banner_on;
		this.from = from;

		// data loop
		for(int i = 0; i < wholeData.Count; i++) {
			// Each element of wholeData is one message holding "msg_serial", "msg_serial_grp" and
			// an "actions" array.
			JsonData actions = wholeData[i]["actions"];

			for(int j = 0; j < actions.Count; j++) {
				// The action is serialised, the nick placeholder is replaced in the raw text, and
				// the text is parsed again, so every string field gets the substitution and the
				// result is a separate copy.
				JsonData action = JsonMapper.ToObject(JsonMapper.ToJson(actions[j]).Replace("%[nick]", Net.Instance.GetLord().Name));

				// 날짜 체크
				if (check_time(action, (string)wholeData[i]["msg_serial_grp"])) {

					// product일 때
					if (action["action"].ToString() == "product") {
						// product action시
						if (check_time(action)) {
							// Runs before the seen-serial and group-time checks, so the shop
							// request is queued even when the popup itself is skipped.
							shelves_request(action, (string)wholeData[i]["msg_serial"], (string)wholeData[i]["msg_serial_grp"]);
						}

						// 현재 보이는 데이터는 넘어간다
						if (CheckSerial(wholeData[i])) {
							continue;
						}

						// 노출 여부
						string date_string = (config.ex.GamePrefs.GetString (PrefId.MSG_SERIAL_GROUP_TIME + wholeData [i] ["msg_serial_grp"] + Net.Instance.GetLord ().Name, "None"));
						// A stored group time means this group was shown before. Once that time
						// has passed (seconds < 0), the product is shown again only when "recycle"
						// is present and non-zero.
						if (date_string != "None") {

							DateTime dt = DateTime.Parse (date_string);
							var seconds = (int)(dt.Subtract (DateTime.Now).TotalSeconds);

							if (seconds < 0 && (!action.Keys.Contains ("recycle") || (int)action ["recycle"] == 0)) {
								continue;
							}
						}

						// notify
						if (action.Keys.Contains ("notify")) {
							// Each notify entry that is in its time window and targets this
							// position adds its own copy of the action, so one product can appear
							// several times with different priorities.
							for(int a = 0; a < action["notify"].Count; a++) {
								// notify action
								if (!check_time(action["notify"][a], (string)wholeData[i]["msg_serial_grp"]) || !checkPosition(action["notify"][a]["positions"], from)) {
									continue;
								}

								if (action["notify"][a].Keys.Contains("priority")) {
									JsonData go = JsonMapper.ToObject(JsonMapper.ToJson(actions[j]).Replace("%[nick]", Net.Instance.GetLord().Name));

									go["priority"] = action["notify"][a]["priority"];
									// Records which notify entry produced this copy.
									go["product_action_offset"] = new JsonData(a);
									go["msg_serial"] = wholeData[i]["msg_serial"];
									go["msg_serial_grp"] = wholeData[i]["msg_serial_grp"];
									json_action_list.Add(go);
								}
								else {
									// Without a "priority" key the notify entry gives the copy
									// priority 0.
									JsonData go = JsonMapper.ToObject(JsonMapper.ToJson(actions[j]).Replace("%[nick]", Net.Instance.GetLord().Name));
									go["priority"] = new JsonData(0);
									go["msg_serial"] = wholeData[i]["msg_serial"];
									go["msg_serial_grp"] = wholeData[i]["msg_serial_grp"];
									json_action_list.Add(go);
								}
							}
						}
					}
					// else일 때
					else {
						// priority 가 없을 때 = 노티
						if (!action.Keys.Contains("priority")) {
							// Non-product actions read "positions" from the action itself rather
							// than from notify entries.
							if (!checkPosition(action["positions"], from)) {
								continue;
							}

							// 현재 보이는 데이터는 넘어간다
							if (CheckSerial(wholeData[i])) {
								continue;
							}

							// A missing priority defaults to 0, which sorts after every positive
							// priority.
							action["priority"] = new JsonData(0);
							action["msg_serial"] = wholeData[i]["msg_serial"];
							action["msg_serial_grp"] = wholeData[i]["msg_serial_grp"];
							json_action_list.Add(action);
						}
						else {
							// else action
							if (!checkPosition(action["positions"], from)) {
								continue;
							}

							// 현재 보이는 데이터는 넘어간다
							if (CheckSerial(wholeData[i])) {
								continue;
							}

							action["msg_serial"] = wholeData[i]["msg_serial"];
							action["msg_serial_grp"] = wholeData[i]["msg_serial_grp"];
							json_action_list.Add(action);
						}
					}
				}
			}
		}

		// The sort is not stable, so actions with equal priority can end up in any order.
		json_action_list.Sort(compare);
	}

	/// <summary>
	/// True when the serial is in CityScene.msg_serials_list, or when a NOTICE_DATE entry was
	/// stored for it less than one day ago. Example: stored at 10:00 means the message is skipped
	/// until 10:00 the next day.
	/// </summary>
	public bool CheckSerial(JsonData data)
	{
		return ((CityScene.msg_serials_list.Contains((string)data["msg_serial"]))
			|| (config.ex.GamePrefs.GetString(PrefId.NOTICE_DATE + (string)data["msg_serial"], "None") != "None"
				&& DateTime.Compare(DateTime.Now, DateTime.Parse(config.ex.GamePrefs.GetString(PrefId.NOTICE_DATE + (string)data["msg_serial"], "None")).AddDays(1)) <= 0)) ;
	}

	// 시간 체크
	public bool check_time(JsonData elem, string msg_serial_grp)
	{
		// Times are parsed round-trip (keeping any UTC marker) and converted to local time. The
		// window includes its start and excludes its end.
		var check_date = (DateTime.Compare(DateTime.Parse(elem["start_time"].ToString(), null, DateTimeStyles.RoundtripKind).ToLocalTime(), DateTime.Now) <= 0
			              && DateTime.Compare(DateTime.Parse(elem["end_time"].ToString(), null, DateTimeStyles.RoundtripKind).ToLocalTime(), DateTime.Now) > 0);

		// The key joins the group id and the lord name, so each lord has its own record.
		string date_string = (config.ex.GamePrefs.GetString (PrefId.MSG_SERIAL_GROUP_TIME + msg_serial_grp + Net.Instance.GetLord ().Name, "None"));

		if (date_string == "None") {
			return check_date;
		}
		else {
			DateTime dt = DateTime.Parse (date_string);
			var seconds = (int)(dt.Subtract (DateTime.Now).TotalSeconds);

			// A stored group time still in the future keeps the action valid even after its window
			// has closed.
			check_date = check_date || (seconds > 0);

			return check_date;
		}
	}

	/// <summary>
	/// Same window test without the per-group override; it decides whether a product is queued for
	/// the shop.
	/// </summary>
	public bool check_time(JsonData elem)
	{
		var check_date = (DateTime.Compare(DateTime.Parse(elem["start_time"].ToString(), null, DateTimeStyles.RoundtripKind).ToLocalTime(), DateTime.Now) <= 0
			&& DateTime.Compare(DateTime.Parse(elem["end_time"].ToString(), null, DateTimeStyles.RoundtripKind).ToLocalTime(), DateTime.Now) > 0);

		return check_date;
	}

	/// <summary>
	/// Any missing or mistyped key throws. The catch logs it and drops only this product, and the
	/// constructor carries on.
	/// </summary>
	public void shelves_request(JsonData swayContent, string msg_serial, string msg_serial_grp)
	{
		try
		{
			SwayReq json = new SwayReq();

			json.sku_id = swayContent["sku_id"].ToString();
			json.rebuyable = (int)swayContent["rebuyable"];
			// Exactly two image URLs are read, from "image_url1" and "image_url2".
			json.image_urls = new List<string> (new string [] {swayContent["image_url1"].ToString (), swayContent["image_url2"].ToString ()});
			json.serial = msg_serial;
			json.serial_grp = msg_serial_grp;
			// Unlike check_time, this does not convert to local time before formatting.
			json.end_date_string = DateTime.Parse(swayContent["end_time"].ToString(), null, DateTimeStyles.RoundtripKind).ToString("yyyy-MM-dd HH:mm:ss");
			json.title = (string)swayContent["name"];
			if (swayContent.Keys.Contains("recycle") && !ObjectEx.IsNull(swayContent["recycle"])) {
				json.recycle = (int)swayContent["recycle"];
			} else {
				json.recycle = 0;
			}

			List<string> shelves_types = new List<string>();
			bool check_shelves_types = false;

			// Only "shop" shelves count. If several match, the last one's priority, desc, info and
			// location win, and "shop" is added once per match.
			for(int k = 0; k < swayContent["goods_shelves"].Count; k++) {	
				if(swayContent["goods_shelves"][k]["goods_shelves"].ToString() == "shop" ) {	

					json.priority = (int)swayContent["goods_shelves"][k]["priority"];
					shelves_types.Add("shop");
					json.desc = (string)swayContent["goods_shelves"][k]["info"];
					if(swayContent["goods_shelves"][k].Keys.Contains("info_2")) {
						json.info = (string)swayContent["goods_shelves"][k]["info_2"];
					} else {
						json.info = string.Empty;
					}
					json.location = (string)swayContent["goods_shelves"][k]["display"];

					check_shelves_types = true;
				}
			}

			json.shelves_types = shelves_types;

			if (check_shelves_types) {
				if (json_req_data.ContainsKey (msg_serial_grp)) {
					json_req_data [msg_serial_grp].json.Add (json);
				} else {
					SwayJsonReq req_data = new SwayJsonReq ();
					req_data.json = new List<SwayReq> ();
					req_data.json.Add (json);
					// live_seconds comes from whichever product first creates the group entry;
					// later products in the group only append to its list.
					req_data.live_seconds = (int)swayContent ["live_seconds"];
					json_req_data [msg_serial_grp] = req_data;
				}
			}
		}
		catch(Exception e)
		{
			Debug.LogError(e.Message);
		}
	}

	/// <summary>
	/// Exact string match; an empty positions array always returns false.
	/// </summary>
	public bool checkPosition(JsonData positions, string from)
	{
		for (int i = 0; i < positions.Count; i++) {
			if ((string)positions [i] == from) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Sorts by priority in descending order: a=5, b=2 gives -5+2 = -3, so a comes first.
	/// </summary>
	public int compare(JsonData a, JsonData b)
	{
		return -(int)a["priority"] + (int)b["priority"];
	}

}
