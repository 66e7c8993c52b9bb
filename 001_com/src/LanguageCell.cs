/*
 * Grid cell for one ChannelInfo: shows its name and flag, and makes the cell unclickable when
 * LanguagePopup.IsValidLanguage rejects its language.
 */
using UnityEngine;
using valvanor.ngui;

public class LanguageCell : UIGridCell
{
	public UILabel langName;
	public TexLoader flagIcon;

	protected override void InitCell (object val)
	{
		var model = (ChannelInfo)val;
		langName.SetText(model.name);
		flagIcon.SetLanguageIcon (model.flagPath);
        bool enable = LanguagePopup.IsValidLanguage(model.lang);
        UIButton button = GetComponent<UIButton>();
        if(button != null)
        {
            button.isEnabled = enable;
        }
        else
        {
            // Without a UIButton, the cell greys its widget and turns off its BoxCollider2D
            // instead. This branch expects both components on the same object.
            UIWidget widget = GetComponent<UIWidget>();
            widget.color = enable ? Color.white : Color.gray;
            widget.GetComponent<BoxCollider2D>().enabled = enable;
        }
    }

	[valvanor.type.NoObfuscate]
	private void OnClick()
	{
		SetSelected (true);
	}


}
