/*
 * A loading popup used for scene changes. ChangeScene opens it with an open callback that loads
 * the target scene. The popup closes once the scene has loaded and either the DURATION countdown
 * has run out or autoClose is set. The static showHero flag chooses between a random hero view and
 * a random prefab from TransitionTable, and PostClose resets it. A "close_transition" event, sent
 * by RequestClose, closes it straight away.
 */
using UnityEngine;
using valvanor.ngui;
using System;
using valvanor.threading;


public class TransitionPopup : PopupBase
{
    public const float DURATION = 10F;
    public static string nextScene = "city";
    public static bool showHero = false;

    public HeroOverview heroOverview;

    GameObject tipObj;
    float timer;
    bool sceneLoaded;

    TransitionPopupData data;
    protected override void Init(UIWindow window)
    {
        RegisterEvent("close_transition", Close);
    }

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

    protected override void PostClose() 
    {
        // GetContents instantiated the prefab under the window, so it is destroyed here on close.
        if (tipObj != null)
        {
            tipObj.DestroyEx();
            tipObj = null;
        }
        heroOverview.Clear();
        showHero = false;
    }

    protected override void GetContents(object seed, System.Action callback) 
    {
        data = seed as TransitionPopupData;

        // When showHero is true, a random hero is shown. When false, the hero view is hidden and a
        // random prefab from TransitionTable is loaded in its place.
        if (showHero)
        {
            heroOverview.SetActiveEx(true);
            heroOverview.LoadRandom(callback);
        }
        else
        {
            heroOverview.SetActiveEx(false);
            string path = Singleton<TransitionTable>.Instance.GetRandomPath();
            Cdn.Cache.GetAsset<GameObject>("${CDN}/" + path, (o) =>
            {
                if (o != null)
                {
                    tipObj = o.InstantiateEx(Window.ui.transform);
                    tipObj.SetLayer(gameObject.layer);
                }
                else
                {
                    log.Error("Can't load {0}", path);
                }
                // Called on failure too, so the popup still opens without a prefab.
                callback();
            });
        }
    }

    protected override void SetContents() 
    {
        // Each open restarts the countdown and waits for a fresh scene load.
        timer = DURATION;
        sceneLoaded = false;
        // For ChangeScene this callback is the one that starts the scene load.
        if (data.openCallback != null)
        {
            Threading.InvokeLater(data.openCallback);
        }
    }

    protected override void Update()
    {
        base.Update();
        if (timer > 0) {
            // Uses NGUI's RealTime, so the countdown follows real time rather than scaled game
            // time.
            timer -= RealTime.deltaTime;
            // The timer counts down from DURATION; the close check runs once it has run out.
            if (timer <= 0) {
                OnCloseEvent();
            }
        }
    }

    void OnLevelWasLoaded(int level)
    {
        sceneLoaded = true;
        Threading.InvokeLater(OnCloseEvent);
    }

    void OnCloseEvent()
    {
        // Both conditions are needed. With autoClose false and the scene loaded after 3 seconds,
        // this returns until the 10 second timer runs out. If the timer runs out first, it waits
        // for the level-load call. With autoClose true it closes right after the load.
        if (sceneLoaded == false) return;
        if(timer <= 0 || data.autoClose)
        {
            Close();
        }
    }

    public void SetAutoClose(bool isAuto)
    {
        // Only checked the next time OnCloseEvent runs, at timer expiry or scene load, so setting
        // it does not close the popup by itself.
        data.autoClose = isAuto;
    }

    #region static
    public static void Open(bool autoClose, System.Action openCallback = null, Action<TransitionPopup> closeCallback = null) 
    {
        // A second request while one is open or queued is logged and dropped, and its callbacks
        // are never called.
        if (!Singleton<PopupManager>.Instance.IsOpenOrPending(typeof(TransitionPopup)))
        {
            PopupManager.Open<TransitionPopup>(new TransitionPopupData(autoClose, openCallback), closeCallback);
        }
        else
        {
            log.Error("TransitionPopup IsOpenOrPending");
        }
    }

    public static void ChangeSceneWithHero(object sceneId, bool autoClose, Action callback = null)
    {
        showHero = true;
        ChangeScene(sceneId, autoClose, callback);
    }

    public static void ChangeScene(object sceneId, bool autoClose = true, Action callback = null)
    {
        string sceneName = sceneId.ToText();
        // When already in the target scene, no popup opens and the callback runs at once.
        if (Application.loadedLevelName != sceneName) {
            // The caller's callback runs when the popup closes, which is after the scene has
            // loaded.
            Open(autoClose, () => SceneLoader.Load(sceneName), p=>callback.Call());
        } else {
            callback.Call();
        }
    }
    
    public static void RequestClose()
    { 
        EventComponent.SendEvent("close_transition", null);
    }
    #endregion

    protected override void OnBackButton()
    {
        // Back opens the quit prompt instead of closing the transition.
        QuitPopup.Open();
    }

    public override PopupLayer GetLayer()
    {
        return PopupLayer.PRIORITY2;
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.HIDE;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj){}

    private class TransitionPopupData
    {
        public readonly Action openCallback;
        public bool autoClose;
        public TransitionPopupData(bool autoClose, Action openCallback)
        {
            this.autoClose = autoClose;
            this.openCallback = openCallback;
        }
    }    
}
