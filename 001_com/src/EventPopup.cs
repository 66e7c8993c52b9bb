/*
 * Popup that shows a hero's skeleton next to a title, a talk line and a description, all chosen by
 * the EventPopupData type. GetContents only stores the seed and calls back. SetContents then loads
 * the task hero, switches the visible object group by type, and fills the labels for grow-up,
 * search, persuade, inn-search or scene events. EventPopupData holds the type plus either a hero
 * with two integers or a scene whose main hero becomes the task hero.
 */
using UnityEngine;
using System;
using com.evlalix.network;


[RequireComponent(typeof(UIWindow))]
public class EventPopup : PopupBase
{
	public HeroSkeletonView skel;
	public UILabel		labelTitle;
	public UILabel		labelDesc1;
	public UILabel		labelTalk;
	public RewardItem	reward;
    [valvanor.ValvanorInspector]
    public valvanor.scene.ObjSwitch obj_switch;
	public UILabel		labelTalkSearch;

	//------------------------------
	private EventPopupData	data;

	protected override void Init (UIWindow window)
	{
	}
	protected override void PreOpen ()
	{
	}
	
	protected override void PreClose ()
	{
	}
	
	protected override void PostOpen()
	{
	}
	protected override void SetContentsLazy ()
	{
	}
	
	protected override void GetContents (object seed, Action callback)
	{
		data = seed as EventPopupData;
		callback();
	}
	
	protected override void SetContents ()
	{
		MsgHero	hero = Net.Instance.GetHeroes().GetHero(data.task_hero_id);
		skel.Load(hero);
		skel.FlipX(true);
        obj_switch.Set(data.type);

		if (data.type == EventPopupType.GROW_UP) {
			// With int arguments Range excludes its upper bound, so one of four talk keys, 0 to 3,
			// is chosen.
			int		no = UnityEngine.Random.Range(0, 4);
			string	key = string.Format("TRAIN_ADV_TALK_{0}",no);
			labelTalk.SetText(Message.Get( key));
			
			// value1 is in hundredths: 150 is shown as 1.5, with one decimal place.
			float  scale = (data.value1 /100.0f);
			labelTitle.SetText(string.Format("[98C755]{0}:[-]   {1}{2:F1}{3}", Message.Get("GROWUP_SUCESS"), Message.Get("GET_EXP_IS"), scale, Message.Get("UP_SCALE")));
			// value2 is the level gain. With a max level of 40 and value2 of 5, the line shows 35
			// ▶ 40. Nothing is written when the difference is zero or less.
			if(data.hero.Level_max - data.value2 > 0){
				labelDesc1.SetText(string.Format("{0}{1}{2} : {3} ▶ [00ff00]{4}[-]",Message.Get("LIMIT_LEVEL_IS"), data.value2, Message.Get("UP"), (data.hero.Level_max - data.value2).ToString(), data.hero.Level_max.ToString()));
			}
			
		}
		else if (data.type == EventPopupType.SEARCH) 
		{
			labelTitle.SetText(string.Format("[98C755]{0}[-]", Message.Get("2003")));
			labelTalkSearch.SetText(Message.Get("SEARCH_ADV_TALK"));
		}
		else if (data.type == EventPopupType.PERSUADE) 
		{
			labelTitle.SetText(string.Format("[98C755]{0}[-]", Message.Get("2839")));
			labelTalkSearch.SetText(Message.Get("PERSUADE_SUCCESS"));
		}
		else if (data.type == EventPopupType.SEARCH_INN) 
		{
			labelTitle.SetText(string.Format("[98C755]{0}[-]", Message.Get("2003")));
			labelTalkSearch.SetText(Message.Get("SPAWN_ADV_TALK"));
		}
		else if (data.type == EventPopupType.EVENT) 
		{
			// The title comes from the event-talk table row for the scene id. The talk line,
			// description and reward come from the scene itself.
			TalkData talk = Singleton<HeroEventTalkTable>.Instance.GetRow(data.scene.Scene_id);
			if(talk != null)
			{
				labelTitle.SetText("[98C755]{0} : {1}[-]", Message.Get("2840"), Message.Get(talk.title));
				labelTalk.SetText(data.scene.Reward_desc3);
				labelDesc1.SetText (data.scene.Reward_desc2);
				reward.SetReward(data.scene.Type_reward, data.scene.Reward_id);
			}
			else 
			{
				// When the table has no row, the error is logged and the popup closes instead of
				// showing an empty event.
				log.Error("Couldn't find event into table");
				Close();
			}
		}

	}
	
	public override PopupLayer GetLayer ()
	{
		return PopupLayer.PRIORITY1;
	}
	
	public override TopMenu.UI_MODE GetUiMode ()
	{
		return TopMenu.UI_MODE.STAY;
	}

	protected override void PostClose()
	{
	}
	
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}
	
	//----------------------------------
	
	public static void Open(EventPopupData data, Action<EventPopup> callback = null)
	{
		PopupManager.Open<EventPopup>(data, callback);
	}
}

public class EventPopupData 
{
	public EventPopupType	type;
	public string			task_hero_id;

	public MsgHero			hero;
	public int				value1;
	public int				value2;
	public MsgScene			scene;

	public EventPopupData(EventPopupType type, string task_hero_id, MsgHero hero = null, int value1 = 0, int value2 = 0)
	{
		this.type = type; 
		this.task_hero_id = task_hero_id;

		this.hero = hero;
		this.value1 = value1;
		this.value2 = value2;
	}

	/// <summary>
	/// The task hero comes from the scene's main hero, so SetContents can load its skeleton.
	/// </summary>
	public EventPopupData(EventPopupType type, MsgScene scene)
	{
		this.type = type;
		this.scene = scene;
		task_hero_id = scene.Main_hero_id;
	}
}
