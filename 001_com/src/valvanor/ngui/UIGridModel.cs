using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace valvanor.ngui
{
	/// <summary>
	/// The data of a grid: its items in rows of a fixed number of columns, with a sorter and a filter
	/// that apply to all items. A change tells the listeners (the grid showing it).
	/// </summary>
	public class UIGridModel
	{
		public readonly object container;
		public readonly bool horizontal;
		public readonly int columns;

		private readonly List<object> source;
		private List<object> items;
		private IComparer sorter;
		private IComparer[] nextSorters;
		private Predicate<object> filter;
		private readonly List<UIGridEventListener> listeners = new List<UIGridEventListener>();

		public UIGridModel() : this(null, new object[0])
		{
		}

		public UIGridModel(object container, IEnumerable data, bool horizontal = false, int columns = 1)
		{
			this.container = container;
			this.horizontal = horizontal;
			this.columns = Math.Max(1, columns);
			source = data != null ? data.Cast<object>().ToList() : new List<object>();
			Apply();
		}

		public int Count {
			get { return items.Count; }
		}

		public void AddListener(UIGridEventListener l)
		{
			if (!listeners.Contains(l)) {
				listeners.Add(l);
			}
		}

		public void RemoveListener(UIGridEventListener l)
		{
			listeners.Remove(l);
		}

		public int GetRowCount()
		{
			return (items.Count + columns - 1) / columns;
		}

		public int GetColumnCount(int row)
		{
			return Math.Max(0, Math.Min(columns, items.Count - row * columns));
		}

		public object GetValue(int row, int col)
		{
			int i = row * columns + col;
			return col >= 0 && col < columns && i >= 0 && i < items.Count ? items[i] : null;
		}

		public object GetValue(int index)
		{
			return index >= 0 && index < items.Count ? items[index] : null;
		}

		public int IndexOf(object value)
		{
			return items.IndexOf(value);
		}

		public IList<object> GetItems()
		{
			return items.AsReadOnly();
		}

		/// <summary>Calls action(row, column, item) for every item, in order.</summary>
		public void ForEach(Action<int, int, object> action)
		{
			ForEach((r, c, item) => {
				action(r, c, item);
				return true;
			});
		}

		/// <summary>The same, stopping at the first item for which action gives false.</summary>
		public void ForEach(Func<int, int, object, bool> action)
		{
			object[] all = items.ToArray();
			for (int i = 0; i < all.Length; i++) {
				if (!action(i / columns, i % columns, all[i])) {
					return;
				}
			}
		}

		/// <summary>Sorts all items by sorter, ties by the next sorters in turn (stable otherwise).</summary>
		public void SetGlobalSorter(IComparer sorter, params IComparer[] next)
		{
			this.sorter = sorter;
			this.nextSorters = next ?? new IComparer[0];
			Apply();
			Changed();
		}

		/// <summary>Shows only the items the filter keeps; null keeps all.</summary>
		public void SetGlobalFilter(Predicate<object> filter)
		{
			this.filter = filter;
			Apply();
			Changed();
		}

		private void Apply()
		{
			IEnumerable<object> e = filter != null ? source.Where(o => filter(o)) : source;
			if (sorter != null) {
				IComparer first = sorter;
				IComparer[] next = nextSorters;
				e = e.OrderBy(o => o, Comparer<object>.Create((a, b) => {
					int c = first.Compare(a, b);
					for (int i = 0; c == 0 && i < next.Length; i++) {
						if (next[i] != null) {
							c = next[i].Compare(a, b);
						}
					}
					return c;
				}));
			}
			items = e.ToList();
		}

		private void Changed()
		{
			foreach (UIGridEventListener l in listeners.ToArray()) {
				l.OnModelChanged();
			}
		}

		internal void Selected(int row)
		{
			foreach (UIGridEventListener l in listeners.ToArray()) {
				l.OnRowSelected(row);
			}
		}
	}
}
