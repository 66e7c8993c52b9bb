/*
 * Fills a hero card thumbnail: portrait texture, grade icons, P/I/L markers, name and level
 * labels, and an optional status panel with either a label or a countdown. Each SetHero and
 * SetLeadHero variant copies its data source into the labels through SetThumbnail and SetPIL. Only
 * the MsgHero variants keep the hero, which TimerCallback, SetInfo and the tooltip read later. The
 * full MsgHero variant asks the network layer for tasks asynchronously and picks one status to
 * show by a fixed priority. When a recovery countdown ends, TimerCallback reloads hero data, marks
 * the hero usual, redraws, and runs the refresh callback.
 */
using com.evlalix.network;
using valvanor.ngui;
using UnityEngine;

public class HeroThumbnail : MonoBehaviour {
    public const string HERO_GRADE_NORMAL = "NORMAL";
    public const string HERO_GRADE_RARE = "RARE";
    public const string HERO_GRADE_SPECIAL = "SPECIAL";
    public const string HERO_GRADE_EPIC = "EPIC";
    public const string HERO_GRADE_LEGEND = "LEGEND";

    public UIGridLayout gradeGrid;
	
	public UISprite unit;
	public HeroGradeView gradeView;
	public UISprite frame;
	public UILabel heroInfo;
	public UILabel heroNickName;
    public UILabel heroName;
	public UILabel level;
    public UILabel levelVal;
	public TexLoader tex;
	
	public UISprite P;
	public UISprite I;
	public UISprite L;

    public GameObject statusPanel;
    public UISprite sprPanel;
    public TimerBar timer;
    public UILabel status;
    public UILabel labelStatus2;

    public GameObject skillPlussPanel;
	public UIButton button;
    
	bool pil;
	/// <summary>
	/// The last grade drawn into gradeGrid, so the grid is rebuilt only when the grade changes.
	/// </summary>
	string grade;
	MsgHero hero;
	
	Color thumb_color_injured =new Color(0.866667f, 0.133333f, 0.101961f);
	Color thumb_color_dying = new Color(0.611765f, 0.231373f, 0.854902f);
	Color thumb_color_pioneer = new Color(0, 1.0f, 0.231373f);
	Color thumb_color_dev = new Color(1.0f, 0.470588f, 0);
	Color thumb_color_lab = new Color(0.917647f, 0.756863f, 0);
	Color thumb_color_mission = new Color(0.917647f, 0.756863f, 0);
    Color thumb_color_colosseum = Color.black;

	Color thumb_color_portal = new Color(0.376471f, 0.062745f, 0.760784f);
	
	/// <summary>
	/// Runs after a countdown completes and the hero has been reloaded. The prisoner variant of
	/// SetHero clears it.
	/// </summary>
	System.Action refreshCallback;
	[HideInInspector]
	public System.Action<MsgHero> tooltipCallback; 

	void Awake() {
		if (this.button == null) {
			this.button = this.GetComponent<UIButton>();
		}
	}

	public void SetLeadHero(MsgHeadHero leadHero) {
		// Lead heroes are not kept, so TimerCallback and OnTooltip do nothing for this thumbnail
		// afterwards.
		this.hero = null;
		if (null != leadHero) {
			SetThumbnail(leadHero.Card_id, leadHero.Grade, leadHero.Villain_grade);
			SetPIL(leadHero.Has_P, leadHero.Has_I, leadHero.Has_L);
			GameEx.SetHeroLevelName(this.heroInfo, leadHero.Level, leadHero.Name);
			this.heroNickName.SetText(leadHero.Nick);
			this.heroName.SetText(leadHero.Name);
			GameEx.SetLevel(this.level, leadHero.Level);
			GameEx.SetLevelValue(this.levelVal, leadHero.Level);
		} else {
			Clear();
		}
		if (this.unit != null) {
			// Lead heroes have no unit type icon, so the sprite is blanked.
			this.unit.spriteName = null;
		}
		statusPanel.SetActiveEx(false);
        this.skillPlussPanel.SetActiveEx(false);
	}

	public void SetLeadHero(string cardId, string grade, bool hasP, bool hasI, bool hasL, string name, string nick) {
		this.hero = null;
		SetThumbnail(cardId, grade);
		SetPIL(hasP, hasI, hasL);
        heroInfo.SetText(name);
		this.heroNickName.SetText(nick);
		this.heroName.SetText(name);
		// This overload has no level, so both level labels are blanked.
		this.level.SetText("");
		this.levelVal.SetText("");
		if (this.unit != null) {
			this.unit.spriteName = null;
		}
        statusPanel.SetActiveEx(false);
        this.skillPlussPanel.SetActiveEx(false);
	}

	/// <summary>
	/// Looks the hero up by id in the hero map from Net.Instance and hands the result to
	/// SetHero(MsgHero). A null result clears the thumbnail.
	/// </summary>
	public void SetHero(string heroId) {
        HeroMap heroMap = Net.Instance.GetHeroes();
        MsgHero hero = heroMap.GetHero(heroId);
        this.SetHero(hero);
    }

    public MsgHero GetHero() {
        return this.hero;
    }

    public void SetHero(MsgBattlePrisoner prisoner) {
		this.hero = null;
        // Prisoners are not tracked, so no refresh callback from an earlier hero survives.
        this.refreshCallback = null;
		if (null != prisoner) {
			SetThumbnail(prisoner.Card_id, prisoner.Grade);
			// Prisoners show no P/I/L markers.
			SetPIL(false, false, false);
            GameEx.SetHeroLevelName(this.heroInfo, prisoner.Level, prisoner.Name);
			this.heroNickName.SetText(prisoner.Nick);
			this.heroName.SetText(prisoner.Name);
			GameEx.SetLevel(this.level, prisoner.Level);
			GameEx.SetLevelValue(this.levelVal, prisoner.Level);
            statusPanel.SetActiveEx(false);
            this.skillPlussPanel.SetActiveEx(false);
		} else {
			Clear();
		}        
	}

	public void SetHero(MsgHero hero) {
		this.hero = hero;
		if (null != hero) {
			SetThumbnail(hero.Card_id, hero.Grade, hero.Villain_grade);
			SetPIL(hero.Has_P, hero.Has_I, hero.Has_L);
            GameEx.SetHeroLevelName(this.heroInfo, hero.Level, hero.Name);
			this.heroNickName.SetText(hero.Nick);
			this.heroName.SetText(hero.Name);
			this.unit.SetUnitTypeIcon(hero.Unit);
			GameEx.SetLevel(this.level, hero.Level, hero.Level_max);
			GameEx.SetLevelValue(this.levelVal, hero.Level, hero.Level_max);
            // Shows the skill-plus badge only while level-up events are pending.
            this.skillPlussPanel.SetActiveEx(hero.Levelup_event_count > 0);
            // Hidden until the task callback chooses a status. If no branch matches, it stays
            // hidden.
            statusPanel.SetActiveEx(false);
            
            // Without a timer and a status label, the thumbnail shows only names and grades and
            // makes no status lookup.
            if (this.timer != null && this.status != null) {
				// The branches run in priority order and only the first match is shown: running
				// task, pioneering outside the explore scene, locked neutral, colosseum party,
				// hero of another lord, den, then any non-usual status. The callback uses the hero
				// passed in, not this.hero.
				Net.Instance.GetTasks(delegate(TaskMap taskMap) {
					MsgTask task = taskMap.GetHeroTask(hero.Id);
					if (null != task) {
						sprPanel.color = thumb_color_dev;
						statusPanel.SetActiveEx(true);
						// The message key is TASK_ followed by the task type.
						string message_id = string.Format("TASK_{0}", task.Type_task);
						status.SetText(Message.Get(message_id));
						timer.Init(LocalTime.GetTaskTimer(task));
						SetTimerVisible(true);
					} else if (hero.Is_pioneering && Application.loadedLevelName != "explore") {
						statusPanel.SetActiveEx(true);
						sprPanel.color = thumb_color_pioneer;
						MsgParty party = Net.Instance.GetParty(hero.Id);
                        // Both labels are cleared first, so a missing party leaves them empty
                        // instead of showing an earlier hero's text.
                        status.SetText(string.Empty);
                        labelStatus2.SetText(string.Empty);
						if (null != party) {
							status.SetText(Message.Get("1362"));
							labelStatus2 .SetText(party.Area_name);
						}
						SetTimerVisible(false);
					} else if (null != hero.Locked_neutral && hero.Locked_neutral.Length > 0) {
						sprPanel.color = thumb_color_portal;
						statusPanel.SetActiveEx(true);
						status.SetText(string.Empty);
						labelStatus2.SetText(hero.Locked_neutral);
						SetTimerVisible(false);
					} else if (hero.Is_colosseum_party) {
						sprPanel.color = thumb_color_colosseum;
						statusPanel.SetActiveEx(true);
						status.SetText(string.Empty);
						labelStatus2.SetText(Message.Get("5508"));
						SetTimerVisible(false);
					} else if (hero.Lord_name != null && hero.Lord_name != Net.Instance.GetLord().Name && hero.Status_hero != "NONE") {
						statusPanel.SetActiveEx(true);
						// The lord name is drawn with NGUI colour markup.
						status.SetText("[2784FB]{0}[-]", hero.Lord_name);
						// Comrade heroes show no timer text and no second label.
						if (Net.Instance.GetHeroes().IsComradeHero(hero.Id)) {
							labelStatus2.SetText(string.Empty);
							timer.label.SetText(string.Empty);
						} else {
							// The timer shows only while recovery time remains.
							SetTimerVisible(hero.Recovery_remain_time > 0);
							TimerData bonus = new TimerData(hero.Recovery_remain_time);
							if (bonus.IsOverOrNull() || hero.Recovery_remain_time == 0) {	// 알바 완료된 후 영웅 데이터를 다시 갱신하기 전까지 출력문구 클리어
								timer.label.SetText(string.Empty);
								labelStatus2.SetText(string.Empty);
							} else {
								timer.Init(bonus);
							}
						}
					} else if (hero.Is_in_den) {
						statusPanel.SetActiveEx(true);
						status.SetText(string.Empty);
						labelStatus2.SetText(Message.Get("8018"));
						SetTimerVisible(false);
					} else if (hero.GetStatus() != HeroStatus.USUAL) {
						statusPanel.SetActiveEx(true);
						status.SetText(Message.Get(hero.GetStatus().ToString()));
						if (hero.Recovery_remain_time > 0) {
							if (hero.GetStatus() == HeroStatus.AGONY) {
								sprPanel.color = thumb_color_dying;
							} else if (hero.GetStatus() == HeroStatus.INJURY) {
								sprPanel.color = thumb_color_injured;
							} 

							statusPanel.SetActiveEx(true);
							status.SetText(Message.Get(hero.Status_hero));
							timer.Init(new TimerData(hero.Recovery_remain_time));
							timer.SetCompleteCallback(TimerCallback);
						}
						// The timer is shown even when no recovery time remains, which hides
						// labelStatus2.
						SetTimerVisible(true);
					}
				});
			}
		} else {
			Clear();
		}
	}
    
    /// <summary>
    /// With info false, draws the same card without any task or status lookup and hides the status
    /// panel. With info true, it runs the full SetHero.
    /// </summary>
    public void SetHero(MsgHero hero, bool info) {
        if (info) {
            this.SetHero(hero);
        } else {
            this.hero = hero;
            if (null != hero) {
                SetThumbnail(hero.Card_id, hero.Grade, hero.Villain_grade);
                SetPIL(hero.Has_P, hero.Has_I, hero.Has_L);
                GameEx.SetHeroLevelName(this.heroInfo, hero.Level, hero.Name);
                this.heroNickName.SetText(hero.Nick);
                this.heroName.SetText(hero.Name);
                GameEx.SetLevel(this.level, hero.Level, hero.Level_max);
                GameEx.SetLevelValue(this.levelVal, hero.Level, hero.Level_max);
                this.status.SetText(null);
                this.SetTimerVisible(false);
                
                statusPanel.SetActiveEx(false);
                this.skillPlussPanel.SetActiveEx(false);
                this.unit.SetUnitTypeIcon(hero.Unit);
            } else {
                Clear();
            }
        }
    }

	/// <summary>
	/// Draws a status chosen by the caller instead of derived from the hero. Most branches read
	/// this.hero, so a MsgHero must have been set first.
	/// </summary>
	public void SetInfo (HeroCellStatus cell_status) {
		statusPanel.SetActiveEx(false);
		if (this.timer != null && this.status != null) {
			if (cell_status.status == HeroStatus.IN_DEVELOP) {
				// Uses the cached task map, so unlike SetHero this runs synchronously.
				MsgTask task = Net.Instance.GetCachedTasks().GetHeroTask(hero.Id);
				sprPanel.color = thumb_color_dev;
				statusPanel.SetActiveEx(true);
				status.SetText(cell_status.message);
				timer.Init(LocalTime.GetTaskTimer(task));
				SetTimerVisible(true);
			} else if (cell_status.status == HeroStatus.EXPEDITION) {
				statusPanel.SetActiveEx(true);
				sprPanel.color = thumb_color_pioneer;
				MsgParty party = Net.Instance.GetParty(hero.Id);
				status.SetText(string.Empty);
				labelStatus2.SetText(string.Empty);
				if (null != party) {
					status.SetText(Message.Get("1362"));
					labelStatus2 .SetText(party.Area_name);
				}
				SetTimerVisible(false);
			} else if (cell_status.status == HeroStatus.NEUTRAL) {
				sprPanel.color = thumb_color_portal;
				statusPanel.SetActiveEx(true);
				status.SetText(string.Empty);
				labelStatus2.SetText(hero.Locked_neutral);
				SetTimerVisible(false);
			} else if(cell_status.status == HeroStatus.AGONY || hero.GetStatus() == HeroStatus.INJURY) {
				statusPanel.SetActiveEx(true);
				if (hero.GetStatus() == HeroStatus.AGONY) {
					sprPanel.color = thumb_color_dying;
				} else if (hero.GetStatus() == HeroStatus.INJURY) {
					sprPanel.color = thumb_color_injured;
				} 
				
				statusPanel.SetActiveEx(true);
				status.SetText(Message.Get(hero.Status_hero));
				timer.Init(new TimerData(hero.Recovery_remain_time));
				timer.SetCompleteCallback(TimerCallback);
				SetTimerVisible(true);
			} else if ( cell_status.status != HeroStatus.USUAL) {
                sprPanel.color = Color.black;
				statusPanel.SetActiveEx(true);
				status.SetText(string.Empty);
				labelStatus2.SetText(cell_status.message);
				SetTimerVisible(false);
			}
		}
	}

	/// <summary>
	/// labelStatus2 and the timer share one slot, so showing one hides the other.
	/// </summary>
	void SetTimerVisible(bool visible) {
		this.labelStatus2.SetActiveEx(!visible);
		this.timer.SetActiveEx(visible);
	}

	void TimerCallback() {
		if (null != hero) {
			// Once the hero index response arrives, the local hero is marked USUAL and redrawn, so
			// SetHero's status checks treat it as recovered.
			Net.Instance.GetHeroIndex(true, (MsgHeroIndexResponse p)=>{
				hero.Status_hero = HeroStatus.USUAL.ToString();
				SetHero(hero);
				if(refreshCallback != null) {
					ActionEx.Call(refreshCallback);
				}
			});
		}
	}

	void SetPIL(bool has_P, bool has_I, bool has_L) {
		if (this.P != null) {
            this.P.enabled = has_P;
		}
		if (this.I != null) {
            this.I.enabled = has_I;
        }
		if (this.L != null) {
            this.L.enabled = has_L;
        }
        pil = has_P && has_I && has_L;
	}

    public void AddStatus(string message, HeroCellStatus cell_status) {
        // Only fills an inactive panel, so a status already shown by SetHero or SetInfo takes
        // precedence.
        if (this.statusPanel != null && !this.statusPanel.activeSelf) {
			// White by default. An expedition status uses the pioneer colour.
			sprPanel.color = Color.white;
			
			if (cell_status != null) {
				if (cell_status.status == HeroStatus.EXPEDITION) {
                    sprPanel.color = thumb_color_pioneer;
				}
			}
            
            this.statusPanel.SetActive(true);
			status.SetText(string.Empty);
            labelStatus2.SetText(message);
			SetTimerVisible(false);
        }
    }

	public void SetThumbnail(string cardId, string grade = null, int villain_grade = 0) {
		// HeroThumbnailType defines only S, so every thumbnail uses the same path template.
		HeroThumbnailType type = HeroThumbnailType.S;
        if (this.gradeGrid != null) {
            if (grade.IsNotEmpty()) {
                // The grid is reactivated even when the cached grade matches, because Clear hides
                // it without resetting this.grade.
                if (!this.gradeGrid.gameObject.activeSelf) {
                    this.gradeGrid.gameObject.SetActive(true);
                }
                if (this.grade != grade) {
                    this.grade = grade;
                    GameEx.SetGrade(this.gradeGrid, grade);
                }
            } else {
                this.gradeGrid.gameObject.SetActive(false);
            }   
        }
        if (this.gradeView != null) {
            if (grade.IsNotEmpty()) {
				this.gradeView.SetGradeVillain(grade, villain_grade);
            } else {
				this.gradeView.Clear();
            }
        }
		// The texture is cleared before the empty-id check, so an empty card id leaves a blank
		// portrait and the frame unchanged.
		tex.Clear();
		tex.Target.color = Color.white;
        if (cardId.IsEmpty()) {
            return;
        }
		tex.Load(type.GetPath(cardId, pil));
        if (this.frame != null && grade != null) {
            // For example, grade RARE selects sprite frame_thumb_rare.
            this.frame.spriteName = "frame_thumb_" + grade.ToLower();
        }
	}

	public void Clear() {
		// Dropping the stored hero stops TimerCallback and OnTooltip from acting on it. The grade
		// cache is kept.
		hero = null;
		unit.SetActiveEx(false);
		heroInfo.SetText(null);
		heroNickName.SetText(null);
        heroName.SetText(null);
		level.SetText(null);
		levelVal.SetText(null);
		if (tex != null) {
			tex.Clear();
		}

		SetPIL(false, false, false);
        
        gradeGrid.SetActiveEx(false);
		if(gradeView != null) {
			gradeView.Clear();
		}

		statusPanel.SetActiveEx(false);
        skillPlussPanel.SetActiveEx(false);
	}

	/// <summary>
	/// Fires the callback with the stored hero whatever the value of show.
	/// </summary>
	public void OnTooltip(bool show) {
		if(tooltipCallback!=null && hero!=null) {
			tooltipCallback(hero);
		}
	}

	/// <summary>
	/// The callback runs after TimerCallback redraws the hero.
	/// </summary>
	public void SetRefreshCallback(System.Action callback) {
		this.refreshCallback = callback;
	}
}
