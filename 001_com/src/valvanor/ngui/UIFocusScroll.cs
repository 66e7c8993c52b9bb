using System;
using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>
	/// Scrolls a scroll view so that a cell of its grid stands in the middle, and tells the callback
	/// which cell that is. restrictObj marks the place the focused cell is brought to.
	/// </summary>
	public class UIFocusScroll : MonoBehaviour
	{
		public GameObject restrictObj;

		private UIScrollView scroll;
		private UIGridLayout grid;
		private Action<Transform> callback;
		private Transform current;

		public void InitFocusing(UIScrollView scroll, UIGridLayout grid, Action<Transform> callback)
		{
			this.scroll = scroll;
			this.grid = grid;
			this.callback = callback;
		}

		/// <summary>Focuses the cell focused last, or the grid's first cell.</summary>
		public void FocusTarget()
		{
			Transform t = current;
			if (t == null && grid != null && grid.components.Length > 0) {
				t = grid.components[0];
			}
			FocusTarget(t);
		}

		public void FocusTarget(Transform target)
		{
			if (target == null || scroll == null) {
				return;
			}
			current = target;
			Vector3 goal = restrictObj != null ? restrictObj.transform.position : scroll.transform.position;
			Vector3 delta = goal - target.position;
			scroll.MoveAbsolute(new Vector3(scroll.canMoveHorizontally ? delta.x : 0f, scroll.canMoveVertically ? delta.y : 0f, 0f));
			if (callback != null) {
				callback(target);
			}
		}
	}
}
