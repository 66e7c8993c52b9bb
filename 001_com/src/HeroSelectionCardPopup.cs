/*
 * Card popup for one hero, opened with a card id. GetContents clears the view. It then uses the
 * player's own hero for that card if the local list has one. Otherwise it fetches the rating and
 * uses res.Hero, or a new MsgHero built from Hero_data. The callback fires only after the view is
 * filled, and GetHero returns the hero that was shown.
 */
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class HeroSelectionCardPopup : PopupBase {
	public const string OK_BUTTON = "ok_btn";

	public HeroMainInfoView     view;

	private string 				heroId;
	private MsgHero				hero;

	protected override void Init (UIWindow window) {
		// The OK button only closes the popup.
		window.SetCallback (OK_BUTTON, Close);
	}

	protected override void PreOpen () {
	}

	protected override void PreClose () {
	}

	protected override void PostOpen () {
	}

	protected override void SetContentsLazy () {
	}

	protected override void PostClose ()	{
	}

	protected override void GetContents (object seed, System.Action callback) {
		heroId = seed as string;

		// The view is cleared before any data arrives, so nothing from a previous hero stays
		// visible while the fetch is pending.
		view.Init(null, null);

		top_info = new TopMenuInfo (Message.Get ("1589"));

		MsgHero hero = Net.Instance.GetHeroes ().GetMyHeroByCardId (heroId);

		if (hero != null) {
			this.hero = hero;
			view.SetInfo(hero, false, true, true);

			callback.Call ();
		} else {
			Net.Instance.GetHeroRating (heroId, delegate(MsgHeroWikisingleResponse res) {
				// With no Hero in the reply, a blank MsgHero is filled from Hero_data so the view
				// always gets a MsgHero.
				if(res.Hero == null) {
					this.hero = new MsgHero();
					this.hero.ChangeHeroData(res.Hero_data);
				} else {
					this.hero = res.Hero;
				}

				view.SetInfo(this.hero, true, true, true);
				callback.Call ();
			});
		}
	}

	protected override void SetContents () {
	}

	protected override void OnFocusImpl (bool focus, object triggerObj) {

	}

	public static void Open (string heroId, System.Action<HeroSelectionCardPopup> callback=null) {
		PopupManager.Open<HeroSelectionCardPopup> (heroId, callback: callback);
	}

	public override TopMenu.UI_MODE GetUiMode ()	{
		return TopMenu.UI_MODE.BACK_BUTTON;
	}

	public MsgHero GetHero() {
		return this.hero;
	}
}
