/// <summary>
/// The container of HeroNewSelectCells: told when a cell is tapped or its tooltip is asked for.
/// </summary>
public interface HeroNewSelectCallback {
	void OnHeroSelected(HeroNewSelectCell cell);
	void OnHeroTooltip(MsgHero hero);
}
