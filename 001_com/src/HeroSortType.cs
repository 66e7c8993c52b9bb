/*
 * String-keyed set of hero sort options built on EnumClass. The constructor is private, so the
 * static fields are the only instances. Their ids are stored exactly as written, mixed in case:
 * Might and Best use lowercase ids while the others are capitalised.
 */
using UnityEngine;
using com.evlalix.network;

public class HeroSortType : EnumClass<HeroSortType>
{
    private HeroSortType(string id) : base(id)
    {
    }

    public static readonly HeroSortType Atk = new HeroSortType("Atk");
    public static readonly HeroSortType Hp = new HeroSortType("Hp");
    public static readonly HeroSortType Rarity = new HeroSortType("Rarity");
    public static readonly HeroSortType Vit = new HeroSortType("Vit");
    public static readonly HeroSortType Int = new HeroSortType("Int");
    public static readonly HeroSortType Power = new HeroSortType("Power");
    public static readonly HeroSortType Level = new HeroSortType("Level");
    public static readonly HeroSortType Acquire = new HeroSortType("Acquire");
    public static readonly HeroSortType Might = new HeroSortType("might");
    public static readonly HeroSortType Best = new HeroSortType("best");
}
