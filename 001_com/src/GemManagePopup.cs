/*
 * Shows a popup for combining or disassembling one gem, chosen by the isCombine flag and gem id
 * carried in a GemManagePopupData seed. GetContents stores that seed and fetches the inventory gem
 * list. SetContents then finds the gem by id, fills the source and result panels, and picks one of
 * four switch states with its layout helper. The combine and disassemble buttons send the request,
 * take the gem list from the response, set bSuccess, and close the popup once no copies of the gem
 * remain. A "consume.changed" event re-seeds the popup with the same mode and id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class GemManagePopup : PopupBase
{
    private const string CANCEL_BUTTON = "btnCancel";
    private const string COMBINE_BUTTON = "btnCombine";
    private const string CANCEL_C_BUTTON = "btnCancelCenter";
    private const string CANCEL_BUTTON2 = "btnCancelDis";
    private const string DISASSEMBLE_BUTTON = "btnDisassemble";
    #region UI components

    //합성 할꺼
    public TexLoader texGem;
    public UILabel labelGrade;
    public UILabel labelName;
    public UILabel labelCount;

    public TexLoader texGem1;
    public UILabel labelGrade1;
    public UILabel labelName1;
    public UILabel labelCount1;

    public UILabel labelRewardCount;
    //합성 비용들
    public TexLoader[] texCosts;
    public UILabel labelCost;
    public UILabel labelCost1;
    public UILabel labelLevel1;
    public UILabel labelNeed;

    public valvanor.scene.ObjSwitch switchManager;

    /// <summary>
    /// Set to false on each GetContents and to true when a combine or disassemble response arrives;
    /// GemTab checks it before copying back the gem list.
    /// </summary>
    public bool bSuccess = false;

    /// <summary>
    /// selectedGem points into the current gem list and is replaced after each response, while
    /// selectedGemId stays fixed so the gem can be found again in each new list.
    /// </summary>
    MsgGem selectedGem;
    string selectedGemId;
    bool isCombine = false;

    /// <summary>
    /// Replaced as a whole by each inventory, combine or divide response; public so the opener can
    /// take the latest list after a successful operation.
    /// </summary>
    public List<MsgGem> gems;

    #endregion

    #region overrides

    protected override void Init(UIWindow window)
    {
        Window.AddCallback(CANCEL_BUTTON, Close);
        Window.AddCallback(CANCEL_C_BUTTON, Close);
        Window.AddCallback(CANCEL_BUTTON2, Close);
        Window.AddCallback(COMBINE_BUTTON, Combine);
        Window.AddCallback(DISASSEMBLE_BUTTON, Disassemble);
        Window.AddCallback(BTN_CLOSE, Close);
        // RefreshGem does nothing until SetContents has found the gem.
        RegisterEvent("consume.changed", RefreshGem);
    }
    protected override void PreOpen()
    {

    }

    protected override void PreClose()
    {

    }

    void RefreshGem()
    {
        if (selectedGem != null)
        {
            // Rebuilds from the stored mode and the gem's own id, so the popup keeps showing the
            // same gem after its count changes.
            RefreshSeed(new GemManagePopupData(isCombine, selectedGem.Id));
        }
    }
    protected override void PostOpen()
    {
    }

    protected override void SetContentsLazy()
    {

    }
    protected override void GetContents(object seed, Action callback)
    {
        // The seed must be a GemManagePopupData; any other object makes the cast yield null and
        // the next line throw a NullReferenceException.
        GemManagePopupData data = seed as GemManagePopupData;
        this.isCombine = data.isCombine;
        this.selectedGemId = data.selectedGemId;

        // Reset so bSuccess reports only operations made since this load.
        bSuccess = false;
        Net.Instance.GetInventory((MsgItemInventoryResponse res) =>
       {
           gems = res.Gems;

           // Called only after gems is assigned, because SetContents looks the gem up in it.
           callback();
       });
    }
 
    /// <summary>
    /// If the gem id is missing from the list, selectedGem is null and only a count of zero is
    /// shown.
    /// </summary>
    protected override void SetContents()
    {
        selectedGem = GetGem(selectedGemId);
        MsgGem newGem = null;
        if (selectedGem != null)
        {
            texGem.gameObject.SetActive(true);

            texGem.SetGemIcon(selectedGem.Id);
            labelGrade.SetText("Lv.{0}", selectedGem.Grade);
            labelName.SetText("{0}", selectedGem.Name);

            // {1:N0} adds group separators, so 12345 shows as 12,345, and the [FFFFFF]...[-] pair
            // is color markup around the number.
            labelCount.SetText("{0}: [FFFFFF]{1:N0}[-]", Message.Get("HAVE"),selectedGem.Amount);
        }
        else
        {
            labelCount.SetText("{0}: [FFFFFF]{1:N0}[-]", Message.Get("HAVE"), 0);
            return;
        }

        if (isCombine)
		{
			// The result is looked up in the owned list by its id, so newGem is non-null only when
			// the player already owns the result gem.
			newGem = selectedGem.Combine_result == null ? null : GetGem(selectedGem.Combine_result.Id);
		}
		else
		{
			newGem = selectedGem.Divide_result == null ? null : GetGem(selectedGem.Divide_result.Id);
		}
		if(newGem != null)
		{
			texGem1.SetGemIcon(newGem.Id);
			labelGrade1.SetText("Lv.{0}", newGem.Grade);
			labelName1.SetText("{0}",newGem.Name);

			labelCount1.SetText("{0}: [FFFFFF]{1:N0}[-]", Message.Get("HAVE"), newGem.Amount);
		}
		else
		{
			// When the result gem isn't owned, its icon, level and name come from the result data
			// on the selected gem, and its count shows 0; a combine result shows the current grade
			// plus one, so Lv.4 shows Lv.5.
			if (isCombine && selectedGem.Combine_result != null)
			{
				texGem1.SetGemIcon(selectedGem.Combine_result.Id);
				labelGrade1.SetText("Lv.{0}", selectedGem.Grade + 1);
				labelName1.SetText("{0}", selectedGem.Combine_result.Name);
			}
			else if (selectedGem.Divide_result != null)
			{
				texGem1.SetGemIcon(selectedGem.Divide_result.Id);
				labelGrade1.SetText("Lv.{0}", selectedGem.Divide_result.Level);
				labelName1.SetText("{0}", selectedGem.Divide_result.Name);
			}

			labelCount1.SetText("{0}: [FFFFFF]{1:N0}[-]", Message.Get("HAVE"), 0);
		}

        // Four states: combine when a combine result exists, combine_max when it doesn't,
        // disassemble when a divide result exists, disassemble_no when it doesn't.
        if (isCombine)
        {
            if (selectedGem.Combine_result != null)
            {
                switchManager.Set("combine");
                SetCombine();
            }
            else
            {
                switchManager.Set("combine_max");
                SetCombine_max();
            }
        }
        else
        {
			if(selectedGem.Divide_result != null)
			{
				switchManager.Set("disassemble");
				SetDisassemble();
			}
			else
			{
				switchManager.Set("disassemble_no");
                SetDisassemble_no();
			}
        }
    }

    void SetCombine()
    {
        // b ends true only if the grade is below 20 and every cost's need is met; it decides
        // whether the combine button is enabled.
        bool b = true;

        texGem1.gameObject.SetActive(true);
        texGem.gameObject.transform.SetLocalPositionX(-210);

        int count = 0;

        if (selectedGem.Grade >= 20)
            b = false;

        int needGem = 0;
        int haveGem = 0;
        int needGold = 0;
        // texCosts needs an entry for each cost. labelLevel1, labelCost1 and labelNeed show one
        // gem cost and labelCost one other cost, so with several of a kind the last one wins.
        for (int i = 0; i < selectedGem.Combine_costs.Count; ++i)
		{
			MsgCost c = selectedGem.Combine_costs.Get(i);
            texCosts[i].SetCostIcon(c);
            // Have_count is the default held amount; GEM costs that name the selected gem and GOLD
            // costs replace it.
            count = c.Have_count;

            if (c.Type_cost == "GEM")
            {
                MsgGem gem = GetGem(c.Cost_id);
                // When the cost is more copies of the gem being combined, one copy is left out as
                // the gem itself: holding 4 with a need of 3 gives 3 and passes, holding 3 gives 2
                // and fails.
                if (c.Cost_id == selectedGem.Id)
                    count = gem.Amount - 1;
                if (gem != null)
                {
                    labelLevel1.SetText("Lv.{0}", gem.Grade);
                    labelCost1.SetNumber(count);
                    GameEx.SetRequirement(labelNeed, c.Need_count, count);
                }
                else
                {
                    // A cost gem that isn't owned is shown as level 1.
                    labelLevel1.SetText("Lv.{0}", 1);
                    labelCost1.SetNumber(count);
                    GameEx.SetRequirement(labelNeed, c.Need_count, count);
                }
                needGem = c.Need_count;
                haveGem = count;
            }
            else
            {
                if (c.Type_cost == "GOLD")
                    count = Net.Instance.GetLord().Gold;
                needGold = c.Need_count;
                GameEx.SetRequirement(labelCost, c.Need_count, count);
            }

            if (c.Need_count > count)
                b = false;
        }

        //잼 합성 실패 비율 체크
        if (!b)
        {
            // The shared parameters are copied into a new dictionary, so the keys added below
            // don't touch the source; Add throws if the source already holds one of these keys.
            Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
            // Sends the second underscore-separated part of the id, so an id of the form a_b_c
            // sends b; an id without an underscore throws IndexOutOfRangeException.
            param.Add("gem_name", selectedGem.Id.Split('_')[1]);
            param.Add("gem_lv", selectedGem.Combine_result.Level.ToString());
            // Shortfalls are clamped at zero: needing 5 gems with 2 held sends 3, needing 2 with 5
            // held sends 0.
            param.Add("gem_lack", needGem <= haveGem ? "0" : (needGem - haveGem).ToString());
            param.Add("gold_lack", needGold <= Net.Instance.GetLord().Gold ? "0" : (needGold - Net.Instance.GetLord().Gold).ToString());

            Sway.trackEvent("gem_up_fail", param);
        }
        Window.buttonHandler.GetButton(COMBINE_BUTTON).isEnabled = b;
        
    }
    void SetCombine_max()
    {
        // Only the source icon stays, centered at x 0; the two-icon states move it to -210 to
        // leave room for the result icon.
        texGem1.gameObject.SetActive(false);
        texGem.gameObject.transform.SetLocalPositionX(0);
    }

    void SetDisassemble()
    {
        // Shows how many result gems disassembling gives, e.g. x3.
        labelRewardCount.SetText("x{0}", selectedGem.Divide_result.Value);
        texGem1.gameObject.SetActive(true);
        texGem.gameObject.transform.SetLocalPositionX(-210);
    }
	void SetDisassemble_no()
	{
		texGem1.gameObject.SetActive(false);
		texGem.gameObject.transform.SetLocalPositionX(0);
	}

    protected override void PostClose()
    {

    }

    #endregion


    void Combine()
    {
        // The callback reads selectedGem's id and result level before reassigning selectedGem, so
        // the analytics describe the gem that was combined.
        Net.Instance.CombineGem(selectedGem, (MsgGemCombineResponse p) =>
       {
           Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
           param.Add("gem_name", selectedGem.Id.Split('_')[1]);
           param.Add("gem_lv", selectedGem.Combine_result.Level.ToString());
           // The response can report a failed combine, sent as "0".
           param.Add("is_success", (p.Is_success ? "1" : "0"));

           Sway.trackEvent("gem_up_ok", param);

           gems = p.Gems;
           bSuccess = true;
           // Looked up again by the stored id in the returned list; if the gem is missing or its
           // Amount is 0 the popup closes, otherwise it stays open.
           selectedGem = GetGem(selectedGemId);
           if (selectedGem == null || selectedGem.Amount == 0)
               Close();
       });
    }

    void Disassemble()
    {
        // Follows the same steps as Combine without the analytics event.
        Net.Instance.DisassembleGem(selectedGem, (MsgGemDivideResponse p) =>
        {
            gems = p.Gems;
            bSuccess = true;
            selectedGem = GetGem(selectedGemId);
            if (selectedGem == null || selectedGem.Amount == 0)
                Close();
        });
    }
    
    /// <summary>
    /// Linear search returning the first gem with a matching id, or null; gems must already be
    /// loaded, because iterating a null list throws.
    /// </summary>
    MsgGem GetGem(string selGemId)
    {
        foreach (var g in gems)
        {
            if (g.Id == selGemId)
            {
                return g;
            }
        }

        return null;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
       
    }

    /// <summary>
    /// 잼 조합창.
    /// </summary>
    /// <param name="gem"></param>
    /// <param name="callback"></param>
    public static void OpenCombine(MsgGem gem, Action<GemManagePopup> callback = null)
    {
        // Only the id is passed, so the popup shows counts from the inventory it fetches itself
        // rather than from the caller's gem object.
        GemManagePopupData popupData = new GemManagePopupData(true, gem.Id);
        PopupManager.Open< GemManagePopup>(popupData, callback);
    }

    /// <summary>
    /// 잼 분리창.
    /// </summary>
    /// <param name="gem"></param>
    /// <param name="callback"></param>
    public static void OpenDisassemble(MsgGem gem, Action<GemManagePopup> callback = null)
    {
        GemManagePopupData popupData = new GemManagePopupData(false, gem.Id);
        PopupManager.Open< GemManagePopup>(popupData, callback);
    }
}

/// <summary>
/// Seed for the popup: true opens combine mode, false opens disassemble mode, along with the id of
/// the gem to show.
/// </summary>
class GemManagePopupData
{
    public bool isCombine;
    public string selectedGemId;

    public GemManagePopupData(bool isCombine, string selectedGemId)
    {
        this.isCombine = isCombine;
        this.selectedGemId = selectedGemId;
    }
}
