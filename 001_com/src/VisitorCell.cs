/*
 * Grid cell for one visitor. InitCell stores the visitor and calls SetInfo, which fills the labels
 * and stars, picks a display hero and chooses one of three views: "Stay" for CITYGUARDS,
 * "Visiting" while invest options exist and the visit timer runs, otherwise "NotVisiting". A click
 * plays a move-and-scale tween; when it stops, the cell is closed in its VisitorSelTab container
 * and VisitorPopup opens. OnClose plays the reverse tween back to the captured position. The
 * static sIsOpenning flag blocks further clicks on any cell until OnCloseVisitor clears it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DaikonForge.Tween;

using valvanor.anim;
using valvanor.scene;
using System;
using com.evlalix.network;


public class VisitorCell : valvanor.ngui.UIGridCell {
    const int MAX_GRADE = 5;
    public SpineView spine_view;
    public HeroSkeletonView hero_spine;
    public UIButton btn;
    public VisitorStatusView status;
    public UILabel title;
    public UILabel ticketCount;
	public UILabel devRank;
	public HeroGradeView starGrid;
	public UILabel starBonus;

    public UIPanel panelBox;
    public ObjSwitch visit_switch;
    public TimerBar timer;

    //NotVisiting
    public UILabel labelDesc;

    MsgVisitor visitor;
	
    [HideInInspector]
	public MsgVisitor Visitor{
		get{ return this.visitor; }
    }
    TweenGroup tween;
    /// <summary>
    /// Clears the labels and routes both the button and a hero tap to OnClickVisitor. It also
    /// resets the shared sIsOpenning flag, so any cell waking up re-enables clicks.
    /// </summary>
    void Awake() {
        UIButtonEx.SetCallback(btn, OnClickVisitor);
        title.SetText();
        ticketCount.SetText();
		devRank.SetText();
		starGrid.Clear();
		starBonus.SetText();

        hero_spine.clickCallback += OnClickVisitor;
        sIsOpenning = false;
    }
    /// <summary>
    /// Detaches the handler so the hero view no longer calls into this destroyed cell.
    /// </summary>
    void OnDestroy() {
        hero_spine.clickCallback -= OnClickVisitor;
    }
    /// <summary>
    /// Called when the visit timer completes. It passes load as false, so no hero is reloaded, and
    /// the timer now being over sends SetInfo to the NotVisiting branch.
    /// </summary>
    void OnRefresh() {
        SetInfo(visitor, false);
    }

    /// <summary>
    /// Resetting tween and localPosSet makes the next click capture the cell's current position
    /// again. The status view is only set once the visit timer has run out.
    /// </summary>
    protected override void InitCell(object val){
        this.visitor = val as MsgVisitor;
        tween = null;
        localPosSet = false;
		if(LocalTime.GetTimer(visitor).IsOver()){
			status.Set(visitor);
		}
        title.SetText(Message.Get(visitor.Visitor_id));
        SetInfo(visitor, true);
        Net.Instance.GetInventory(inven => {
            var item = inven.GetItem(visitor.Visitor_id);
            ticketCount.SetText("x {0}", item.GetCount());
        });        
    }

    /// <summary>
    /// The load flag decides whether a hero spine is loaded. InitCell passes true and OnRefresh
    /// passes false.
    /// </summary>
    public void SetInfo(MsgVisitor v, bool load) {
        visitor = v;

		title.SetText(Message.Get(visitor.Visitor_id));
        
        // Builds a message key from the rank, e.g. Dev_rank "A" gives "VISITOR_RANK_A".
        var rank = string.Format("VISITOR_RANK_{0}", visitor.Dev_rank);
        devRank.SetText(Message.Get(rank));

		starGrid.grid.propagateReposition = false;
		starGrid.SetGrade(visitor.Type_card_grade_max);
		starBonus.SetText(string.Format("(+{0})", visitor.Personal_card_grade_bonus));
		
        // A random hero of the visitor's top grade is picked for display; with no hero of that
        // grade no hero is loaded.
        var heros = visitor.Visitor_heroes.FindAll(h => h.Grade == visitor.Type_card_grade_max);
		var randomHero = 0;
		// The integer overload of Random.Range excludes its upper bound, so the index always falls
		// within heros.
		if(heros.IsNotEmpty())
			randomHero = UnityEngine.Random.Range(0, heros.GetCount());

        // 시장
        if (visitor.Visitor_id == "CITYGUARDS") {
            visit_switch.Set("Stay");
            spine_view.ToNormalColor();
            if (load && heros.IsNotEmpty()) {
                hero_spine.Load(heros[randomHero].Card_id, true,s=> {
                    s.FlipX(true);
					s.StopClip();
                });
            }
		// 투자자 있음.
        } else if (this.visitor.Inv_options != null && this.visitor.Inv_options.Count > 0 &&
           !LocalTime.GetTimer(visitor).IsOver()) {
            //게시판                
            visit_switch.Set("Visiting");
            spine_view.ToNormalColor();
            if (load && heros.IsNotEmpty()) {
                hero_spine.Load(heros[randomHero].Card_id, true, s => {
                    s.FlipX(true);
					s.StopClip();
                });
            }
            // 방문 중 타이머
            timer.Init(new TimerData(visitor.Leaves_in));
            timer.SetCompleteCallback(() => {
                OnRefresh();
            });        
        } else {
        // 투자자 없음.
        // 방문 중 이지만, 타이머가 끝나 투자할수 없는 상태
            visit_switch.Set("NotVisiting");
            labelDesc.SetText(visitor.Available_desc);
            spine_view.ToGrayscale();
            spine_view.Stop();
            hero_spine.Release();
		}

        // The ticket count is filled in asynchronously from the inventory, keyed by the visitor
        // id.
        Net.Instance.GetInventory(res => {
        	var item = res.GetItem(visitor.Visitor_id);
            ticketCount.SetText("x {0}", item.GetCount());
        });        
    }
    
    /// <summary>
    /// The position is captured once per InitCell, so repeated open and close cycles return the
    /// cell to the same spot.
    /// </summary>
    bool localPosSet;
    Vector3 localPos;

    /// <summary>
    /// Shared by every VisitorCell, so only one visitor can be opening at a time.
    /// </summary>
    public static bool sIsOpenning = false;
    /// <summary>
    /// Sets the shared flag, then runs position and scale tweens of 0.2 s each one after the other,
    /// while the panel fades out alongside. OnOpenPre runs while tween is already set, so there it
    /// does nothing. OnOpen then runs when the group stops.
    /// </summary>
    public void OnClickVisitor() {
        if (sIsOpenning)
            return ;
        sIsOpenning = true;

        tween = new TweenGroup();
        tween.SetMode(TweenGroupMode.Sequential);
        if(!localPosSet){
            localPosSet = true;
            this.localPos = transform.localPosition;
        }
        transform.localPosition.Set(localPos.x, localPos.y, 0);
        Vector3 targetPos = new Vector3(-400, -350);

        Tween<Vector3> tweenPosition = transform.TweenPosition(true)						
					        .SetEasing(TweenEasingFunctions.GetFunction(EasingType.ExpoEaseOut))
					  	    .SetDuration(0.2f)
					        .SetEndValue(targetPos);
		
		Tween<Vector3> tweenScale = transform.TweenScaleTo(Vector3.one * 1.7f)
							.SetEasing(TweenEasingFunctions.GetFunction(EasingType.ElasticEaseOut))
					  	    .SetDuration(0.2f);

        TweenAlpha.Begin(panelBox.gameObject, 0.2f, 0);

        tween.AppendTween(tweenPosition);
        tween.AppendTween(tweenScale);

        OnOpenPre();

        tween.OnStopped(p => {
            OnOpen();
        });
        tween.Play();
    }


    /// <summary>
    /// Acts only when no click tween exists, closing the cell in the container immediately.
    /// </summary>
    public void OnOpenPre() {
        if (tween == null)
            this.GetContainer<VisitorSelTab>().CloseCell(visitor);
    }

    /// <summary>
    /// Acts only while tween is set and clears it afterwards, so a second stop notification cannot
    /// open the popup twice.
    /// </summary>
    public void OnOpen() {
        if (tween != null) {
            this.GetContainer<VisitorSelTab>().CloseCell(visitor);
            VisitorPopup.Open(new MsgVisitorPopupData(visitor,false));
            tween = null;
        }
    }

    /// <summary>
    /// Re-enables clicks on every cell.
    /// </summary>
    public void OnCloseVisitor() {
        sIsOpenning = false;
    }

    /// <summary>
    /// Activates the object after a 0.2 s delay, the same length as each tween step.
    /// </summary>
    public void SetActive() {
        Sequence seq = new Sequence(true);
        seq.Delay(0.2f);
        seq.Add(() =>{
            gameObject.SetActive(true);
        });
        seq.Play();
    }

    /// <summary>
    /// Reverses the open animation: moves back to localPos, scales to 1 and fades the panel back
    /// in. It uses a local group, so the tween field is left unchanged. The shared flag is cleared
    /// only when this group stops.
    /// </summary>
    public void OnClose() {
        TweenGroup tween = new TweenGroup();
        tween.SetMode(TweenGroupMode.Sequential);

        transform.localPosition.Set(-400, -350, 0);
        Tween<Vector3> tweenPosition = transform.TweenPosition(true)
                            			.SetEasing(TweenEasingFunctions.GetFunction(EasingType.ExpoEaseIn))
                              	        .SetDuration(0.2f)
                                        .SetEndValue(localPos);

        Tween<Vector3> tweenScale = transform.TweenScaleTo(Vector3.one * 1f)
                                    .SetEasing(TweenEasingFunctions.GetFunction(EasingType.ExpoEaseIn))
                              	    .SetDuration(0.2f);

        TweenAlpha.Begin(panelBox.gameObject, 0.2f, 1);

        tween.AppendTween(tweenPosition);
        tween.AppendTween(tweenScale);


        tween.OnStopped(p => {
            OnCloseVisitor();
        });
        tween.Play();
    }
    /// <summary>
    /// Only a cell that started an open animation stops its group and plays the close animation.
    /// </summary>
    public void StopAni() {
        if (tween != null) {
            tween.Stop();
            OnClose();
        }
    }
}
