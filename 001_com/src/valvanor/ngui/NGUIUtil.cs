using System.Collections.Generic;
using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>Layout helpers over the grids under an object.</summary>
	public static class NGUIUtil
	{
		/// <summary>
		/// Lays out again, at the end of the frame, the grids under trans and the grid holding it (so a
		/// cell that hid itself leaves no gap).
		/// </summary>
		public static void Reposition(Transform trans)
		{
			foreach (UIGridLayout g in Layouts(trans)) {
				g.InvalidateLayout();
			}
		}

		/// <summary>The same, now.</summary>
		public static void RepositionNow(Transform trans)
		{
			foreach (UIGridLayout g in Layouts(trans)) {
				g.Reposition();
			}
		}

		private static List<UIGridLayout> Layouts(Transform trans)
		{
			List<UIGridLayout> list = new List<UIGridLayout>(trans.GetComponentsInChildren<UIGridLayout>());
			for (Transform p = trans.parent; p != null; p = p.parent) {
				UIGridLayout g = p.GetComponent<UIGridLayout>();
				if (g != null) {
					if (!list.Contains(g)) {
						list.Add(g);
					}
					break;
				}
			}
			return list;
		}

		/// <summary>Takes each button's current widget colour as its normal colour.</summary>
		public static void InitDefaultButtonColors(Transform trans)
		{
			foreach (UIButton b in trans.GetComponentsInChildren<UIButton>(true)) {
				UIWidget w = (b.tweenTarget != null ? b.tweenTarget : b.gameObject).GetComponent<UIWidget>();
				if (w != null) {
					b.defaultColor = w.color;
				}
			}
		}
	}
}
