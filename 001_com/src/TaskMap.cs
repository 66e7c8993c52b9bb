/*
 * Indexes MsgTask objects two ways: by task type and target id in a two-key map, and by hero id in
 * a flat dictionary that Add and Remove keep in step. Queries return one task by both keys, all
 * tasks of one type, the earliest-due task of a type, or a city's tasks sorted by Due_to
 * ascending. The invalid flag lets callers mark the contents stale. Add clears the flag, while
 * Clear leaves it unchanged.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using valvanor.collection;

public class TaskMap
{
	/// <summary>
	/// Set by Invalidate and reset by Add or SetInvalidate(false). It is read only through IsValid.
	/// </summary>
	bool invalid;
	MultiKeyMap<string, string, MsgTask> map = new MultiKeyMap<string, string, MsgTask>();
	/// <summary>
	/// Holds at most one task per hero id, so a later Add for the same hero overwrites the earlier
	/// entry.
	/// </summary>
	Dictionary<string, MsgTask> heroMap = new Dictionary<string, MsgTask>();
	public TaskMap()
	{
	}

	public void Invalidate()
	{
		this.invalid = true;
	}

	public void SetInvalidate(bool value)
	{
		this.invalid = value;
	}

	public bool IsValid()
	{
		return !this.invalid;
	}

	public void Clear()
	{
		this.map.Clear();
		this.heroMap.Clear();
	}

	public void Add(MsgTask task)
	{
		this.invalid = false;
		// Type_task and Target_id form the composite key. A task with an empty hero id is stored
		// only here.
		this.map.Add(task.Type_task, task.Target_id, task);

		if (task.Hero_id.IsNotEmpty())
		{
			this.heroMap[task.Hero_id] = task;
		}
	}

	public void Remove(object type, object id)
	{
		// Both keys go through ToText, so callers may pass TaskType, BuildingId or plain values.
		MsgTask task = this.map.Get(type.ToText(), id.ToText());
		if (task != null)
		{
			this.map.Remove(type.ToText(), id.ToText());
			// Removes by the stored task's hero id, and only when the hero index entry still
			// points at this task.
			MsgTask heroTask;
			if (this.heroMap.TryGetValue(task.Hero_id, out heroTask) && heroTask == task)
			{
				this.heroMap.Remove(task.Hero_id);
			}
		}
	}

	public MsgTask Get(object type, object id)
	{
		return this.map.Get(type.ToText(), id.ToText());
	}

	public IDictionary<string, MsgTask> Get(object type)
	{
		return this.map[type.ToText()];
	}

	public MsgTask GetOne(object type)
	{
		// A null or empty slot yields null instead of a task.
		IDictionary<string, MsgTask> d = Get(type);
		if (d == null || d.Count == 0)
		{
			return null;
		}
		if (d.Count > 0)
		{
			// Copying the values into a list allows sorting with MsgTaskComparer. With due times
			// 30 and 10, the task due at 10 is returned.
			List<MsgTask> l = new List<MsgTask>(d.Values);
			l.Sort(new MsgTaskComparer());
			return l[0];
		}
		return null;
	}

	public MsgTask GetHeroTask(string heroId)
	{
		if (heroId.IsEmpty())
		{
			return null;
		}
		return this.heroMap.Get(heroId);
	}

	// returns minimum task
	public MsgTask GetHeroTaskType(string task_type)
	{
		// Scans only heroMap, so tasks added without a hero id are never found here.
		MsgTask min = null;
		// -1 means no candidate yet, so the first match is always taken. The strict comparison
		// keeps the first of equal due times. For example, due times 50 then 20 return the task
		// due at 20.
		int min_time = -1;
		foreach (KeyValuePair<string, MsgTask> task in this.heroMap)
		{
			if (task.Value.Type_task == task_type)
			{
				if (min_time == -1 || min_time > task.Value.Due_to)
				{
					min = task.Value;
					min_time = task.Value.Due_to;
				}
			}
		}

		return min;
	}

	// Returns havent started develop tasks + other tasks.
	public List<MsgTask> GetTasks(CityId city)
	{
		// First gathers each city building's DEVELOP task, if present, then every task in the slot
		// of each task type the city reports.
		List<MsgTask> tasks = new List<MsgTask>();
		foreach (BuildingId targetId in city.buildings)
		{
			MsgTask task = map.Get(TaskType.DEVELOP.ToText(), targetId.ToText());
			if (task != null)
			{
				tasks.Add(task);
			}
		}

		foreach (TaskType taskType in city.GetTaskType())
		{
			IDictionary<string, MsgTask> ts = map.GetSlot(taskType.ToText());
			if (ts != null)
			{
				tasks.AddRange(ts.Values);
			}
		}
		// Sorts ascending by Due_to and moves null entries to the end.
		tasks.Sort(delegate(MsgTask t1, MsgTask t2) {
			if(t1 == null) return 1;
			if(t2 == null) return -1;
			return t1.Due_to - t2.Due_to;
		});
		return tasks;
	}
	
	/// <summary>
	/// Same as the second half of GetTasks, but without the per-building DEVELOP lookup.
	/// </summary>
	public List<MsgTask> GetNoDevelopTask(CityId city)
	{
		List<MsgTask> tasks = new List<MsgTask>();

		foreach (TaskType taskType in city.GetTaskType())
		{
			IDictionary<string, MsgTask> ts = map.GetSlot(taskType.ToText());
			if (ts != null)
			{
				tasks.AddRange(ts.Values);
			}
		}
		tasks.Sort(delegate(MsgTask t1, MsgTask t2) {
			if(t1 == null) return 1;
			if(t2 == null) return -1;
			return t1.Due_to - t2.Due_to;
		});
		return tasks;
	}
}
/// <summary>
/// Orders tasks by Due_to ascending. For example, x due at 10 and y due at 30 give -20, so x sorts
/// first.
/// </summary>
internal class MsgTaskComparer: Comparer<MsgTask>
{
	public MsgTaskComparer()
	{
	}

	public override int Compare (MsgTask x, MsgTask y)
	{
		return x.Due_to - y.Due_to;
	}
}
/// <summary>
/// Fixed set of task kinds. The private constructor means instances exist only as these static
/// fields.
/// </summary>
public class TaskType:EnumClass<TaskType>
{
	private TaskType(string id) : base(id)
	{
	}

	public static readonly TaskType DEVELOP = new TaskType("DEVELOP");
	public static readonly TaskType SEARCH = new TaskType("SEARCH");
	public static readonly TaskType PERSUADE = new TaskType("PERSUADE");
	public static readonly TaskType RECRUIT = new TaskType("RECRUIT");
	public static readonly TaskType TRAIN = new TaskType("TRAIN");
	public static readonly TaskType MISSION = new TaskType("MISSION");
	public static readonly TaskType RESEARCH_BATTLE = new TaskType("RESEARCH_BATTLE");
	public static readonly TaskType RESEARCH_PRODUCTION = new TaskType("RESEARCH_PRODUCTION");
	public static readonly TaskType INVADER = new TaskType("INVADER");
	public static readonly TaskType PIONEER = new TaskType("PIONEER");
	public static readonly TaskType SALOON = new TaskType("SALOON");
}
