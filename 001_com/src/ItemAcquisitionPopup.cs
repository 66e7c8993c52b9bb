/*
 * The static Open overloads hand a collection of MsgItemData to PopupManager as the seed.
 * GetContents keeps it, and SetContents copies it into the items queue and shows the first entry.
 * A single MsgItem is wrapped with amount 1. A null argument reports null to the callback without
 * opening the popup.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.ngui;
using UnityEngine.Serialization;

/// <summary>
/// Shows gained consumable items. Any tap on "block" shows the next queued item, and closes the
/// popup once none remain.
/// </summary>
public class ItemAcquisitionPopup : PopupBase
{

    public TexLoader cellIcon;
    public Queue<MsgItemData> items;

    [FormerlySerializedAs("name")]
    public UILabel itemName;
    public UILabel itemCnt;
    public UILabel desc;
    private IEnumerable<MsgItemData> item;

    protected override void Init(UIWindow window)
    {
        window.AddCallback("block", NextItem);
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

    protected override void GetContents(object seed, System.Action callback)
    {
        this.item = seed as IEnumerable<MsgItemData>;
        callback.Invoke();
    }

    protected override void SetContents()
    {
        // The queue is rebuilt from the seed each time SetContents runs, so a repeated call starts
        // again from the first item.
        this.items = new Queue<MsgItemData>(item);
        NextItem();
    }

    private void NextItem()
    {
        if (items.NotEmpty())
        {
            MsgItemData itemdata = items.Dequeue();
            cellIcon.SetConsumeIcon(itemdata.item);
            itemName.SetText(itemdata.item.Name);
            desc.SetText(itemdata.item.Desc);
            // Counts appear only above one: amount 4 reads "x 4", while amount 1 leaves the label
            // empty.
            if (itemdata.amount > 1)
            {
                itemCnt.SetText("x {0}", itemdata.amount);
            }
            else
            {
                itemCnt.SetText(string.Empty);
            }
        }
        else
        {
            Close();
        }
    }

    protected override void PostClose()
    {
    }

    public override PopupLayer GetLayer()
    {
        return PopupLayer.REWARD;
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public static void Open(MsgItem item, System.Action<ItemAcquisitionPopup> callback = null)
    {
        if (item != null)
        {
            Open(new List<MsgItemData> { new MsgItemData(item, 1) }, callback);
        }
        else
        {
            callback.Call<ItemAcquisitionPopup>(null);
        }
    }

    public static void Open(IEnumerable<MsgItemData> items, System.Action<ItemAcquisitionPopup> callback = null)
    {
        if (items != null)
        {
            PopupManager.Open<ItemAcquisitionPopup>(items, callback);
        }
        else
        {
            callback.Call<ItemAcquisitionPopup>(null);
        }
    }
}

/// <summary>
/// Pairs an item with the quantity gained. The popup reads the quantity for its count label.
/// </summary>
public class MsgItemData
{
    public MsgItem item;
    public int amount;
    public MsgItemData(MsgItem item, int amount)
    {
        this.item = item;
        this.amount = amount;
    }
}
