using System;

/// <summary>
/// One request to open a popup: which popup (its prefab name), the seed handed to it, and the
/// callbacks for when it has opened and when it closes. index and forced are the queue's own marks.
/// </summary>
public class PopupData
{
	public readonly object id;
	public readonly object data;
	public readonly Action<PopupBase> closeCallback;
	public readonly Action<PopupBase> openCallback;
	public int index;
	public bool forced;

	public PopupData(object id, object data, Action<PopupBase> closeCallback = null, Action<PopupBase> openCallback = null)
	{
		this.id = id;
		this.data = data;
		this.closeCallback = closeCallback;
		this.openCallback = openCallback;
	}

	public override string ToString()
	{
		return id + (forced ? " (forced)" : "") + " #" + index;
	}
}
