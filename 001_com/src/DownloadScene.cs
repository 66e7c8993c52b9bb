/*
 * Runs the boot screen. After a tap, or after about five seconds, it tracks app start, waits until
 * the account can log in, starts the platform bridge, then downloads resources from the CDN while
 * an intro may play. Control passes through callbacks in this order: onTouch, InitDp,
 * InitDownload, Download and OnDownloadComplete, then StartGame, Prerender and ChangeScene, which
 * reloads the data tables and loads the login scene. The INTRO preference decides whether the
 * intro plays, and ChangeScene clears it, so the intro shows only until the first scene change.
 * Update copies downloader progress onto every progress bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using input.ex;
using valvanor.asset;
using valvanor.log;
using valvanor.ngui;
using UnityEngine;
using valvanor.util;
using core.ex;

[RequireComponent(typeof(CdnDownloader))]
public class DownloadScene: SceneBase
{
	const string INTRO_URL = "${CDN}/res/download/intro/intro.asset";
	const float TIP_REFRESH_TIME = 4;
	public UIProgressBar[] progressBar;
	public UIProgressBar[] progressDetailBar;
	public HeroOverview heroOverview;
	public TexPrerenderer prerender;
	public bool skipDownloadInWebPlayer;
	public CdnDownloader downloader;
	public LoginServerProcess login;
	public GameObject downloadRoot;

	public bool testIntro;

	public AtlasLoader atlasLoader;
	public UITexture title;
	public UITexture intro_bg;

	private TimerControl timer;

	private bool showIntro;
	private LoginAccountProcess account;

	private Intro intro;

	public IgnoreScaleTimer timers;

	static string nextScene = "city";


	protected override void Init(ButtonHandler buttonHandler)
	{
		Array.ForEach(progressBar, b => {
			b.SetActiveEx(false);
		});
		Array.ForEach(progressDetailBar, b => {
			b.SetActiveEx(false);
		});
		intro_bg.SetActiveEx(true);
		title.SetActiveEx(false);
		buttonHandler.SetCallback("touch_btn", onTouch);
		// Each one-second tick lowers count from 5; on the fifth tick it reaches 0, stops the
		// timers and calls onTouch, so the screen moves on by itself if nobody taps.
		int count = 5;
		timers.SetTimerData(1f,()=>{
			count--;
			if (count < 1) {
				timers.StopAllCoroutines();
				onTouch ();
			}
		},true);
		timers.Begin ();
	}

	private bool touched;

	private void onTouch(){
		// The guard makes the body run once even when both the tap and the countdown fire.
		if(touched) return;
		touched = true;
		title.SetActiveEx(true);
		intro_bg.SetActiveEx(false);

		// The intro test mode is honoured only in the editor.
		testIntro &= Application.isEditor;
		if(core.ex.Platform.isWebPlayer && skipDownloadInWebPlayer) {
			ChangeScene();
			return;
		}

		var nvc = new Dictionary<string, string>();
		var language = config.ex.GamePrefs.GetEnum(PrefId.LANG, Application.systemLanguage);
		Sway.setGameLanguage(LanguagePopup.GetLanguageCodeForSway());
		// "first" is sent only while the INTRO preference is still true, that is, before any
		// ChangeScene has cleared it.
		if (config.ex.GamePrefs.GetBool(PrefId.INTRO, true))
			nvc.Add("first", "1");
		nvc.Add("postback", "1");
		nvc.Add("ver","1.4");
		Sway.trackEvent("app_start", nvc);

		downloader.unzipMethod = lzipEx.lzipDecompress;
		// Partial download progress is kept only on a run where the INTRO preference is still set.
		downloader.fileDownloader.preserveProgress = config.ex.GamePrefs.GetBool(PrefId.INTRO, true);
		account = new LoginAccountProcess();
		InitDp();
	}

	private void InitDp()
	{
		account.Initialize(r => {
			PlatformBridge.inReview = r.status == QUARIZA.Status.InReview;
			if(r.status.CanLogIn())
			{
				InitDownload();
			}
			else
			{
				// 利用規約に同意していなければ、ログインせず
				// 再度同意を求められるまで、初期化ループに入る。
				InitDp();
			}
		});
	}

	private void InitDownload()
	{
		PlatformBridge.Inst.Start(result => {
			if(result.status == QUARIZA.Status.OK)
			{
				InitIntro();
				LoginScene.SetCdn();
				// The editor skips the download: with testIntro it fakes a successful completion
				// so the intro path can be tried, otherwise the game starts at once.
				if(Platform.isEditor){
					if(testIntro) {
						OnDownloadComplete(null);
					} else {
						StartGame();
					}
				} else {
					var wifi = false;
					if(wifi && Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork) {
						MessagePopup.OpenMessage("WARNING", "WIFI_Notify", "OK", p=>{
							Download();
						});
					} else {
						Download();
					}
				}
			}else{
				// Any status other than OK shows the message, and pressing OK retries this whole
				// step.
				MessagePopup.Open("ERROR", result.message, "OK", 
				                  p => InitDownload()
				);
			}
		});
	}
		
	private void InitIntro()
	{
		showIntro = config.ex.GamePrefs.GetBool(PrefId.INTRO, true);
		StartCoroutine(ShowIntro(showIntro));
	}


	IEnumerator ShowIntro(bool show)
	{
		if(show)
		{
			if(intro == null)
			{
				var introPrefab = Resources.Load<Intro>("intro");
				intro = introPrefab.InstantiateEx();
				// The intro's own bars are appended so that Update and OnDownloadComplete drive
				// them together with the scene's bars; the prefab is loaded once because intro is
				// kept.
				progressBar = progressBar.Add(intro.progressBar);
				progressDetailBar = progressDetailBar.Add(intro.progressDetailBar);
			}
			intro.endCallback = OnIntroEnd;
			// Waits for the end of this frame and one more frame before playing the newly created
			// intro.
			yield return new WaitForEndOfFrame();
			yield return null;
			ShowIntro();
		}
		else
		{
			if(intro != null)
				intro.SetActiveEx(false);
			downloadRoot.SetActive(true);
		}
		UIEventTrigger trigger = heroOverview.bg.GetComponentEx<UIEventTrigger>();
		EventDelegate.Add(trigger.onClick, ChangeTip);

		// Every TIP_REFRESH_TIME (4) seconds the hero overview shows another tip, whether or not
		// the intro played.
		timer = TimerControl.CreateTimer(this.gameObject, () => heroOverview.SetTip(), TIP_REFRESH_TIME, true);
		timer.Begin();
	}
	
	private void ShowIntro()
	{
		downloadRoot.SetActive(false);
		intro.startButton.SetCallback(StartGame);
		intro.SetEndCallback(StartGame);
		intro.SetActiveEx(true);
		intro.enabled = true;
		intro.Play();
	}
	
	private void OnIntroEnd()
	{
		// OnDownloadComplete turns startObj on once resources are ready; until then the intro
		// replays with the download view shown.
		if(intro.startObj.activeSelf)
		{
			StartGame();
		}
		else
		{
			ShowIntro();
			downloadRoot.SetActive(true);
		}
	}
	
	private void ChangeTip()
	{
		// Restarting the timer gives a tip chosen by tap a full four seconds before the next
		// automatic change.
		timer.Stop();
		timer.Begin();
		heroOverview.SetTip();
	}

	void StartGame()
	{
		SetSleepTimeout(SleepTimeout.SystemSetting);
		if(intro != null)
			intro.Hide();
		Prerender();
	}
	
	private void Download()
	{
		// The screen is kept awake during the download, and StartGame restores the system setting.
		SetSleepTimeout(SleepTimeout.NeverSleep);
		PlatformBridge.Inst.GetResourceVersion(ver => {
			// The version string is read as base 10, and a non-numeric string makes
			// Convert.ToInt32 throw.
			resource_ver = Convert.ToInt32(ver,10);
			// Analytics timing starts only when the server version is newer than the stored one,
			// which pairs with the end event in OnDownloadComplete.
			if (config.ex.GamePrefs.GetInt(PrefId.RESOURCE_VER,0) < resource_ver){
				var nvc = new Dictionary<string, string>();
				nvc.Add("ver","1.4");
				Sway.trackEvent("res_dn_beg",nvc);
				Sway.trackTimedEventBegin("res_dn_end",nvc,false);
			}
			downloader.Download(ver, OnDownloadComplete);
		});
	}

	int resource_ver;

	private void OnDownloadComplete(Exception ex)
	{
		var nSuccess = downloader.fileDownloader.GetDownloadFileCount();
		// Counts the files that did not download, for example 120 total and 100 downloaded gives
		// 20.
		var nEnd     = downloader.fileDownloader.GetTotalFileCount() - nSuccess;
		
		if (config.ex.GamePrefs.GetInt(PrefId.RESOURCE_VER,0) < resource_ver){
			var nvc = new Dictionary<string, string>();
			nvc.Add("success_files",nSuccess.ToString());
			nvc.Add("end_files",nEnd.ToString());
			nvc.Add("ver","1.4");
			Sway.trackTimedEventEnd("res_dn_end",nvc);
			// The stored version is raised even when ex is set, so the analytics pair is sent once
			// per new version, and a retry after an error sends neither event.
			config.ex.GamePrefs.SetInt(PrefId.RESOURCE_VER,resource_ver);
		}
		
		if (ex == null){
			atlasLoader.Load(()=>{
				// While the intro is still visible, the bars are hidden and the start object is
				// shown so the player starts from the intro; otherwise the game starts directly.
				if (intro != null && intro.IsVisible())
				{							
					Array.ForEach(progressBar, b =>  {
						b.SetActiveEx(false);
					});
					Array.ForEach(progressDetailBar, b =>  {
						b.SetActiveEx(false);
					});
					intro.startObj.SetActiveEx(true);
					intro.is_end = true;
				}else{
					StartGame();
				}		
			});
		}else{
			// A failed download shows an error popup, and pressing OK calls Download again.
			OpenErrorPopup(ex, Download);
		}
	}
	
	// 以下ダウンロード関連メソッド
	void OpenErrorPopup(Exception ex, Action callback)
	{
		// The message key depends on whether the network is unreachable at that moment.
		var txt = Message.Get(Application.internetReachability == NetworkReachability.NotReachable ? "29"  : "14");
		Downloader.log.Warn(this,  ex, txt);
		Debug.LogError("Download Failed! : " + ex);
		MessagePopup.OpenMessage("CAUTION", txt, "OK", p => callback.Call());
	}

	private void OnLoggedIn(IList<int> chargedRunes)
	{

		Prerender();
	}

	private void Prerender()
	{
		// Undoes OnEnableImpl, which let build players keep running in the background during the
		// download.
		if(core.ex.Platform.isBuild) {
			Application.runInBackground = false;
		}
		ChangeScene();
	}

	void ChangeScene()
	{
		// The tip timer is stopped and destroyed before the scene is left.
		if(timer != null) {
			timer.Stop();
			timer.DestroyEx();
		}
		
		InitTable();

		if(intro != null)
		{
			intro.gameObject.DestroyEx();
			// The intro is destroyed first so that UnloadUnusedAssets can release its assets.
			Resources.UnloadUnusedAssets();
		}

		// Clearing INTRO means later launches skip the intro and stop sending the "first" flag.
		config.ex.GamePrefs.SetBool(PrefId.INTRO, false);
		SceneLoader.Load("login");
	}

	public static void InitTable()
	{
		try {
			Singleton<TipTable>.Instance.Reload();
			Singleton<TutorialActionTable>.Instance.Reload();
			Singleton<TutorialTriggerTable>.Instance.Reload();
			Singleton<TutorialTalkTable>.Instance.Reload();
			Singleton<TutorialWindowTable>.Instance.Reload();
			Singleton<NavigatorInfoTable>.Instance.Reload();
			Singleton<NavigatorCondiTable>.Instance.Reload();
			Singleton<NavigatorActionTable>.Instance.Reload();
			Singleton<NavigatorMsgTable>.Instance.Reload();
			Singleton<HeroEventTalkTable>.Instance.Reload();
			Singleton<AudioTable>.Instance.Reload();
			Singleton<UnitTable>.Instance.Reload();
			Singleton<BattleEffectTable>.Instance.Reload();
			Singleton<BattleSoundTable>.Instance.Reload();
			Singleton<BattleHeroSkillTable>.Instance.Reload();
			Singleton<BattleEffectDeltaTable>.Instance.Reload();
			Singleton<ChannelTable>.Instance.Reload();
			Singleton<TransitionTable>.Instance.Reload();
			// Must come after the TutorialTriggerTable reload so the tutorial manager receives the
			// fresh rows.
			Singleton<TutorialManager>.Instance.SetTable(Singleton<TutorialTriggerTable>.Instance.Rows, null);

			//カードマスターデータの読み込み
			SingletonBehaviour<Initializer>.Instance.InitTable();
			MsgBattleReportEx.Reset();
		} catch(Exception e) {
			// Any failure while loading the tables is logged and shown in a popup, and pressing OK
			// disposes the Initializer.
			SceneBase.log.Error(null, e);
			MessagePopup.OpenMessage("4", "9", "OK", p => SingletonBehaviour<Initializer>.Instance.Dispose());
		}
	}
	
	public static void SetNextScene(string next)
	{
		nextScene = next;
	}

	protected override void OnEnableImpl()
	{
		if(core.ex.Platform.isBuild) {
			Application.runInBackground = true;
		}
	}
	
	protected override void OnDisableImpl()	{
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing is updated once the downloader reports END.
		if(downloader == null || downloader.GetStep() == DownloadStep.END) return;

		if(downloader.GetStep() == DownloadStep.CATALOG || downloader.GetStep() == DownloadStep.DOWNLOAD)
		{
			// During the catalog and file download steps, every bar (including any added from the
			// intro) is shown and set to total or per-file progress each frame.
			Array.ForEach(progressBar, b => b.SetActiveEx(true));
			Array.ForEach(progressDetailBar, b => {
				b.SetActiveEx(true);
			});
			Array.ForEach(progressBar, b => {
				b.value = downloader.GetTotalProgress();
			});
			Array.ForEach(progressDetailBar, b => {
				b.value = downloader.GetFileProgress();
			});
		}
	}

	protected override void OnButtonImpl(KeyCode button, input.ex.ButtonState state)
	{
		// Escape opens the quit popup only on the press state.
		if(button == KeyCode.Escape && state == input.ex.ButtonState.PRESS) {
			QuitPopup.Open();
		}
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {}
}
