/*
 * Popup on ConfirmPopupImpl whose open, close, content and focus hooks are all overridden with
 * empty bodies, so it adds no behaviour of its own at those stages.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(UIWindow))]
public class LegionJoinPopup : ConfirmPopupImpl 
{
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

    protected override void GetContents(object seed, Action callback)
    {

    }
    protected override void SetContents()
    {

    }

    protected override void PostClose()
    {

    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {

    }
}
