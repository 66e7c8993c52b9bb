/*
 * Language picker popup plus static helpers that resolve the active language. SetContents fills
 * the grid with ChannelTable rows that pass IsValidLanguage and preselects the row matching
 * GetLanguage. OK runs TranslateText, which acts only when the selection differs from the current
 * language. The static lang array caches the allowed-language list from QUARIZA client info and is
 * shared by IsValidLanguage and GetLanguage. The three mapping methods all start from GetLanguage
 * and return a fallback for unlisted languages.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow), typeof(UIToggle))]
public class LanguagePopup : PopupBase
{
	public const string OK_BUTTON = "ok_btn";
	public UIGridLayout iconGrid;
	/// <summary>
	/// Filled lazily by IsValidLanguage and overwritten by GetLanguage. Once it is non-null,
	/// IsValidLanguage never reads client info again.
	/// </summary>
	static string[] lang;

	protected override void PreOpen()
	{
	}

	protected override void PreClose()
	{

	}

	protected override void PostOpen()
	{
	}

	protected override void SetContentsLazy()
	{
    }

    protected override void GetContents(System.Object seed, Action callback)
	{
		callback();
	}

	protected override void SetContents()
	{
		// ChannelTable
		List<ChannelInfo> models = Singleton<ChannelTable>.Instance.Rows;
		iconGrid.SetModel(this, models.FindAll(l=>IsValidLanguage(l)));
		var lang = GetLanguage();
		// Preselects the cell whose lang equals the resolved current language, which may come from
		// the stored pref.
		iconGrid.SelectCell<ChannelInfo>(l=>l.lang == lang);
    }

	protected override void PostClose()
	{
	}

	void TranslateText()
	{
		ChannelInfo info = iconGrid.GetSelectedData<ChannelInfo>();
		// Picking the language already in use does nothing, and the popup stays open.
		if (info.lang != GetLanguage())
		{
			// The new language is set on Message and saved to the LANG pref before every popup is
			// closed and the Initializer singleton disposed.
			Message.SetLanguage(info.lang);
            config.ex.GamePrefs.SetEnum(PrefId.LANG, info.lang);
            bool full = true;
            if(full)
            {
                PopupManager.CloseAll();
                SingletonBehaviour<Initializer>.Instance.Dispose();
            }
            else
            {
                EventComponent.SendEvent("language.changed", info.lang);
                foreach (var label in UnityEngine.Object.FindObjectsOfType<UILabel>())
                {
                    label.Translate();
                }
            }
		}
	}

	protected override void Init(UIWindow window)
	{
		window.AddCallback(CLOSE, Close);
		window.AddCallback(OK_BUTTON, TranslateText);
	}

	public static void Open(Action<LanguagePopup> callback=null)
	{
		PopupManager.Open<LanguagePopup> (callback:callback);
	}

	/// <summary>
	/// The list loads on the first call where ClientInfo exists, split on commas and spaces with
	/// empties dropped: "English, Korean" gives ["English","Korean"]. An empty or not-yet-loaded
	/// list accepts every language. Otherwise langId.ToString() must match an entry exactly, so
	/// SystemLanguage.Korean matches "Korean".
	/// </summary>
	public static bool IsValidLanguage(object langId)
	{
		if (lang == null && QUARIZA.Core.ClientInfo != null)
		{
			string langStr = QUARIZA.Core.ClientInfo["languages"];
			if (StringEx.IsEmpty(langStr))
			{
				lang = new string[0];
			}
			else
			{
				lang = langStr.Split(new char[]{',', ' '}, StringSplitOptions.RemoveEmptyEntries);
			}
		}
		if (ArrayEx.IsEmpty(lang))
		{
			return true;
		}
		string l = langId.ToString();
		foreach (var k in lang)
		{
			if (k == l)
				return true;
		}
		return false;
	}

    /// <summary>
    /// Starts from the device language. If that is not allowed, it takes the first client-list
    /// entry parsed as an enum, or English when the list key is null. A stored LANG pref then
    /// overrides the result. Example: device Thai, list "English,Korean", no pref gives English.
    /// </summary>
    public static SystemLanguage GetLanguage()
	{
        SystemLanguage lang = Application.systemLanguage;
		if (!IsValidLanguage(lang.ToString()))
		{
			string l = QUARIZA.Core.ClientInfo["languages"];
			if (l != null)
			{
				LanguagePopup.lang = l.Split(new char[]{',', ' '}, StringSplitOptions.RemoveEmptyEntries);
                lang = StringEx.ParseEnum<SystemLanguage>(LanguagePopup.lang[0]);
            }
			else
			{
				lang = SystemLanguage.English;
			}
		}
        lang = config.ex.GamePrefs.GetEnum(PrefId.LANG, lang);
        return lang;
	}

	/// <summary>
	/// Any language not listed here falls back to "en".
	/// </summary>
	public static string GetLanguageCode()
	{
        SystemLanguage lang = GetLanguage();
		if (lang == SystemLanguage.Korean)
		{
			return "kr";
		}
		else if (lang == SystemLanguage.English)
		{
			return "en";
		}
		else  if (lang == SystemLanguage.French)
		{
			return "fr";
		}
		else if (lang == SystemLanguage.German)
		{
			return "de";
		}
		else if (lang == SystemLanguage.Italian)
		{
			return "it";
		}
		else if (lang == SystemLanguage.Portuguese)
		{
			return "pt";
		}
		else if (lang == SystemLanguage.Spanish)
		{
			return "es";
		}
		else if (lang == SystemLanguage.Arabic)
		{
			return "ae";
		}
		else if (lang == SystemLanguage.Russian)
		{
			return "ru";
		}
		else if (lang == SystemLanguage.ChineseSimplified)
		{
			return "cn";
		}
		else if (lang == SystemLanguage.Japanese)
		{
			return "jp";
		}
		else if (lang == SystemLanguage.ChineseTraditional)
		{
			return "tw";
		}
		
		return "en";
	}

	/// <summary>
	/// Same mapping as GetLanguageCode except for Korean ("ko"), Simplified Chinese ("zh"),
	/// Japanese ("ja") and Traditional Chinese ("zh-Hant").
	/// </summary>
	public static string GetLanguageCodeForSway()
	{
        SystemLanguage lang = GetLanguage();
		if (lang == SystemLanguage.Korean)
		{
			return "ko";
		}
		else if (lang == SystemLanguage.English)
		{
			return "en";
		}
		else  if (lang == SystemLanguage.French)
		{
			return "fr";
		}
		else if (lang == SystemLanguage.German)
		{
			return "de";
		}
		else if (lang == SystemLanguage.Italian)
		{
			return "it";
		}
		else if (lang == SystemLanguage.Portuguese)
		{
			return "pt";
		}
		else if (lang == SystemLanguage.Spanish)
		{
			return "es";
		}
		else if (lang == SystemLanguage.Arabic)
		{
			return "ae";
		}
		else if (lang == SystemLanguage.Russian)
		{
			return "ru";
		}
		else if (lang == SystemLanguage.ChineseSimplified)
		{
			return "zh";
		}
		else if (lang == SystemLanguage.Japanese)
		{
			return "ja";
		}
		else if (lang == SystemLanguage.ChineseTraditional)
		{
			return "zh-Hant";
		}
			
		return "en";
	}

	/// <summary>
	/// Maps to a chat server number. Any unlisted language, including Portuguese and Arabic, gets
	/// 1.
	/// </summary>
	public static int GetChatServerCode()
	{
        SystemLanguage lang = GetLanguage();
		if (lang == SystemLanguage.Korean)
			return 3;
		else if (lang == SystemLanguage.English)
			return 2;
		else  if (lang == SystemLanguage.French)
			return 8;
		else if (lang == SystemLanguage.German)
			return 7;
		else if (lang == SystemLanguage.Italian)
			return 9;
		else if (lang == SystemLanguage.Spanish)
			return 5;
		else if (lang == SystemLanguage.Russian)
			return 4;
		else if (lang == SystemLanguage.ChineseSimplified)
			return 6;
		else if (lang == SystemLanguage.Japanese)
			return 10;
		else if (lang == SystemLanguage.ChineseTraditional)
			return 11;

		return 1;
	}

	protected override void OnFocusImpl(bool focus, System.Object triggerObj)
	{
	}
}
