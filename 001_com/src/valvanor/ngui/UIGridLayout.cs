using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>
	/// Lays out one cell per item of a UIGridModel: rows of the model's columns, each cell a copy of
	/// cellPrefab at cellSize + padding steps, growing down (or right when horizontal). Cells are
	/// reused between models; emptyObj is shown while there is nothing to show.
	/// </summary>
	public class UIGridLayout : MonoBehaviour, UIGridEventListener
	{
		public GameObject cellPrefab;
		public Vector2 cellSize = new Vector2(100f, 100f);
		public Vector2 padding = Vector2.zero;
		public bool horizontal;
		/// <summary>Cells a line (a row, or a column when horizontal) of the models the grid makes itself.</summary>
		public int maxPerLine = 1;
		public GameObject emptyObj;
		public bool propagateReposition = true;
		/// <summary>The cells in use, in model order.</summary>
		[NonSerialized] public Transform[] components = new Transform[0];

		private UIGridModel model;
		private readonly List<Transform> pool = new List<Transform>();
		private bool layoutInvalid;

		public UIGridModel GetModel()
		{
			return model;
		}

		public bool IsHorizontal()
		{
			return horizontal;
		}

		public void SetModel(object container, IEnumerable data)
		{
			SetModel(new UIGridModel(container, data, horizontal, maxPerLine));
		}

		public void SetModel(object container, IEnumerable data, bool horizontal)
		{
			this.horizontal = horizontal;
			SetModel(new UIGridModel(container, data, horizontal, maxPerLine));
		}

		public void SetModel(UIGridModel model)
		{
			if (this.model != null) {
				this.model.RemoveListener(this);
			}
			this.model = model;
			if (model != null) {
				model.AddListener(this);
			}
			// A new model's items start unselected: the reused cells drop the earlier model's selection.
			foreach (UIGridCell cell in Cells().Where(c => c.IsSelected()).ToList()) {
				cell.SetSelected(false);
			}
			RefreshContents();
		}

		public void SetModel<T>(object container, IEnumerable<T> data)
		{
			SetModel(container, (IEnumerable)data);
		}

		public void SetContents<T>(object container, IEnumerable<T> data)
		{
			SetModel(container, data);
		}

		/// <summary>A model of count empty items, for grids of plain icons (stars, points).</summary>
		public void SetDummyModel(int count)
		{
			SetModel(this, new object[Math.Max(0, count)]);
		}

		/// <summary>Shows the model again: one cell per item, each given its item.</summary>
		public void RefreshContents()
		{
			int count = model != null ? model.Count : 0;
			while (pool.Count < count) {
				pool.Add(NewCell());
			}
			for (int i = 0; i < pool.Count; i++) {
				pool[i].gameObject.SetActive(i < count);
			}
			components = pool.Take(count).ToArray();
			if (emptyObj != null) {
				emptyObj.SetActive(count == 0);
			}
			int columns = model != null ? model.columns : 1;
			for (int i = 0; i < count; i++) {
				UIGridCell cell = components[i].GetComponent<UIGridCell>();
				if (cell != null) {
					cell.SetCell(this, model.container, i / columns, i % columns, model.GetValue(i));
				}
			}
			Reposition();
		}

		private Transform NewCell()
		{
			GameObject go = cellPrefab != null ? (GameObject)Instantiate(cellPrefab) : new GameObject("cell");
			go.transform.SetParent(transform, false);
			go.SetActive(true);
			return go.transform;
		}

		/// <summary>Shows no cells; the grid keeps an empty model (callers sort it after clearing), unlike SetModel(null).</summary>
		public void Clear()
		{
			SetModel(null, new object[0]);
		}

		public void InvalidateLayout()
		{
			layoutInvalid = true;
		}

		void LateUpdate()
		{
			if (layoutInvalid) {
				Reposition();
			}
		}

		/// <summary>Puts every cell at its row and column; a cell hidden since takes no place.</summary>
		public void Reposition()
		{
			layoutInvalid = false;
			int columns = GetColumnCount();
			int i = 0;
			foreach (Transform cell in components) {
				if (!cell.gameObject.activeSelf) {
					continue;
				}
				int r = i / columns, c = i % columns;
				i++;
				float along = r * (cellSize.y + padding.y), across = c * (cellSize.x + padding.x);
				cell.localPosition = horizontal
					? new Vector3(r * (cellSize.x + padding.x), -c * (cellSize.y + padding.y), 0f)
					: new Vector3(across, -along, 0f);
			}
			if (propagateReposition) {
				UIScrollView sv = GetComponentInParent<UIScrollView>();
				if (sv != null) {
					sv.UpdateScrollbars(true);
				}
			}
		}

		/// <summary>Scrolls the scroll view the grid is in back to its start.</summary>
		public void ResetPosition()
		{
			UIScrollView sv = GetComponentInParent<UIScrollView>();
			if (sv != null) {
				sv.ResetPosition();
			}
		}

		/// <summary>Cells a row (a column when horizontal), as the model lays them.</summary>
		public int GetColumnCount()
		{
			return model != null ? model.columns : 1;
		}

		public int GetRowCount()
		{
			return model != null ? model.GetRowCount() : 0;
		}

		/// <summary>Lines of cells on screen: rows, or columns of rows when horizontal.</summary>
		public int GetLineCount()
		{
			return GetRowCount();
		}

		public int GetContentsRowCount()
		{
			return model != null ? model.Count : 0;
		}

		public int GetIndex(Transform cell)
		{
			return Array.IndexOf(components, cell);
		}

		public Transform GetCell(int row, int col)
		{
			int columns = model != null ? model.columns : 1;
			int i = row * columns + col;
			return i >= 0 && i < components.Length ? components[i] : null;
		}

		public T GetCellComponent<T>(int row, int col)
		{
			Transform t = GetCell(row, col);
			return t != null ? t.GetComponent<T>() : default(T);
		}

		public void ForEach<T>(Action<T> action)
		{
			ForEach(action, true);
		}

		/// <summary>Calls action with the T of each cell in use; without includeInactive, of the shown ones only.</summary>
		public void ForEach<T>(Action<T> action, bool includeInactive)
		{
			ForEach<T>(c => {
				action(c);
				return true;
			}, includeInactive);
		}

		/// <summary>The same, stopping at the first cell for which action gives false.</summary>
		public void ForEach<T>(Func<T, bool> action)
		{
			ForEach(action, true);
		}

		public void ForEach<T>(Func<T, bool> action, bool includeInactive)
		{
			foreach (Transform t in components.ToArray()) {
				if (!includeInactive && !t.gameObject.activeSelf) {
					continue;
				}
				T c = t.GetComponent<T>();
				if (c != null && !action(c)) {
					return;
				}
			}
		}

		/// <summary>How many cells in use have a T that the test passes.</summary>
		public int GetCount<T>(Func<T, bool> test)
		{
			int count = 0;
			ForEach<T>(c => {
				if (test(c)) {
					count++;
				}
			});
			return count;
		}

		private IEnumerable<UIGridCell> Cells()
		{
			return components.Select(t => t.GetComponent<UIGridCell>()).Where(c => c != null);
		}

		public List<T> GetSelectedCellList<T>() where T : UIGridCell
		{
			return Cells().Where(c => c.IsSelected()).OfType<T>().ToList();
		}

		public T GetSelectedCell<T>() where T : UIGridCell
		{
			return GetSelectedCellList<T>().FirstOrDefault();
		}

		public List<T> GetSelectedDataList<T>()
		{
			return Cells().Where(c => c.IsSelected()).Select(c => c.data).OfType<T>().ToList();
		}

		public T GetSelectedData<T>()
		{
			return GetSelectedDataList<T>().FirstOrDefault();
		}

		public List<T> FilterCellData<T>(Predicate<T> match)
		{
			return model == null ? new List<T>() : model.GetItems().OfType<T>().Where(d => match(d)).ToList();
		}

		/// <summary>Selects the cell at index and no other.</summary>
		public void SelectCell(int index)
		{
			List<UIGridCell> cells = Cells().ToList();
			for (int i = 0; i < cells.Count; i++) {
				cells[i].SetSelected(i == index);
			}
		}

		/// <summary>Selects the cell showing the item and no other.</summary>
		public void SelectCell(object item)
		{
			SelectOne<object>(d => Equals(d, item));
		}

		/// <summary>Selects the first cell whose item matches and no other.</summary>
		public void SelectCell<T>(Predicate<T> match)
		{
			SelectOne(match);
		}

		/// <summary>Selects the first cell whose item matches and no other; gives that item (default when none matches).</summary>
		public T SelectOne<T>(Predicate<T> match)
		{
			List<UIGridCell> cells = Cells().ToList();
			int found = cells.FindIndex(c => c.data is T && match((T)c.data));
			SelectCell(found);
			return found >= 0 ? (T)cells[found].data : default(T);
		}

		internal void OnCellSelected(UIGridCell cell)
		{
			if (model != null) {
				model.Selected(cell.row);
			}
			UIGridEventListener l = model != null ? model.container as UIGridEventListener : null;
			if (l != null && l != this) {
				l.OnRowSelected(cell.row);
			}
		}

		public void OnRowSelected(int row)
		{
		}

		public void OnModelChanged()
		{
			RefreshContents();
		}
	}
}
