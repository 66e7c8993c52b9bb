/*
 * Pairs a callback with an untyped data object.
 */
using System;
using UnityEngine;

public class PopupParam
{
    public Action callback;
    public object data;
}
