/*
 * Popup listing the prison history. GetContents fetches the prison data from the server before the
 * popup fills. SetContents binds the history entries to a grid of PrisonHistoryCell-style cells,
 * and OK closes the popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using com.evlalix.network;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class PrisonHistoryPopup : PopupBase
{
	private const string OK_BUTTON = "ok_btn";

	public UIGridLayout historyGrid;

	IEnumerable<MsgPrisonHistory> history;

	protected override void Init(UIWindow window)
	{
		window.AddCallback(OK_BUTTON, () => Close());
	}

	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}

	protected override void SetContentsLazy() {}

	protected override void GetContents(object seed, Action callback)
	{
		// Asynchronous: callback runs only after the server replies, so SetContents always sees
		// the fetched history.
		Net.Instance.GetPrison(res =>
		                       {
			this.history = res.Histories;
			callback();
		});
	}

	protected override void SetContents()
	{
		this.historyGrid.SetModel<MsgPrisonHistory>(this, this.history);
	}

	protected override void PostClose() {}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	public static void Open(Action<PrisonHistoryPopup> callback = null)
	{
		PopupManager.Open<PrisonHistoryPopup>(null, callback);
	}
}
