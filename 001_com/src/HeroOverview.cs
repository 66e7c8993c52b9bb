/*
 * Fills a loading panel with a random hero from the server's loading data, plus a random tip and a
 * background. Load sets the labels and grade, then loads the skeleton. Once the skeleton arrives,
 * the background is changed and the caller's callback is handed to the background loader. The
 * description and grade are shown only if a skeleton was found.
 */
using UnityEngine;
using System;
using com.evlalix.network;

public class HeroOverview : MonoBehaviour {
	public UILabel tip;
	public valvanor.ngui.TexLoader bg;
	public UILabel comeFrom;
	public HeroSkeletonView heroView;
	public GameObject desc;
	private MsgHeroData hero;
	private DateTime changeTime;
	private int minChangeSec = 5;
	private int bgIndex = -1;

	private void Awake() {
		SetVisible(false);
	}

	private void SetVisible(bool visible) {
		desc.SetActiveEx(visible);
		if (heroView.grade != null) {
			heroView.grade.gameObject.SetActive(visible);
		}
	}
	
	public void LoadRandom(Action callback){
		var msg = Net.Instance.GetLoading();
		if(msg != null) {
			// With minChangeSec at 5, a hero picked at 10s is kept through 15s and replaced after
			// that.
			if(hero == null || DateTime.Now.Subtract(changeTime).TotalSeconds > minChangeSec){
				hero = msg.Hero_datas[UnityEngine.Random.Range(0, msg.Hero_datas.Count)];
				changeTime = DateTime.Now;
			}
			Load(hero, callback);
		} else {
			SetTip();
			callback.Call();
		}
	}
	
	public void Load(MsgHeroData hero, Action callback){
		comeFrom.SetText (Message.Get(hero.Type_pack));
		heroView.heroName.SetText(hero.Name);
		heroView.heroNameNick.SetText(hero.Nick);
		heroView.grade.SetGrade(hero.Grade);
		heroView.Load(hero.Card_id, true, skel => {
			if(skel != null) {
				skel.StopClip();
			}
			ChangeBackground(callback);
			SetVisible(skel != null);
		});
		SetTip();
	}
	
	private void ChangeBackground(Action callback) {
		if (bgIndex < 0) {
			// The index is chosen once, as 1 or 2, because the int upper bound is exclusive, and
			// later loads reuse it.
			bgIndex = UnityEngine.Random.Range(1,3);
		}
		bg.SetLoadingBg(bgIndex, callback);
	}

	public void SetTip(){
		tip.SetText(Singleton<TipTable>.Instance.GetRandomTip());
	}

	public void Clear () {
		heroView.Release();
		bg.Clear();
	}
}
