// Stand-in for the UniWebView plugin (a native web view over the game screen): there is no web
// view here, so every load reports failure through OnLoadComplete on the next frame, and the
// page state (url, insets, visibility) is only held.
using System.Collections.Generic;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
	public delegate bool WebViewShouldCloseDelegate(UniWebView webView);

	public const string NO_WEB_VIEW = "No web view on this platform";

	public event LoadCompleteDelegate OnLoadComplete;
	/// <summary>Asked by the native back key before closing; there is none here.</summary>
	public event WebViewShouldCloseDelegate OnWebViewShouldClose;

	public string url;
	public UniWebViewEdgeInsets insets = new UniWebViewEdgeInsets(0, 0, 0, 0);
	public bool bouncesEnable;

	readonly Queue<string> pendingLoads = new Queue<string>();

	public bool IsShowing { get; private set; }
	public bool ShowSpinnerWhenLoading { get; private set; }
	public Color BackgroundColor { get; private set; }

	/// <summary>No page is ever loaded, so there is never a page to go back to.</summary>
	public bool backButtonEnable {
		get { return false; }
	}

	public void Load(string url) {
		this.url = url;
		pendingLoads.Enqueue(url);
	}

	public void LoadHTMLString(string htmlString, string baseUrl) {
		pendingLoads.Enqueue(baseUrl);
	}

	public void Show() {
		IsShowing = true;
	}

	public void Hide() {
		IsShowing = false;
	}

	public void Stop() {
		pendingLoads.Clear();
	}

	public void GoBack() {
	}

	public void GoForward() {
	}

	public void SetShowSpinnerWhenLoading(bool show) {
		ShowSpinnerWhenLoading = show;
	}

	public void SetBackgroundColor(Color color) {
		BackgroundColor = color;
	}

	void Update() {
		while (pendingLoads.Count > 0) {
			pendingLoads.Dequeue();
			if (OnLoadComplete != null) {
				OnLoadComplete(this, false, NO_WEB_VIEW);
			}
		}
	}
}

public struct UniWebViewEdgeInsets
{
	public int top;
	public int left;
	public int bottom;
	public int right;

	public UniWebViewEdgeInsets(int top, int left, int bottom, int right) {
		this.top = top;
		this.left = left;
		this.bottom = bottom;
		this.right = right;
	}
}

public static class UniWebViewHelper
{
	public static int screenWidth {
		get { return Screen.width; }
	}

	public static int screenHeight {
		get { return Screen.height; }
	}
}
