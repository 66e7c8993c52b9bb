/*
 * A popup that shows a guide as a grid of numbered pages. Open passes a GUIDE value as the seed;
 * GetContents stores it, and SetContents builds one cell per table row and sets the title. Only
 * the COLOSSEUM guide has a table.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class GuidePopup : PopupBase {
    public enum GUIDE {
        COLOSSEUM
    };

    /// <summary>
    /// Each row is a texture name and a message id; row order gives the page number.
    /// </summary>
    public static readonly string[,] colosseum = {
                { "pic_guide_colosseum_01", "5560" },
                { "pic_guide_colosseum_02", "5561" },
                { "pic_guide_colosseum_03", "5562" },
                { "pic_guide_colosseum_04", "5563" }
    };
	
    public UILabel labelTitle;
    public UIGridLayout grid;
    GUIDE guide_id = 0;
    protected override void Init(UIWindow window) {
    }

    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }
    

    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, Action callback) {
        // The seed must be a GUIDE value, as Open passes it.
        guide_id = (GUIDE)seed;
        callback();
    }

    protected override void SetContents() {
        List<GuideCellData> heroes = new List<GuideCellData>();
        switch (guide_id) {
            // Case 0 is COLOSSEUM. Pages are numbered from 1, and max is the row count, so the
            // fourth of four pages is the last.
            case 0:
            labelTitle.SetText(Message.Get("5573"));
            int len = colosseum.GetLength(0);
            for (int i=0;i<len;i++) {                
                GuideCellData data = new GuideCellData((i + 1),colosseum[i,0], colosseum[i,1], len);
                heroes.Add(data);
            }
            break;
        }
        grid.SetModel(this, heroes);
    }

    protected override void PostClose() {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }

    public static void Open(GUIDE guide_id, Action<GuidePopup> callback = null) {
        PopupManager.Open<GuidePopup>(guide_id, callback);
    }
}
