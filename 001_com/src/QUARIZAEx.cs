/*
 * Static helpers around the QUARIZA account SDK. They report the linked social network and the
 * login provider from saved prefs, and pick store names and product-id keys from the configured
 * market. They also decide which update statuses allow login and fetch the social user's profile.
 * GetUserInfo shows a blocker while the request runs and parses the JSON result into a Friend.
 */
using System;
using LitJson;
using QUARIZA;

public static class QUARIZAEx
{
	public static string GetSocialType()
	{
		var socialMap = Core.AccountInfo.Socials;
		// Only Facebook is recognised. Any other link gives an empty string, which GetUserInfo
		// treats as having no social account.
		if(socialMap.ContainsKey("FACEBOOK"))
		{
			return "FACEBOOK";
		}
		return string.Empty;

	}

    public static string GetProvider()
    {
        // Debug builds with a robot test account set always report the guest provider.
        if (core.ex.Platform.isDebug && StringEx.IsNotEmpty(TestConf.ROBOT))
        {
            return "GUEST";
        }
        return config.ex.GamePrefs.GetString(PrefId.PROVIDER, "GUEST");
    }

    public static string GetMarketStr()
    {
        if (IsMarket("samsung")) {
            return "SAMSUNG_STORE";
        } else if(IsMarket("onestore")) {
            return "TELECOM_STORE";
        } else {
            // Any market other than samsung or onestore (compared ignoring case) falls back to the
            // Play Store.
            return "PLAY_STORE";
        }
    }

    public static string GetMarketId() {
        if (IsMarket("samsung")) {
            return "product_id_samsung_kr";
        }else if(IsMarket("onestore")) {
            return "product_id_tstore_kr";
        } else {
            return "product_id_google_kr";
        }
    }

    public static bool IsMarket(string key)
    {
        return StringEx.EqualsIgnoreCase(PlatformConfig.MARKET, key);
    }

	public static bool CanLogIn(this Status status)
	{
		// HasUpdate blocks login except in the editor; soft-update and in-review statuses may log
		// in.
		return status == Status.OK || status == Status.InReview || (core.ex.Platform.isEditor && status == Status.HasUpdate) || status == Status.HasUpdateSoft;
	}

	public static void GetUserInfo(Action<Friend> callback)
	{
		// Stays default when there is no social type or the result data is empty. In both cases
		// the callback still runs and receives default(Friend).
		Friend userInfo = default(Friend);
		var socialType = GetSocialType();
		if(StringEx.IsNotEmpty(socialType)) { 
			NetSyncBlocker.ShowDP(typeof(QUARIZAEx));
			QUARIZA.Core.GetUser(socialType, delegate(QUARIZA.Result result) {
				NetSyncBlocker.Hide(typeof(QUARIZAEx));
				if(StringEx.IsNotEmpty(result.data)) {
					userInfo = JsonMapper.ToObject<Friend>(result.data);
				}
				callback.Invoke(userInfo);
			});
		}
		else
		{
			callback.Invoke(userInfo);
		}
	}
}
