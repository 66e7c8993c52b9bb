using System;

/// <summary>
/// The platform's side of the client: its settings (server, CDN and resource version), the store
/// page and the help and promotion views.
/// </summary>
public interface IPlatformBridge
{
    void Init();
    void Start(Action<QUARIZA.Result> callback);
    string GetValue(string key);
    string GetMarketUrl();
    string GetLatestVersion();
    string GetCdnAddress();
    string GetServerAddress();
    void GetResourceVersion(Action<string> callback);
    void OpenCustomServiceView();
    void OpenFAQ();
    void OpenParticularFAQ(string id);
    void OpenEvent();
    void OpenPromotion(Action callback);
    void OpenNotice(Action callback);
}
