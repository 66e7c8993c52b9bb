using UnityEngine;
using System.Collections.Generic;

public class SwayReq
{
    /// <summary>
    /// Serialized with LitJson into the SwayItem request; field names are the wire keys.
    /// </summary>
    public string sku_id; // 필수 sku_id
    public string desc; // 차트 상단 추천이유
    public string info; // 차트 상단 추천이유
    public string end_date_string; //yyyy-MM-dd HH:mm:ss
    public string serial;
    public string serial_grp;
    public string title;    // 허용가능 최대 32byte
    public string location; // 허용가능 최대 32byte
    public List<string> shelves_types; // should be "popup"
    public List<string> image_urls; // 선물상점 내의 이미지 리스트. 허용가능 최대 512byte
    public int priority;
    public int rebuyable;
    public int recycle;
}

/// <summary>
/// Pairs a lifetime in seconds with a list of requests.
/// </summary>
public class SwayJsonReq
{
    public int live_seconds;
    public List<SwayReq> json;
}
