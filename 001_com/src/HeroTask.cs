/*
 * Widget for one running hero task, with a progress timer and either a single button or a separate
 * skip and complete pair. SetTask must be called to supply the task, timer and completion
 * callback. Update watches the remaining time, and once it drops under the VIP free time it grants
 * a free chance that lets the button complete the task. Otherwise the button opens the time-reduce
 * purchase popup. Completing invokes the stored callback with the task.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class HeroTask : MonoBehaviour
{
	public HeroThumbnail heroThumbnail;
	public HeroSkeletonView heroSkelView;
	public TimerBar progress;
	public UIButton skipButton;
	public UIButton completeButton;
    public UIButton button;
    public GameObject free_obj;
	
	MsgTask task;
	ButtonHandler buttonHandler;
	Action<MsgTask> completeCallback;

    bool free_chance;

	/// <summary>
	/// A non-null button selects the single-button layout and hides the pair. Without it, the pair
	/// gets the callbacks and both must be assigned.
	/// </summary>
	void Start()
	{
		free_chance = false;
        free_obj.SetActiveEx(false);
        if (button != null)
        {
            if(skipButton != null) skipButton.gameObject.SetActive(false);
            if(completeButton != null) completeButton.gameObject.SetActive(false);
            button.gameObject.SetActive(true);
            button.SetCallback(OnButton);
        }
        else
        {
			skipButton.SetCallback(OnSkipButton);
			completeButton.SetCallback(OnCompleteButton);
        }
        if(button != null)
        {
            UISprite button_sprite = button.tweenTarget.GetComponent<UISprite>();
            button_sprite.spriteName = "btn_green_renewal";
        }
    }

    TimerData timer;
    void Update()
    {
        // The free chance is granted at most once per task. Only SetTask resets it.
        if(!free_chance)
        {
            if(timer != null)
            {
                // Ticks are converted to whole seconds. With 10 minutes left (600) and Free_time
                // 15 (900), 600 < 900 grants the chance.
                int timeleft = (int)(new TimeSpan(timer.GetTimeLeftTick()).TotalSeconds);
                MsgVip vip = Net.Instance.GetVip();
                if(timeleft < vip.Free_time * 60)
                {
                    free_chance = true;
                    // Complete(false) relabels the button with the free text, and the blue sprite
                    // set next stays until Complete runs again.
                    Complete(false);
                    if(button != null && free_obj != null)
                    {
                        UISprite button_sprite = button.tweenTarget.GetComponent<UISprite>();
                        button_sprite.spriteName = "btn_blue_renewal";
                        free_obj.SetActiveEx(true);
                    }
                }
            }
        }
    }

    void OnButton()
    {
        // A finished timer completes the task, and an unfinished one goes through the skip path.
        if(progress.GetData().IsOver())
        {
            OnCompleteButton();
        }
        else
        {
            OnSkipButton();
        }
    }

    public MsgTask GetTask()
    {
        return task;
    }

	void OnSkipButton()
    {
        // A free chance completes at once without a purchase.
        if(free_chance)
        {
            OnCompleteButton();
        }
        else
        {
            BuyResourcePopup.Open(NavigatorCondiType.TIME_REDUCE, this);
        }
    }
	public void OnCompleteButton()
	{
        completeCallback.Call(task);
	}
	
	public void SetTask(MsgTask task, Action<MsgTask> completeCallback)
	{
		// A null task is ignored, and the previous task and timer stay.
		if(task == null)
			return;
		
		this.task = task;

        free_chance = false;
        free_obj.SetActiveEx(false);

        timer = LocalTime.GetTaskTimer(task);
		
		if(heroThumbnail != null) 
		{
			heroThumbnail.SetHero(task.Hero_id);
		}
		if (heroSkelView != null) 
		{
			MsgHero hero = Net.Instance.GetHeroes().GetHero(task.Hero_id);
            heroSkelView.Load(hero, null);
		}
		progress.Init(timer);
		// The state is set to match the timer now, and the progress callback marks completion
		// later when time runs out.
		Complete(timer.IsOver());
        progress.SetCompleteCallback(delegate {
            Complete(true);
        });

		// The callback is assigned last, so OnCompleteButton before the first SetTask has no
		// callback to call.
		this.completeCallback = completeCallback;
	}
	
	void Completed() {
        Complete(true);
	}
	
	void Complete(bool complete)
	{
        if(button != null)
        {
            UILabel btn_label = button.GetComponentInChildren<UILabel>();

            // The free text shows only while the task is unfinished and a free chance is held;
            // otherwise the label reads COMPLETE_END or the 1342 message.
            if(!complete && free_chance)
            {
                btn_label.SetMessage("2766");
            }
            else
            {
                btn_label.SetMessage(complete ? "COMPLETE_END" : "1342");
            }

            if(button != null)
            {
                UISprite button_sprite = button.tweenTarget.GetComponent<UISprite>();
                // This resets the sprite to green on every call, replacing the blue set for a free
                // chance.
                button_sprite.spriteName = "btn_green_renewal";
            }

            if(complete)
            {
                free_obj.SetActiveEx(false);
            }
        }
        else
        {
            // In the pair layout exactly one of skip and complete is active.
            skipButton.SetButtonActive(!complete);
	        completeButton.SetButtonActive(complete);
        }
	}
}
