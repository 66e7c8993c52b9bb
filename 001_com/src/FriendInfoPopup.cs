/*
 * Shows a profile popup for one legion member. The static Open methods wrap the member, an invite
 * mode and an optional friend record in FriendInfoPopupData and pass it to PopupManager.
 * GetContents copies those values into fields, and SetContents then fills the labels, progress bar
 * and thumbnail from them and decides whether the invite button is active. SetContentsLazy loads
 * the head hero's skeleton after that. The three button callbacks registered in Init each make a
 * network call with the member's ids and act inside the response callback.
 */
using UnityEngine;
using valvanor.scene;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class FriendInfoPopup : PopupBase 
{
    /// <summary>
    /// Selects the layout that btn_switch shows, and gates the invite button: only GUILD can enable
    /// invitations.
    /// </summary>
    public enum INVITE_PROFILE
    {
        NONE = 0,
        GUILD = 1,
    }

    /// <summary>
    /// These names are used both to register callbacks in Init and to look buttons up with
    /// GetButton, so they must match the button names inside the window.
    /// </summary>
    public const string INFO_BUTTON = "info_btn";
    public const string INVITE_BUTTON = "invite_btn";
    public const string LEGION_BUTTON = "legion_btn";

    public UILabel masterName;
    public UILabel bounty_total;
    public UILabel vip;
    public UILabel ranking;
    public UILabel raid;
    public UILabel bounty_lv;
    public UILabel guild_name;
    public UILabel labelIntro;
    public UITexture kakaoThumb;
    public ObjSwitch btn_switch;
    public UIProgressBar bar;
    public HeroSkeletonView skel_view;

    /// <summary>
    /// All three fields are filled by GetContents, and SetContents and the button handlers read
    /// them afterwards.
    /// </summary>
    MsgLegionMember member;
    INVITE_PROFILE invite_type;
    QUARIZA.Friend friend;

	protected override void Init (UIWindow window)
	{
        window.AddCallback(INFO_BUTTON, OnInfo);
        window.AddCallback(INVITE_BUTTON, OnInvite);
        window.AddCallback(LEGION_BUTTON, OnLegionInfo);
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
        // Needs member from GetContents; the skeleton is loaded by the head hero's card id.
        skel_view.Load(member.Head_hero.Card_id);
	}
	
	protected override void GetContents (object seed, System.Action callback)
    {
        // The seed must be a FriendInfoPopupData, because the 'as' cast gives null for any other
        // type.
        var param = seed as FriendInfoPopupData;
        this.member = param.member;
        this.invite_type = param.invite_type;
        this.friend = param.friend;

        // Everything needed comes from the seed, so the callback is signalled at once with no
        // network wait.
        ActionEx.Call(callback);
    }
	
	protected override void SetContents ()
    {
        masterName.SetText( member.Name);

        // The thumbnail is shown only when the friend record has a non-empty id. The texture is
        // fetched asynchronously by its picture address and assigned only if it arrives non-null,
        // with point filtering.
        if (friend.id.IsNotEmpty())
        {
            kakaoThumb.SetActiveEx(true);
            asset.ex.WebCache.Cache.GetTexture(friend.picture, t => {
                if (t != null)
                {
                    t.filterMode = FilterMode.Point;
                    kakaoThumb.mainTexture = t;
                }
            });
        }else
        {
            kakaoThumb.SetActiveEx(false);
        }

        // An empty family name shows a fallback message and hides the legion button, since there
        // is no legion to open.
        guild_name.SetText(member.Family_name.IsNotEmpty() ? member.Family_name : Message.Get("3193"));
        this.GetButton(LEGION_BUTTON).SetActiveEx(member.Family_name.IsNotEmpty());
        ranking.SetPlainNumber(member.Rank);
        // Shows the sum of raid and PvP medals, so 3 raid and 5 PvP medals display as 8.
        raid.SetPlainNumber(member.Medal_raid + member.Medal_pvp);
        bounty_total.SetNumber(member.Villains_fame);
        labelIntro.SetText(member.Desc);

        // The bar shows current fame against its maximum.
        bar.SetValue(member.Villains_fame, member.Villains_fame_max);
        bounty_lv.SetLevel(member.Level);

	    MsgLord my = Net.Instance.GetLord();
        bool hasMyLegion = my.Family_name.IsNotEmpty();
        bool notMyLegion = my.Family_name != member.Family_name;
        bool amWorker = Net.Instance.GetMyLegion().Type_legion.EqualsEx("LEGION_NEWBIE");

        btn_switch.Set(this.invite_type);
        // Invite is active only in GUILD mode, when the viewer has a legion, the member's family
        // name differs from the viewer's, and the viewer's legion type is not LEGION_NEWBIE. For
        // example, a viewer in legion A looking at a member of B in GUILD mode gets an active
        // button, and a member with no legion also counts as a different legion.
        GetButton(INVITE_BUTTON).SetButtonActive(invite_type == INVITE_PROFILE.GUILD && hasMyLegion && notMyLegion && !amWorker);
	}
	
	protected override void PostClose ()
	{
	}
	
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}
	
	/// <summary>
	/// Builds the data from member and mode only; the default NONE keeps the invite button off.
	/// </summary>
	public static void Open( MsgLegionMember member, INVITE_PROFILE invite_type = INVITE_PROFILE.NONE) {
		PopupManager.Open<FriendInfoPopup>(new FriendInfoPopupData(member, invite_type));
	}

    public static void Open(FriendInfoPopupData data)
    {
        PopupManager.Open<FriendInfoPopup>(data);
    }

    void OnInvite()
    {
        // The invite goes out by member.Id. On the response the button is turned off so it can't
        // be pressed again, and the notice text is chosen by Is_invited.
        Net.Instance.InviteLegion(member.Id, res =>
        {
            this.GetButton(INVITE_BUTTON).SetButtonActive(false, true);
            Notice.ShowRawText(res.Is_invited ? Message.Get("3199") : Message.Get("3200"), 0f, true, null);
        });
    }

    void OnInfo()
    {
        // Fetches the member's heroes and opens them in a read-only hero list that allows zero
        // selections, is sorted by attack and titled with the member's name, then closes this
        // popup.
        Net.Instance.GetLordHeroes(member.Id, res =>
        {
            HeroSelectPopupData heroData = new HeroSelectPopupData();
            heroData.heroes = res.Heroes;
            heroData.type = HERO_SELECT_TYPE.GUILDMEMBER;
            heroData.maxSelectionCount = 0;
            heroData.sortItems = HeroSelectView.GetAllSortItems(HeroSortType.Atk);
            heroData.cellFilter = null;
            heroData.readOnly = true;
            heroData.title = this.member.Name;
            HeroSelectPopup.Open(heroData);
            Close();
        });
    }

    void OnLegionInfo()
    {
        // Looks the legion up by Legion_id and opens its info popup with the response.
        Net.Instance.GetFriendLegion(member.Legion_id, res =>
        {
            LegionInfoPopup.Open(res.Legion);
        });
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }
}

/// <summary>
/// Seed for FriendInfoPopup; the two-argument constructor leaves friend unset.
/// </summary>
public class FriendInfoPopupData
{
    public MsgLegionMember member;
    public FriendInfoPopup.INVITE_PROFILE invite_type;
    public QUARIZA.Friend friend;

    public FriendInfoPopupData(MsgLegionMember member, FriendInfoPopup.INVITE_PROFILE invite_type)
    {
        this.member = member;
        this.invite_type = invite_type;
    }

    public FriendInfoPopupData(MsgLegionMember member, FriendInfoPopup.INVITE_PROFILE invite_type, QUARIZA.Friend friend)
    {
        this.member = member;
        this.invite_type = invite_type;
        this.friend = friend;
    }
}
