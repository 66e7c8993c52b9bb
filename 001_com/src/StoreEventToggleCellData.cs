/*
 * Holds a banner toggle's position number, its banner object and the callback run when it is
 * chosen.
 */
using UnityEngine;
using System;

public class StoreEventToggleCellData
{
    public int num;
    public object item;
    public Action<StoreEventToggleCellData> callback;

    public StoreEventToggleCellData(int num, object item, Action<StoreEventToggleCellData> callback)
    {
        this.num = num;
        this.item = item;
        this.callback = callback;
    }
}
