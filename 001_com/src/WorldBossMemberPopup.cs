/*
 * Popup that only wires its window's close control; it fetches and shows no content.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class WorldBossMemberPopup : PopupBase
{
    protected override void Init(UIWindow window)
    {
        window.SetCallback(CLOSE, Close);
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

	protected override void GetContents(object seed, Action callback) {
	}

	protected override void SetContents() {
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {}

	/// <summary>
	/// This is the handler WorldBossStatusTab binds to its show button.
	/// </summary>
	public static void Open()
	{

	}
}
