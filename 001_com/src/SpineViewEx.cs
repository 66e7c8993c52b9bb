/*
 * Loads Spine skeletons for city buildings, the battleship and forts into a SpineView. A city
 * resolves either to its single building or to one name with an averaged level. A building id maps
 * to an asset name and a reduced level. The name-and-level overload builds the CDN URL, loads it,
 * and retries at level 1 when no skeleton comes back. The callback runs once loading settles.
 */
using com.evlalix.network;

public static class SpineViewEx
{
	public static void SetBuilding(this SpineView spine, CityId city, System.Action callback)
	{
		if (spine == null || city == null)
			return;
		
		if (city.buildings.IsNotEmpty())
		{
			// A lone building goes through the BuildingId overload, so it gets that building's own
			// name and level mapping.
			if (city.buildings.Length == 1)
			{
				spine.SetBuilding(city.buildings[0], callback);
			}
			else
			{
				int sumLevel = 0;
				foreach (var b in city.buildings)
				{
					// A building whose message is not loaded yet adds nothing to the level sum.
					MsgBuilding mb = Net.Instance.GetBuilding(b);
					if (mb != null)
						sumLevel += mb.Level;
				}

				// The guardian city uses the "fort" asset name instead of its own name.
				string buildingName = city == CityId.guardian ? "fort" : city.name;
				// Worked example: levels 12 and 20 sum to 32, average 16, plus one gives 17; the
				// next line then buckets 17 to 1 + 16/10 = 2.
				int level = sumLevel / city.buildings.Length + 1;
				level = 1 + (level - 1) / 10;
				spine.SetBuilding(buildingName, level, callback);
			}
		}
		else
		{
			// A city without buildings shows its own asset at level 1.
			spine.SetBuilding(city.name, 1, callback);
		}
	}
	
	public static void SetBuilding(this SpineView spine, BuildingId b, System.Action callback = null)
	{
		if (spine == null || Net.Instance == null)
			return; 

		int level = 1;
		string buildingName = string.Empty;

		MsgBuilding mb = Net.Instance.GetBuilding(b);
		// With no building message, nothing is loaded and the callback is not called.
		if (mb == null)
			return;
		level = mb.Level;

		if (b == BuildingId.COUNCIL)
		{
			buildingName = "assembly";
			// The council always uses level 8, whatever the server level is.
			level = 8;
		}
		else if (b == BuildingId.FARM)
		{
			buildingName = "farm";
			// Buckets by tens: levels 1–10 give 1, 11–20 give 2, and 25 gives 1 + 24/10 = 3.
			level = 1 + (level - 1) / 10;
		}
		else if (b == BuildingId.FISHING)
		{
			buildingName = "fishery";
			level = 1 + (level - 1) / 10;
		}
		else if (b == BuildingId.GOLDMINE)
		{
			buildingName = "mine";
			level = 1 + (level - 1) / 10;
		}
		else if (b == BuildingId.RANCH)
		{
			buildingName = "ranch";
			level = 1 + (level - 1) / 10;
		}
		else if (b == BuildingId.MARKET)
		{
			buildingName = "market";
			level = 1 + (level - 1) / 10;
		}
		else if (b == BuildingId.KNIGHT_HALL)
		{
			buildingName = "knighthall";
			// Halves and rounds up: level 5 gives 3, and level 6 also gives 3.
			level = (level + 1) / 2;
		}
		else if (b == BuildingId.LAB)
		{
			buildingName = "lab";
			level = (level + 1) / 2;
		}
		else if (b == BuildingId.PALACE)
		{
			buildingName = "palace";
			level = (level + 1) / 2;
		}
		else if (b == BuildingId.PRISON)
		{
			buildingName = "prison";
			level = (level + 1) / 2;
		}
		else if (b == BuildingId.TAVERN)
		{
			buildingName = "tavern";
			level = (level + 1) / 2;
		}
		else if (b == BuildingId.TRAP)
		{
			buildingName = "trap";
			level = 1 + (level - 1) / 10;
		}
		else if (b == BuildingId.WALL)
		{
			buildingName = "guard";
			level = 1 + (level - 1) / 10;
		}
		else if (b == BuildingId.WAREHOUSE)
		{
			buildingName = "warehouse";
			level = (level + 1) / 2;
		}
		else if (b == BuildingId.BARRACKS)
		{
			buildingName = "barracks";
			level = (level + 1) / 2;
		}

		// Ids not listed above reach here with an empty name and the unmodified server level.
		spine.SetBuilding(buildingName, level, callback);
	}

	/// <summary>
	/// {0} fills both folder and file name, and {1:D2} pads the level to two digits, e.g. farm at
	/// level 3 gives farm/farm_03.asset.
	/// </summary>
	const string BUILDING_URL = "${CDN}/res/download/city_bg/{0}/{0}_{1:D2}.asset";

	public static void SetBuilding(this SpineView spine, string buildingName, int level, System.Action callback)
	{
		if (spine == null)
		{
			ActionEx.Call(callback);
			return;
		}

		string url = null;
		if (buildingName == "trap")
		{
			// Trap and guard assets use three-digit skin names in their own folders, passed
			// through ReplaceMissingHero before the URL is built.
			string skin = string.Format("trap_{0:D3}", level);
			skin = skin.ReplaceMissingHero("nor_hc_0010");
			url = Cdn.ReplaceVariable("${CDN}/res/download/city_bg/trap/{0}.asset", skin);
		}
		else if (buildingName == "guard")
		{
			string skin = string.Format("guard_{0:D3}", level);
			skin = skin.ReplaceMissingHero("nor_hc_0010");
			url = Cdn.ReplaceVariable("${CDN}/res/download/city_bg/guard/{0}.asset", skin);
		}
		else
		{
			url = Cdn.ReplaceVariable(SpineViewEx.BUILDING_URL, buildingName, level);
		}

		spine.Load(url, delegate(SkeletonAnimation skel) {
			if (skel != null)
			{
				spine.SetRenderOrder();
				ActionEx.Call(callback);
			}
			else if (level > 1)
			{
				SetBuilding(spine, buildingName, 1, callback);
			}
			else
			{
				ActionEx.Call(callback);
			}
		});
	}

	const string BATTLESHIP_URL = "${CDN}/res/download/hero_skel/battleship_001.asset";
	public static void LoadBattleShip(this SpineView spine, System.Action<SkeletonAnimation> loadCallback)
	{
		if (spine == null)
			return;

		// The caller's callback receives the loaded skeleton, or null, directly.
		spine.Load(BATTLESHIP_URL, loadCallback);
	}

	const string FORT_SPINE_URL = "${CDN}/res/download/castle/castle_{0:D2}.asset";
	public static void LoadFort(this SpineView spine, int id, System.Action loadCallback)
	{
		// The id is padded to two digits, and the callback runs whether or not a skeleton loaded.
		spine.Load(Cdn.ReplaceVariable(FORT_SPINE_URL, id), delegate(SkeletonAnimation skel)
		{
			ActionEx.Call(loadCallback);
		});
	}
}
