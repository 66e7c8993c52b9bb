/*
 * Keeps one ProductionData per building, built from the server's production messages, and derives
 * stock and timings from it on each call. Each entry pairs the message with the local time of its
 * Update. GetCurrent adds Product_per_turn for every 3600 units of elapsed time to the stored
 * Product, capped at Product_max. Harvest's getters answer 0, false or int.MaxValue for a building
 * with no entry.
 */
using System.Collections.Generic;
using com.evlalix.network;
using UnityEngine;

/**
 * 건물 마다 생산하는 재료의 갯수 계산 클래스
 */
public class Harvest
{

	readonly Dictionary<BuildingId, ProductionData> data;

	public Harvest(List<MsgProduction> production)
	{
		data = new Dictionary<BuildingId, ProductionData>();
		foreach (MsgProduction p in production)
		{
			Update(p);
		}
	}

	public ProductionData GetData(BuildingId b)
	{
		return data.Get(b);
	}

	public void Update(MsgProduction p)
	{
		int localTime = LocalTime.TimeLeftToLocalTime(0);
		// A later message for the same building replaces the earlier entry.
		data[EnumClass<BuildingId>.Parse(p.Type_building)] = new ProductionData(p, localTime);
	}

	public int GetCurrent(BuildingId b)
	{
		ProductionData d = data.Get(b);
		if (d == null)
		{
			return 0;
		}
		return d.GetCurrent();
	}

	public int GetMax(BuildingId b)
	{
		ProductionData d = data.Get(b);
		if (d == null)
		{
			return 0;
		}
		return d.p.Product_max;
	}

	public int GetTimePassed(BuildingId b)
	{
		ProductionData d = data.Get(b);
		if (d == null)
		{
			return 0;
		}
		return d.GetTimePassed();
	}

	public int GetTimeLeftToFull(BuildingId b)
	{
		ProductionData d = data.Get(b);
		if (d == null)
		{
			return int.MaxValue;
		}
		return d.GetTimeLeftToFull();
	}

	public int GetTimeLeftToHarvest(BuildingId b)
	{
		ProductionData d = data.Get(b);
		if (d == null)
		{
			return int.MaxValue;
		}
		return d.GetTimeLeftToHarvest();
	}

	public bool IsMax(BuildingId b)
	{
		ProductionData d = data.Get(b);
		if (d == null)
		{
			return false;
		}
		return d.IsMax();
	}
	
	public TimerData GetFullTimer(BuildingId b)
	{ 
		return new TimerData(LocalTime.TimeLeftToLocalTime(GetTimeLeftToFull(b)));
	}

	public TimerData GetHarvestTimer(BuildingId b)
	{ 
		return new TimerData(LocalTime.TimeLeftToLocalTime(GetTimeLeftToHarvest(b)));
	}
}

public class ProductionData
{
	public readonly MsgProduction p;
	public readonly int localTime;
	
	public ProductionData(MsgProduction p, int localTime)
	{
		this.p = p;
		this.localTime = localTime;
	}
	
	public int GetCurrent()
	{
		int timePassed = LocalTime.LocalTimeToTimePassed(localTime);
		// The multiply is done in long so that rate times elapsed time can't overflow int.
		// Example: rate 120, 1800 elapsed and Product 10 give 60+10 = 70.
		int current = (int)System.Math.Min((long)p.Product_per_turn * timePassed / 3600 + p.Product, (long)p.Product_max);
		return current;
	}
	
	public int GetTimePassed()
	{
		return LocalTime.LocalTimeToTimePassed(localTime);
	}
	
	public int GetTimeLeftToFull()
	{
		int current = GetCurrent();
		int max = p.Product_max;
		// With max 500, current 70 and rate 120: 430*3600/120 = 12900.
		return (max - current) * 3600 / p.Product_per_turn;
	}

	public int GetTimeLeftToHarvest()
	{
		int current = GetCurrent();
		int max = p.Product_max;
		// The threshold is 5% of max, which is 25 for 500. Once current passes it the result turns
		// negative: (25-70)*3600/120 = -1350.
		int harvestMin = max * 5 / 100;
		return (harvestMin - current) * 3600 / p.Product_per_turn;
	}

	public MsgProduction GetRawData()
	{
		return p;
	}
	
	public bool IsMax()
	{
		return GetCurrent() >= p.Product_max;
	}
}
