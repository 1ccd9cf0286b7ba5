// A stand-in for Unity, not Unity: the game's stored keys, kept in memory for one run.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>One typed value a key; a key never set, or stored as the other type, reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }
}
