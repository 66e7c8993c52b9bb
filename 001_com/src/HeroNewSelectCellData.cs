/*
 * Carries what a HeroNewSelectCell draws: the view type that picks its panel, the stat tab, the
 * hero and two filters. When no selectfilter is given, filter is reused, so selectfilter is
 * non-null whenever filter is.
 */
using com.evlalix.network;
using valvanor.ngui;

public class HeroNewSelectCellData : HeroSelectCellData
{
    public HERO_SELECT_VIEW_TYPE viewType;
    public HERO_STAT_TAB tabNo;

    public HeroNewSelectCellData(HERO_SELECT_VIEW_TYPE viewType, HERO_STAT_TAB tabNo, MsgHero hero, HeroCellFilter filter, HeroCellFilter selectfilter = null) : base(hero, filter, null)
    {
        this.viewType	= viewType;
        this.tabNo		= tabNo;
        this.hero		= hero;
        this.filter		= filter;
        this.bVictim	= false;

        if(selectfilter == null) {
            this.selectfilter = filter;
        }
        else {
            this.selectfilter = selectfilter;
        }
    }
}
