/*
 * Shows a message with an optional title on the notice layer. OpenTitleMessagePopup wraps both
 * strings in TitleMessagePopupData as the seed, and Init wires the close button. GetContents fills
 * and positions the labels from the seed before calling back.
 */
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class TitleMessagePopup : PopupBase
{
	public UILabel labelTitle;
	public UILabel labelMessage;

	protected override void Init(UIWindow window)
	{
		Window.AddCallback(BTN_CLOSE, Close);
	}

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

	protected override void PostClose()
	{
	}

	protected override void GetContents(object seed, System.Action callback)
	{
		TitleMessagePopupData param = seed as TitleMessagePopupData;

		labelMessage.SetText(param.message);

		// A title pushes the message down to y -40 to make room; without one, the title label is
		// blanked and the message sits at y 0.
		if (param.title != null)
		{
			labelTitle.SetText(param.title);
			labelMessage.transform.SetLocalPositionY(-40);
		}
		else
		{
			labelTitle.SetText(string.Empty);
			labelMessage.transform.SetLocalPositionY(0);
		}

		callback();
	}

	protected override void SetContents()
	{
	}

	public override PopupLayer GetLayer()
	{
		return PopupLayer.NOTICE;
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	public static void OpenTitleMessagePopup(string inTitle, string inMessage, System.Action<TitleMessagePopup> callback = null)
	{
		TitleMessagePopupData data = new TitleMessagePopupData(inTitle, inMessage);
		PopupManager.Open<TitleMessagePopup>(data, callback);
	}
}

/// <summary>
/// Seed for the popup; a null title means no title line is shown.
/// </summary>
public class TitleMessagePopupData
{
	public string title = null;
	public string message = null;

	public TitleMessagePopupData(string inTitle, string inMessage)
	{
		title = inTitle;
		message = inMessage;
	}
}
