/*
 * Shows a hero's skeleton playing a victory clip and then a looping idle, with its level and name,
 * the lord's name, a villain-grade message, villain fame points, stat gains and a grade view. The
 * static Open wraps the hero and villain in a BossLevelUpPopupData seed. GetContents stores that
 * seed, takes the lord and waits for a hero index request before signalling ready. SetContents and
 * SetContentsLazy then read the stored hero and villain, so they depend on GetContents having set
 * data and lord first.
 */
using System;
using com.evlalix.network;
using UnityEngine;




[RequireComponent(typeof(UIWindow))]
public class BossLevelUpPopup : PopupBase {

	public UILabel labelDesc1;
	public UILabel labelPoint;
	public UILabel labelHeroName;
	public UILabel labelLegionName;
	public HeroSkeletonView skel;
    public UILabel statUp;

	private MsgLord lord;
	private MsgHero headHero;
	private BossLevelUpPopupData data;
    public HeroGradeViewAni grade_view;

    protected override void Init(UIWindow window) {
		window.AddCallback(CLOSE, RequestClose);
	}

    protected override void PreOpen() {
	}

	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	/// <summary>
	/// The callback fires only when the hero index response arrives, so the stat comparison in
	/// ShowStatUp runs after that request has completed.
	/// </summary>
	protected override void GetContents(object seed,Action callback) {
		data = seed as BossLevelUpPopupData;
		lord = Net.Instance.GetLord();
		Net.Instance.GetHeroIndex(false, delegate(MsgHeroIndexResponse p) { callback.Call();});
	}

	protected override void SetContents() {
        grade_view.Clear();

		headHero = data.hero;
		// The idle clip starts from the victory clip's completion callback, so it loops only once
		// the victory animation has finished.
		skel.Load(headHero,(s)=> {
			s.PlayClip(AnimId.VICTORY.ToString(), false, () => {
				s.PlayClip(AnimId.IDLE.ToString(),true);
			});
		});
        labelHeroName.SetText("{0} {1} {2}", Message.Get("LEVEL"), headHero.Level ,headHero.Name);
        labelLegionName.SetText(Message.Get("8059"), lord.Name);
		// Grades below 5 show message 3292 with the next grade, so grade 3 shows 4; grade 5 and
		// above show message 4999 instead.
		if (data.villain.Grade < 5) {
			labelDesc1.SetText(Message.Get("3292", data.villain.Grade+1));
		} else {
			labelDesc1.SetMessage("4999");
		}
		labelPoint.SetPlainNumber (headHero.Villain_fame);
		ShowStatUp();
	}

    void ShowStatUp()
    {
		// Each gain is the hero list's current entry for the same Id minus the snapshot passed to
		// Open. For example, Intel 10 in the snapshot and 13 now prints "INT +3"; the VIT line
		// shows the Lds difference.
		var new_hero = Net.Instance.GetHeroes().GetHero(headHero.Id);
		int dlds = new_hero.Lds - headHero.Lds;
		int dintel = new_hero.Intel - headHero.Intel;
		int dpow = new_hero.Pow - headHero.Pow;
		Animation ani = statUp.GetComponent<Animation>();
		// Rewinding before Play restarts the label animation from its beginning each time the
		// contents are filled.
		ani.Rewind();
		ani.Play();
		statUp.SetText(string.Format("INT +{0}\nVIT +{1}\nPOW +{2}", dintel, dlds, dpow));
		statUp.SetActiveEx(true);
    }

    protected override void SetContentsLazy()
    {
        MsgHero hero = data.hero;

        // Both the hero grade and the villain grade are displayed one higher than their stored
        // values.
        grade_view.SetGradeVillain(HeroGrade.ParseEx(hero.Grade).grade + 1, hero.Villain_grade + 1, true);

        // The view moves further left as the villain grade rises; Villain_grade 2 places it at x =
        // -32.
        grade_view.transform.SetLocalPositionX(-(hero.Villain_grade + 30) );
        grade_view.transform.RepositionNow ();
    }

    void RequestClose() {
        // Close requests are ignored while the popup's own Animation is still playing.
        if (GetComponent<Animation>().isPlaying)
            return;

        Close();
    }

    void GoUpgrade() {
        Close ();
		PalacePopup.Open (null);
	}

	protected override void PostClose() {
	}

	public override PopupLayer GetLayer() {
		return PopupLayer.PRIORITY2;
	}

	protected override void OnFocusImpl(bool focus,object triggerObj) {
	}


	public static void Open(MsgHero hero,MsgHeroVillain villain,Action<BossLevelUpPopup> callback = null) {
		PopupManager.Open<BossLevelUpPopup>(new BossLevelUpPopupData(hero,villain), callback);
	}
}
public class BossLevelUpPopupData {
	public MsgHero hero;
	public MsgHeroVillain villain;

	public BossLevelUpPopupData(MsgHero hero,MsgHeroVillain villain) {
		this.hero = hero;
		this.villain = villain;
	}
}
