/// <summary>
/// Four view kinds; STUFF and CONSUM_STUFF alias ITEM_STUFF, so all three equal 0.
/// </summary>
public enum STUFF_VIEW
{
	ITEM_STUFF,
	EQUIP_STUFF,
	GEM_STUFF,
	HEROEQUIP_STUFF,
	STUFF = ITEM_STUFF,
	CONSUM_STUFF = ITEM_STUFF,
}
