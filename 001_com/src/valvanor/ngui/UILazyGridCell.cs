using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>
	/// A cell that takes its item first (InitData) and builds what it shows afterwards (InitCell()),
	/// once it is in the hierarchy and active.
	/// </summary>
	public abstract class UILazyGridCell : UIGridCell
	{
		private bool pending;

		protected abstract void InitData(object val);
		protected abstract void InitCell();

		protected override void InitCell(object val)
		{
			InitData(val);
			if (gameObject.activeInHierarchy) {
				pending = false;
				InitCell();
			} else {
				pending = true;
			}
		}

		protected virtual void OnEnable()
		{
			if (pending) {
				pending = false;
				InitCell();
			}
		}
	}
}
