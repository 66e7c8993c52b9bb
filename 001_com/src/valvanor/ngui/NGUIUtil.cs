using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>Layout helpers over the grids under an object.</summary>
	public static class NGUIUtil
	{
		/// <summary>Lays out the grids under trans again at the end of the frame.</summary>
		public static void Reposition(Transform trans)
		{
			foreach (UIGridLayout g in trans.GetComponentsInChildren<UIGridLayout>()) {
				g.InvalidateLayout();
			}
		}

		/// <summary>Lays out the grids under trans again now.</summary>
		public static void RepositionNow(Transform trans)
		{
			foreach (UIGridLayout g in trans.GetComponentsInChildren<UIGridLayout>()) {
				g.Reposition();
			}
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
