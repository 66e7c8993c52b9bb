/*
 * Runs the foldable bottom menu: it wires the bottom buttons to popups and scene changes, enables
 * each button by its tutorial unlock state, and shows or hides the menu with an animation whose
 * state is saved in game prefs. OnEnable registers the button callbacks and the "unlock", "alert"
 * and "menu.visible" listeners, then restores the saved fold state; OnDisable removes the
 * listeners. The tab-style buttons share one pattern: unless that popup is already topmost, they
 * close the tab popups and open the new one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class SlideMenu : MonoBehaviour 
{
    public GameObject[] ui;
    public valvanor.scene.ObjSwitch conquestSwitch; // 대진표 마크
    private ButtonHandler buttons;
	private List<UIButton> botButtons;
    public Animation anim;
    public SlideMenuNewMark newMark;
    public UISprite arrow;
    
    [AnimationClipListing] public AnimationClip showClip;
    [AnimationClipListing] public AnimationClip hideClip;
    /// <summary>
    /// Current fold state; ShowMenu is the only writer and also persists it.
    /// </summary>
    private bool show;
    
    
    void OnEnable() {
        this.buttons = GetComponent<ButtonHandler>();
        buttons.SetCallback("open_btn", OnOpenButton);
        buttons.SetCallback(BottomButton.HERO.ToString(), OnHeroButton);
        buttons.SetCallback(BottomButton.MAIL.ToString(), OnMailButton);
        buttons.SetCallback(BottomButton.INVENTORY.ToString(), OnInventoryButton);
        buttons.SetCallback(BottomButton.GUILD.ToString(), OnGuildMenu);
        // The city, quest, collection and raid buttons may be absent from the handler, so they are
        // wired only if present.
        if(buttons.GetButtonObject("city") != null) {
            buttons.SetCallback("city", GoToCity);
        }
        if(buttons.GetButtonObject("quest") != null)
        {
            buttons.SetCallback("quest", OnQuestButton);
        }
        if(buttons.GetButtonObject("collection") != null)
        {
            buttons.SetCallback("collection", OnCollectionButton);
        }
        if(buttons.GetButtonObject(BottomButton.RAID.ToString()) != null)
        {
            buttons.SetCallback(BottomButton.RAID.ToString(), GoToRaid);
        }
        
        EventComponent.RegisterListener("unlock", UnlockButtons);
        EventComponent.RegisterListener("alert", OnAlert);
        EventComponent.RegisterListener("menu.visible", OnMenuEvent);
        
        OnAlert();
        // Unlock state needs Net data, so this step is skipped until Net exists.
        if(Net.Instance != null)
        {
            UnlockButtons();
        }
        InitFolding();
    }

    void OnDisable() 
    {
        EventComponent.DeregisterListener("unlock", UnlockButtons);
        EventComponent.DeregisterListener("alert", OnAlert);
        EventComponent.DeregisterListener("menu.visible", OnMenuEvent);
    }

    void CheckPopupMode()
    {
        PopupBase popup = input.ex.InputListenerStack.Instance.GetStackTop() as PopupBase;
        if(popup != null) {
            // The HIDE and BACK_BUTTON popup modes hide the extra UI; any other mode, or no popup
            // on top of the input stack, shows it.
            if(popup.GetUiMode() == TopMenu.UI_MODE.HIDE) {
                ShowUi(false);
            } else if(popup.GetUiMode() == TopMenu.UI_MODE.BACK_BUTTON) {
                ShowUi(false);
            } else {
                ShowUi(true);
            }
        } else {
        	ShowUi(true);
        }
    }

    void InitFolding()
    {
		bool visible = config.ex.GamePrefs.GetBool(PrefId.BOTTOM_MENU_VISIBLE, true);
        ShowMenu(visible);
        // Calling Fastforward after ShowMenu jumps the clip to its end, so restoring the saved
        // state shows no animation.
        if(visible) {
            anim.Fastforward(showClip.name);
        } else {
            anim.Fastforward(hideClip.name);
        }
    }

    void OnAlert() 
    {
        if(Net.Instance != null)
        {
            // The conquest mark is on only while the conquest phase is OFFENSE.
            conquestSwitch.Set(Net.Instance.GetAlert().Conquest_phase == "OFFENSE");
        }
    }

    void OnChange() 
    { 
        Net.Instance.RefreshAlert();
    }

    void GoToPortal() 
    {
        // The portal is allowed when tutorials are off or the portal is unlocked; otherwise a
        // notice is shown for 2 seconds.
        if(!TestConf.TUTORIAL || Singleton<TutorialManager>.Instance.IsUnlocked(CityId.portal))
        {
            Singleton<AudioTable>.Instance.Play("city.portal");
            Net.Instance.GetPortal(delegate (MsgPortalIndexResponse res) { 
                    TransitionPopup.ChangeScene("portal");
            });
        }
        else
        {
            Notice.ShowNotice("4863", 2f, true);
        }
    }
	
	void GoToRaid() // 공대원정
	{
        RaidPopup.Open();
	}

    /// <summary>
    /// Goes to the field of the party with the highest field number, or to the explore map when no
    /// party is in a field.
    /// </summary>
    public static void GoToStation() // 상륙선
    {
        MsgParty party = null;
        int i = 0;
        IDictionary<string, MsgParty>partys= Net.Instance.GetParties();
        foreach(KeyValuePair<string, MsgParty> e in partys) 
        {
            if(e.Value != null && e.Value.Field_id.IsNotEmpty()) 
            {
                string fieldnum = e.Value.Field_id;
                // Field ids longer than two characters use the two characters from index 2 as the
                // number, so "ab0715" gives 7; shorter ids are parsed whole. Since i starts at 0,
                // only numbers above 0 can select a party.
                if(fieldnum.Length >2) 
                {
                    fieldnum = fieldnum.Substring(2,2); 
                }
            
                if(i < int.Parse(fieldnum)) 
                {
                    party = e.Value;
                    i= int.Parse(fieldnum);
                }
            }
        }
        
        
        if(party != null) 
        {
            // When a party is found but the explore scene is already loaded, nothing happens.
            if(Application.loadedLevelName != "explore")
            {
            // Enters the explore map, loads the party's area fields, sets the static scene
            // targets, and only then changes scene.
            Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), delegate(MsgLandIndex2Response res) { 
                string areaId = party.Area_id;
                Net.Instance.GetExploreFields(areaId, delegate(MsgLandAreaResponse fields) {
                        ExploreScene.fieldId = party.Field_id;
                    ExploreScene.rescueId = null;

                        ExploreMapScene.areaId = areaId;
                    TransitionPopup.ChangeScene("explore");
                    });
                });
            }
        } 
        else 
        {
            if(Application.loadedLevelName != "explore_map") 
            {
                Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), delegate(MsgLandIndex2Response res) { 
                    TransitionPopup.ChangeScene("explore_map");
                });
            }
            
        }
    }
    
    void GoToCity() 
    {
        TransitionPopup.ChangeScene("city");
    }
    
    void UnlockButtons() 
    {
    	// The button list is built once, in enum order, and reused; entries may be null when a
    	// button is missing.
    	if (botButtons == null) {
    		botButtons = new List<UIButton>();
    		foreach (BottomButton b in EnumClass<BottomButton>.Values) {
    			botButtons.Add(buttons.GetButton(b.ToString()));
    		}
    	}
    	for(int i=0;i<botButtons.Count;i++) {
            if (botButtons[i] != null)
            {
                // The raid button follows the portal's unlock state, and the other buttons follow
                // their own names. With tutorials off, every button is enabled.
                if ((BottomButton)botButtons[i].name == BottomButton.RAID) 
                {
                    botButtons[i].isEnabled = Singleton<TutorialManager>.Instance.IsUnlocked(BottomButton.PORTAL) || !TestConf.TUTORIAL;
                }
                else
                {
                    botButtons[i].isEnabled = Singleton<TutorialManager>.Instance.IsUnlocked(botButtons[i].name) || !TestConf.TUTORIAL;
                }
            }
    	}
    }
    
    void OnMenuEvent(object data) 
    {
        bool visible = (bool)data;
        // Only a change of state plays a clip and writes the preference.
        if(this.show != visible) 
        {
            ShowMenu(visible);
        }
    }
    
    void OnOpenButton() 
    {
        ShowMenu(!this.show);
    }
    
    public void OnOpenMenu()
    {
    	if(!this.show) ShowMenu(true);
    }
    
    public void OnCloseMenu() 
    {
    	if(this.show) ShowMenu(false);
    }
    
    void ShowUi(bool visible)
    {
        ui.ForEach(u=>u.SetActive(visible));
    }
    
    void ShowMenu(bool visible) 
    {
        this.show = visible;
        if(visible) {
            anim.Play(showClip);
        } else {
            anim.Play(hideClip);
        }
        // The new marks switch between the per-button view and the total view together with the
        // menu.
        newMark.SetVisible(visible);
        this.arrow.flip = visible ? UIBasicSprite.Flip.Nothing : UIBasicSprite.Flip.Horizontally;
        // Persisted so that InitFolding restores the same fold state next time.
        config.ex.GamePrefs.SetBool(PrefId.BOTTOM_MENU_VISIBLE, visible);
    }

    /// <summary>
    /// Returns false only when the active topmost input listener has the given name, so callers
    /// don't reopen a popup that is already on top.
    /// </summary>
    bool IsSamePopup(string name)
    {
        var top = input.ex.InputListenerStack.Instance.GetActiveTopmost();
        if(top != null)
        {
            if(top.name == name)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        return true;
    }

    void OnHeroButton()
    {
        if(IsSamePopup("HeroSelectPopup"))
        {
            // Both tab popup modes are closed before the new popup opens.
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP);
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP_RES);
            HeroSelectPopup.Open(HERO_SELECT_TYPE.INFO, HeroSelectView.AllSelectableFilter, 0, HeroSelectView.GetAllSortItems(HeroSortType.Atk));
        }
    }

    void OnGuildMenu()
    {
        if(IsSamePopup("LegionPopup"))
        {
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP);
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP_RES);
            PopupManager.Open<LegionPopup>();
        }
    }

    void OnMailButton(){
        if(IsSamePopup("MailPopup"))
        {
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP);
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP_RES);
            PopupManager.Open<MailPopup>();
        }
    }

    void OnInventoryButton(){
        if (Application.loadedLevelName == "explore") {
            // In the explore scene, the field's spawn is cleared first, and the inventory opens on
            // either success or failure.
            Net.Instance.ClearExploreSpawn(ExploreScene.fieldId, null, null, delegate(MsgLandPioneerResponse res){
                OpenInventory();
            }, delegate(int c2, string m2, string mc2) {
                OpenInventory();
            });
        } else {
            OpenInventory();
        }
    }

    void OpenInventory()
    {
        if(IsSamePopup("InventoryPopup"))
        {
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP);
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP_RES);
            InventoryPopup.Open();
        }
    }
    
    void OnQuestButton()
    {
        if(IsSamePopup("QuestPopup"))
        {
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP);
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP_RES);
            QuestPopup.Open();
        }
    }
    
    void OnCollectionButton()
    {
        if(IsSamePopup("HeroCollectionPopup"))
        {
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP);
            PopupManager.Close(TopMenu.UI_MODE.TAB_POPUP_RES);
            // Collection data is fetched before the popup opens, so the popup appears only after
            // the server replies.
            Net.Instance.GetHeroWiki(delegate(MsgHeroWikilist2Response res) { 
                HeroCollectionPopup.Open(res);
            });
        }
    }
    
    public static void SetBackButtonVisible(bool active)
    {
        EventComponent.SendEvent("back_button", active);
    }
}
