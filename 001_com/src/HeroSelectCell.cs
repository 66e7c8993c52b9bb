/*
 * Renders one hero in a lazily filled grid: a thumbnail, a frame tinted by the hero's condition or
 * task, an optional new marker, extra info and a 1-based position label. InitData stores the cell
 * data before InitCell builds the view from it, and the Hero property reads back through
 * GetCellData. Clicks and tooltips go to whichever container implements HeroSelectCallback, and
 * clicks are dropped for cells the select filter marked unselectable. HeroSelectCellData holds the
 * hero with its status and selection filters, and compares by hero id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DaikonForge.Tween;
using com.evlalix.network;
using com.evlalix.effect;
using valvanor.ngui;

public class HeroSelectCell : UILazyGridCell {
	public HeroThumbnail thumbnail;
	public UIButton button;
	public UITexture texFrame;
	public GameObject obj_new;
	public UILabel labelNumber;
	public HeroAdditInfo additInfo;
	public ParticleLoader particle_boom;
	public ParticleLoader particle_trail;
	public Tween<Vector3> moveTween;
	
	private Color frame_color_injured = new Color(255f / 255f, 19f / 255f, 0f, 255f / 255f);		// 부상 - red
	private Color frame_color_dying = new Color(198f / 255f, 0f, 255f, 255f / 255f);		// 위독 - purple
	private Color frame_color_pioneer = new Color(29f / 255f, 188f / 255f, 26f / 255f, 255f / 255f);// 폐광석 채집 - green
	private Color frame_color_dev = new Color(231f / 255f, 136f / 255f, 1f / 255f, 255f / 255f);	// 건설 - orange
	private Color frame_color_lab = new Color(231f / 255f, 136f / 255f, 1f / 255f, 255f / 255f);	// 연구 - orange
	private Color frame_color_mission = new Color(231f / 255f, 136f / 255f, 1f / 255f, 255f / 255f);// 탐험 - orange
	private Color frame_color_normal = new Color(0.5f, 0.5f, 0.5f, 255f / 255f);// 사용 - gray
	private Color frame_color_victim = new Color(96f / 255f, 16f / 255f, 194f / 255f, 255f / 255f);
	private Color frame_color_portal = new Color(96f / 255f, 16f / 255f, 194f / 255f, 255f / 255f);// 포탈점령 - 보라
	private Color frame_color_den = new Color(42f / 255f, 155f / 255f, 130f / 255f, 255f / 255f);// 오염자의 은신처
	
	private HeroSelectCellData data;
	[HideInInspector]
	public bool isSelectable = true;
	
    public MsgHero Hero {
    	get {
    		HeroSelectCellData data = GetCellData<HeroSelectCellData>();
    		if (data != null) {
    			return data.hero;
    		} else {
    			return null;
    		}
    	}
    }
    public HeroCellStatus Status { get; set; }

    private void SetData(MsgHero hero) {
    	if (Hero != null) {
			thumbnail.gameObject.SetActive(true);
			thumbnail.SetHero(Hero);
			button.SetCallback(OnSelected);
			SetFrameColor(Hero);
  		} else {
			thumbnail.gameObject.SetActive(false);
  		}
		return;
    }
    
	/// <summary>
	/// Resets isSelectable so that a value left from earlier data does not carry over; InitCell
	/// sets it again from the select filter.
	/// </summary>
	protected override void InitData(object val) {
		data = val as HeroSelectCellData;
		isSelectable = true;
	}
    protected override void InitCell() {
		// When the references are not wired, the fields are copied from a child HeroSelectCellRef
		// before anything below uses them.
		if (thumbnail == null) {		// instance inside model frame
			HeroSelectCellRef comp = GetComponentInChildren<HeroSelectCellRef>();
			comp.CopyTo(this);
		}
		button.SetButtonActive(true);
		SetData(data.hero);
		// Heroes whose status is NONE skip filtering and stay selectable with no status panel.
		// Otherwise filter supplies the shown status and selectfilter decides selectability.
		if (data.filter != null && Hero != null && Hero.Status_hero != "NONE") {
			Status = data.filter(Hero);
			if (Status.message != string.Empty) {
				thumbnail.AddStatus(Status.message, Status);
			}

			isSelectable = data.selectfilter(Hero).selectable;
			thumbnail.button.SetButtonActive(isSelectable);
			// RefreshBtn runs when the thumbnail requests a refresh; it repaints the frame and
			// re-enables the thumbnail button.
			thumbnail.SetRefreshCallback(RefreshBtn);
		} else {
  			thumbnail.statusPanel.SetActiveEx(false);
			thumbnail.button.SetButtonActive(true);
		}
		obj_new.SetActiveEx(false);

		if(data.bFrameTask) {
			SetFrameColor(data.hero, data.bVictim);
			if(obj_new != null && data.hero != null)
			{
				obj_new.SetActiveEx(data.hero.Is_new);
			}
		}
		else if(texFrame != null) {
			texFrame.color = Color.white;
		}
		if (additInfo != null) {
			additInfo.SetAdditInfo(Hero);
		}
		if (labelNumber != null) {
			// Numbers cells left to right starting from 1. In a 5-column grid, row 2 column 3
			// gives 2 × 5 + 3 + 1 = 14.
			labelNumber.text = ((row * GetContainer<HeroSelectView>().heroGrid.GetColumnCount() + (column + 1)).ToString());
		}
		
    }
    
    public void OnSelected() {
    	HeroSelectCallback callback = GetContainer<HeroSelectCallback>();
    	if (isSelectable && callback != null) {
    		callback.OnHeroSelected(this);
    	}
    }
    
    public void OnTooltip(bool show) {
    	HeroSelectCallback callback = GetContainer<HeroSelectCallback>();
    	if (Hero != null && callback != null) {
    		callback.OnHeroTooltip(Hero);
    	}
    }
    
    /// <summary>
    /// The checks are ordered so the first match wins: injury, agony, a non-empty Locked_neutral,
    /// den, then task type, then party membership. bVictim overrides only the last branch, so a
    /// victim hero on a task keeps the task color.
    /// </summary>
    private void SetFrameColor(MsgHero hero, bool bVictim = false) {
        if (hero == null) {
        	if (texFrame != null) {
        		texFrame.gameObject.SetActiveEx(false);
	        }
    		return;
        }
		MsgTask hero_task = Net.Instance.GetCachedTasks().GetHeroTask(hero.Id);
		if (texFrame != null) {
			texFrame.gameObject.SetActiveEx(true);
			if (hero.Status_hero == "INJURY") {
				texFrame.color = frame_color_injured;
			} else if (hero.Status_hero == "AGONY") {
				texFrame.color = frame_color_dying;
			} else if (hero.Locked_neutral != null && hero.Locked_neutral.Length > 0) {
				texFrame.color = frame_color_portal;
			} else if (hero.Is_in_den) {
				texFrame.color = frame_color_den;
			} else if (hero_task != null) {
				if (hero_task.Type_task == "PIONEER") {
					texFrame.color = frame_color_pioneer;
				} else if (hero_task.Type_task == "DEVELOP") {
					texFrame.color = frame_color_dev;
				} else if (hero_task.Type_task == "MISSION") {
					texFrame.color = frame_color_mission;
				} else if (hero_task.Type_task == "RESEARCH_BATTLE" || hero_task.Type_task == "RESEARCH_PRODUCTION") {
					texFrame.color = frame_color_lab;
				} else {
					texFrame.color = frame_color_dev;
				}
			} else {    	    	
	   	    	if (Net.Instance.GetParty(hero.Id) != null) {
					texFrame.color = frame_color_pioneer;
				} else {
					texFrame.color = frame_color_normal;
				}
				if(bVictim) {
					texFrame.color = frame_color_victim;
				}
			}
		}
    }

    private void RefreshBtn() {
    	SetFrameColor(Hero);
		thumbnail.button.SetButtonActive(true);
    }
}
public class HeroSelectCellData {
	public HeroCellFilter filter;
	public HeroCellFilter selectfilter;
	public MsgHero hero;
	public bool bVictim;
	public bool bFrameTask;
	
	/// <summary>
	/// When no select filter is given, the display filter also decides selectability.
	/// </summary>
	public HeroSelectCellData(MsgHero hero, HeroCellFilter filter = null, HeroCellFilter selectfilter = null) {
		this.hero = hero;
		this.filter = filter;
		bVictim = false;
		bFrameTask = true;
		if (selectfilter == null) {
			this.selectfilter = filter;
		} else {
			this.selectfilter = selectfilter;
		}
	}
	
	public HeroSelectCellData(MsgHero hero, HeroCellFilter filter, bool bFrameTask) {
		this.hero = hero;
		this.filter = filter;
		this.bVictim = false;
		this.bFrameTask = bFrameTask;
		this.selectfilter = filter;
	}
		
	/// <summary>
	/// Writes to the passed hero itself. An expired or missing timer sets its status to NONE, which
	/// makes InitCell skip filtering, and the remaining time is stored on the hero.
	/// </summary>
	public HeroSelectCellData(MsgHero hero, HeroCellFilter filter, int time) {
		this.hero = hero;
		TimerData timer = new TimerData(time);
		if(timer.IsOverOrNull())
		{
			this.hero.Status_hero = "NONE";
		}
		this.hero.Recovery_remain_time = time;
		this.filter = filter;
		this.bVictim = false;
		this.bFrameTask = true;
		if (selectfilter == null) {
			this.selectfilter = filter;
		}
	}
	
	/// <summary>
	/// Two data objects are equal when their heroes share an id; if either hero is null, the result
	/// is false.
	/// </summary>
	public override bool Equals(object obj) {
		var val = obj as HeroSelectCellData;
		if (val != null && this.hero != null && val.hero != null) {
			return this.hero.Id == val.hero.Id;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Hashes by hero id to stay consistent with Equals.
	/// </summary>
	public override int GetHashCode() {
		if (hero != null) {
			return hero.Id.GetHashCode();
		} else {
			return base.GetHashCode();
		}
	}
}
