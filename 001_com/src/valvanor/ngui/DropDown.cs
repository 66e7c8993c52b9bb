using System;
using System.Collections.Generic;
using UnityEngine;
using config.ex;

namespace valvanor.ngui
{
	/// <summary>
	/// A button showing the selected entry; a click opens the list of entries (a grid of
	/// DropDownCells), and picking one selects it, closes the list and calls back. With a prefs key
	/// the selection is kept across runs.
	/// </summary>
	public class DropDown : MonoBehaviour
	{
		public UILabel label;
		public UIButton button;
		public UIGridLayout grid;
		/// <summary>The list shown while open; the grid's object when unset.</summary>
		public GameObject list;

		private object prefKey;
		private IList<DropDownCellData> items;
		private Action<DropDownCellData> callback;
		private DropDownCellData selected;
		private bool initialized;

		public bool IsInitialized()
		{
			return initialized;
		}

		public void Init(IList<DropDownCellData> items, Action<DropDownCellData> callback)
		{
			Init(null, items, 0, callback);
		}

		public void Init(object prefKey, IList<DropDownCellData> items, Action<DropDownCellData> callback)
		{
			Init(prefKey, items, prefKey != null ? GamePrefs.GetInt(prefKey, 0) : 0, callback);
		}

		public void Init(object prefKey, int selectedIndex, IList<DropDownCellData> items, Action<DropDownCellData> callback)
		{
			Init(prefKey, items, selectedIndex, callback);
		}

		/// <summary>Sets the entries and the selected one; nothing is called back yet (see Sort).</summary>
		public void Init(object prefKey, IList<DropDownCellData> items, int selectedIndex, Action<DropDownCellData> callback)
		{
			this.prefKey = prefKey;
			this.items = items ?? new List<DropDownCellData>();
			this.callback = callback;
			initialized = true;
			if (button != null) {
				button.SetCallback(Toggle);
			}
			Show(this.items.Count > 0 ? this.items[Mathf.Clamp(selectedIndex, 0, this.items.Count - 1)] : null);
			ShowList(false);
		}

		/// <summary>Init on the first call; later calls only change the callback.</summary>
		public void InitSafe(IList<DropDownCellData> items, Action<DropDownCellData> callback)
		{
			if (initialized) {
				this.callback = callback;
			} else {
				Init(items, callback);
			}
		}

		public DropDownCellData GetSelected()
		{
			return selected;
		}

		/// <summary>Selects the entry and calls back, as a pick does (MailReportTab reselects so on a refresh).</summary>
		public void Select(DropDownCellData data)
		{
			Show(data);
			Sort();
		}

		/// <summary>Shows the entry as the selected one, without calling back.</summary>
		void Show(DropDownCellData data)
		{
			selected = data;
			label.SetText(data != null ? data.title : string.Empty);
		}

		/// <summary>Calls back with the selected entry.</summary>
		public void Sort()
		{
			if (callback != null && selected != null) {
				callback(selected);
			}
		}

		/// <summary>An entry of the open list was picked.</summary>
		public void OnSelectItem(DropDownCellData data)
		{
			Show(data);
			if (prefKey != null && items != null) {
				GamePrefs.SetInt(prefKey, items.IndexOf(data));
			}
			ShowList(false);
			Sort();
		}

		private void Toggle()
		{
			GameObject obj = ListObject();
			ShowList(obj == null || !obj.activeSelf);
		}

		private GameObject ListObject()
		{
			return list != null ? list : grid != null ? grid.gameObject : null;
		}

		private void ShowList(bool show)
		{
			GameObject obj = ListObject();
			if (obj != null) {
				obj.SetActive(show);
			}
			if (show && grid != null) {
				grid.SetModel(this, items);
			}
		}
	}
}
