/*
 * Seed for HeroPromotionCell: the hero, its current and next unit, and two counts. A null next
 * means no further unit.
 */
using UnityEngine;


public class HeroPromotionCellData
{
    public MsgHero hero;
    public MsgUnit cur;
    public MsgUnit next;
    public int itemCount;
    public int bookCount;

    public HeroPromotionCellData(MsgHero hero, MsgUnit cur, MsgUnit next, int itemCount, int bookCount)
    {
        this.hero = hero;
        this.cur = cur;
        this.next = next;
        this.itemCount = itemCount;
        this.bookCount = bookCount;
    }
}
