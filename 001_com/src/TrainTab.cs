/*
 * A tab with no setup, content or teardown of its own; GetContents only invokes the callback so
 * loading can complete.
 */
using System;
using UnityEngine;

public class TrainTab : UITab {

	protected override void Init ()
	{

	}

	protected override void GetContents (object seed, Action callback)
	{
		callback.Call();
	}

	protected override void PreOpen ()
	{

	}

	protected override void SetContents ()
	{
	}

	protected override void PostClose ()
	{
	}
}
