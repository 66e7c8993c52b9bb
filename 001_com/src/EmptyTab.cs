/*
 * Tab with no content. It calls the callback at once so loading finishes immediately.
 */
using System;
using UnityEngine;

public class EmptyTab : UITab{
	protected override void Init() {
	}
	protected override void SetContents() {	
	}
	protected override void PreOpen() {
	}
	protected override void PostClose() {
	}
	protected override void GetContents(object seed, Action callback) {
		callback();
	}
}
