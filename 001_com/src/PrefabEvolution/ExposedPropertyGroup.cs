/*
 * Keeps each group's expanded flag in a static dictionary keyed by Id. The state is therefore
 * shared by every instance with the same Id and lasts for the running session, not just the life
 * of one object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace PrefabEvolution
{
    [Serializable]
    public class ExposedPropertyGroup : BaseExposedData
    {
        static public Dictionary<int, bool> expandedDict = new Dictionary<int, bool>();

        private bool expandedLoaded = false;
        private bool expanded = true;
        public bool Expanded
        {
            get
            {
                if (!expandedLoaded)
                {
                    // Loads once per instance; an Id with no entry reads as false, because
                    // TryGetValue sets its out value to default.
                    expandedDict.TryGetValue(Id, out expanded);
                    expandedLoaded = true;
                }
                return expanded;
            }
            set
            {
                if (value == expanded)
                {
                    return;
                }

                if (!expandedDict.ContainsKey(Id))
                {
                    expandedDict.Add(Id, true);
                }

                expandedDict[Id] = value;
                expanded = value;
            }
        }
    }
}
