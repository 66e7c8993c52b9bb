/*
 * Shows a sequence of web content in one UniWebView on the topmost layer. The content can be plain
 * URLs, HTML format strings filled from queued string arrays, or notice and shop banners.
 * WebViewPopupData carries the queues and the toolbar flags, and GetContents stores it. PreOpen
 * then copies it, works out the screen insets, loads the first item and sets which buttons are
 * visible. Every close request, from the close button or from the view itself, goes through
 * ShouldClose. ShouldClose loads the next queued item and keeps the popup open until all queues
 * are empty, then closes it. PreClose stops the view and destroys its GameObject.
 */
using valvanor.log;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using valvanor.ngui;
using core.ex;
using com.evlalix.network;
using config.ex;

[RequireComponent(typeof(UIWindow))]
public class WebViewPopup : PopupBase
{
    public const string BACK_BUTTON = "back_btn";
    public const string FORWARD_BUTTON = "forward_btn";
    public const string CLOSE_BUTTON = "close";
    public const string CHECK_BUTTON = "check_btn";
    
    private readonly Loggerx log = LogManager.GetLogger(typeof(WebViewPopup));

    private WebViewPopupData data;
    private bool isAnnounce;
    public GameObject title;
    public GameObject desc;
    /// <summary>
    /// A single view object is found through the "WebView" tag and made again after HideWebView
    /// destroys it.
    /// </summary>
    private UniWebView webView;
    /// <summary>
    /// These are pixel margins applied in GetWebView, so PreOpen must set them before it runs.
    /// </summary>
    private int inset_top;
    private int inset_bottom;
    private int inset_left;
    private int inset_right;
    public GameObject check_box;
    public UIToggle check_toggle;
    public GameObject bg;
    public GameObject underbar;
    private Vector2 screensize;

    /// <summary>
    /// These record the last banner loaded; loadedid builds the preference key for the announcement
    /// check in ShouldClose.
    /// </summary>
    private string loadedurl;
    private string loadedid;
    
    /// <summary>
    /// A composite format string; each queued string[] supplies its arguments in OpenNext.
    /// </summary>
    private string html;

    private bool isToolbar = true;
    private bool isUrl = true;
    private bool isToolbar_CloseOnly = true;

    private string TAG = "WebView";
    
    /// <summary>
    /// OpenNext drains these queues in priority order: urls, embeds, notice_banner, shop_banner.
    /// </summary>
    private Queue<string> urls = new Queue<string>();
    private Queue<string[]> embeds = new Queue<string[]>();
    private Queue<MsgNoticeBanner> notice_banner = new Queue<MsgNoticeBanner>();
    private Queue<MsgShopBanner> shop_banner = new Queue<MsgShopBanner>();

    private void OnBack()
    {
        if (webView.backButtonEnable)
        {
            webView.GoBack();
            // Once history is used up, the back button is disabled; OnLoadComplete enables it
            // again when back navigation becomes possible.
            if (!webView.backButtonEnable)
            {
                GetButtonObject(BACK_BUTTON).GetComponent<UIButton>().SetButtonActive(false);
            }
        }
    }

    private void OnForward()
    {
        webView.GoForward();
    }
    
    private void OnClose()
    {
        // Going through ShouldClose makes the close button advance the queue in the same way as
        // the view's own close request.
        ShouldClose(webView);
    }

    private void HideWebView()
    {
        // This only acts on an active, enabled view; the object is destroyed so the next
        // GetWebView builds a fresh one.
        if (!webView.IsNull() && webView.isActiveAndEnabled)
        {
            webView.url = string.Empty;
            webView.Stop();
            webView.Hide();
            webView.gameObject.DestroyEx();
        }
    }

    protected override void Init(UIWindow window)
    {
        window.AddCallback(BACK_BUTTON, OnBack);
        window.AddCallback(FORWARD_BUTTON, OnForward);
        window.AddCallback(CLOSE_BUTTON, OnClose);
    }

    protected override void PreOpen()
    {
        // This reads data stored by GetContents, so GetContents must have received a
        // WebViewPopupData.
        this.isAnnounce = data.isAnnounce;
        this.isToolbar = data.isToolbar;
        this.isUrl = data.isUrl;        
        this.isToolbar_CloseOnly = data.isToolbar_CloseOnly;
        if(data.isUrl)
        {
            this.urls = data.urls;
        }
        else
        {
            this.html = data.html;
            this.embeds = data.embeds;
        }

        // Only one banner kind is kept; notice banners win when both are set.
        if (!data.notice_banner.IsNull())
        {
            shop_banner.Clear();
            this.notice_banner = data.notice_banner;
        }
        else if(!data.shop_banner.IsNull())
        {
            notice_banner.Clear();
            this.shop_banner = data.shop_banner;
        }

        screensize = GetScreenSize();
        // The panel size is replaced by the helper's screen size, which is the base for all
        // insets.
        screensize.x = UniWebViewHelper.screenWidth;
        screensize.y = UniWebViewHelper.screenHeight;
        // Margins scale against a 1280-wide reference. For example, a 1920-wide screen gives a
        // margin of 12 and a 76-unit inset of 114.
        int defaultMargin = (int)(screensize.x * 8f / 1280f);
        if (isAnnounce)
        {
            desc.GetComponent<UILabel>().SetText(Message.Get("2122"));
            this.inset_bottom = (int)(screensize.x * 76f / 1280f);
            check_toggle.value = true;
        }
        else
        {
            this.inset_bottom = defaultMargin;
        }

        if(isToolbar || isToolbar_CloseOnly)
        {
            this.inset_top = (int)(screensize.x * 76f / 1280f);
        }
        else
        {
            this.inset_top = defaultMargin;
        }

        this.inset_left = defaultMargin;
        this.inset_right = defaultMargin;

        title.GetComponent<UILabel>().SetText(string.Empty);

        // Queued HTML goes through OpenHTML, which also clears the URL queue; anything else starts
        // with OpenURL, which loads the first queued item.
        if (embeds.NotEmpty())
        {
            OpenHTML(html, embeds.ToArray());
        }
        else
        {
            OpenURL();
        }

        // Back, forward and title need the full toolbar, while close shows with either flag. For
        // example, isToolbar true with isToolbar_CloseOnly true shows only close.
        GetButtonObject(BACK_BUTTON).SetActiveEx(isToolbar && !isToolbar_CloseOnly);
        GetButtonObject(FORWARD_BUTTON).SetActiveEx(isToolbar && !isToolbar_CloseOnly);
        GetButtonObject(CLOSE_BUTTON).SetActiveEx(isToolbar || isToolbar_CloseOnly);
        title.SetActiveEx(isToolbar && !isToolbar_CloseOnly);

        check_box.SetActiveEx(isAnnounce);
        desc.SetActiveEx(isAnnounce);
        underbar.SetActiveEx(isAnnounce);

        if (bg != null)
        {
            // The background is anchored to the "singleton" object so it follows that transform.
            bg.GetComponent<UITexture>().SetAnchor(GameObject.Find("singleton").transform);
            bg.GetComponent<UITexture>().UpdateAnchors();
        }
    }

    protected override void PreClose()
    {
        HideWebView();
    }

    protected override void PostOpen()
    {
    }

    protected override void SetContentsLazy()
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        // A seed of any other type leaves data null.
        this.data = seed as WebViewPopupData;
        callback.Call();
    }

    protected override void SetContents()
    {
    }

    protected override void PostClose()
    {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public static void Open(WebViewPopupData seed, Action callback = null)
    {
        PopupManager.Open<WebViewPopup>(seed, delegate (WebViewPopup p)
        {
            callback.Call();
        });
    }
    
    public void OpenURL(params string[] url)
    {
        html = null;
        webView = GetWebView();
        OpenNext(webView);
    }

    public void OpenHTML(string htmlFormat, params string[][] embed)
    {
        // Nothing loads for an empty template or empty embeds; in the editor only an error is
        // logged.
        if (htmlFormat.IsEmpty() || embed.IsEmpty())
        {
            return;
        }
        urls.Clear();
        this.html = htmlFormat;
        embeds.Clear();
        embeds.Enqueue(embed);

        if (Platform.isEditor)
        {
            log.Error("Not supported yet");
        }
        else
        {
            webView = GetWebView();
            OpenNext(webView);
        }
    }

    private UniWebView GetWebView()
    {
        // An existing tagged view object is reused, or a new one is created and tagged.
        GameObject webviewObj = GameObject.FindGameObjectWithTag(TAG);
        if (webviewObj == null)
        {
            webviewObj = new GameObject("WebView");
            webviewObj.tag = TAG;
        }
        webView = webviewObj.GetComponentEx<UniWebView>();
        webView.SetShowSpinnerWhenLoading(true);
        webView.SetBackgroundColor(Color.black);

        // Each handler is removed before it is added, so repeated calls leave one subscription
        // each.
        webView.OnLoadComplete -= this.OnLoadComplete;
        webView.OnLoadComplete += this.OnLoadComplete;

        webView.OnWebViewShouldClose -= this.ShouldClose;
        webView.OnWebViewShouldClose += this.ShouldClose;

        webView.insets = new UniWebViewEdgeInsets(inset_top, inset_left, inset_bottom, inset_right);
        webView.bouncesEnable = false;
        return webView;
    }

    /// <summary>
    /// One item is loaded per call. A banner is dequeued even when it has no URL, so nothing new
    /// shows until the next close request. With every queue empty, OnClose routes through
    /// ShouldClose to close the popup.
    /// </summary>
    private void OpenNext(UniWebView webView)
    {
        if (urls.NotEmpty())
        {
            webView.Load(urls.Dequeue());
            webView.Show();
        }
        else if (embeds.NotEmpty())
        {
            // The dequeued array fills the {n} placeholders of html, and the result is loaded with
            // an empty base URL.
            string content = string.Format(html, embeds.Dequeue());
            webView.LoadHTMLString(content, string.Empty);
            webView.Show();
        }
        else if (notice_banner.NotEmpty())
        {
            while (notice_banner.NotEmpty())
            {
               MsgNoticeBanner result = notice_banner.Dequeue();
               loadedid = result.Banner_id;
               if (result.Banner_url.IsNotEmpty())
                {
                    loadedurl = result.Banner_url;
                    webView.Load(loadedurl);
                    webView.Show();
                }
                return;
            }            
        }
        else if (shop_banner.NotEmpty())
        {
            while (shop_banner.NotEmpty())
            {
                MsgShopBanner result = shop_banner.Dequeue();
                loadedid = result.Banner_id;
                if (result.Banner_url.IsNotEmpty())
                {
                    loadedurl = result.Banner_url;
                    webView.Load(loadedurl);
                    webView.Show();
                }
                return;
            }
        }
        else
        {
            OnClose();
        }
    }

    private bool ShouldClose(UniWebView webview)
    {
        // When the announcement box is checked, today's short date is stored under the last
        // banner's id before moving on.
        if (isAnnounce && check_toggle.value && loadedid.IsNotEmpty())
        {
            string key = PrefId.NOTICE_DATE + loadedid;
            config.ex.GamePrefs.SetString(key, DateTime.Now.ToShortDateString());
        }
        if (urls.NotEmpty())
        {
            OpenNext(webview);
            // Returning false keeps the view open because more content was loaded.
            return false;
        }
        else if (embeds.NotEmpty())
        {
            OpenNext(webview);
            return false;
        }
        else if (notice_banner.NotEmpty())
        {
            OpenNext(webview);
            return false;
        }
        else if (shop_banner.NotEmpty())
        {
            OpenNext(webview);
            return false;
        }
        else
        {
            Close();
            return true;
        }
    }

    private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        if (!success)
        {
            // A failed load is only logged; the queue does not advance.
            Debug.LogError("Something wrong in webview loading: " + errorMessage);
        }

        if (webView.backButtonEnable)
        {
            GetButtonObject(BACK_BUTTON).GetComponent<UIButton>().SetButtonActive(true);
        }
    }
    
    private Vector2 GetScreenSize()
    {
        // This needs a UIPanel among the parents.
        UIPanel mPanel = GetComponentInParent<UIPanel>();
        return mPanel.GetScreenSize();
    }
    public override PopupLayer GetLayer()
    {
        return PopupLayer.TOPMOST;
    }
}

/// <summary>
/// Each constructor fills one content kind. An empty or null argument returns early, which leaves
/// the defaults: toolbars on, isUrl true, isAnnounce false, empty url and embed queues, and null
/// banner queues.
/// </summary>
public class WebViewPopupData
{
    public bool isAnnounce;
    public Queue<MsgNoticeBanner> notice_banner;
    public Queue<MsgShopBanner> shop_banner;
    public string html;
    public Queue<string> urls = new Queue<string>();
    public bool isToolbar = true;
    public bool isUrl = true;
    public bool isToolbar_CloseOnly = true;
    public Queue<string[]> embeds = new Queue<string[]>();

    public WebViewPopupData(bool isAnnounce, bool isToolbar, bool isToolbar_CloseOnly, string url)
    {
        if (url.IsEmpty())
        {
            return;
        }
        html = null;
        urls = new Queue<string>();
        urls.Enqueue(url);
        this.isAnnounce = isAnnounce;
        this.isToolbar = isToolbar;
        this.isUrl = true;
        this.isToolbar_CloseOnly = isToolbar_CloseOnly;
    }

    public WebViewPopupData(bool isAnnounce, bool isToolbar, bool isToolbar_CloseOnly, string[] url)
    {
        if(url.IsEmpty())
        {
            return;
        }
        html = null;
        urls = new Queue<string>();
        urls.Enqueue(url);
        this.isAnnounce = isAnnounce;
        this.isToolbar = isToolbar;
        this.isUrl = true;
        this.isToolbar_CloseOnly = isToolbar_CloseOnly;
    }

    /// <summary>
    /// isUrl false makes PreOpen copy html and embeds instead of urls.
    /// </summary>
    public WebViewPopupData(bool isAnnounce, bool isToolbar, bool isToolbar_CloseOnly, string htmlFormat, string[][] embed)
    {
        if (htmlFormat.IsEmpty() || embed.IsEmpty())
        {
            return;
        }
        urls.Clear();
        this.html = htmlFormat;
        embeds.Clear();
        embeds.Enqueue(embed);
        this.isAnnounce = isAnnounce;
        this.isToolbar = isToolbar;
        this.isUrl = false;
        this.isToolbar_CloseOnly = isToolbar_CloseOnly;
    }

    public WebViewPopupData(bool isAnnounce, bool isToolbar, bool isToolbar_CloseOnly, MsgNoticeBanner banner)
    {
        if (banner.IsNull())
        {
            return;
        }
        urls.Clear();
        // The other banner queue stays null, which is how PreOpen tells the kinds apart.
        this.notice_banner = new Queue<MsgNoticeBanner>();
        notice_banner.Enqueue(banner);
        this.isAnnounce = isAnnounce;
        this.isToolbar = isToolbar;
        this.isUrl = false;
        this.isToolbar_CloseOnly = isToolbar_CloseOnly;
    }

    public WebViewPopupData(bool isAnnounce, bool isToolbar, bool isToolbar_CloseOnly, List<MsgNoticeBanner> banners)
    {
        if (banners.IsNull())
        {
            return;
        }
        urls.Clear();
        this.notice_banner = new Queue<MsgNoticeBanner>();
        // Banners keep list order and are shown one per close request.
        banners.ForEach(delegate (MsgNoticeBanner res) {
            notice_banner.Enqueue(res);
        });
        this.isAnnounce = isAnnounce;
        this.isToolbar = isToolbar;
        this.isUrl = false;
        this.isToolbar_CloseOnly = isToolbar_CloseOnly;
    }

    public WebViewPopupData(bool isAnnounce, bool isToolbar, bool isToolbar_CloseOnly, MsgShopBanner banner)
    {
        if (banner.IsNull())
        {
            return;
        }
        urls.Clear();
        this.shop_banner = new Queue<MsgShopBanner>();
        shop_banner.Enqueue(banner);
        this.isAnnounce = isAnnounce;
        this.isToolbar = isToolbar;
        this.isUrl = false;
        this.isToolbar_CloseOnly = isToolbar_CloseOnly;
    }

    public WebViewPopupData(bool isAnnounce, bool isToolbar, bool isToolbar_CloseOnly, List<MsgShopBanner> banners)
    {
        if (banners.IsNull())
        {
            return;
        }
        urls.Clear();
        this.shop_banner = new Queue<MsgShopBanner>();
        banners.ForEach(delegate (MsgShopBanner res) {
            shop_banner.Enqueue(res);
        });
        this.isAnnounce = isAnnounce;
        this.isToolbar = isToolbar;
        this.isUrl = false;
        this.isToolbar_CloseOnly = isToolbar_CloseOnly;
    }
}
