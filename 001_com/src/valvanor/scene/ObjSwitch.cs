using System;
using System.Collections.Generic;
using UnityEngine;

namespace valvanor.scene
{
	/// <summary>
	/// Shows the child objects named after the current state and hides the others. Set(state)
	/// switches to one state (a bool, an enum, a string: its ToString(), case ignored). AddSwitch and
	/// RemoveSwitch build a set of states that Apply then shows together. A child named "a|b" belongs
	/// to both states a and b.
	/// </summary>
	public class ObjSwitch : MonoBehaviour
	{
		/// <summary>The name of the state set last.</summary>
		[NonSerialized] public string enumType;

		private readonly HashSet<string> states = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, Action> actions = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);

		private static string Key(object state)
		{
			return state == null ? "null" : state.ToString();
		}

		/// <summary>Switches to the one state, shows its children and runs its action.</summary>
		public void Set(object state)
		{
			states.Clear();
			string key = Key(state);
			states.Add(key);
			enumType = key;
			Apply();
			Action a;
			if (actions.TryGetValue(key, out a) && a != null) {
				a();
			}
		}

		/// <summary>Switches to no state: every child is hidden.</summary>
		public void Set()
		{
			ResetSwitch();
			Apply();
		}

		/// <summary>Whether the state is the current one (or in the set being built).</summary>
		public bool Is(object state)
		{
			return states.Contains(Key(state));
		}

		public void AddSwitch(object state)
		{
			states.Add(Key(state));
			enumType = Key(state);
		}

		public void RemoveSwitch(params object[] remove)
		{
			foreach (object s in remove) {
				states.Remove(Key(s));
			}
		}

		public void ResetSwitch()
		{
			states.Clear();
			enumType = null;
		}

		/// <summary>Runs the action each time the state is Set.</summary>
		public void SetAction(object state, Action action)
		{
			actions[Key(state)] = action;
		}

		/// <summary>Shows the children of the states in the set and hides the rest.</summary>
		public void Apply()
		{
			foreach (Transform child in transform) {
				bool on = false;
				foreach (string part in child.name.Split('|')) {
					if (states.Contains(part.Trim())) {
						on = true;
						break;
					}
				}
				child.gameObject.SetActive(on);
			}
		}
	}
}
