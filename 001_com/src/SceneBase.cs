/*
 * Provides the shared lifecycle for every scene's root object, with subclasses filling in the five
 * abstract hooks. Awake and Start stop tweens, make this object the default releasable pool, run
 * Init with the ButtonHandler, and start audio a tenth of a second later. They also queue a
 * one-shot SceneLoader callback that disposes the scene before the next load. OnEnable and
 * OnDisable claim and release the default input listener and time the scene. OnButton filters
 * input before OnButtonImpl sees it, and OnApplicationPause handles audio, local notifications and
 * a logout after long absence.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using valvanor.log;
using valvanor.asset;
using input.ex;
using valvanor.util;
using config.ex;
using com.evlalix.network;
using DaikonForge.Tween;

[RequireComponent (typeof(ButtonHandler))]
public abstract class SceneBase : MonoBehaviour, IReleasablePool, InputListener
{
	public static readonly Loggerx log = LogManager.GetLogger (typeof(SceneBase));
    public ButtonHandler buttonHandler;
	private ReleasablePool releasables = new ReleasablePool();
	private string sceneId;
	public TooltipHelp tooltip;
    private Transform trans;
	/// <summary>
	/// Static, so one timer spans scene objects: OnEnable starts it unless IsScene reports the
	/// current scene, and OnDisable ends and sends it except in battle.
	/// </summary>
	private static TimeLog timeLog	= new TimeLog();
	/// <summary>
	/// Static and left at its default until the first pause; on resume, Ticks of zero skips the
	/// absence check.
	/// </summary>
	private static DateTime pauseTime;
	private static QUARIZA.Callback bfk;

    void Awake()
    {
        // Awake runs before Start, so leftover tweens are stopped and this object is the default
        // pool before Init executes.
        TweenManager.Instance.Stop();
        ReleasablePool.SetDefault(this);

	    if (tooltip != null)
	    {
			tooltip.SetPopup();
		}
    }

    void Start()
    {
		try
		{
	        sceneId	= Application.loadedLevelName;
			Init (GetButtonHandler ());
			// Invoke needs a method name string, so it is taken from the delegate; the 0.1 second
			// delay lets PlayAudio run after Init.
			Invoke(MethodInfoEx.GetName((Action)PlayAudio), 0.1f);
			TooltipPlay ();

			if ("login" != sceneId && "download" != sceneId && "city" != sceneId)
	        {
				Singleton<TutorialManager> .Instance.PlayActions ();
	        }

            if (SingletonBehaviour<SceneLoader>.Instance != null)
            {
                // Dispose is tied to the next scene load; if no SceneLoader exists when Start
                // runs, nothing here ever calls Dispose.
                SingletonBehaviour<SceneLoader>.Instance.AddOneShotPreCallback((string s) => 
                 {
                     Dispose();
                 });
            }
        }
        catch (Exception e)
        {
            // A throw in any step skips the remaining steps, including the Dispose registration,
            // and is only logged.
            log.Error(this, e);
        }
    }

    public Transform GetTransform ()
    {
        if (trans == null)
        {
            trans   = transform;
        }

        return trans;
    }

	public void Add (IReleasable r)
	{
		// Add and AddReleasable both put r into the same pool.
		releasables.Add( r );
	}

	public void Remove (IReleasable r)
	{
		releasables.Remove( r );
	}

    public void Release()
    {
        releasables.Release();
        // Undoes the SetDefault(this) from Awake after everything in the pool has been released.
        ReleasablePool.SetDefault(null);
    }

	/// <summary>
	/// Subclasses that override this should call base so the pool, BGM, tweens and SpinePool still
	/// get cleaned up.
	/// </summary>
	protected virtual void Dispose ()
	{
		Release();
		Singleton<AudioTable> .Instance.StopBgm ();
        TweenManager.Instance.Stop();
        SingletonBehaviour<SpinePool>.Instance.Resize();
	}

	public void AddReleasable (IReleasable r)
	{
		releasables.Add( r );
	}

	protected virtual void OnEnable ()
	{
		Singleton<InputListenerStack> .Instance.SetDefaultListener (this);
		OnEnableImpl();

		if ( !timeLog.IsScene( SceneStack.GetCurrentScene() ) )
		{
			timeLog.Start();
		}
	}

	protected virtual void OnDisable ()
	{
		Singleton<InputListenerStack> .Instance.SetDefaultListener (null);
		// Restores the system sleep timeout in case the scene changed it through SetSleepTimeout.
		SetSleepTimeout(SleepTimeout.SystemSetting);

		if ( SceneStack.GetCurrentScene() != SceneId.battle)
		{
			timeLog.End();
			DortelixLogBridge.SendSceneRoundLog(Application.loadedLevelName, timeLog);
		}

		OnDisableImpl();
	}

	protected virtual void PlayAudio ()
	{
        Singleton<AudioTable>.Instance.Play(sceneId);
	}

    protected virtual void PlayBGM()
    {
        Singleton<AudioTable>.Instance.PlayBGM(sceneId);
    }

    protected virtual void PlaySFX()
	{
		Singleton<AudioTable>.Instance.PlaySFX(Application.loadedLevelName);
    }

	/// <summary>
	/// Checks run in priority order, and the first match consumes the input. The order is: a
	/// visible NetSyncBlocker, an active tooltip box, a QuitPopup on top, the download and login
	/// scenes, the initial tutorial, and finally any top listener other than TransitionPopup.
	/// </summary>
	public void OnButton (KeyCode button, ButtonState state)
	{
		NetSyncBlocker tBlocker = FindObjectOfType<NetSyncBlocker>();
		if ( tBlocker != null && tBlocker.IsVisible() )
		{
			return;
		}

		var topListener = Singleton<InputListenerStack> .Instance.GetStackTop () as PopupBase;
		var tSceneId = Application.loadedLevelName;

		// If a tooltip is playing but has no active box, the whole else-if chain is skipped and
		// the button is dropped.
		if (TooltipHelp.current != null && TooltipHelp.current.IsPlaying())
		{
			TooltipBox boxBase	= TooltipHelp.current.GetActiveBox();

			if ( boxBase != null )
			{
				boxBase.OnBtn();
				return;
			}
		}
		else if (topListener != null && topListener.GetType () == typeof(QuitPopup))
		{
			// Only an exact QuitPopup qualifies, since a subclass fails the GetType() comparison;
			// any button then closes it.
			topListener.Close ();
			return;
		}
		else if (SceneId.download == tSceneId || SceneId.login == tSceneId)
		{
			OnButtonImpl (button, state);
			return;
		}
		else if (Singleton<TutorialManager> .Instance.IsInitialTutorial ())
		{
			// While the initial tutorial runs, buttons are refused with a notice instead.
			Notice	.ShowRawText (Message.Get ("6105"), 0f, true);
			return;
		}
		else if (topListener == null || topListener.GetType () != typeof(TransitionPopup))
		{
			// A TransitionPopup on top swallows input. Because the as-cast yields null for
			// listeners that are not PopupBase, those listeners let input through to OnButtonImpl.
			OnButtonImpl (button, state);
			return;
		}
	}

	public void OnFocus (bool focus, object triggerObj)
	{
		if ( focus )
		{
			// Regaining focus restarts the scene BGM before the subclass reacts.
			PlayBGM();
		}

		OnFocusImpl (focus, triggerObj);
	}

	protected void SetBlur (bool active)
	{

	}

    protected ButtonHandler GetButtonHandler()
    {
        if (buttonHandler == null)
        {
            buttonHandler   = GetComponent<ButtonHandler>();
        }

        return buttonHandler;
    }

    protected UIButton GetButton (string key)
    {
        return GetButtonHandler().GetButton(key);
    }

	/**
	 * SleepTimeout
	 * */
	protected void SetSleepTimeout(int type)
	{
		// Assigns only on change, so repeated calls with the same value do nothing.
		if(Screen.sleepTimeout != type)
		{
			Screen.sleepTimeout	= type;
		}
	}

	// MonoBehaviour PAUSE

	protected virtual void OnApplicationPause(bool pauseStatus)
	{
        // Audio plays only if the setting is on (an absent key counts as on) and the app is
        // resuming; pausing always stops it.
        bool isNewBgm = GamePrefs.GetBool(PrefId.SETTING_BGM.ToString(), true) && !pauseStatus;
        AudioBridge.Play(isNewBgm? AudioEvent.Play : AudioEvent.Stop, "bgm");

        bool isNewSfx = GamePrefs.GetBool(PrefId.SETTING_SFX.ToString(), true) && !pauseStatus;
        AudioBridge.Play(isNewSfx? AudioEvent.Play : AudioEvent.Stop, "sfx");

		// A failed result sends the player back to the login scene.
		QUARIZA.Core.OnApplicationPause(pauseStatus, (QUARIZA.Result ret) =>
		{
			if(ret.status == QUARIZA.Status.Failed)
			{
                SceneLoader.Load(SceneId.login);
			}
		});
			
		// Without a Net instance or lord, only the pause time is recorded, so no notification is
		// scheduled on pause.
		if(Net.Instance == null || Net.Instance.GetLord() == null)
		{
			pauseTime	= DateTime.Now;
			return;
		}

		if(pauseStatus)
		{
			if( GamePrefs.GetBool(PrefId.SETTING_PUSH.ToString(), true) )
			{
				// The notification is scheduled inside the callback that receives the TaskMap.
				Net.Instance.GetTasks( delegate(TaskMap t) {
					RegistLocalNotiShortest( t );
				});
			}
			
			pauseTime	= DateTime.Now;
		}
		else
		{
			// Returning to the foreground cancels the local notifications scheduled on pause.
			QUARIZA.Core.CancelLocalNotifications();

			if(pauseTime.Ticks != 0)
			{
				if (Facebook.Unity.FB.IsInitialized)
				{ 
					Facebook.Unity.FB.ActivateApp();
				}

				TimeSpan	delta	= DateTime.Now.Subtract(pauseTime);

				// Example: paused at 10:00 and resumed at 10:20 gives 20 minutes and logs out,
				// while 19.9 minutes does not. Running in the editor never logs out this way.
				if(delta.TotalMinutes >= 20 && !Application.isEditor)
				{
					StartCoroutine(LogOut());
				}
			}
		}
	}

	protected IEnumerator LogOut()
	{
		// Disposal waits for the next fixed update rather than running inside the pause handler.
		yield return new WaitForFixedUpdate();
        SingletonBehaviour<Initializer> .Instance.Dispose();
	}

	/// <summary>
	/// Picks the single earliest event among the enabled categories and schedules one notification
	/// with that category's message. Strict &gt; comparisons keep the first candidate on ties, so
	/// develop wins over persuade, which wins over AP and then morale. Example: a develop task due
	/// at 500 and an AP timer at 300 choose the AP message.
	/// </summary>
	protected void RegistLocalNotiShortest( TaskMap tasks )
	{
		int localTimeLeft   = int.MaxValue;
		string message      = string.Empty;

		if( GamePrefs.GetBool(PrefId.SETTING_DEV.ToString(), true) )
		{
			// Due_to values are compared as-is, while timers go through TimeLeftToLocalTime. This
			// puts all candidates on one scale before the winner is converted back.
			System.Collections.Generic.IDictionary<string, MsgTask> newTasks    = tasks.Get( TaskType.DEVELOP.ToText() );

			if( newTasks != null && newTasks.Count > 0 )
			{
				IEnumerableEx.ForEach( newTasks.Values, (MsgTask t) =>
       			{
					if( localTimeLeft   > t.Due_to )
					{
						localTimeLeft   = t.Due_to;
						message         = Message.Get ("2092");
					}
       			});
			}
		}

        if (GamePrefs.GetBool(PrefId.SETTING_PERSUADE.ToString(), true) )
        {
            System.Collections.Generic.IDictionary<string, MsgTask> newTasks    = tasks.Get( TaskType.PERSUADE.ToText() );

            if( newTasks != null && newTasks.Count > 0 )
            {
				IEnumerableEx.ForEach( newTasks.Values, (MsgTask t) =>
				{
					if( localTimeLeft   > t.Due_to )
					{
						localTimeLeft   = t.Due_to;
						message         = Message.Get ("2091");
					}
       			});
            }
        }

		if(GamePrefs.GetBool(PrefId.SETTING_ENERGY.ToString(), true) )
		{
			// GetLord is not checked here; OnApplicationPause reaches this path only after
			// confirming it is non-null.
			MsgLord lord                = Net.Instance.GetLord();

			TimerData apFullTimer       = lord.GetApFullTimer();
			if( apFullTimer.IsOver() == false )
			{
				// Integer division drops the fraction, so 25,000,000 ticks become 2.
				int time_left           = LocalTime.TimeLeftToLocalTime( (int)( apFullTimer.GetTimeLeftTick()/ 10000000L) );

				if( localTimeLeft > time_left )
				{
					localTimeLeft       = time_left;
					message             = Message.Get ("4823");
				}
			}

			TimerData moraleFullTimer   = lord.GetMoraleFullTimer();
			if( moraleFullTimer.IsOver() == false )
			{
				int time_left           = LocalTime.TimeLeftToLocalTime( (int)( moraleFullTimer.GetTimeLeftTick()/ 10000000L) );

				if( localTimeLeft > time_left )
				{
					localTimeLeft       = time_left;
					message             = Message.Get ("6106");
				}
			}
		}

		localTimeLeft   = LocalTime.LocalTimeToTimeLeft( localTimeLeft );

		// Nothing is scheduled if no candidate was found, leaving the message empty, or if the
		// converted time is zero or negative.
		if( localTimeLeft > 0 && StringEx.IsNotEmpty( message ) )
		{
	        QUARIZA.Core.LocalNotification(localTimeLeft, message);
		}
	}

	/// <summary>
	/// Schedules one notification with text str at the earliest Due_to in task; a null or empty map
	/// does nothing.
	/// </summary>
	private void RegistLocalNoti( System.Collections.Generic.IDictionary<string, MsgTask> task, string str )
	{
		if( task != null && task.Count > 0 )
		{
			int time_left       = int.MaxValue;
			IEnumerableEx.ForEach(task.Values, (MsgTask t) =>
     			{
					if( time_left  > t.Due_to )
					{
						time_left  = t.Due_to;
					}
     			});

			time_left           = LocalTime.LocalTimeToTimeLeft( time_left ); 

			if( time_left > 0 )
			{
				QUARIZA.Core.LocalNotification(time_left, str);	
			}
    	}
	}

	#region tooltip
	private void TooltipPlay ()
	{
		if( tooltip == null)
		{
			return;
		}

		// A scene whose "tooltip_" flag is unset gets the highlighted info button; for the city
		// scene that key is "tooltip_city". Otherwise the effect is hidden and the tooltip is made
		// playable unless it is already playing.
		if( this.sceneId != null && !GamePrefs.GetBool("tooltip_" + this.sceneId, false) )
		{
			tooltip.infoBtnEffect.SetActiveEx(true);
		}
		else
		{
			if( !tooltip.IsPlaying() )
			{
				tooltip.infoBtnEffect.SetActiveEx( false );
				tooltip.PlayAble();
			}
		}
	}
	#endregion

	/// <summary>
	/// Init runs once from Start with the ButtonHandler. OnEnableImpl runs after the input listener
	/// is set, and OnDisableImpl runs after timing is sent. OnButtonImpl receives only input that
	/// passed the filters, and OnFocusImpl runs after any BGM restart.
	/// </summary>
	protected abstract void OnEnableImpl ();
	protected abstract void OnDisableImpl ();
	protected abstract void Init(ButtonHandler buttonHandler);
	protected abstract void OnButtonImpl (KeyCode button, ButtonState state);
	protected abstract void OnFocusImpl (bool focus, object triggerObj);
}
