using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using QUARIZA;

/**
 * 헬프쉬프트 연결 코드.
 */
public static class HelpshiftBridge {
		
    public static void Init() {
        Helpshift.HelpshiftSdk helpshift = Helpshift.HelpshiftSdk.getInstance();
        Dictionary<string, System.Object> config = new Dictionary<string, System.Object>();
        
#if UNITY_IPHONE
        config.Add("notificationIcon", "Icon-Small-40"); 
#else
        config.Add("notificationIcon", "push_icon");    
#endif
        helpshift.install(PlatformConfig.HELPSHIFT_APIKEY, PlatformConfig.HELPSHIFT_DOMAIN, PlatformConfig.HELPSHIFT_APPID, config);
        
        //https://developer.android.com/google/gcm/adv.html
        //설정에서 앱알림을 설정할 수 있으나 기본적으로 모두 수신해서 해당 기능을 사용하지 않으려는 경우 별도 설정은 필요없음
        //그러나 등록조차 하지 않으려면 Pushplugin.OnRegistered 코드를 추가해서 토큰을 받는 경우 registerDeviceToken 을 호출하지 않으면 됨
        //따라서 아래코드는 정책을 위한 것이지 기능을 위한 코드는 아님
        Push.OnRegistered -= HandleOnRegisteredCallback;
        Push.OnRegistered += HandleOnRegisteredCallback;
    }
    
    private static void HandleOnRegisteredCallback(string pushToken) {
        Debug.LogWarning("OnRegisterd Callback token : " + pushToken);
        Helpshift.HelpshiftSdk helpshift = Helpshift.HelpshiftSdk.getInstance();
        helpshift.registerDeviceToken(pushToken);
    }

    public static void Login(string id, string name, string email) {
        Helpshift.HelpshiftSdk helpshift = Helpshift.HelpshiftSdk.getInstance();
        helpshift.login(id, name, email);
        UpdateMetaData();
    }

	public static void OpenCustomerService ()
	{
		Helpshift.HelpshiftSdk helpshift = Helpshift.HelpshiftSdk.getInstance ();
		
		helpshift.showConversationWithMeta(GetMetaData());
	}
	
	public static void OpenCustomerService (string tag) {
		Helpshift.HelpshiftSdk helpshift = Helpshift.HelpshiftSdk.getInstance ();
		
		Dictionary<string,object> meta = GetMetaData();
		object prevTags;
		if (meta.TryGetValue("hs-tags", out prevTags) && prevTags is string[]) {
			List<string> tags = new List<string>((string[])prevTags);
			tags.Add(tag);
			meta["hs-tags"] = tags.ToArray();
		} else {
			meta["hs-tags"] = new string[]{tag};
		}
		helpshift.showConversationWithMeta(meta);
	}
	
	public static void OpenFAQ ()
	{
		Helpshift.HelpshiftSdk helpshift = Helpshift.HelpshiftSdk.getInstance ();
		
		UpdateMetaData ();
		helpshift.showFAQs ();
	}
	
	public static void OpenFAQ (string section)
	{
		Helpshift.HelpshiftSdk helpshift = Helpshift.HelpshiftSdk.getInstance ();
		
		UpdateMetaData ();
		helpshift.showFAQSection (section);
	}
	
	public static void OpenSingleFAQ (string publish_id) {
		Helpshift.HelpshiftSdk helpshift = Helpshift.HelpshiftSdk.getInstance ();
		
		UpdateMetaData ();
		helpshift.showSingleFAQ(publish_id);
	}
	
	public static void SetUserIdentifier(string identifier) {
		Helpshift.HelpshiftSdk helpshift = Helpshift.HelpshiftSdk.getInstance ();
		helpshift.setUserIdentifier (identifier);
	}

	static void UpdateMetaData ()
	{	
		Helpshift.HelpshiftSdk helpshift = Helpshift.HelpshiftSdk.getInstance ();
		helpshift.updateMetaData(GetMetaData());
	}
	
	static Dictionary<string,object> GetMetaData() {
		Dictionary<string, object> meta = new Dictionary<string, object>();
		var lord = Net.Instance.GetLord();
		if (lord != null) {
			meta.Add("Level", lord.Villains_level.ToString());
			meta.Add("Vip_Point", lord.Vip_point.ToString());
			if (lord.Vip_point >= 100000) {
				meta.Add("hs-tags", new string[]{"richking"});
			}
			meta.Add("Name", lord.Name);
			if (lord.Family_name != null && lord.Family_name.Length > 0) {
				meta.Add("Legion", lord.Family_name);
			}
		}
		if (Core.AccountInfo != null) {
			meta.Add("UserID", Core.AccountInfo.UserID);
		}
		return meta;
	}
}
