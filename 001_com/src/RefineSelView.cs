/*
 * Presents the two candidate equips from a refine as side-by-side boxes and reports which one the
 * player keeps. Set stores the accept and cancel callbacks, resets the selection, fills both boxes
 * and plays the intro animation, after which the OK and cancel buttons appear. Tapping a box
 * selects it, or clears it if it is already selected. OK passes the index 0 or 1 to the accept
 * callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class RefineSelView : MonoBehaviour
{
    public Animation animMain;

    public EquipmentIcon icon1;
    public EquipmentIcon icon2;

    public UILabel labelName1;
    public UILabel labelName2;

    public UILabel labelOption1;
    public UILabel labelOption2;

    public UIButton btnOk;
    public UIButton btnCancel;

    public UIButton boxSel1;
    public UIButton boxSel2;

    public GameObject item1;
    public GameObject item2;

    public GameObject cursor1;
    public GameObject cursor2;

    public GameObject unique1;
    public GameObject unique2;

    System.Action<int> callbackAccept;
    System.Action<System.Action> callbackCancel;
    static System.Action callbackDisable;
    /// <summary>
    /// -1 means nothing is chosen; 0 and 1 are box indexes matching the order of the equips list.
    /// </summary>
    int selRefine = -1;

    // Use this for initialization
    void Start()
    {
        btnOk.SetCallback(OnOk);
        btnCancel.SetCallback(OnCancel);
        boxSel1.SetCallback(OnBoxSel1);
        boxSel2.SetCallback(OnBoxSel2);
        // These buttons stay hidden until the intro animation started by Set finishes.
        btnOk.gameObject.SetActive(false);
        btnCancel.gameObject.SetActive(false);

        Init();
    }

    /// <summary>
    /// Hides both boxes and clears the selection; Set also runs this each time, so every new result
    /// starts with nothing chosen.
    /// </summary>
    void Init()
    {
        item1.SetActiveEx(false);
        item2.SetActiveEx(false);
        cursor1.SetActiveEx(false);
        cursor2.SetActiveEx(false);
        unique1.SetActiveEx(false);
        unique2.SetActiveEx(false);
        btnOk.SetButtonActive(false,true);
        selRefine = -1;
    }

    void OnOk()
    {
        callbackAccept.Call(selRefine);
    }

    void OnCancel()
    {
        // The cancel callback receives an empty continuation.
        callbackCancel.Call(() => { });
    }

    void OnBoxSel1()
    {
        // Tapping the box that is already chosen deselects it and disables OK; tapping the other
        // box moves the cursor there and enables OK.
        if(selRefine == 0)
        {
            selRefine = -1;
            cursor1.SetActiveEx(false);

            btnOk.SetButtonActive(false,true);
        }
        else
        {
            selRefine = 0;
            cursor1.SetActiveEx(true);
            cursor2.SetActiveEx(false);
            btnOk.SetButtonActive(true,true);
        }
    }

    void OnBoxSel2()
    {
        if(selRefine == 1)
        {
            selRefine = -1;
            cursor2.SetActiveEx(false);

            btnOk.SetButtonActive(false,true);
        }
        else
        {
            selRefine = 1;
            cursor2.SetActiveEx(true);
            cursor1.SetActiveEx(false);
            btnOk.SetButtonActive(true,true);
        }
    }

    public void Set(List<MsgEquip> equips, System.Action<int> callbackAccept, System.Action<System.Action> callbackCancel)
    {
        this.callbackAccept = callbackAccept;
        this.callbackCancel = callbackCancel;
        Init();

        // The boxes are filled only when there are exactly two equips; any other count leaves them
        // hidden as Init set them.
        if(equips.GetCount() == 2)
        {
            icon1.Init(equips[0]);
            labelName1.SetText("{0} {1}({2})", equips[0].Prefix, equips[0].Name, Message.Get(equips[0].Grade));
            labelOption1.SetText(equips[0].GetOption(true, "939BA1"));
            if(equips[0].Is_unique)
            {
                unique1.SetActiveEx(true);
            }

            icon2.Init(equips[1]);
            labelName2.SetText("{0} {1}({2})", equips[1].Prefix, equips[1].Name, Message.Get(equips[1].Grade));
            labelOption2.SetText(equips[1].GetOption(true, "939BA1"));
            if(equips[1].Is_unique)
            {
                unique2.SetActiveEx(true);
            }

            item1.SetActiveEx(true);
            item2.SetActiveEx(true);

            // After the animation, OK is shown but disabled, because Init reset the selection to
            // -1.
            animMain.PlayEx((s) => {
                btnOk.gameObject.SetActive(true);
                btnCancel.gameObject.SetActive(true);
                btnOk.SetButtonActive(false,true);
            });


        }
    }
}
