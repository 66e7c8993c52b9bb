/*
 * Grid cell that shows a hero thumbnail from HeroThumbnailCellData and, when clicked, passes
 * itself to the data's callback. GetHero exposes the hero to that callback.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.anim;
using valvanor.scene;

[RequireComponent(typeof(HeroThumbnail), typeof(UIButton))]
public class HeroThumbnailCell : UIGridCell
{
    public HeroThumbnail thumbnail;

    HeroThumbnailCellData data;
    protected override void InitCell(object val)
    {
        data = val as HeroThumbnailCellData;
        // Components not assigned in the inspector are fetched from this object, which
        // RequireComponent guarantees for the thumbnail and button.
        if (thumbnail == null) {
            thumbnail = GetComponent<HeroThumbnail>();
        } 
        thumbnail.SetHero(data.hero);
		if (toggle == null) {
			toggle = GetComponent<UIToggle>();
		}

        UIButton button = GetComponent<UIButton>();
        if (button != null) 
        {
            button.SetCallback(OnClickThumbnail);
        }
    }

    void OnClickThumbnail()
    {
        // A click without a callback does nothing.
        if (data.callback != null)
        {
            data.callback(this);
        }
    }

    public MsgHero GetHero()
    {
        return data.hero;
    }
}
