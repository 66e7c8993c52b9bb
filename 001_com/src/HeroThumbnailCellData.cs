/*
 * Hero and optional click callback that HeroThumbnailCell reads.
 */
using UnityEngine;
using System;


public class HeroThumbnailCellData
{
    public MsgHero hero;
    public Action<HeroThumbnailCell> callback;

    public HeroThumbnailCellData(MsgHero hero, Action<HeroThumbnailCell> callback = null)
    {
        this.hero = hero;
        this.callback = callback;
    }
}
