/*
 * MasteryPopupTabs names three tab ids. MasteryPopup fetches the hero mastery list into
 * master_data, which its MasteryTab children read, and asks each tab to update its new mark. The
 * tabs call SetInfo on selection to show details and rewards and to enable the receive button.
 * OnRecieve claims the reward for selected_id and copies back the state lists. Closing clears the
 * new marks and the alert flag.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

/// <summary>
/// The private constructor limits values to these three string ids.
/// </summary>
public class MasteryPopupTabs : EnumClass<MasteryPopupTabs> {
	private MasteryPopupTabs(string id):base(id){}
    public static readonly MasteryPopupTabs ADVEN = new MasteryPopupTabs("adven_tab");
    public static readonly MasteryPopupTabs CITYDEV = new MasteryPopupTabs("citydev_tab");
    public static readonly MasteryPopupTabs CITYATK = new MasteryPopupTabs("cityatk_tab");
}

[RequireComponent(typeof(UIWindow))]
public class MasteryPopup : PopupBase
{
    public UILabel labelName;
    public UILabel labelDesc;
    public UILabel labelSimpleDesc;
    public UILabel labelOpenLv;
    public HeroGradeView star;
    public TexLoader texCard;
    public UIGridLayout grid;
    public UIScrollView scroll;
    public MsgHeroMasterlistResponse master_data;
    string selected_id;

    string RECIEVE_BTN = "recieve_btn";
	protected override void Init(UIWindow window)
    {
        window.AddCallback(RECIEVE_BTN, OnRecieve);
	}

    protected override void PreOpen() {
	}
	
	protected override void PreClose() {
	}

    protected override void SetContentsLazy()
    {

    }
	
	protected override void GetContents(object seed, System.Action callback){
        // The top menu info is given an empty title before the request.
        top_info = new TopMenuInfo(string.Empty);
        Net.Instance.GetHeroMasteryList(res =>
        {
            this.master_data = res;
            ActionEx.Call(callback);
        });
    }
	
	protected override void SetContents(){
        // Each tab must be a MasteryTab, since the cast gives null for any other type.
        foreach(var item in this.tabs.tabs)
        {
            (item as MasteryTab).CHeckTabNew(this.master_data);
        }
     
    }

    public void SetInfo(MasteryCell cell)
    {
        // 스크롤바 높이 초기화.
        scroll.ResetPosition();

        // 선택한 대상의 설명문을 보여준다. 
        labelName.SetText( "{0} [FFFF51]{1}[-]", cell.master.Hero_nick, cell.master.Hero_name);
        labelDesc.SetText(cell.master.Desc);
        labelSimpleDesc.SetText(cell.master.Speech);
        texCard.SetHeroThumbnail(cell.master.Card_id);
        star.SetGrade(cell.master.Hero_grade);

        // The rewards grid uses this popup as its container.
        grid.SetModel(this, cell.master.Rewards);

        // 각 항목을 사용하는데 필요한 레벨
        labelOpenLv.SetText(string.Empty);
        // The level hint appears only when a requirement above zero exists and the lord's
        // Villains_level is below it; otherwise the label stays empty.
        if(cell.master.Need_lord_lv > 0)
        {
            if(Net.Instance.GetLord().Villains_level < cell.master.Need_lord_lv)
            {
                labelOpenLv.SetText("{0}", Message.Get("2890", cell.master.Need_lord_lv));
            }
        }


        // Receive is enabled only when the cell is neither cleared nor closed and Curr_level has
        // reached Dest_level: an open cell at 5 of 5 is enabled, and at 4 of 5 it is not. The
        // marks come from MasteryCell.Init, so SetInfo must run after it.
        bool temp = true;
        if (cell.clearMark.activeSelf == true)
        {
            temp = false;
        }
        else if(cell.closeMark.activeSelf == true)
        {
            temp = false;
        }
        else if(cell.master.Curr_level < cell.master.Dest_level)
        {
            temp = false;
        }


        // Kept for OnRecieve.
        selected_id = cell.master.Master_id;
        GetButton(RECIEVE_BTN).isEnabled = temp;
    }


    void OnRecieve()
    {
        Net.Instance.GetHeroMasteryReward(selected_id, res =>
        {
            // Only the three id lists are replaced, so the tabs see the new state on their next
            // SetContents.
            this.master_data.Proceeding_master_ids = res.Proceeding_master_ids;
            this.master_data.Rewarded_master_ids = res.Rewarded_master_ids;
            this.master_data.New_master_ids = res.New_master_ids;
            TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("PRESENT_SEND"), null);
            
        } );
    }
	
    protected override void PostOpen()
    {
    }
	
	protected override void PostClose() {
        this.ClearMasteryNewMark();

        var a = Net.Instance.GetAlert();
        if (a != null && a.Alert.Has_new_hero_master_wiki == true)
        {
            a.Alert.Has_new_hero_master_wiki = false;
            EventComponent.SendEvent("alert");
        }
    }

    /// <summary>
    /// 새로운 정보가 있다고 표시한 것을 지움
    /// </summary>
    void ClearMasteryNewMark()
    {
        // Finds one MasteryNewMark in the scene, or null when there is none.
        var m = FindObjectOfType<MasteryNewMark>();
        if(m != null)
        {
            m.Refresh();
        }
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }
	
	public static void Open(System.Action<MasteryPopup> callback = null) {
        // The seed is null because GetContents does not read it.
        PopupManager.Open<MasteryPopup>(null, callback);
	}

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.TAB_POPUP;
    }
}
