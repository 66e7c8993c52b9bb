/*
 * Platform bridge that resolves server, CDN and resource-version settings from the key-value
 * ClientInfo held by Core, and forwards support and FAQ requests to the help bridge. Each lookup
 * builds its key from the review flag and the build id. The address and version lookups turn any
 * exception into a placeholder value instead of throwing.
 */
using System;
using config.ex;
using core.ex;
using QUARIZA;
using LitJson;
using valvanor.asset;
using valvanor.log;
using core_ex = core.ex;

public class QUARIZABridge : IPlatformBridge {
	//---------------------------------------------------------
	#region ## Constructor ##
	//---------------------------------------------------------
	#endregion
	
	
	//---------------------------------------------------------
	#region ## Public member functions ##
	//---------------------------------------------------------
	public static bool review = false;
	
	public void Init() {
		HelpshiftBridge.Init ();
	}
	
	/// <summary>
	/// Completes immediately with a default Result.
	/// </summary>
	public void Start (Action<Result> callback) {
		callback.Call(new Result());
	}
	
	public string GetValue(string key) {
		return Core.ClientInfo [key];
	}

	public string GetMarketUrl() {
		return Data.MarketUrl;
	}

	public string GetLatestVersion() {
		return null;
	}

	public string GetCdnAddress() {
		if(StringEx.IsNotEmpty(BuildConfig.BUILD_ID)) {
			// The + binds tighter than ?:, so in review the key is always "cdn_review". Otherwise,
			// with BUILD_ID "x", the key is "cdn_x".
			return GetValue (PlatformBridge.inReview ? "cdn_review" : "cdn_" + BuildConfig.BUILD_ID);
		}

		// Without a build id, debug builds try a key made from the first 7 characters of
		// REPO_HASH, for example "cdn_1a2b3c4". They fall back to the generic key when that value
		// is empty.
		string hash = Platform.Config.GetString("REPO_HASH");
		if(Platform.isDebug && StringEx.IsNotEmpty(hash) && hash.Length >= 7) {
			string cdn = GetValue ("cdn_" + hash.Substring(0,7));
			if(cdn.IsNotEmpty()) {
				return cdn;
			}
		}
		return GetValue(PlatformBridge.inReview ? "cdn_review" : "cdn");
	}

	public string GetServerAddress() {
		// Any exception during the lookup yields "no_server_address" instead of propagating.
		try {
			if(StringEx.IsNotEmpty(BuildConfig.BUILD_ID)) {
				return GetValue(PlatformBridge.inReview ? "address_review" : "address_" + BuildConfig.BUILD_ID);
			}		
			return GetValue(PlatformBridge.inReview ? "address_review" : "address");
		} catch(Exception e){
			SceneBase.log.Error(null, e);
			return "no_server_address";
		}
	}

	/// <summary>
	/// The version is passed to the callback synchronously, and "no_version" is passed on any
	/// exception.
	/// </summary>
	public void GetResourceVersion(Action<string> callback) {
		try {
			if(StringEx.IsNotEmpty(BuildConfig.BUILD_ID)) {
				callback.Call(GetValue(PlatformBridge.inReview ? "resource_version_review" : "resource_version_" + BuildConfig.BUILD_ID));
			} else {
				callback.Call(GetValue(PlatformBridge.inReview ? "resource_version_review" : "resource_version"));
			}
		} catch(Exception e){
			PlatformBridge.log.Error(null, e);
			callback.Call("no_version");
		}
	}
	
	public void OpenCustomServiceView() {
		HelpshiftBridge.OpenCustomerService("opinion");
	}
	
	public void OpenFAQ() {
		HelpshiftBridge.OpenFAQ("3");
	}
	
	public void OpenParticularFAQ(string id) {
		HelpshiftBridge.OpenSingleFAQ(id);
	}
	
	public void OpenEvent() {
	}
	
	public void OpenPromotion(System.Action callback) {
		callback.Call();
	}

	public void OpenNotice(System.Action callback) {
	}
	#endregion
	
	
	//---------------------------------------------------------
	#region ## Private member functions ##
	//---------------------------------------------------------
	#endregion
	
	
	//---------------------------------------------------------
	#region ## Private, protected member variables ##
	//---------------------------------------------------------
	#endregion
}
