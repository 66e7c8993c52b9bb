/*
 * Holds one MsgHero, set through the constructor, for use as a cell value.
 */
using UnityEngine;

using com.evlalix.network;

public class BountyHunterCellData  {

	public MsgHero hero;

	public BountyHunterCellData(MsgHero hero)
	{
		this.hero = hero;
	}

}
