/*
 * Tracks the spawns on one explore field and turns the clear of a spawn into the next request.
 * GetGroupIndex finds the block of neighbouring, same-location spawns that the given spawn falls
 * in, and returns it as a SpawnGroupIndex range. GetSpawnClearRequest removes that block from the
 * shared spawn list. It then returns either a direct reward or the pioneer request, which piles up
 * positions and hero ids until ClearCache. The premium roll comes from a Well512 seeded by the
 * field and reseeded in UpdateField.
 */
using System.Collections.Generic;
using valvanor.log;
using com.evlalix.network;

[System.Serializable]
public class SpawnGroupIndex
{
	public int first;
	public int last;
	public int current;
	
	/// <summary>
	/// Inclusive count: first 4 and last 6 give 3. When last is below first the size is zero or
	/// less, which IsValid rejects.
	/// </summary>
	public int Size { get{ return last - first + 1; } }

	public bool InBetween(int i)
	{
		return i >= first && i <= last;
	}

	// 패널 간 이동 시 그 패널을 이동하기 전에 마지막 위치와 비교해서
	// 위치의 변화가 없으면 true 리턴해준다
	public bool IsSameGroup(SpawnGroupIndex target)
	{
		// current is left out of the comparison, so two lookups of the same block made from
		// different spawns match.
		bool isSameIndex = (first == target.first && last == target.last) ;

		return isSameIndex;
	}

	// 이전 자리로 돌아와야되니까 해당 distance 만큼 뺀다
	public void MoveGroupIndex(int moveDistance)
	{
		first-= moveDistance;
		last-= moveDistance;
		current-= moveDistance;
	}

	public bool IsValid()
	{
		return Size > 0;
	}
}


[System.Serializable]
public class FieldData
{
	public const int GROUP_SIZE = 3;
	public static readonly Loggerx log = LogManager.GetLogger(typeof(FieldData));

	public const string PREF = "field_saved";
	static HashSet<string> EXPLORE_SPAWN_TYPE1 = new HashSet<string>(new string[]{ "GOLD", "FOOD", "MORALE", "ACTION_POINT", "RUNE", "FAME", "NONE", "ITEM", "CITYGUARDS", "VELRONO", "THIEFGUILD", "VISITOR_VELRONO", "VISITOR_THIEFGUILD" });
	static HashSet<string> EXPLORE_SPAWN_TYPE2 = new HashSet<string>(new string[]{ "HERO", "DEVAN_ELITE_MEDAL", "DEVAN_INVADER" });
	static HashSet<string> EXPLORE_SPAWN_TYPE3 = new HashSet<string>(new string[]{ "STAT_INT", "STAT_LDS", "STAT_POW", "RECOVERY", "HERO_EXP", "ITEM" });
	
	MsgField field;
	List<MsgSpawn> spawns;
	Well512 rand;
	/// <summary>
	/// Premium roll in 0..99, or -1 until it is drawn. It is reset once a request is returned, and
	/// also by UpdateField.
	/// </summary>
	int randValue = -1;

	public MsgField Field { get { return field; } }
	public List<MsgSpawn> Spawns { get { return spawns; } }
	/// <summary>The explore area the field lies in, from its id.</summary>
	public string Area_id { get { return ExploreAreaId.GetAreaIdToText(field.Field_id); } }

	MsgLandPioneerRequest req;
	MsgLandPioneerRequest oldReq;
	readonly HashSet<MsgSpawn> clearedSpawns = new HashSet<MsgSpawn>();
	SpawnGroupIndex clearedGroup;
	MsgSpawn clearedSpawn;
	bool invalid;

	public FieldData(MsgField field, List<MsgSpawn> spawns)
	{
		UpdateField(field);
		this.spawns = spawns;
	}

	public void UpdateField(MsgField field)
	{
		rand = new Well512((uint)field.Random_seed);
		this.randValue = -1;
		this.field = field;
		this.invalid = false;
	}

	public void UpdateSpawns(List<MsgSpawn> spawns)
	{
		this.spawns = spawns;
	}

	public void ClearCache()
	{
		req = null;
		oldReq = null;
		clearedSpawns.Clear();
		config.ex.GamePrefs.Remove(PREF+field.Field_id);
	}

	public SpawnRequest GetSpawnClearRequest(MsgSpawn s, string heroId)
	{
		if (s != null)
		{
			// The group is taken before RemoveRange below, since GetGroupIndex finds the spawn in
			// the list by position. IsLastBlackholeSpawn relies on the same order.
			clearedGroup = GetGroupIndex(s);
			clearedSpawn = s;
			// The reward follows the group size: a block of two spawns takes Rewards[1].
			MsgSpawnReward reward = s.Rewards[clearedGroup.Size-1];

			if (req == null)
			{
				req = new MsgLandPioneerRequest();
				req.Field_id = field.Field_id;
				req.Positions = new List<int>();
				req.Hero_ids = new List<string>();
			}
			else
			{
				// oldReq gets new lists, so the Adds below reach only req.
				oldReq = new MsgLandPioneerRequest();
				oldReq.Field_id = req.Field_id;
				oldReq.Positions = new List<int>(req.Positions);
				oldReq.Hero_ids = new List<string>(req.Hero_ids);
			}
			if (clearedSpawns.Contains(s))
			{
				log.Warn("Duplicate spawn clear request {0}", s);
			}
			else
			{
				req.Positions.Add(s.Position);
				req.Hero_ids.Add(heroId);
				clearedSpawns.Add(s);
			}

			string cachedField = config.ex.GamePrefs.GetString(PREF+field.Field_id, null);
			bool is_last_blackhole = IsLastBlackholeSpawn(s);

			log.Debug("{0}~{1}", clearedGroup.first, clearedGroup.first + clearedGroup.Size - 1);
			spawns.RemoveRange(clearedGroup.first, clearedGroup.Size);
			field.Spawn_count = spawns.Count;
			if (randValue < 0)
			{
				randValue = (int)(rand.Next() % 100u);
			}
			bool isPremium = (randValue < reward.Premium_pct );
			// A direct reward needs three things: a type in EXPLORE_SPAWN_TYPE1, at least a
			// group's worth of spawns left, and no last black-hole turn. With 5 spawns, removing a
			// block of 3 leaves 2, and 2-3 < 0, so the pioneer request is returned instead.
			if (EXPLORE_SPAWN_TYPE1.Contains(isPremium ? reward.Type_reward_premium : reward.Type_reward) && spawns.Count - clearedGroup.Size >= 0 && !is_last_blackhole)
			{
				this.randValue = -1;
				return new SpawnRequest(reward, isPremium);
			}
		}
		// A null spawn comes here directly and gets the pending request. The result is null only
		// when nothing has been cleared since construction or the last ClearCache.
		if (req != null)
		{
			this.randValue = -1;
			return new SpawnRequest(req, oldReq);
		}
		return null;
	}

	// 보르미르(블랙홀) 탐색 마지막 턴에는 보상을 숨긴 팝업을 띄운다
	private bool IsLastBlackholeSpawn(MsgSpawn s)
	{
		if (field.Black_hole == null)
		{
			return false;
		}
		SpawnGroupIndex group = GetGroupIndex(s);
		// True when the points left fit within the group: max 10, point 8 and size 3 give 2 <= 2.
		return field.Pioneer_point_max - field.Pioneer_point <= group.Size - 1;
	}


	public SpawnGroupIndex GetClearedGroup()
	{
		return clearedGroup;
	}

	public MsgSpawn GetClearedSpawn()
	{
		return clearedSpawn;
	}

	public SpawnGroupIndex GetGroupIndex(MsgSpawn s)
	{
		int size = s.Rewards.IsNotEmpty()? s.Rewards.Count : 1;
		// This is -1 if no spawn has this position. first then stays negative, and the error is
		// logged below.
		int itemIndex = spawns.FindIndex((MsgSpawn s2) => s2.Position == s.Position);

		// 앞쪽을 확인한다(같은 reward를 가진 그룹 구분)
		int first = itemIndex;
		for (int i=itemIndex-1; i>=0; i--)
		{
			MsgSpawn s0 = spawns[i];
			bool same = s0.Type_location == s.Type_location;
			if (!same)
			{
				break;
			}
			first = i;
		}
		int last = itemIndex;
		// 같은 reward 그룹을 찾는다.
		int more = size-1;
		for (int i=itemIndex+1; i<spawns.Count; i++)
		{
			MsgSpawn s1 = spawns[i];
			bool same = s1.Type_location == s.Type_location;
			if (more > 0 && same)
			{
				last = i;
				more--;
			}
			else
			{
				break;
			}
		}
		// 기준이 되는 인덱스로 보정
		int offset = (itemIndex - first) % size;
		first = itemIndex - offset;
		int groupLast = first + size - 1;
		if (last < groupLast)
		{
			groupLast = last;
		}
		SpawnGroupIndex ret = new SpawnGroupIndex();
		ret.first = first;
		ret.last = groupLast;
		ret.current = itemIndex;
		if (first < 0)
		{
			log.Error("{0}: {1}~{2}", s, first, groupLast);
		}
		return ret;
	}
	
	public MsgSpawnReward GetReward(MsgSpawn s)
	{
		SpawnGroupIndex group = GetGroupIndex(s);
		int rewardSize = System.Math.Min(group.Size-1, s.Rewards.Count);
    	return s.Rewards[rewardSize];
	}

	public SpawnGainType GetSpawnGainType(MsgSpawn s)
	{
		// Parses the normal Type_reward, never the premium type.
		return EnumClass<SpawnGainType>.Parse(GetReward(s).Type_reward);
	}
	
	public bool IsInTheSameGroup(int i1, int i2)
	{
		SpawnGroupIndex group = GetGroupIndex(spawns[i1]);
		return group.InBetween(i2);
	}

	// 현재 위치에 컨텐츠가 변경되었음을 알림
	public void Invalidate()
	{
		this.invalid = true;
	}

	// 현재 위치의 컨텐츠 유효성
	public bool IsValid()
	{
		return !invalid;
	}
}
