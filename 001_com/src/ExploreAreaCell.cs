/*
 * Draws one area on the explore map and routes taps on it. InitCell loads the area's animation,
 * shows the lock state and looks for a party stationed there. With a party, it shows the party's
 * heroes; without one, it shows event ticket info and wires the info button. Quest labels come
 * from an async map request. While enabled, the cell takes ticket updates through OnTicket, and
 * OnSelected reuses the party and area found in InitCell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;
using Network = com.evlalix.network.Net;

public class ExploreAreaCell : UIGridCell
{
	private const string SPINE_URL = "${CDN}/res/download/explore_stage/{0}.asset";
	private const string TICKET_URL = "${CDN}/res/ui/icon/icon_{0}ticket.asset";

	public SpineView areaSpine;
	public UILabel areaName;
	public UIGridLayout progressGrid;
	public UIButton button;
	public UIButton button_info;

	public GameObject locked;

	public GameObject shipIcon;
	
	public GameObject partyObj;
	
	public GameObject ticketObj;
	public UILabel labelTicketNum;
	
	public HeroThumbnail[] thumbs;
	
	public TimerBar timebar;

	public ObjSwitch pos_switch;
	
	public UIGridLayout quests;

	public TexLoader texTicket;
	
	public UIProgressBar barStar;
	public UILabel labelStar;

	public TexLoader mapIcon;
	
	[HideInInspector] public MsgAreaSimple Area {get; set;}

	private MsgParty party;

	/// <summary>
	/// Registration is paired with OnDisable, so only enabled cells receive ticket events.
	/// </summary>
	void OnEnable() 
	{
		EventComponent.RegisterListener("event_dungeon", OnTicket);
	}

	void OnDisable() 
	{
		EventComponent.DeregisterListener("event_dungeon", OnTicket);
	}

	protected override void InitCell (System.Object val)
	{
		Area = val as MsgAreaSimple;
		
		var url = Cdn.ReplaceVariable(SPINE_URL, ExploreMapScene.GetOriginAreaId(Area.Area_id.ToText()).ToLower());
		
		// When the callback gets null, a fallback map icon loads instead. A locked area is tinted
		// dark and frozen. An unlocked area plays the idle loop, or under power save holds the
		// loop's first frame.
		areaSpine.Load(url,s=>{
			if(s != null)
			{
				if (Area.Is_locked) {
					s.SetColor(Color.black);
					s.SetColor(new Color(0.2f, 0.2f, 0.2f));
					s.StopClips();
				} else {
					s.SetColor(Color.white);
					if(!PrefId.SETTING_POWER_SAVE.GetBool())
					{
						s.PlayClip(AnimId.IDLE,true);						
					}else{
						s.Sample(AnimId.IDLE,0f);
						s.StopClips();
					}
				}
				mapIcon.Clear();
			}
			else{
				mapIcon.Load(ExploreCell.RES_URL, "adellan", 1);
			}
		});

		locked.gameObject.SetActive(Area.Is_locked);
		
		areaName.SetText(Area.Name);
		
		button.SetCallback(OnSelected);
		
		progressGrid.gameObject.SetActive(!Area.Is_locked);

		pos_switch.Set("normal");

		// Takes the first party whose area id matches. A null result means no party is here, and
		// that picks which of the two layouts below is used.
		party = Net.Instance.GetParties().Values.Find(p => p.Area_id == Area.Area_id);

		shipIcon.SetActiveEx(party != null);
		partyObj.SetActiveEx(party != null);
		ticketObj.SetActiveEx (party == null && Area.Event_info != null);

		if(party != null)
		{
			for(int i = 0; i < thumbs.Length;++i)
			{
				// Slots beyond the party's hero count, or holding a null id, are cleared. Three
				// thumbs and two heroes leave the third thumb empty.
				if(i < party.Hero_ids.Count && party.Hero_ids[i] != null){
					thumbs[i].SetHero(party.Hero_ids[i]);
				}else{
					thumbs[i].Clear();
				}
			}
		}else{

			if(Area.Event_info != null)
			{
				UILabelEx.SetText(labelTicketNum,"x {0}",Area.Event_info.Ticket);
				timebar.Init(new TimerData(Area.Event_info.Expires_in));
				pos_switch.Set("event");
				texTicket.Load (TICKET_URL,Area.Area_id.ToLower().ToString());
			}

			button_info.SetCallback(OnInfo);
		}
		Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(),map=>{
			var labels = new List<string>();
			if(map.Main_quest_field_id.IsNotEmpty())
			{
				// The main label needs an active main quest whose level requirement the lord
				// meets, and a field suffix above 0 that maps to this area.
				if(Net.Instance.GetAlert().Main_quest != null && 
				   Net.Instance.GetAlert().Main_quest.Need_lv <= Net.Instance.GetLord().Villains_level)
				{
					var set = map.Main_quest_field_id.GetSuffixNumber();
					if(set > 0 && ExploreAreaId.GetAreaId(set) == Area.Area_id)
					{
						labels.Add("main");
					}
				}
			}
			
			if(map.Mission_field_id.IsNotEmpty())
			{
				var ms = map.Mission_field_id.GetSuffixNumber();
				if(ms > 0 && ExploreAreaId.GetAreaId(ms) == Area.Area_id)
				{
					labels.Add("mission");
				}
			}
			
			quests.SetContents(this, labels);
			
		},null);

		barStar.SetValue(Area.Total_clear_stars, Area.Max_clear_stars);
		UILabelEx.SetText(labelStar, "{0} / {1}", Area.Total_clear_stars, Area.Max_clear_stars);
	}
	
	public void OnTicket(object o)
	{
		var et = o as MsgAreaEvent;

		// Only a cell showing an event updates its count, and it takes the ticket value from the
		// event object.
		if(Area.Event_info != null)
		{
			UILabelEx.SetText(labelTicketNum,"x {0}",et.Ticket);
		}
	}
	
	private void OnSelected()
	{
		if(Area != null)
		{
			
			var areaId = Area.Area_id;
			var active = TutorialTrigger.current != null && TutorialTrigger.current.IsActive();
			// With a party here, the cell goes straight into exploring unless a tutorial is
			// active. Otherwise it enters through the area, which is blocked when an event area
			// has zero tickets.
			if(party != null && !active)
			{
				GetContainer<ExploreMapScene>().EnterExplore(areaId);
			}else{
				bool ok = true;
				if(Area.Event_info != null && Area.Event_info.Ticket == 0){
					ok = false;
				}
				if (ok) {
					GetContainer<ExploreMapScene>().EnterArea(areaId);
				} else {
					TitleMessagePopup.OpenTitleMessagePopup(null,Message.Get("4962"));		
				}
			}
		}
	}
	
	private void OnInfo()
	{
		HelpPopup.Open(null,Message.Get(Area.Area_id));
	}
}
