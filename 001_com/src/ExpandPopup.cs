/*
 * Popup that wraps an expand type and a base-size function into an ExpandPopupData. When its
 * contents are set, it hands that data to its first tab, which is cast to ExpandTab. GetContents
 * stores the seed and calls back at once.
 */
using UnityEngine;
using System;
using com.evlalix.network;


[RequireComponent(typeof(UIWindow))]
public class ExpandPopup : PopupBase
{
	private ExpandPopupData data;

	protected override void Init (UIWindow window)
	{
	}

	protected override void PreOpen ()
	{
	}
	
	protected override void PreClose ()
	{
	}
	
	protected override void PostOpen()
	{
	}

	protected override void SetContentsLazy ()
	{
	}

	protected override void GetContents (object seed, Action callback)
	{
		this.data = seed as ExpandPopupData;
		callback();
	}
	
	protected override void SetContents ()
	{
		var tab= tabs.GetTab(0) as ExpandTab;
		tab.SetData(this.data);
	}

	protected override void PostClose()
	{
	}
	
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}
	
	//----------------------------------
	
	public static void Open(ExpandType expandType, Func<int> baseSize, Action<ExpandPopup> callback = null)
	{
		PopupManager.Open<ExpandPopup>(new ExpandPopupData(expandType, baseSize), callback);
	}
}
