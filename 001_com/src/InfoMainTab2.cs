/*
 * Shows one of six help pages inside a tab, with a cursor that follows the pressed button. Init
 * ties each button to its OnBtn method, and SetContents opens page one. Every OnBtn hides the
 * other five views, moves the cursor and then shows its own view.
 */
using UnityEngine;

public class InfoMainTab2 : UITab
{
    public Transform curTrans;
    public GameObject view1;
    public GameObject view2;
    public GameObject view3;
    public GameObject view4;
    public GameObject view5;
    public GameObject view6;
    /// <summary>
    /// btn1 to btn3 must be assigned, since Init wires them without a null check. btn4 to btn6 may
    /// be left empty.
    /// </summary>
    public UIButton btn1;
    public UIButton btn2;
    public UIButton btn3;
    public UIButton btn4;
    public UIButton btn5;
    public UIButton btn6;

    protected override void GetContents(object seed, System.Action callback)
    {
        callback.Call();
    }

    protected override void SetContents()
    {
        // The tab starts on page one unless a caller such as HelpInfoPopup then calls another
        // OnBtn.
        OnBtn1();
    }

    protected override void Init()
    {
        btn1.SetCallback(OnBtn1);
        btn2.SetCallback(OnBtn2);
        btn3.SetCallback(OnBtn3);

        if (btn4 != null)
        {
            btn4.SetCallback(OnBtn4);
        }

        if (btn5 != null)
        {
            btn5.SetCallback(OnBtn5);
        }

        if (btn6 != null)
        {
            btn6.SetCallback(OnBtn6);
        }
    }

    protected override void PreOpen()
    {
    }

    protected override void PostClose()
    {
    }

    public void OnBtn1()
    {
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);

        view4.SetActiveEx(false);
        view5.SetActiveEx(false);
        view6.SetActiveEx(false);

        SetTabCursor(btn1.transform);
        view1.SetActiveEx(true);
    }

    public void OnBtn2()
    {
        view1.SetActiveEx(false);
        view3.SetActiveEx(false);

        view4.SetActiveEx(false);
        view5.SetActiveEx(false);
        view6.SetActiveEx(false);

        SetTabCursor(btn2.transform);
        view2.SetActiveEx(true);
    }

    public void OnBtn3()
    {
        view1.SetActiveEx(false);
        view2.SetActiveEx(false);

        view4.SetActiveEx(false);
        view5.SetActiveEx(false);
        view6.SetActiveEx(false);

        SetTabCursor(btn3.transform);
        view3.SetActiveEx(true);
    }

    /// <summary>
    /// Init skips a missing btn4, but this method still reads btn4.transform, so calling it with
    /// btn4 unassigned throws. The same holds for OnBtn5 with btn5 and OnBtn6 with btn6.
    /// </summary>
    public void OnBtn4()
    {
        view1.SetActiveEx(false);
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);

        view5.SetActiveEx(false);
        view6.SetActiveEx(false);

        SetTabCursor(btn4.transform);
        view4.SetActiveEx(true);
    }

    public void OnBtn5()
    {
        view1.SetActiveEx(false);
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);
        view4.SetActiveEx(false);

        view6.SetActiveEx(false);

        SetTabCursor(btn5.transform);
        view5.SetActiveEx(true);
    }

    public void OnBtn6()
    {
        view1.SetActiveEx(false);
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);
        view4.SetActiveEx(false);
        view5.SetActiveEx(false);

        SetTabCursor(btn6.transform);
        view6.SetActiveEx(true);
    }

    public void SetTabCursor(Transform transform)
    {
        // Pin adjusts according to its local position. However, its parent is the tab with a height of 100. 
        // For this reason, even if I hold the local position of the pin in the parent object of the button and move it, the position of the pin is fixed.

        var pos = transform.localPosition;

        // Only the button's y is passed, with no offset. Example: btn3 at local y -120 puts
        // curTrans at local y -120.
        curTrans.SetLocalPositionY(pos.y);
    }
}
