/*
 * Runs the bottom menu bar. It wires button callbacks to popups and scene changes, enables buttons
 * by tutorial unlock state, and opens or closes the bar with an animation whose state is saved in
 * GamePrefs. On enable it also finds the party on the highest-numbered field, which labels the
 * pioneer marker and decides whether the station button shows. It registers "unlock",
 * "blur.changed" and "alert" listeners, which OnDisable removes. GoToStation is static and repeats
 * the same field search, so it can run without a menu instance.
 */
using System.Collections.Generic;
using System.Timers;
using com.evlalix.network;
using config.ex;
using valvanor.scene;
using valvanor.unicore;
using UnityEngine;

[RequireComponent(typeof(ButtonHandler))]
public class BottomMenu : MonoBehaviour {
	ButtonHandler buttons;
	public UILabel labelMap;
	public GameObject objPioneer;
	public GameObject portal;
	public GameObject raid;

	public ObjSwitch conquestSwitch;
	public Animation anim;
	[AnimationClipListing]
	public AnimationClip showClip;
	[AnimationClipListing]
	public AnimationClip hideClip;
	public BottomMenuNewMark newMark;
	public UITexture arrow;

	List<UIButton> botButtons;
	bool show;
	void OnEnable() {
		buttons = GetComponent<ButtonHandler>();
		buttons.SetCallback("open_btn", OnOpenButton);
		buttons.SetCallback(BottomButton.HERO.ToString(), OnHeroButton);
		buttons.SetCallback(BottomButton.MAIL.ToString(), OnMailButton);
		buttons.SetCallback(BottomButton.INVENTORY.ToString(), OnInventoryButton);
		buttons.SetCallback(BottomButton.GUILD.ToString(), OnGuildMenu);
		// Optional buttons get a callback only when the ButtonHandler actually contains them.
		if (buttons.GetButtonObject(BottomButton.PORTAL.ToString()) != null) {
			buttons.SetCallback(BottomButton.PORTAL.ToString(), GoToPortal);
		}
		if (buttons.GetButtonObject(BottomButton.STATION.ToString()) != null) {
			buttons.SetCallback(BottomButton.STATION.ToString(), GoToStation);
		}
		if (buttons.GetButtonObject(BottomButton.RAID.ToString()) != null) {
			buttons.SetCallback(BottomButton.RAID.ToString(), GoToRaid);
		}
		if (buttons.GetButtonObject("city") != null) {
			buttons.SetCallback("city", GoToCity);
		}
		if (buttons.GetButtonObject("friend") != null) {
			buttons.SetCallback("friend", OnFriendButton);
		}
		if (buttons.GetButtonObject("collection") != null) {
			buttons.SetCallback("collection", OnCollectionButton);
		}


		EventComponent.RegisterListener("unlock", UnlockButtons);
		EventComponent.RegisterListener("blur.changed", OnBlurPopup);
		EventComponent.RegisterListener("alert", OnAlert);
		// Runs once now so the portal and conquest state are right before any alert event arrives.
		OnAlert();
		if (Net.Instance != null) {
			UnlockButtons();
		}
		if (objPioneer != null) {
			MsgParty party = null;
			int maxField = 0;
			// Hidden first; it comes back only when some party sits on a field.
			objPioneer.SetActive(false);
			IDictionary<string, MsgParty> parties = Net.Instance.GetParties();
			foreach (var p in parties) {
				if (p.Value != null) {
					if (p.Value.Field_id.IsNotEmpty()) {
						string fieldId = p.Value.Field_id;
						// Ids longer than two characters use only characters 2–3, so "0307" gives
						// "07", which is 7. The largest value wins, ties keep the first party
						// found, and a field of 0 never beats the starting maxField.
						if (fieldId.Length > 2) {
							fieldId = fieldId.Substring(2, 2);
						}
						if (maxField < int.Parse(fieldId)) {
							party = p.Value;
							maxField = int.Parse(fieldId);
						}
					}
				}
			}

			buttons.GetButtonObject(BottomButton.STATION).SetActiveEx(party!= null);
			if (party != null) {
				objPioneer.SetActive(true);
				// The line break goes before the first digit of the area name, so "Area3" becomes
				// "Area\n3". With no digit, the failed match reports index 0 and the break goes
				// first.
				var match = System.Text.RegularExpressions.Regex.Match(party.Area_name, @"\d");
				labelMap.SetText(party.Area_name.Insert(match.Index, "\n"));
			}
		}
		InitFolding();
	}
	/// <summary>
	/// Restores the last saved open or closed state: ShowMenu starts the clip, then Fastforward is
	/// called on the same clip name.
	/// </summary>
	private void InitFolding() {
		bool visible = GamePrefs.GetBool(PrefId.BOTTOM_MENU_VISIBLE, true);
		ShowMenu(visible);
		if (visible) {
			anim.Fastforward(showClip.name);
		} else {
			anim.Fastforward(hideClip.name);
		}
	}
	private void OnAlert() {
		MsgAuthAlertResponse alert = Net.Instance.GetAlert();
		// The portal button hides only while the raid status is "BATTLE"; the conquest switch is
		// on only in the "OFFENSE" phase.
		if (alert.Elite_simple != null && alert.Elite_simple.Status_raid == "BATTLE" ) {
			portal.SetActiveEx(false);
		}else{
			portal.SetActiveEx(true);
		}
		conquestSwitch.Set(Net.Instance.GetAlert().Conquest_phase=="OFFENSE");
	}
	private void OnChange(){
		Net.Instance.RefreshAlert();
	}
	private void GoToPortal() {
		// Outside tutorial mode the portal always opens; in it, the city portal must be unlocked,
		// otherwise notice "4863" is shown instead.
		if( !TestConf.TUTORIAL || Singleton<TutorialManager>.Instance.IsUnlocked(CityId.portal) ){
			Singleton<AudioTable>.Instance.Play("city.portal");
			Net.Instance.GetPortal((MsgPortalIndexResponse res) => {
				TransitionPopup.ChangeScene("portal");
			}
			);
		} else {
			Notice.ShowNotice("4863", 2f, true);
		}
	}
	private void GoToRaid() {
		RaidPopup.Open(null);
	}
	/// <summary>
	/// Repeats the highest-field search so it can be called without a menu instance; like the
	/// enable pass it skips null parties.
	/// </summary>
	public static void GoToStation() {
		MsgParty party = null;
		int maxField = 0;
		IDictionary<string, MsgParty> parties = Net.Instance.GetParties();
		foreach (var p in parties) {
			if (p.Value != null && p.Value.Field_id.IsNotEmpty()) {
				string fieldId = p.Value.Field_id;
				if (fieldId.Length > 2) {
					fieldId = fieldId.Substring(2, 2);
				}
				if (maxField < int.Parse(fieldId)) {
					party = p.Value;
					maxField = int.Parse(fieldId);
				}
			}
		}
		// With a party on a field, it enters the explore map, loads that area's fields, sets the
		// static scene targets and switches to "explore"; nothing happens if "explore" is already
		// loaded.
		if (party != null) {
			if (Application.loadedLevelName != "explore") {
				Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), (MsgLandIndex2Response res) => {
					string area = party.Area_id;
					Net.Instance.GetExploreFields(area, (fields) => {
						ExploreScene.fieldId = party.Field_id;
						ExploreScene.rescueId = null;
						ExploreMapScene.areaId = area;
						TransitionPopup.ChangeScene("explore");
					}
					);
				}
				);
			}
		} else {
			// Without such a party it goes to "explore_map", unless that scene is already loaded.
			if (Application.loadedLevelName != "explore_map") {
				Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), (MsgLandIndex2Response res) => {
					TransitionPopup.ChangeScene("explore_map");
				}
				);
			}
		}
	}
	private void GoToCity() {
		TransitionPopup.ChangeScene("city");
	}
	void OnDisable() {
		EventComponent.DeregisterListener("unlock", UnlockButtons);
		EventComponent.DeregisterListener("blur.changed", OnBlurPopup);
		EventComponent.DeregisterListener("alert", OnAlert);

	}
	void OnBlurPopup(object data) {
		// A true payload makes the parent widget opaque; false makes it fully transparent.
		GetComponentInParent<UIWidget>().alpha = (bool)data ? 1 : 0;
	}
	void UnlockButtons() {
		// The list is built once from every BottomButton value, and later calls reuse it; null
		// entries are skipped below.
		if( botButtons == null ){
			botButtons = new List<UIButton>();
			foreach(BottomButton b in EnumClass<BottomButton>.Values){
				botButtons.Add(buttons.GetButton(b.ToString()));
			}
		}
		for (int i = 0; i < botButtons.Count; i++) {
			if( botButtons[i] != null ){
				// The raid button follows the portal unlock instead of its own name; with TUTORIAL
				// off, every button is enabled.
				if( botButtons[i].name == BottomButton.RAID ){
					botButtons[i].isEnabled = (Singleton<TutorialManager>.Instance.IsUnlocked(BottomButton.PORTAL) || !TestConf.TUTORIAL);
				}else{
					botButtons[i].isEnabled = (Singleton<TutorialManager>.Instance.IsUnlocked(botButtons[i].name) || !TestConf.TUTORIAL);
				}
			}
		}
	}
	void OnOpenButton() {
		ShowMenu(!show);
	}
	/// <summary>
	/// Stores the state for the toggle, swaps the badges, flips the arrow and saves the choice for
	/// the next enable.
	/// </summary>
	void ShowMenu(bool visible) {
		show = visible;
		if (visible) {
			anim.Play(showClip);
		} else {
			anim.Play(hideClip);
		}
		newMark.SetVisible(visible);
		arrow.flip = visible ? UIBasicSprite.Flip.Nothing : UIBasicSprite.Flip.Horizontally;
		GamePrefs.SetBool(PrefId.BOTTOM_MENU_VISIBLE, visible);
	}
	void OnHeroButton() {
		HeroSelectPopup.Open(HERO_SELECT_TYPE.INFO, new HeroCellFilter(HeroSelectView.AllSelectableFilter), 0, HeroSelectView.GetAllSortItems(new HeroSortType[] {HeroSortType.Atk}));
	}
	void OnGuildMenu() {
		PopupManager.Open<LegionPopup>();
	}
	void OnMailButton() {
		PopupManager.Open<MailPopup>();
	}
	void OnInventoryButton() {
		InventoryPopup.Open();
	}
	void OnFriendButton() {
		FacebookFriendPopup.Open();
	}
	void OnCollectionButton() {
		// The collection popup opens only after the hero wiki list arrives.
		Net.Instance.GetHeroWiki((MsgHeroWikilist2Response res) => {
			HeroCollectionPopup.Open(res);
		}
		);
	}
	/// <summary>
	/// Broadcasts a "back_button" event carrying the flag.
	/// </summary>
	public static void SetBackButtonVisible(bool active) {
		EventComponent.SendEvent("back_button", active);
	}
}
