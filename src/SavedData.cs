/*
 * Stores whether the map was used as a 0/1 PlayerPrefs integer, false by default.
 */
using UnityEngine;

namespace Survival
{
    public static class SavedData
    {
        public static bool mapUsed
        {
            get { return PlayerPrefs.GetInt("mapUsed", 0) == 1; }
            set { PlayerPrefs.SetInt("mapUsed", value ? 1 : 0); }
        }
    }
}
