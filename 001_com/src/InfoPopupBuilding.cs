/*
 * Shows one of ten building help pages inside a tab, and can scroll its list to btn9 or btn10.
 * Init wires btn1 to btn4 straight to OnBtn1 to OnBtn4, and btn5 to btn10 to parameterless DOnBtn
 * wrappers that pass null. Button presses therefore never scroll; only callers that pass a
 * non-null scrollingTo do, such as HelpInfoPopup. Every OnBtn hides the other nine views, moves
 * the cursor to its button and shows its own view.
 */
using UnityEngine;

public class InfoPopupBuilding : UITab
{
    /// <summary>
    /// Scrolled by OnBtn5 to OnBtn10 only when their argument is non-null. The target is btn9 for
    /// OnBtn5 and btn10 for the rest.
    /// </summary>
    public UIScrollView scroll;
    public Transform curTrans;

    /// <summary>
    /// view1 to view10 pair with btn1 to btn10 by number.
    /// </summary>
    public GameObject view1;
    public GameObject view2;
    public GameObject view3;
    public GameObject view4;
    public GameObject view5;
    public GameObject view6;
    public GameObject view7;
    public GameObject view8;
    public GameObject view9;
    public GameObject view10;

    /// <summary>
    /// btn1 to btn10 must all be assigned, since Init wires each one without a null check.
    /// </summary>
    public UIButton btn1;
    public UIButton btn2;
    public UIButton btn3;
    public UIButton btn4;
    public UIButton btn5;
    public UIButton btn6;
    public UIButton btn7;
    public UIButton btn8;
    public UIButton btn9;
    public UIButton btn10;
    public UIButton btn11;

     /// <summary>
     /// Signals completion at once. Nothing is loaded and the seed is ignored.
     /// </summary>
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
        btn4.SetCallback(OnBtn4);
        btn5.SetCallback(DOnBtn5);
        btn6.SetCallback(DOnBtn6);
        btn7.SetCallback(DOnBtn7);
        btn8.SetCallback(DOnBtn8);
        btn9.SetCallback(DOnBtn9);
        btn10.SetCallback(DOnBtn10);
    }

    protected override void PreOpen()
    {
    }

    protected override void PostClose()
    {
    }

    // helper callbacks for UIButton.SetCallback match delegate EventDelegate.Callback
    // which doesn't accept parameters
    public void DOnBtn5()
    {
        OnBtn5(null);
    }
    public void DOnBtn6()
    {
        OnBtn6(null);
    }
    public void DOnBtn7()
    {
        OnBtn7(null);
    }
    public void DOnBtn8()
    {
        OnBtn8(null);
    }
    public void DOnBtn9()
    {
        OnBtn9(null);
    }
    public void DOnBtn10()
    {
        OnBtn10(null);
    }

    /// <summary>
    /// Hides views 2 to 10 before showing view1, which leaves view1 as the only active page. Every
    /// OnBtn follows this pattern for its own view.
    /// </summary>
    public void OnBtn1()
    {
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);
        view4.SetActiveEx(false);
        view5.SetActiveEx(false);
        view6.SetActiveEx(false);
        view7.SetActiveEx(false);
        view8.SetActiveEx(false);
        view9.SetActiveEx(false);
        view10.SetActiveEx(false);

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
        view7.SetActiveEx(false);
        view8.SetActiveEx(false);
        view9.SetActiveEx(false);
        view10.SetActiveEx(false);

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
        view7.SetActiveEx(false);
        view8.SetActiveEx(false);
        view9.SetActiveEx(false);
        view10.SetActiveEx(false);

        SetTabCursor(btn3.transform);
        view3.SetActiveEx(true);
    }

    public void OnBtn4()
    {
        view1.SetActiveEx(false);
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);
        view5.SetActiveEx(false);
        view6.SetActiveEx(false);
        view7.SetActiveEx(false);
        view8.SetActiveEx(false);
        view9.SetActiveEx(false);
        view10.SetActiveEx(false);

        SetTabCursor(btn4.transform);
        view4.SetActiveEx(true);
    }

    /// <summary>
    /// scrollingTo is tested only for null; its text is never used. A non-null value scrolls to
    /// btn9, whereas OnBtn6 to OnBtn10 all scroll to btn10.
    /// </summary>
    public void OnBtn5(string scrollingTo)
    {
        view1.SetActiveEx(false);
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);
        view4.SetActiveEx(false);
        view6.SetActiveEx(false);
        view7.SetActiveEx(false);
        view8.SetActiveEx(false);
        view9.SetActiveEx(false);
        view10.SetActiveEx(false);

        SetTabCursor(btn5.transform);
        view5.SetActiveEx(true);
        
        if (scrollingTo != null)
        {
            scroll.ScrollTo(btn9.transform);
        }
    }

    public void OnBtn6(string scrollingTo)
    {
        view1.SetActiveEx(false);
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);
        view4.SetActiveEx(false);
        view5.SetActiveEx(false);
        view7.SetActiveEx(false);
        view8.SetActiveEx(false);
        view9.SetActiveEx(false);
        view10.SetActiveEx(false);

        SetTabCursor(btn6.transform);
        view6.SetActiveEx(true);
        
        if (scrollingTo != null)
        {
            scroll.ScrollTo(btn10.transform);
        }
    }

    public void OnBtn7(string scrollingTo)
    {
        view1.SetActiveEx(false);
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);
        view4.SetActiveEx(false);
        view5.SetActiveEx(false);
        view6.SetActiveEx(false);
        view8.SetActiveEx(false);
        view9.SetActiveEx(false);
        view10.SetActiveEx(false);

        SetTabCursor(btn7.transform);

        // From here through OnBtn10, the scroll happens after the cursor moves but before the view
        // is shown. OnBtn5 and OnBtn6 show their view first and then scroll.
        if (scrollingTo != null)
        {
            scroll.ScrollTo(btn10.transform);
        }

        view7.SetActiveEx(true);
    }

    public void OnBtn8(string scrollingTo)
    {
        view1.SetActiveEx(false);
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);
        view4.SetActiveEx(false);
        view5.SetActiveEx(false);
        view6.SetActiveEx(false);
        view7.SetActiveEx(false);
        view9.SetActiveEx(false);
        view10.SetActiveEx(false);

        SetTabCursor(btn8.transform);

        if (scrollingTo != null)
        {
            scroll.ScrollTo(btn10.transform);
        }

        view8.SetActiveEx(true);
    }

    public void OnBtn9(string scrollingTo)
    {
        view1.SetActiveEx(false);
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);
        view4.SetActiveEx(false);
        view5.SetActiveEx(false);
        view6.SetActiveEx(false);
        view7.SetActiveEx(false);
        view8.SetActiveEx(false);
        view10.SetActiveEx(false);

        SetTabCursor(btn9.transform);
        
        if (scrollingTo != null)
        {
            scroll.ScrollTo(btn10.transform);
        }
        
        view9.SetActiveEx(true);
    }

    public void OnBtn10(string scrollingTo)
    {
        view1.SetActiveEx(false);
        view2.SetActiveEx(false);
        view3.SetActiveEx(false);
        view4.SetActiveEx(false);
        view5.SetActiveEx(false);
        view6.SetActiveEx(false);
        view7.SetActiveEx(false);
        view8.SetActiveEx(false);
        view9.SetActiveEx(false);

        SetTabCursor(btn10.transform);
        
        // Here the scroll target is this page's own button, btn10.
        if (scrollingTo != null)
        {
            scroll.ScrollTo(btn10.transform);
        }

        view10.SetActiveEx(true);
    }
    
    /// <summary>
    /// Shared by all ten OnBtn methods; only the pressed button's local y is used.
    /// </summary>
    public void SetTabCursor(Transform transform)
    {
        // Pin adjusts according to its local position. However, its parent is the tab with a height of 100. 
        // For this reason, even if I hold the local position of the pin in the parent object of the button and move it, the position of the pin is fixed.

        Vector3 pos = transform.localPosition;

        // The cursor takes the button's local y plus 222, while InfoMainTab2 adds nothing.
        // Example: btn4 at local y -300 puts curTrans at local y -78.
        curTrans.SetLocalPositionY(pos.y + 222f);
    }
}
