/*
 * A grid cell for one guide page: it loads the page texture by lower-cased name, shows the page
 * number and message text, and hides the right-hand object on the last page.
 */
using UnityEngine;
using System;
using valvanor.ngui;

public class GuideCell : UIGridCell {
    public const string GUIDE_URL = "${CDN}/res/download/guide/{0}.asset";

    public TexLoader texBg;
    public UILabel labeDesc;
    public UILabel labeNumber;
    public GameObject objRight;
    

    protected override void InitCell(object o) {
        GuideCellData data = o as GuideCellData;
        texBg.Load(GUIDE_URL, data.strTex.ToLower());
        labeNumber.SetText("{0}.", data.number);
        labeDesc.SetText(Message.Get(data.strDesc));
        // The last page (number equal to max) hides the right-hand object.
        objRight.SetActiveEx(!(data.number == data.max));
    }
}
