using System;
using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>
	/// One cell of a UIGridLayout. The grid hands it its item with SetCell and the cell shows it in
	/// InitCell. row and column are the item's place in the grid's model.
	/// </summary>
	public abstract class UIGridCell : MonoBehaviour
	{
		public UIToggle toggle;
		public UIWidget bound;
		[NonSerialized] public int row;
		[NonSerialized] public int column;
		[NonSerialized] public object data;

		protected static readonly valvanor.log.Loggerx log = valvanor.log.LogManager.GetLogger(typeof(UIGridCell));

		private object container;
		private UIGridLayout grid;
		private bool selected;

		protected abstract void InitCell(object val);

		internal void SetCell(UIGridLayout grid, object container, int row, int column, object data)
		{
			this.grid = grid;
			this.row = row;
			this.column = column;
			SetCell(container, data);
		}

		/// <summary>Shows the item; container is what GetContainer finds first.</summary>
		public void SetCell(object container, object data)
		{
			this.container = container;
			this.data = data;
			InitCell(data);
		}

		public void SetCell(object data)
		{
			SetCell(container, data);
		}

		public object GetCellData()
		{
			return data;
		}

		public T GetCellData<T>()
		{
			return data is T ? (T)data : default(T);
		}

		/// <summary>Shows the cell's item again (after the item or what it depends on changed).</summary>
		public void Refresh()
		{
			InitCell(data);
		}

		public UIGridLayout GetGrid()
		{
			return grid;
		}

		/// <summary>The container the grid was given, or else the nearest T above the cell.</summary>
		public T GetContainer<T>() where T : class
		{
			T c = container as T;
			if (c == null && grid != null && grid.GetModel() != null) {
				c = grid.GetModel().container as T;
			}
			return c ?? GetComponentInParent<T>();
		}

		public virtual void SetSelected(bool sel)
		{
			selected = sel;
			if (toggle != null) {
				toggle.value = sel;
			}
			if (sel && grid != null) {
				grid.OnCellSelected(this);
			}
		}

		public bool IsSelected()
		{
			return toggle != null ? toggle.value : selected;
		}
	}
}
