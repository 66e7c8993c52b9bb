/*
 * Popup that revives a hero either by spending runes or by spending an item. GetContents asks the
 * server for the hero's recovery info and keeps the reply in res. SetContents and both button
 * handlers read the rune cost and item count from res, so they rely on that reply having arrived
 * first. Each button closes the popup, sends a recover request for the hero, and shows a success
 * message when the server answers.
 */
using UnityEngine;
using valvanor.scene;
using com.evlalix.network;

[RequireComponent (typeof (UIWindow))]
public class HeroRecoveryPopup : PopupBase
{
    string RUNE_BUTTON = "rune_btn";
    string ITEM_BUTTON = "item_btn";
    public UILabel labelDesc;
    public HeroThumbnail hero_face;
    public ObjSwitch view_switch;
    MsgHeroRecoverinfoResponse res = null;
    MsgHero hero = null;
    MsgItem item = null;
    #region UI
    protected override void Init (UIWindow window)
    {
        window.AddCallback (RUNE_BUTTON, OnUseRune);
        window.AddCallback (ITEM_BUTTON, OnUseItem);
    }

    protected override void PreOpen ()
    {
    }

    protected override void PreClose ()
    {
    }

    protected override void PostOpen ()
    {
    }

    protected override void SetContentsLazy ()
    {

    }

    protected override void GetContents (object seed, System.Action callback)
    {
        this.hero = seed as MsgHero;
        this.item = null;
        // The hero comes from the seed passed to Open; res is filled before callback runs so that
        // SetContents can read it.
        Net.Instance.GetRecoveryHeroInfo (hero.Id, delegate(MsgHeroRecoverinfoResponse p) {
            this.res = p;
            callback();
        }, null);
    }

    protected override void SetContents ()
    {
        labelDesc.SetText (Message.Get ("RECOVERY_NO_MSG", res.Item_count));
        hero_face.SetHero (hero);
        if (res.Item_count == 0) {
            view_switch.Set (false);
        } else {
            view_switch.Set (true);
        }
    }

    protected override void PostClose ()
    {
    }

    void OnUseRune ()
    {
        this.Close ();
        // The confirm text shows the rune cost next to the lord's current rune total.
        string desc = Message.Get ("RUNE_USE", res.Need_rune, Net.Instance.GetLord ().Rune);
        ConfirmPopup.OpenMessage ("RUNE_RECOVERY", desc, "OK", delegate(ConfirmPopup p) {
            if (p.GetClickedButton () == "ok_button") {
                // The recover request is sent only when this resource check passes; otherwise
                // nothing further happens here.
                if (Net.Instance.CheckResourceEnough (res.Need_rune, NavigatorCondiType.RUNE, null)) {
                    Net.Instance.RecoveryHero (hero.Id, res.Need_rune, delegate(MsgHeroRecoverResponse p2) {
                        TitleMessagePopup.OpenTitleMessagePopup (null, Message.Get ("RECOVERY_SUCCESS"), null);                    
                    }, null);
                }
            }
        });
    }

    void OnUseItem ()
    {
        this.Close ();
        // Passes 0 as the rune amount, where OnUseRune passes res.Need_rune.
        Net.Instance.RecoveryHero (hero.Id, 0, delegate(MsgHeroRecoverResponse p) {
            TitleMessagePopup.OpenTitleMessagePopup (null, Message.Get ("RECOVERY_SUCCESS"), null);                    
        }, null);
    }

    protected override void OnFocusImpl (bool focus, object triggerObj)
    {
    }

    #endregion

    public static void Open (MsgHero hero, System.Action<HeroRecoveryPopup> callback = null)
    {
        PopupManager.Open<HeroRecoveryPopup> (hero, callback);
    }
}
