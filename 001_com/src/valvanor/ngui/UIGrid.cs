/*
 * Declares a two-state loader status enum and a single-callback animation-end listener interface.
 */
using UnityEngine;
namespace valvanor.ngui
{
	internal enum TexLoaderStatus {
		Idle,
		Download,
	}
	public interface UIAnimEventListener
	{
		void OnAnimEnd();
	}
}
