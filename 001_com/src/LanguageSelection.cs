using UnityEngine;

/// <summary>
/// Language selection list that auto-populates itself based on the list of known languages.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Awake ()
	{
		mList = GetComponent<UIPopupList>();
		// Filled in Awake, before the change handler is added in Start.
		Refresh();
	}

	void Start ()
	{
		// Added after Refresh has set the initial value, so that first assignment does not write
		// back to Localization.
		EventDelegate.Add(mList.onChange, delegate(){Localization.language = UIPopupList.current.value;});
	}

	public void Refresh ()
	{
		if (mList != null && Localization.knownLanguages != null)
		{
			// Cleared first so that repeated calls do not add the same languages twice.
			mList.Clear();

			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
				mList.items.Add(Localization.knownLanguages[i]);

			mList.value = Localization.language;
		}
	}
}
