/*
 * Defines a fixed set of city areas as enum-style static instances, each holding the BuildingId
 * values it houses. Each instance maps to a localized display name through Message.Get and to the
 * task types offered there. GetCityFromBuilding works in the other direction: it parses a building
 * name, then walks CityId.Values and uses Contains to find the city that houses that building.
 * Cities built with no buildings, such as station, portal, colosseum, tower and den, get an empty
 * array, so no building lookup resolves to them.
 */
using System;

[System.Serializable]
public class CityId : EnumClass<CityId> {
    /// <summary>
    /// Holds the buildings placed in this city. When no ids are passed to the params constructor,
    /// this is an empty array rather than null, so Contains simply returns false.
    /// </summary>
    public readonly BuildingId[] buildings;
    /// <summary>
    /// The constructor is private, so the static fields below are the only instances that can
    /// exist.
    /// </summary>
    private CityId(string id, params BuildingId[] buildings) : base(id) {
        this.buildings = buildings;
    }

    public static readonly CityId palace = new CityId("palace", BuildingId.PALACE);
    public static readonly CityId council = new CityId("council", BuildingId.COUNCIL);
    public static readonly CityId station = new CityId("station");
    public static readonly CityId portal = new CityId("portal");
    public static readonly CityId knight = new CityId("knight", BuildingId.KNIGHT_HALL);
    public static readonly CityId prison = new CityId("prison", BuildingId.PRISON);
    /// <summary>
    /// Guardian is the only city with two buildings, so both WALL and TRAP resolve to it in
    /// GetCityFromBuilding.
    /// </summary>
    public static readonly CityId guardian = new CityId("guardian", BuildingId.WALL, BuildingId.TRAP);
    public static readonly CityId square = new CityId("square", BuildingId.TAVERN);
    public static readonly CityId warehouse = new CityId("warehouse", BuildingId.WAREHOUSE);
    public static readonly CityId farm = new CityId("farm", BuildingId.FARM);
    public static readonly CityId fishing = new CityId("fishing", BuildingId.FISHING);
    public static readonly CityId ranch = new CityId("ranch", BuildingId.RANCH);
    public static readonly CityId market = new CityId("market", BuildingId.MARKET);
    public static readonly CityId goldmine = new CityId("goldmine", BuildingId.GOLDMINE);
    public static readonly CityId lab = new CityId("lab", BuildingId.LAB);
    public static readonly CityId barrack = new CityId("barracks", BuildingId.BARRACKS);
    // Building no entity
    public static readonly CityId colosseum = new CityId("colosseum");
    public static readonly CityId tower = new CityId("tower");
    public static readonly CityId den = new CityId("den");

    /// <summary>
    /// Does a linear scan using ==. For example, guardian.Contains(BuildingId.TRAP) matches on the
    /// second element and returns true.
    /// </summary>
    public bool Contains(BuildingId b) {
        foreach(BuildingId e in buildings) {
            if(e == b) {
                return true;
            }   
        }
        return false;
    }

    /// <summary>
    /// Tests the argument rather than this instance. It returns true only for farm, fishing, ranch,
    /// market and goldmine.
    /// </summary>
    public bool IsProduction(CityId city)
    {
        return city == farm || city == fishing || city == ranch || city == market || city == goldmine;
    }

    /// <summary>
    /// Compares this against each static field in turn and returns that city's localized string.
    /// Every field declared above has a branch, so only an instance outside that list reaches the
    /// final else.
    /// </summary>
    public string GetCityName() {
        if (this == CityId.station) {
            return Message.Get("PORTAL");
        } else if (this == CityId.portal) {
            return Message.Get("5699");
        } else if (this == CityId.palace) {
            return Message.Get("PALACE");
        } else if (this == CityId.council) {
            return Message.Get("ASSEMBLY");
        } else if (this == CityId.knight) {
            return Message.Get("KNIGHT_HALL");
        } else if (this == CityId.prison) {
            return Message.Get("PRISON");
        } else if (this == CityId.guardian) {
            return Message.Get("FORT");
        } else if (this == CityId.square) {
            return Message.Get("5534");
        } else if (this == CityId.lab) {
            return Message.Get("LAB");
        } else if (this == CityId.barrack) {
            return Message.Get("BARRACKS");
        } else if (this == CityId.warehouse) {
            return Message.Get("WAREHOUSE");
        } else if (this == CityId.farm) {
            return Message.Get("CITY_TAB_12");
        } else if (this == CityId.fishing) {
            return Message.Get("CITY_TAB_14");
        } else if (this == CityId.ranch) {
            return Message.Get("CITY_TAB_13");
        } else if (this == CityId.goldmine) {
            return Message.Get("CITY_TAB_16");
        } else if (this == CityId.market) {
            return Message.Get("CITY_TAB_15");
        } else if (this == CityId.colosseum) {
            return Message.Get("5479");
        } else if (this == CityId.tower) {
            return Message.Get("6172");
        } else if (this == CityId.den) {
            return Message.Get("8008");
        } else {
            // Reports the unmatched id through the assert, then returns the literal text "NULL"
            // instead of throwing.
            valvanor.log.Assert.Fail(null, "Unreachable code. {0}", this);
            return "NULL";
        }
    }

    /// <summary>
    /// Builds a new array on each call and never returns null. Only council and lab offer two task
    /// types; knight, prison, square and barrack offer one each; every other city gets an empty
    /// array.
    /// </summary>
    public TaskType[] GetTaskType() {
        if (this == palace) {
            return new TaskType[]{};
        } else if (this == council) {
            return new TaskType[] { TaskType.MISSION, TaskType.SALOON };
        } else if (this == knight) {
            return new TaskType[] { TaskType.TRAIN };
        } else if (this == prison) {
            return new TaskType[] { TaskType.PERSUADE };
        } else if (this == guardian) {
            return new TaskType[] { };
        } else if (this == square) {
            return new TaskType[] { TaskType.SEARCH };
        } else if (this == lab) {
            return new TaskType[] { TaskType.RESEARCH_BATTLE, TaskType.RESEARCH_PRODUCTION };
        } else if (this == barrack) {
            return new TaskType[] { TaskType.RECRUIT };
        } else if (this == warehouse) {
            return new TaskType[] { };
        } else if (this == farm) {
           return new TaskType[] { }; 
        } else {
            return new TaskType[] { };
        }
    }

    /// <summary>
    /// Returns the first city whose buildings include the parsed id, or null if none does. For
    /// example, a name that parses to BuildingId.TRAP yields guardian.
    /// </summary>
    public static CityId GetCityFromBuilding(string building)
    {
        BuildingId bid = BuildingId.Parse(building);
        foreach (CityId e in CityId.Values) {
            if (e.Contains(bid)) {
                return e;
            }
        }
        return null;
    }
}
