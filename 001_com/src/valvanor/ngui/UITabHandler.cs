using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>
	/// The tabs of a popup (or of a tab): one is open at a time. A click on a tab's button opens it,
	/// after the tab-move callback (if set) lets it; the tab-changed callbacks hear each switch.
	/// </summary>
	public class UITabHandler : MonoBehaviour
	{
		/// <summary>The tabs, in order; the UITabs under this object when left empty.</summary>
		public List<UITab> tabs = new List<UITab>();
		public int defaultTab;
		[NonSerialized] public bool initialized;

		private int active = -1;
		/// <summary>The tab the next Open opens; -1 until chosen (a popup's Init may choose before the tabs' Init).</summary>
		private int next = -1;
		private bool early;
		private object seed;
		private Action<UITab, Action> moveCallback;
		private readonly List<Action<UITab>> changedCallbacks = new List<Action<UITab>>();

		/// <summary>Finds and initialises the tabs; container is what their GetContainer finds first.</summary>
		public void Init(object container)
		{
			foreach (UITab t in Found()) {
				UITab tab = t;
				tab.InitTab(this, container);
				if (tab.tabButton != null) {
					tab.tabButton.SetCallback(() => OnClickTab(tab));
				}
				tab.gameObject.SetActive(false);
			}
			if (next < 0) {
				next = defaultTab;
			}
			initialized = true;
		}

		/// <summary>Opens the tab chosen last (SetActiveTab before the open, or the default).</summary>
		public void Open()
		{
			Open(null);
		}

		public void Open(object seed)
		{
			this.seed = seed;
			int index = next;
			// A tab that its popup asked for while opening (GetActiveTab) is open already, as the popup left it.
			if (early && active == index) {
				early = false;
				return;
			}
			early = false;
			active = -1;
			Switch(index);
		}

		/// <summary>Closes the open tab; the next Open opens the default tab.</summary>
		public void CloseAndResetTab()
		{
			Close();
			next = defaultTab;
		}

		public void Close()
		{
			UITab tab = Active();
			active = -1;
			early = false;
			if (tab != null) {
				tab.Close();
			}
		}

		public void SetActiveTab(int index)
		{
			next = index;
			if (active >= 0) {
				Switch(index);
			}
		}

		/// <summary>The same by the tab's object name (case ignored); an unknown name changes nothing.</summary>
		public void SetActiveTab(string name)
		{
			if (tabs == null || tabs.Count == 0) {
				tabs = GetComponentsInChildren<UITab>(true).ToList();
			}
			int index = tabs.FindIndex(t => t != null && string.Equals(t.name, name, StringComparison.OrdinalIgnoreCase));
			if (index >= 0) {
				SetActiveTab(index);
			}
		}

		public void SetTabMoveCallback(Action<UITab, Action> callback)
		{
			moveCallback = callback;
		}

		public void AddCallback(Action<UITab> callback)
		{
			changedCallbacks.Add(callback);
		}

		public void RemoveCallback(Action<UITab> callback)
		{
			changedCallbacks.Remove(callback);
		}

		public void OnClickTab(UITab tab)
		{
			int index = tabs.IndexOf(tab);
			if (index < 0 || index == active) {
				return;
			}
			if (moveCallback != null) {
				moveCallback(tab, () => SetActiveTab(index));
			} else {
				SetActiveTab(index);
			}
		}

		private void Switch(int index)
		{
			if (index < 0 || index >= tabs.Count || index == active) {
				return;
			}
			UITab old = Active();
			if (old != null) {
				old.Close();
			}
			active = index;
			next = index;
			UITab tab = tabs[index];
			tab.Open(seed);
			foreach (Action<UITab> c in changedCallbacks.ToArray()) {
				c(tab);
			}
		}

		/// <summary>The open tab; asked for while its popup opens, before the tabs open (the popup's SetContents), the tab chosen, opened now.</summary>
		public UITab GetActiveTab()
		{
			if (active < 0 && initialized && gameObject.activeInHierarchy) {
				Switch(next);
				early = active >= 0;
			}
			return Active();
		}

		UITab Active()
		{
			return active >= 0 && active < tabs.Count ? tabs[active] : null;
		}

		public int GetActiveIndex()
		{
			return active;
		}

		/// <summary>The tabs, found under this object when left empty; a popup's Init (ResearchPopup) reaches them before they are initialised.</summary>
		List<UITab> Found()
		{
			if (tabs == null || tabs.Count == 0) {
				tabs = GetComponentsInChildren<UITab>(true).ToList();
			}
			return tabs;
		}

		public UITab GetTab(int index)
		{
			return index >= 0 && index < Found().Count ? tabs[index] : null;
		}

		public T GetTab<T>() where T : UITab
		{
			return Found().OfType<T>().FirstOrDefault();
		}
	}
}
