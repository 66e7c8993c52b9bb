/*
 * A rank tab whose only work is to keep the ArenaRankPopupData seed and invoke the callback at
 * once; all of its other lifecycle hooks are empty.
 */
using valvanor.ngui;
using System;
using UnityEngine;

public class PersonalRankTab : UITab {
    ArenaRankPopupData data;

    protected override void Init() {
    }

    protected override void PreOpen() {
    }

    protected override void GetContents(object seed, Action callback) {
        data = seed as ArenaRankPopupData;
        callback();
    }

    protected override void SetContents() {
    }

    protected override void PostClose() {
    }
}
