/*
 * Shows the results of a hero draw one hero at a time, from a queue of HeroPickData built in
 * GetContents. PreOpen picks the denma, premium or normal presentation from the head of the queue.
 * PostOpen then runs shineSeq: a shine, five frozen poses sampled from the hero's skill or attack
 * animation, and the light loop, ending in PlayNext. PlayNext dequeues an entry and SetHero runs
 * seq (nick, name, stars, VIP badge). CheckLimit then opens either LimitBreakPopup or the detail
 * panel, where seq2 reveals stats and the boast button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.evlalix;
using valvanor.scene;
using valvanor.ngui;

/// <summary>
/// 영웅 뽑기 결과팝업 
/// </summary>
public class HirePopup : PopupBase
{
    /// <summary>
    /// Holds the opening reveal built in PostOpen. OnSkip checks it before seq and seq2, so while
    /// the reveal plays a tap skips only the reveal.
    /// </summary>
    private readonly valvanor.anim.Sequence shineSeq = new valvanor.anim.Sequence(true);
    private readonly valvanor.anim.Sequence seq = new valvanor.anim.Sequence(true);
    private readonly valvanor.anim.Sequence seq2 = new valvanor.anim.Sequence(true);
    /// <summary>
    /// Seconds each sampled pose is held before the next one. With five poses the freeze-frame
    /// montage lasts about 0.75 s.
    /// </summary>
    private const float FRAME_PER_SEC = 0.15f;
    /// <summary>
    /// Number of frozen poses. They are sampled at Duration/7 times 1 to 5, so a 1.4 s clip gives
    /// poses at 0.2, 0.4, 0.6, 0.8 and 1.0 s.
    /// </summary>
    private const int CUT_SCENE_COUNT = 5;

    public HeroSkeletonView view;
    public HeroGradeViewAni grade_view;    // 스타

    public HeroInfoView detailView;
    public HeroRatingView rating_view;
    public UILabel heroCount;   //몇장이나 뽑았는지 표시
    public UILabel heroName;    //뽑은 영웅 테스트
    public UILabel heroNick;    //뽑은 영웅 별칭
    public GameObject obj_new;  //NEW! UI오브젝트
    public Animation anim_new;  //NEW! 애니
    public Animation anim_name; //닉네임 애니
    public Animation anim_nick; //이름 애니
    public Animation anim_main;
    public Animation anim_stats;
    public UIPanel panelBox;
    public UIPanel nameBox;

    public GameObject obj_vip;  //VIP 관련 표시
    public Animation anim_vip;  //VIP 슬라이드 인 애니메이션
    public ObjSwitch switch_vip;
    public ObjSwitch switch_new;
    public ObjSwitch switch_grade;		//미리 뽑아 놓은 영웅의 경우에는 Grade에 따라서 다른 연출을 할 필요가 있기때문에 switch를 만든것이다~
    public ObjSwitch switch_premium;    // 프리미엄이냐 그냥 일반뽑기냐에 따라서 다른 연출이 나온다.
    public ObjSwitch boastSwitch;		// 등급따라 다른 버튼

    public UISprite zone_light;   //등급별 컷신 연출 변수
    public GameObject eft_1;
    public GameObject eft_2;
    public GameObject eft_3;
    public GameObject eft_4;
    public GameObject eft_5;

    public UISprite texLight;   //일반뽑기과 다른 색상

    /// <summary>
    /// The result currently on screen. SetHero sets it and PostClose clears it, so ShowDetail,
    /// StartStar and CheckVIP check it for null.
    /// </summary>
    MsgPickResult pick;
    /// <summary>
    /// The hero as owned before this pick. CheckVIP compares its flags so that a badge appears only
    /// for a newly gained flag, and LimitBreakPopup takes it as the before state.
    /// </summary>
    MsgHero oldHero;
    /// <summary>
    /// PreOpen, PostOpen and GetContents peek at the head before any dequeue, so the seed must not
    /// be empty.
    /// </summary>
    Queue<HeroPickData> data;

    public Animation anim;
    public Animation animUI;
    public Animation shineAnim;
	public ParticleSystem[] lightingEffects;
    /// <summary>
    /// Set once in PreOpen from the first entry. SetHero then uses the denma grade presentation for
    /// every hero in the queue, whatever its grade.
    /// </summary>
    bool is_denma_pick = false;

    /// <summary>
    /// Makes ShowDetail build the panel and run seq2 only once per hero. PlayNext and HideDetail
    /// reset it.
    /// </summary>
    bool checkView = false;
    /// <summary>
    /// Queue size captured before any dequeue; it is the denominator of the n/total counter.
    /// </summary>
    int totalCount;
    const string BOAST_BTN = "boast_btn";

    /// <summary>
    /// The close button advances to the next pick rather than closing directly. Both boxes sort two
    /// above the parent panel so they draw over it.
    /// </summary>
    protected override void Init(UIWindow window) {
        window.AddCallback("block", OnSkip);
        window.AddCallback(BTN_CLOSE, PlayNext);
        window.AddCallback(BOAST_BTN, OnBoast);
        detailView.SetActiveEx(false);
        obj_new.SetActiveEx(false);
        obj_vip.SetActiveEx(false);
        UIPanel parentPanel = GetComponentInParent<UIPanel>();
        panelBox.sortingOrder = parentPanel.sortingOrder + 2;
        nameBox.sortingOrder = parentPanel.sortingOrder + 2;
    }

    protected override void PreOpen()
    {
        detailView.gameObject.SetActive(false);
        // Subscribed on every open and removed in PostClose, so each open and close pair stays
        // balanced.
        view.clickCallback += OnSkip;

        this.checkView = false;
        obj_new.SetActiveEx(false);
        obj_vip.SetActiveEx(false);

        /// 리더 보드 처리... 
        boastSwitch.Set("none");

        if (grade_view != null) {
            grade_view.Clear();
        }
        heroName.gameObject.SetActive(false);
        heroNick.gameObject.SetActive(false);

        zone_light.alpha = 0;
        eft_1.SetActiveEx(false);
        eft_2.SetActiveEx(false);
        eft_3.SetActiveEx(false);
        eft_4.SetActiveEx(false);
        eft_5.SetActiveEx(false);

        is_denma_pick = false;

        // Only the first entry decides the presentation; later heroes in the same queue reuse it.
        HeroPickData getPickData = data.Peek();
        if (getPickData != null)
        {
            // This is a substring test, so any pick type containing DENMA matches, not only one
            // equal to it. An advanced DENMA pick returns here and skips the premium/normal choice
            // below.
            if(getPickData.pick_type.IndexOf("DENMA") >= 0)
            {
                if (getPickData.pick.Is_advanced)
                {
                    switch_premium.Set("denma");
                    texLight.spriteName = "pic_light_preheroappear";

                    is_denma_pick = true;
                    return;
                }
            }

            if (getPickData.pick_type.IndexOf("PREMIUM") >= 0 || getPickData.pick_type.IndexOf("DENMA") >= 0)
            {
                switch_premium.Set("premium");

                texLight.spriteName = "pic_light_preheroappear";
            }
            else
            {
                switch_premium.Set("normal");

                texLight.spriteName = "pic_light_itemappear";
            }
        }
        else
        {
            switch_premium.Set("normal");

            texLight.spriteName = "pic_light_itemappear";
        }
    }

    /// <summary>
    /// Builds the reveal for the hero that GetContents already loaded into view. The sequence is
    /// stopped before the new steps are added.
    /// </summary>
    protected override void PostOpen() {
        HeroPickData getPickData = data.Peek();
        shineSeq.Stop();
        // The lightning particles are added only for heroes with more than three stars.
        if (getPickData.pick.Picked_hero.GetStarCount() > 3)
        {
            shineSeq.Add(()=>{
                lightingEffects.ForEachEx(p => p.Play());
			});
        }
        shineSeq.Add((Action c) => {
            shineAnim.PlayEx("hire_shine_start", (clip)=> {
                c.Call();
            });
        })
        .Add(() => {
            view.SetActiveEx(true);
            var hero = view.GetSkeleton();
            // The frozen poses render with the SkeletonAlphaBlack shader. The step after the loop
            // switches back to SkeletonAlpha and the idle clip.
            hero.GetSkel().SetShader("Spine/SkeletonAlphaBlack");                
        });

        SkeletonAnimation heroAni = view.GetSkeleton().GetSkel();
        Spine.Animation skillAni = heroAni.Skeleton.Data.FindAnimation(AnimId.SKILL);
        Spine.Animation normalAni = heroAni.Skeleton.Data.FindAnimation(AnimId.ATTACK);
        // Heroes without a skill animation fall back to their attack animation.
        Spine.Animation useAnim = skillAni != null ? skillAni : normalAni;

        for (int i = 0; i < CUT_SCENE_COUNT; ++i) {
            // The frame is computed outside the lambda, so each step captures its own sample time.
            float frame = useAnim.Duration/7f*(i+1);
            shineSeq.Add((Action c) => {
				view.GetSkeleton().Sample(useAnim.Name, frame);
                view.Stop();
                // The high sort order keeps the poses above the UI during the montage.
                // SetSortingOrder after the loop restores the normal order.
                view.GetSkeleton().SetSortOrder(1000);
                // The timer calls c after FRAME_PER_SEC, which advances the sequence to the next
                // pose.
                valvanor.util.TimerControl.CreateTimer(gameObject, c, FRAME_PER_SEC, false).Begin();
            });
        }

        shineSeq.Add(() => {
            HeroSkeleton skel = view.GetSkeleton();
            skel.GetSkel().SetShader("Spine/SkeletonAlpha");
            skel.PlayClip(AnimId.IDLE, true);
            view.SetSortingOrder();
        });
        shineSeq.Add((c)=>{
            shineAnim.PlayEx("hire_shine_end", (clip)=> {
                c.Call();
            });
        })
        .Add((Action c) => {
            animUI.PlayIgnoreScale("hire_light_in_renewal", c);
        })
        .Add(()=> {
            animUI.Play("hire_light_loop_renewal");
        })
        .Add(PlayNext)
        .Play();
    }

    protected override void SetContentsLazy() {
    }


    protected override void PreClose() {
    }

    /// <summary>
    /// Skips the running sequences and stops every animation and particle so nothing keeps playing
    /// while hidden. The queue is cleared so the next open starts from its own seed.
    /// </summary>
    protected override void PostClose() {
        pick = null;
        seq.Skip();
        shineSeq.Skip();
        view.clickCallback -= OnSkip;
        anim_new.Stop();
        anim_main.Stop();
        anim_nick.Stop();
        anim_name.Stop();
        anim_stats.Stop();
        anim_vip.Stop();
        anim.Stop();
        animUI.Stop();
        shineAnim.Skip();
		lightingEffects.ForEachEx(p => p.Stop());

        if (data != null) {
            data.Clear();
        }
    }

    /// <summary>
    /// For a limit break, hero is the merged result shown in the panel and picked_hero is the raw
    /// pick. Boast eligibility is LEGEND grade or above, taken from picked_hero when it is given
    /// and from hero otherwise.
    /// </summary>
    void ShowDetail(MsgHero hero, MsgHero picked_hero = null) {
        if (pick != null && !checkView)
        {
            bool canBoast = ObjectEx.IsNull(picked_hero) ? hero.GetGrade().grade >= HeroGrade.LEGEND.grade :
                                                     picked_hero.GetGrade().grade >= HeroGrade.LEGEND.grade ;
            string id = QUARIZAEx.GetSocialType();
            int oldGradeValue = HeroGrade.ParseEx(hero.Grade).grade;
            checkView = true;
            this.detailView.SetInfoHire(hero, true);
            rating_view.Init(hero.Card_id);
            grade_view.SetGradeVillain(oldGradeValue,hero.Villain_grade,false);
            // The detail view centres the star row at x = 0, unlike the offset that StartStar
            // applies.
            grade_view.transform.SetLocalPositionX(0f);
            detailView.gameObject.SetActive(true);
            obj_vip.SetActiveEx(false);
            UIButtonEx.SetButtonActive(Window.GetButton(BOAST_BTN), true);

            // The boast variant is chosen only after the stats animation reports completion, so
            // the buttons appear after the panel slides in.
            seq2.Add((c)=>{
                SetShowDetailAni(c);
            })
            .Add((c)=>{
                boastSwitch.Set(canBoast ? "boast" : "normal");
                c.Call();
            })
            .Play();
        }
    }

    /// <summary>
    /// Only the stats animation drives the callback; the main animation runs alongside it without
    /// being waited on.
    /// </summary>
    void SetShowDetailAni(System.Action callback)
    {
        anim_stats.PlayIgnoreScale("hire_info_stats", ()=>{callback.Invoke();});
        anim_main.PlayIgnoreScale("hire_info_main");
    }

    void EndShowDetailAni(System.Action callback)
    {
        anim_stats.PlayIgnoreScale("hire_info_stats", ()=>{callback.Invoke();});
        anim_main.PlayIgnoreScale("hire_info_main");
    }

    void HideDetail() {
        this.checkView = false;
        detailView.gameObject.SetActive(false);
        boastSwitch.Set("none");
    }

    /// <summary>
    /// The seed must be an IEnumerable&lt;HeroPickData&gt;. The first hero's skeleton is loaded and
    /// hidden until the reveal turns it on, and the popup continues only once loading finishes.
    /// </summary>
    protected override void GetContents(object seed, System.Action callback) {
        data = new Queue<HeroPickData>(seed as IEnumerable<HeroPickData>);
        rating_view.Init(data.Peek().pick.Picked_hero.Card_id);
        view.Load(data.Peek().pick.Picked_hero, false, skel => {
            view.SetActiveEx(false);
            callback.Call();
        });
    }

    /// <summary>
    /// The counter label is hidden when the queue is empty and left blank until PlayNext writes
    /// n/total.
    /// </summary>
    protected override void SetContents() {
        totalCount = data.Count;
        UILabelEx.SetText(heroCount, string.Empty);
        heroCount.SetActiveEx(totalCount > 0);

    }

    /// <summary>
    /// Boasting needs a social login id. After a successful send the boast button is disabled;
    /// without an id a notice is shown instead.
    /// </summary>
    void OnBoast() {
        string id = QUARIZAEx.GetSocialType();
        if (id.IsNotEmpty()) {
            BoastListPopup.SendBoastMessage(this, pick.Picked_hero, () => {
                UIButtonEx.SetButtonActive(Window.GetButton(BOAST_BTN), false);
            });
        }
        else
        {
            NoticePopup.Open(new NoticePopupData(1, true, Message.Get("6193")));
        }
    }

    /// <summary>
    /// Ignored unless the window is fully shown. Each tap skips one stage in this order: reveal,
    /// then hero intro, then detail. Skipping the reveal forces zone_light to full fill and white.
    /// Skipping the intro fast-forwards the text animations to their end state.
    /// </summary>
    void OnSkip() {
        if (Window.Status != UIPanelStatus.Showing)
            return;
        if (shineSeq.IsPlaying()) {
            shineSeq.Skip();
            shineAnim.Skip();
            lightingEffects.ForEachEx(p => p.Stop());
            zone_light.fillAmount = 1;
            zone_light.color = Color.white;
        } else if (seq.IsPlaying()) { 
            seq.Skip(); 
            anim_new.Skip();
            anim_new.Fastforward("hire_new_text_appear");
            anim_nick.Fastforward("hire_hero_nick");
            anim_name.Fastforward("hire_hero_name");
            anim_vip.Skip();
        }else if(seq2.IsPlaying())
        {
            seq2.Skip();
        }
    }

    /// <summary>
    /// With picks left, shows the next one; with none, closes only while the close button is active
    /// in the hierarchy.
    /// </summary>
    void PlayNext() {
        if (data.NotEmpty()) {
            detailView.gameObject.SetActive(false);
            checkView = false;
            HeroPickData pickData = data.Dequeue();
            SetHero(pickData.pick, pickData.old);
            boastSwitch.Set("none");

            if (totalCount > 1) {
				heroCount.supportEncoding = true;
				// Shown only for multi-hero draws. For example, with totalCount 3, the first
				// dequeue leaves Count 2, so the label reads 1/3.
				UILabelEx.SetText(heroCount, "[FBD903]{0}[-]/{1}", totalCount - data.Count, totalCount);
            }

        }else
        {
            if(GetButtonObject(BTN_CLOSE).activeInHierarchy)
            {
                Close();
            }
        }
    }

    /// <summary>
    /// Stores the pick and previous hero, loads the skeleton and text, and picks the grade
    /// presentation: denma if the queue is a denma pick, otherwise parsed grade 5 is legend, 4 is
    /// epic and anything else is normal.
    /// </summary>
    void SetHero(MsgPickResult pick, MsgHero oldHero) {
        this.pick = pick;
        this.oldHero = oldHero;
        MsgHero hero = pick.Picked_hero;
        view.Load(hero, null);
        UILabelEx.SetText(heroName, hero.Name);
        UILabelEx.SetText(heroNick, hero.Nick);

        detailView.SetInfoHire(hero, true);
        detailView.gameObject.SetActive(false);

        grade_view.Clear();
        obj_new.SetActiveEx(false);
        obj_vip.SetActiveEx(false);

        if(is_denma_pick)
        {
            switch_grade.Set("denma");  //뽑기의 결과
        }
        else if(HeroGrade.ParseEx(hero.Grade).grade == 5)
        {
            switch_grade.Set("legend");  //뽑기의 결과
        }
        else if(HeroGrade.ParseEx(hero.Grade).grade == 4)
        {
            switch_grade.Set("epic");
        }
        else
        {
            switch_grade.Set("normal");  //뽑기의 결과
        }

        // The shared seq is stopped before it is refilled for this hero.
        seq.Stop();
        // The new-hero variant is used when the pick did not merge into an already owned hero.
        switch_new.Set(pick.Merged_hero == null); 
        obj_new.SetActiveEx(true);
        anim_new.PlayIgnoreScale("hire_new_text_appear");
        seq.Add((Action c) => {
            anim_nick.PlayIgnoreScale("hire_hero_nick", () => {
                c.Invoke();
            });
        })
        .Add((Action c) => {
            anim_name.PlayIgnoreScale("hire_hero_name", () => {
                c.Invoke();
            });
        })
        .Add(StartStar)
        .Delay(1)
        .Add(CheckVIP)
        .Play();
    }

    void StartStar() {
        if (grade_view != null && pick != null) {
            grade_view.SetGradeVillain(HeroGrade.ParseEx(pick.Picked_hero.Grade).grade,pick.Picked_hero.Villain_grade,true);
            // The star row shifts left by the villain grade plus 30; for example, Villain_grade 2
            // gives x = -32.
            grade_view.transform.SetLocalPositionX(-(pick.Picked_hero.Villain_grade+30));
            valvanor.ngui.NGUIUtil.RepositionNow(grade_view.transform);
        }
    }

    /// <summary>
    /// Only the first newly gained flag, in the order P, I, L, gets a badge; L uses the "v"
    /// variant. With a badge, CheckLimit runs when its animation ends; without one, it runs at
    /// once.
    /// </summary>
    void CheckVIP() {
        if (pick == null) {
            return;
        }

        if (pick.Picked_hero.Has_P && (ObjectEx.IsNull(oldHero) || !oldHero.Has_P)) {
            switch_vip.Set("p");
            anim_vip.gameObject.SetActive(true);
            obj_vip.SetActiveEx(true);
            anim_vip.PlayEx("hire_vip_appear", s => CheckLimit());
        } else if (pick.Picked_hero.Has_I && (ObjectEx.IsNull(oldHero) || !oldHero.Has_I)) {
            switch_vip.Set("i");
            anim_vip.gameObject.SetActive(true);
            obj_vip.SetActiveEx(true);
            anim_vip.PlayEx("hire_vip_appear", s => CheckLimit());
        } else if (pick.Picked_hero.Has_L && (ObjectEx.IsNull(oldHero) || !oldHero.Has_L)) {
            switch_vip.Set("v");
            anim_vip.gameObject.SetActive(true);
            obj_vip.SetActiveEx(true);
            anim_vip.PlayEx("hire_vip_appear", s => CheckLimit());
        } else {
            CheckLimit();
        }
    }

    // 리밋브레이킹 체크(영웅이 이미 있을 경우)
    void CheckLimit() {
        var p = pick;
        // A merged pick first shows LimitBreakPopup, and the detail panel opens from its callback
        // with the merged hero. The lambda uses the local p captured here.
        if(p.Merged_hero != null) {
            LimitBreakPopup.Open(oldHero, p, popup => {
                ShowDetail(p.Merged_hero, p.Picked_hero);
            });
        } else {
            ShowDetail(p.Picked_hero, null);
        }
    }

    //기존팝업 설정은 오픈 팝업에서만 그래서 이렇게 팝업 타입을 재설정해두었습니다.
    public override PopupLayer GetLayer() {
        return PopupLayer.REWARD;
    }

    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {}

    /// <summary>
    /// The back button acts as skip and does not close the popup.
    /// </summary>
    protected override void OnBackButton() {
        OnSkip();
    }


    /// <summary>
    /// Wraps a single pick in a list. A null pick runs the callback immediately.
    /// </summary>
    public static void Open(HeroPickData pick, Action callback = null) {
        if (pick != null) {
            Open(new List<HeroPickData>(){pick}, callback);
        } else {
            callback.Call();
        }
    }

    /// <summary>
    /// Routes on the first pick: a type exactly equal to "DENMA" goes to DenmaPickPopup, and
    /// everything else goes to HirePopup. The pick list is the result of an as-cast to List.
    /// </summary>
    public static void Open(IEnumerable<HeroPickData> pick, Action callback = null) {
        if (pick != null) {
            var pickList = pick as List<HeroPickData>;
            HeroPickData firstPick = pickList.Get(0);
            if(firstPick.pick_type == "DENMA")
            {
                DenmaPickPopup.Open(pick, res => {
                    callback.Call();
                });
            }
            else
            {
                PopupManager.Open<HirePopup>(pick, p => {
                    callback.Call();
                });
            }
        } else {
            callback.Call();
        }
    }

    public static void Open(List<MsgPickResult> pick, Action callback = null) {
        if (pick != null) {
            // Each result is wrapped with no previous hero and an empty pick type. That gives the
            // normal presentation, and VIP badges compare against no old hero.
            PopupManager.Open<HirePopup>(pick.ConvertAll(r => new HeroPickData(null, r, "")), p => {
                callback.Call();
            });
        } else {
            callback.Call();
        }
    }
}
