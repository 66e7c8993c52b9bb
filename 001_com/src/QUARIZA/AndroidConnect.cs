/*
 * Bridges the game to an Android Java plugin and to the current Unity activity. Static methods
 * forward each call by method name, with its arguments unchanged, to the plugin instance fetched
 * in Initialize. Instance methods that take one string are the entry points for results coming
 * back, and they pass them on to Market.Instance, the Google third party or Push. Initialize must
 * run before any static method, because the three static fields stay null until then.
 */
using UnityEngine;
using System;

namespace QUARIZA
{
  public class AndroidConnect : MonoBehaviour {
    /// <summary>
    /// Set once by Initialize; every static forwarding method dereferences it, so calling one
    /// earlier throws a NullReferenceException.
    /// </summary>
    private static AndroidJavaObject _plugin;
    /// <summary>
    /// Holds the entry registered under "GOOGLE", cast directly, so an entry of another type throws
    /// InvalidCastException inside Initialize.
    /// </summary>
    private static ThirdPartyGoogle _google;
    private static AndroidJavaObject _activity;

    public static AndroidJavaObject Activity {
      get {
        return _activity;
      }
    }

    /// <summary>
    /// Order matters: the plugin and the Google entry are set before the activity is asked to run
    /// callReceivePushToken, so both are ready for any callback that follows.
    /// </summary>
    public static void Initialize() {
      AndroidJavaClass plugin = new AndroidJavaClass("com.syvozo.quariza.DPLibrary");
      _plugin = plugin.CallStatic<AndroidJavaObject>("getInstance");
      _google = ((ThirdPartyGoogle)ThirdParty.GetThirdParty("GOOGLE"));

      AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
      _activity = ajc.GetStatic<AndroidJavaObject>("currentActivity");
      _activity.Call("callReceivePushToken");
    }
    public void Log(string msg) {
      Logger.Log(String.Format("-*- From Android: {0} -*-", msg));
    }
    /// <summary>
    /// Stores the token in Data first, so Core.SendPushToken and the OnRegistered subscribers all
    /// see the new value; the null check skips the event when nobody has subscribed.
    /// </summary>
    public void ReceivePushToken(string pushToken) {
      Data.PushToken = pushToken;
      Logger.Log(pushToken + "!!");
      Core.SendPushToken();
      if(Push.OnRegistered != null) {
        Push.OnRegistered(Data.PushToken);
      }
    }
    public static void CancelLocalNotifications() {
      _plugin.Call("cancelLocalNotifications");
    }
    /// <summary>
    /// The delay is forwarded as an int number of seconds.
    /// </summary>
    public static void RegisterLocalNotification(int delaySec, string message) {
      _plugin.Call("registerLocalNotification", delaySec, message);
    }

    // for Google Play's InApp Billing https://developer.android.com/google/play/billing/billing_overview.html
    public static void PurchaseBegin(string publicKey) {
      _plugin.Call("iabBegin", publicKey);
    }
    public static void Products(string[] productIDs) {
      _plugin.Call("iabProducts", productIDs);
    }
    public static void Purchase(string productID) {
      _plugin.Call("iabPurchase", productID);
    }
    public static void PurchaseConsume(string orderID) {
      _plugin.Call("iabConsume", orderID);
    }
    public static void PurchaseEnd() {
      _plugin.Call("iabEnd");
    }

    // for Galaxy Store's IAP
    public static void SamsungPurchaseBegin(int mode) {
      _plugin.Call("SamsungIabBegin", mode);
    }

    public static void SamsungProducts(string[] productIDs, int from, int to, string type, int mode) {
      _plugin.Call("SamsungIabProducts", productIDs, from, to, type, mode);
    }

    /// <summary>
    /// Only productID and show_success reach the plugin; show_success is false unless the caller
    /// sets it.
    /// </summary>
    public static void SamsungPurchase(string productID, string tid, bool show_success=false) {
      Logger.Log("HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!HI!");
      _plugin.Call("SamsungIabPurchase", productID, show_success);
    }

    // for the telecom store's IAP
    public static void TelecomPurchaseBegin(string appID) {
      // The second argument is Unity's debug-build flag, so the Java side receives true in
      // development builds and false in release builds.
      _plugin.Call("telecomIabBegin", appID, UnityEngine.Debug.isDebugBuild);
    }

    public static void TelecomProducts(string[] productIDs) {
      _plugin.Call("telecomIabProducts", productIDs);
    }

    public static void TelecomPurchase(string productID, string tid) {
      _plugin.Call("telecomIabPurchase", productID, tid);
    }

    public static void TelecomHistories() {
      _plugin.Call("telecomIabHistories");
    }

    public static void TelecomPurchaseConsume(string productID) {
      _plugin.Call("telecomIabConsume", productID);
    }

    /// <summary>
    /// This and the next four methods pass the string unchanged to the Market singleton.
    /// </summary>
    public void ProductsCompleted(string data) {
      Market.Instance.ProductsCompleted(data);
    }
    public void ProductsFailed(string message) {
      Market.Instance.ProductsFailed(message);
    }
    public void PurchaseCompleted(string data) {
      Market.Instance.PurchaseCompleted(data);
    }
    public void PurchaseCancelled(string message) {
      Market.Instance.PurchaseCancelled(message);
    }
    public void PurchaseFailed(string message) {
      Market.Instance.PurchaseFailed(message);
    }

    public static void SignIn() {
      _plugin.Call("beginUserInitiatedSignIn");
    }
    /// <summary>
    /// Logs the raw data before handing it to the Google entry set in Initialize.
    /// </summary>
    public void SignInCompleted(string data) {
      Logger.Log("AndroidConnect: SignInCompleted: " + data);
      _google.LoginCompleted(data);
    }
    public void SignInFailed(string message) {
      Logger.Log("AndroidConnect: SignInFailed: " + message);
      _google.LoginFailed(message);
    }
    public static void SignOut() {
      _plugin.Call("signOut");
    }
    /// <summary>
    /// Returns the Java method's boolean result synchronously through the plugin call.
    /// </summary>
    public static bool IsSignedIn() {
      return _plugin.Call<bool>("isSignedIn");
    }
    public static string GetBundleVersion() {
      return _plugin.Call<string>("getBundleVersion");
    }
    public static void SetAchievement(string id, int value) {
      _plugin.Call("setAchievement", id, value);
    }
    public static void IncrAchievement(string id, int value) {
      _plugin.Call("incrAchievement", id, value);
    }
    public static void UnlockAchievement(string id) {
      _plugin.Call("unlockAchievement", id);
    }
    public static void ShowAchievements() {
      _plugin.Call("showAchievements");
    }
    /// <summary>
    /// The score goes across as a long.
    /// </summary>
    public static void ReportLeaderboard(string leaderboard, long value) {
      _plugin.Call("reportLeaderboard", leaderboard, value);
    }
    public static void ShowLeaderboard(string leaderboard) {
      _plugin.Call("showLeaderboard", leaderboard);
    }
  }
}
