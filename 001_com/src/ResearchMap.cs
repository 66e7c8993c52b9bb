/*
 * Caches research message lists by research type, with a validity flag that starts invalid and is
 * cleared by SetInvalidate(false). Whole lists are replaced per type, single messages are swapped
 * in place by _id, and Get returns the matching list or null.
 */
using System.Collections.Generic;

public class ResearchMap {
	private bool invalid = false;
	private Dictionary<com.evlalix.network.ResearchType, List<MsgResearch>> research = new Dictionary<com.evlalix.network.ResearchType, List<MsgResearch>>();

	public ResearchMap() {
		this.Invalidate();
	}

	public void Invalidate() {
		this.invalid = true;
	}

	public void SetInvalidate(bool value) {
		this.invalid = value;
	}

	public bool IsValid() {
		return !invalid;
	}

	public void Clear() {
		this.research.Clear();
	}

	public void UpdateResearch(com.evlalix.network.ResearchType type, List<MsgResearch> list) {
		research[type] = list;
	}

	/// <summary>
	/// The replacement keeps the old entry's list position. The method returns right after changing
	/// the list, so enumeration never continues past the change. An unmatched id changes nothing
	/// and sends no event.
	/// </summary>
	public void UpdateResearch(MsgResearch r) {
		int i = 0;
		foreach (var r1 in research) {
			i = 0;
			foreach (var r2 in r1.Value) {
				if (r2._id == r._id) {
					r1.Value.Remove(r2);
					r1.Value.Insert(i,r);
					EventComponent.SendEvent("research.changed", null);
					return;
				}
				i++;
			}
		}
	}

	public List<MsgResearch> Get(object type) {
		foreach (var pair in research) {
			if (pair.Key == type.ToText()) {
				return pair.Value;
			}
		}
		return null;
	}
}
