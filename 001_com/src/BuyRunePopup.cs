/*
 * Purchase popup for a single item: the seed passed on open is stored as the item, and the popup
 * shows its name and the total price for 1, 5, 10, 20 and 50 units. Five buttons pick one of those
 * amounts and move a cursor onto the chosen button. The OK button sends a buy request for the item
 * type and the selected amount, then closes the popup.
 */
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class BuyRunePopup : PopupBase {
    public MsgItem item;
  	
    public UILabel title;
    public UILabel count1;
	public UILabel count2;
	public UILabel count3;
	public UILabel count4;
	public UILabel count5;
	public UISprite cursor;
	
	/// <summary>
	/// Quantity sent with the purchase. It starts at 1 to match the first button, and each amount
	/// button overwrites it.
	/// </summary>
	public int selAmount = 1;
    
    protected override void Init (UIWindow window)
    {
        Window.AddCallback(CLOSE, Close);
        window.AddCallback("okButton", OnOkClick);
        window.AddCallback("shopButton", shopOpen);
        window.AddCallback("button1", OnButtonClick1);
        window.AddCallback("button2", OnButtonClick2);
        window.AddCallback("button3", OnButtonClick3);
        window.AddCallback("button4", OnButtonClick4);
        window.AddCallback("button5", OnButtonClick5);
    }

    protected override void PreOpen() {

    }


	protected override void PreClose() {

    }

    protected override void PostOpen()  {

    }

    protected override void SetContentsLazy() {

    }

    protected override void GetContents(object seed, System.Action callback) {
		item = seed as MsgItem;
        callback();
    }

    protected override void SetContents() {
        {
		    UILabelEx.SetText(title, item.Name);
		    
		    int count;
		    // Each label shows the amount times Sell_price. With a Sell_price of 30, the five
		    // labels read 30, 150, 300, 600 and 1500.
		    count = 1*item.Sell_price;
		    UILabelEx.SetText(count1, count.ToString());

		    count = 5*item.Sell_price;
		    UILabelEx.SetText(count2, count.ToString());

		    count = 10*item.Sell_price;
		    UILabelEx.SetText(count3, count.ToString());

		    count = 20*item.Sell_price;
		    UILabelEx.SetText(count4, count.ToString());

		    count = 50*item.Sell_price;
		    UILabelEx.SetText(count5, count.ToString());

		}

    }

	protected override void PostClose() {

    }

	void shopOpen()
	{
		Debug.Log("click btn - shop");
	}

	void OnButtonClick1() {
        selAmount = 1;
		UIButton btn = window.GetButton("button1");
		// Copies the button's local position onto the cursor to mark the chosen amount.
		cursor.transform.localPosition = btn.transform.localPosition;
    }
	
	void OnButtonClick2() {
        selAmount =5;
		UIButton btn = window.GetButton("button2");
		cursor.transform.localPosition = btn.transform.localPosition;
    }
	
	void OnButtonClick3() {
        selAmount = 10;
		UIButton btn = window.GetButton("button3");
		cursor.transform.localPosition = btn.transform.localPosition;
    }
	
	void OnButtonClick4() {
        selAmount =20;
		UIButton btn = window.GetButton("button4");
		cursor.transform.localPosition = btn.transform.localPosition;
    }
	
	void OnButtonClick5() {
        selAmount =50;
		UIButton btn = window.GetButton("button5");
		cursor.transform.localPosition = btn.transform.localPosition;
    }
	
	void OnOkClick() {
		
        // The popup closes right after the request is sent. The response callback only logs and is
        // not awaited before Close runs.
        Net.Instance.BuyItem(item.Type, selAmount, items =>
        {
			Debug.Log("click btn - buy success");
        });
		
        // close 
        Close();
    }

	protected override void OnFocusImpl(bool focus, object triggerObj) {

    }

}
