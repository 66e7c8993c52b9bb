/*
 * Drives the right-side HUD column: a peace timer, a booster/fever timer with its button, a
 * trading-ship timer and a package grid. Lord data from Net feeds the peace and booster timers
 * through OnLordChanged, and chat history feeds the trading-ship timer through OnDailyRefresh;
 * both end by laying out the shared grid again. Listeners are added in OnEnable and removed in
 * OnDisable, while button callbacks and the package model are wired in Start. Tapping the ship
 * timer either claims the daily reward or opens the connected-reward popup, depending on whether
 * its countdown is over.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class RightMenu : MonoBehaviour
{
    public ButtonHandler buttonHandler;
	public UIGridLayout layout;
    public TimerBar peaceTimer; // 평화시간 타이머
    public TimerBar tradingShipTimer;
    public TimerBar boosterTimer;
    public UIButton peaceButton;
    public UIButton boosterButton;
    public GameObject boosterNew;
    public UIGridLayout package_grid;
    /// <summary>
    /// Holds the last chat history received; the connected-reward popup is opened with it when the
    /// ship timer is still running.
    /// </summary>
    ChatHistory hist;
    
    void OnEnable()
    {
        this.OnLordChanged();
        EventComponent.RegisterListener("blur.changed", this.OnBlurPopup);
        EventComponent.RegisterListener("lord.changed", this.OnLordChanged);
        EventComponent.RegisterListener("chat_refresh", this.OnDailyRefresh);
    }

    void OnDisable()
    {
        EventComponent.DeregisterListener("blur.changed", this.OnBlurPopup);
        EventComponent.DeregisterListener("lord.changed", this.OnLordChanged);
        EventComponent.DeregisterListener("chat_refresh", this.OnDailyRefresh);
    }

    void Start()
    {
        peaceButton.SetCallback(OnPeace);
        boosterButton.SetCallback(OnBooster);
        tradingShipTimer.background = false;
        tradingShipTimer.label.SetText(null);
        // The package grid stays hidden in the explore scene, and OnBlurPopup keeps to the same
        // rule.
        if(Application.loadedLevelName == "explore")
        {
            package_grid.gameObject.SetActive(false);
        }
        else
        {
            package_grid.gameObject.SetActive(true);
        }
        OnLordChanged();
        
    	// The trading-ship timer acts as the daily button through the ButtonHandler key daily_btn.
    	buttonHandler.AddCallback("daily_btn", OnTradingShip);
        
        this.package_grid.SetModel(this, Net.Instance.GetPackage());
        this.OnDailyRefresh(Net.Instance.GetChatHistory());
    }

    void OnDailyRefresh(object o)
    {
        this.hist = o as ChatHistory;
        if (this.hist != null)
        {
            int left = hist.timeBoxLeft;
            // A negative timeBoxLeft hides the ship timer; zero or more starts a countdown.
            if(left >= 0)
            {
                this.tradingShipTimer.Init(new TimerData(hist.timeBoxLeft), Message.Get("5518")); // 교역선 도착
                // While the countdown is still running, the arrival animation is stopped now and
                // played when the timer completes; if it is already over, the animation plays at
                // once.
                if(!LocalTime.IsOver(left))
                {
                    this.SetTradingShipComplete(false);
                    this.tradingShipTimer.SetCompleteCallback(()=>
                    {
                        SetTradingShipComplete(true);
                    });
                }
                else
                {
                    this.SetTradingShipComplete(true);
                }
                // The timer is hidden during the initial tutorial even when data is present.
                this.tradingShipTimer.SetActiveEx(!Singleton<TutorialManager>.Instance.IsInitialTutorial());
            }
            else
            {
                this.tradingShipTimer.SetActiveEx(false);
            }
            layout.InvalidateLayout();
        }
        else
        {
            this.tradingShipTimer.SetActiveEx(false);
        }
    }

    void SetTradingShipComplete(bool complete)
    {
        // Does nothing while the timer object is inactive, so the animation is only toggled on a
        // visible timer.
        if (tradingShipTimer == null || !tradingShipTimer.gameObject.activeSelf) return;
        Animation anim = tradingShipTimer.GetComponent<Animation>();
        if (complete) {
            anim.Play();
        } else {
            anim.Stop();
        }
    }

    void OnTradingShip()
    {
        if (tradingShipTimer == null) {
            valvanor.log.Assert.Fail(this, "Null dailyTimer");
            return;
        }
        if (tradingShipTimer.GetData() == null) {
            valvanor.log.Assert.Fail(this, "Null TimerData");
            return;
        }
        // Once the countdown is over, the tap claims the reward; the types CARD, HERO_BOX, EQUIP,
        // EQUIP_BOX, PRISONER and PRISONER_BOX use message key PRESENT_SEND, and any other type
        // uses SLOT_MACHINE_REWARD.
        if (tradingShipTimer.GetData().IsOver()) {
            Net.Instance.GetDailyReward(delegate(MsgAuthGettimeboxResponse res) {
            	string message = string.Empty;
            	if(res.Reward.Type_reward == "CARD" || res.Reward.Type_reward == "HERO_BOX" ||
            	   res.Reward.Type_reward == "EQUIP" || res.Reward.Type_reward == "EQUIP_BOX" ||
            	   res.Reward.Type_reward == "PRISONER" || res.Reward.Type_reward == "PRISONER_BOX"){
            		message = Message.Get("PRESENT_SEND");
            	} else {
            		message = Message.Get("SLOT_MACHINE_REWARD");
            	}
            
            	CompletePopup.OpenComplete(CompleteType.RewardGain, res.Reward, message);
            });
        } else {
            ConnectedRewardPopup.Open(this.hist);
        }
    }
    
    void OnBlurPopup(object data) 
    {
        // The event payload must be a bool; true shows the grids and false hides them.
        layout.gameObject.SetActive((bool)data);
        if(Application.loadedLevelName != "explore")
        {
            package_grid.gameObject.SetActive((bool)data);
        }
    }
    
    void OnLordChanged()
    {
        if(Net.Instance == null) return;
        MsgLord l = Net.Instance.GetLord();
        if(l == null) return;
        if(peaceTimer != null)
        {
            TimerData t = l.GetPeaceTimer();
            // The peace timer is shown only while peace time remains, and it hides itself when it
            // runs out.
            if(t.IsOver())
            {
                peaceTimer.SetActiveEx(false);
            }
            else
            {
                peaceTimer.SetActiveEx(true);
                peaceTimer.Init(t, null);
                peaceTimer.SetCompleteCallback(()=> {
                	peaceTimer.gameObject.SetActive(false);
                });
            }
        }
        boosterNew.SetActiveEx(false);
        // The booster button shows whenever the lord has any booster or fever entry, even if none
        // is still running; the timer is then set to whichever running entry ends first.
        if(boosterTimer != null && (l.Boosters.Count > 0 || l.Alert.Fevers.Count > 0))
        {
            var booster =  IsBooster();
            var fever = IsFever();
            boosterTimer.SetActiveEx(false);
            boosterButton.SetActiveEx(true);
            if(booster != null || fever != null)
            {
                if(booster != null && fever != null)
                {
                    // Compares raw Expires_in values: with booster 300 and fever 600, the booster
                    // is picked.
                    if(booster.Expires_in < fever.Expires_in)
                    {
                        boosterTimer.Init(booster.GetTimer(), null);
                    }
                    else
                    {
                        boosterTimer.Init(new TimerData(fever.Expires_in), null);
                    }
                }
                else if(booster != null)
                {
                    boosterTimer.Init(booster.GetTimer(), null);
                }
                else
                {
                    boosterTimer.Init(new TimerData(fever.Expires_in), null);
                }
            }
        }
        else
        {
            boosterTimer.SetActiveEx(false);
            boosterButton.SetActiveEx(false);
        }
        layout.InvalidateLayout();
    }
    
    public void OnFever()
    {
    }

    public void OnBooster()
    {
        BoosterFeverPopup.Open();
    }

    public void OnPeace()
    {
        // The peace button opens the account popup on its morale tab.
        AccountPopup.Open(AccountPopupTab.morale_tab);
    }

    /// <summary>
    /// Despite the variable name, this keeps the booster with the fewest seconds left among those
    /// still running; for example, with 50s and 20s left it picks the 20s one. It returns null when
    /// none is running, or when the chosen booster's timer is over or null.
    /// </summary>
    public static MsgBooster IsBooster() 
    {
        MsgBooster maxBooster = null;
        foreach(MsgBooster b in Net.Instance.GetLord().Boosters) 
        {
            if(maxBooster == null) 
            {
                int bTimeLeftInSec = LocalTime.GetTimeLeftInSec(b.Expires_in);
                if(bTimeLeftInSec > 0) 
                {
                    maxBooster = b;
                }
            }
            else 
            {
                int mameTimeLeftInSec = LocalTime.GetTimeLeftInSec(maxBooster.Expires_in);
                int bTimeLeftInSec = LocalTime.GetTimeLeftInSec(b.Expires_in);
                
                if(bTimeLeftInSec > 0 && mameTimeLeftInSec > bTimeLeftInSec) 
                {
                    maxBooster = b;
                }
            }
        }
        if (maxBooster == null) return null;
        return maxBooster.GetTimer().IsOverOrNull() ? null : maxBooster;
    }

    /// <summary>
    /// Uses the same selection as IsBooster, but reads Expires_in directly as the seconds left, so
    /// the fever with the smallest positive value wins.
    /// </summary>
    public static MsgFever IsFever()
    {
        MsgFever ret = null;
        foreach(MsgFever fever in Net.Instance.GetLord().Alert.Fevers) 
        {
            if(ret == null) 
            {
                int feverTimeLeftInSec = fever.Expires_in;
                if(feverTimeLeftInSec > 0) 
                {
                    ret = fever;
                }
            }
            else 
            {
                int maxTimeLeft = ret.Expires_in;
                int feverTimeLeftInSec = fever.Expires_in;
                
                if(feverTimeLeftInSec > 0 && maxTimeLeft > feverTimeLeftInSec) 
                {
                    ret = fever;
                }
            }
        }
        if (ret == null) return null;
        return ret;
    }
}
