/*
 * Listener contract with one callback for a selected row index and one for model changes.
 */
using UnityEngine;

namespace valvanor.ngui
{
	public interface UIGridEventListener
	{
		void OnRowSelected(int row);
		void OnModelChanged();
	}
}
