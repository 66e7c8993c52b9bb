/*
 * Declares the fixed set of building identifiers as EnumClass instances. Helpers classify
 * production buildings, map each identifier to a localized name, and parse text with TRAP folded
 * into WALL.
 */
using System;


[Serializable]
public class BuildingId : EnumClass<BuildingId>
{
	private BuildingId(string id) : base(id) {}

	public static readonly BuildingId PALACE = new BuildingId("PALACE");
	public static readonly BuildingId LAB = new BuildingId("LAB");
	/// <summary>
	/// The field is named COUNCIL, but its id string is "ASSEMBLY".
	/// </summary>
	public static readonly BuildingId COUNCIL = new BuildingId("ASSEMBLY");
	public static readonly BuildingId WAREHOUSE = new BuildingId("WAREHOUSE");
	public static readonly BuildingId TAVERN = new BuildingId("TAVERN");
	public static readonly BuildingId KNIGHT_HALL = new BuildingId("KNIGHT_HALL");
	public static readonly BuildingId PRISON = new BuildingId("PRISON");
	public static readonly BuildingId BARRACKS = new BuildingId("BARRACKS");
	public static readonly BuildingId FARM = new BuildingId("FARM");
	public static readonly BuildingId FISHING = new BuildingId("FISHING");
	public static readonly BuildingId RANCH = new BuildingId("RANCH");
	public static readonly BuildingId MARKET = new BuildingId("MARKET");
	public static readonly BuildingId GOLDMINE = new BuildingId("GOLDMINE");
    public static readonly BuildingId WALL = new BuildingId("WALL");
	public static readonly BuildingId TRAP = new BuildingId("TRAP");

	/// <summary>
	/// The five resource buildings. Building checks only a city's first building with this.
	/// </summary>
	public bool IsProduction()
	{
		return this == FARM || this == FISHING || this == RANCH || this == MARKET || this == GOLDMINE;
	}

	/// <summary>
	/// Several message keys differ from the id string, e.g. TAVERN and the production buildings. An
	/// id not listed returns the literal "NULL".
	/// </summary>
	public string GetBuildingName()
	{
		if (this == PALACE) return Message.Get("PALACE");
		else if (this == LAB) return Message.Get("LAB");
		else if (this == COUNCIL) return Message.Get("ASSEMBLY");
		else if (this == WAREHOUSE) return Message.Get("WAREHOUSE");
		else if (this == TAVERN) return Message.Get("5534");
		else if (this == KNIGHT_HALL) return Message.Get("KNIGHT_HALL");
		else if (this == PRISON) return Message.Get("PRISON");
		else if (this == BARRACKS) return Message.Get("BARRACKS");
        else if (this == FARM) return Message.Get("CITY_TAB_12");
        else if (this == FISHING) return Message.Get("CITY_TAB_14");
        else if (this == RANCH) return Message.Get("CITY_TAB_13");
        else if (this == MARKET) return Message.Get("CITY_TAB_15");
        else if (this == GOLDMINE) return Message.Get("CITY_TAB_16");
        else if (this == WALL) return Message.Get("WALL");
		else if (this == TRAP) return Message.Get("TRAP");
		else return "NULL";
	}

	/// <summary>
	/// TRAP and WALL both come back as WALL, e.g. "TRAP" gives WALL.
	/// </summary>
	public static BuildingId ParseEx(string type)
	{
		BuildingId result = BuildingId.Parse(type);
		if (result == TRAP) result = WALL;
		return result;
	}
}
