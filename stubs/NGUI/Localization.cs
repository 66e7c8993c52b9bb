// Stand-in for NGUI's Localization: the languages named in the header row of the "Localization"
// text asset (a CSV: a key column, then one column a language) and the language chosen, kept in
// PlayerPrefs. Without that asset no language is known.
using System;
using UnityEngine;

public static class Localization
{
	const string PREF_KEY = "Language";

	static bool mLoaded;
	static string[] mLanguages;
	static string mLanguage;

	public static string[] knownLanguages
	{
		get {
			if (!mLoaded) Load();
			return mLanguages;
		}
	}

	/// <summary>The chosen language; before any choice the saved one, else the asset's first.</summary>
	public static string language
	{
		get {
			if (string.IsNullOrEmpty(mLanguage)) {
				string[] known = knownLanguages;
				mLanguage = PlayerPrefs.GetString(PREF_KEY, known != null && known.Length > 0 ? known[0] : null);
			}
			return mLanguage;
		}
		set {
			if (mLanguage == value) return;
			mLanguage = value;
			PlayerPrefs.SetString(PREF_KEY, value);
		}
	}

	static void Load()
	{
		mLoaded = true;
		TextAsset asset = Resources.Load<TextAsset>("Localization");
		if (asset == null) return;
		string header = asset.text.Split('\n')[0].TrimEnd('\r');
		string[] columns = header.Split(',');
		if (columns.Length < 2) return;
		mLanguages = new string[columns.Length - 1];
		Array.Copy(columns, 1, mLanguages, 0, mLanguages.Length);
		for (int i = 0; i < mLanguages.Length; i++) mLanguages[i] = mLanguages[i].Trim();
	}
}
