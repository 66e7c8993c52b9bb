/*
 * Fixed set of bottom-bar button identifiers, each wrapping a string id. The constructor is
 * private, so only these static instances exist.
 */
using UnityEngine;

public class BottomButton : EnumClass<BottomButton> {
	public static readonly BottomButton HERO = new BottomButton("hero");
	public static readonly BottomButton QUEST = new BottomButton("quest");
	public static readonly BottomButton MAIL = new BottomButton("mail");
	public static readonly BottomButton INVENTORY = new BottomButton("inventory");
	public static readonly BottomButton GUILD = new BottomButton("guild");
	/// <summary>
	/// Portal and station take their ids from the text of the matching CityId values, so the ids
	/// match those names.
	/// </summary>
	public static readonly BottomButton PORTAL = new BottomButton(CityId.portal.ToString());
	public static readonly BottomButton STATION = new BottomButton(CityId.station.ToString());
	public static readonly BottomButton RAID = new BottomButton("raid");

	private BottomButton(string id) : base(id) {
	}
}
