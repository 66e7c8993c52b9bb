/*
 * Popup for renaming a hero, which needs an oblivion stone. Open fetches the inventory, takes that
 * item and opens the popup with the hero and item as seed. SetContents shows the held count and
 * the current nick, and enables the change button only when at least one stone is held. Pressing
 * it sends the new nick to the server, and the popup closes only in the server's reply callback.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using com.evlalix.network;


[RequireComponent(typeof(UIWindow))]
public class HeroNickPopup : PopupBase
{
    public const string CHANGE = "changeButton";
    public UIInput input;
    public UILabel currentNick;
    public UILabel itemCount;
    
    MsgHero hero;
    HeroNickPopupData data;

    protected override void PreOpen()
    {

    }

    protected override void PreClose()
    {

    }

    protected override void PostOpen()
    {

    }

    protected override void SetContentsLazy()
    {

    }

    protected override void GetContents(object seed, Action callback)
    {
        // A seed that is not HeroNickPopupData leaves data null for SetContents.
        data = seed as HeroNickPopupData;
        callback.Invoke();
    }
    protected override void SetContents()
    {
        hero = data.hero;
        // The held count is taken from the item through MsgItemEx.GetCount, even when the
        // inventory had no such item.
        int itemNum = MsgItemEx.GetCount(data.item);
        itemCount.SetText("{0}: {1:N0}", Message.Get("HOLD"), itemNum);
        currentNick.SetText(Message.Get("HERO_NAME_WINDOW_TEXT1")+hero.Nick);
        // Zero stones disables the change button.
        window.GetButton(CHANGE).isEnabled = itemNum > 0;
    }

    protected override void PostClose()
    {

    }

    protected override void Init(UIWindow window)
    {
        window.AddCallback(CLOSE, Close);
        window.AddCallback(CHANGE, OnChangeButton);
        // Input is capped at 60 characters.
        this.input.characterLimit = 60;
    }

    public string GetLordName()
    {
        return input.name;
    }

    void OnChangeButton()
    {
        // Empty input does nothing, and the popup stays open.
        if (input.value.IsNotEmpty())
        {
            // Close runs only when the server call reports back.
            Net.Instance.ChangeHeroNickName(hero.Id, input.value, delegate { Close(); });
        }
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {

    }

    public static void Open(MsgHero hero, Action<HeroNickPopup> callback = null)
    {
        Net.Instance.GetInventory(delegate(MsgItemInventoryResponse inven)
        {
            MsgItem item = inven.GetItem(ItemId.OBLIVION_STONE);
            PopupManager.Open<HeroNickPopup>(new HeroNickPopupData(hero, item), callback);
        });
    }
}

/// <summary>
/// Seed passed from Open to GetContents.
/// </summary>
public class HeroNickPopupData
{
    public MsgHero hero;
    public MsgItem item;

    public HeroNickPopupData(MsgHero hero, MsgItem item)
    {
        this.hero = hero;
        this.item = item;
    }
}
