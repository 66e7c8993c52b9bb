/*
 * Grid cell for one colosseum buff: an icon whose asset name comes from the lower-cased buff id,
 * and a label with its factor.
 */
using UnityEngine;
using valvanor.ngui;

public class ColoBuffCell : UIGridCell {
    public TexLoader buffTexLoader;
    public UILabel buffLable;

    protected override void InitCell(object val)
    {
        MsgColosseumBuff buff = val as MsgColosseumBuff;

        string spriteName = string.Format("icon_buff_{0}", buff.Id.ToLower());
        buffTexLoader.Load("${CDN}/res/download/icon_item/{0}.asset", spriteName);
        // A factor of 10 shows as "+10%".
        buffLable.SetText(string.Format("+{0}%", buff.Factor));
    }
}
