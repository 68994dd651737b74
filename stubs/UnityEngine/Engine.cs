// A plain stand-in for the Unity engine: its frame loop, time, log and saved preferences, with only the members the project calls.
// Engine is the stand-in's own handle on the scene, for the program that does the engine's part: it runs frames and clears the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();

        public static void Clear()
        {
            objects.Clear();
            PlayerPrefs.values.Clear();
        }

        // One frame of the given length: Start before a behaviour's first frame, then Update, while its object is active.
        public static void RunFrame(float seconds)
        {
            Time.unscaledDeltaTime = seconds;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects)
            {
                behaviours.AddRange(gameObject.components.OfType<MonoBehaviour>());
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started || !Running(behaviour)) continue;
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started && Running(behaviour)) Call(behaviour, "Update");
            }
        }

        private static bool Running(MonoBehaviour behaviour)
        {
            return behaviour.gameObject.activeInHierarchy && behaviour.gameObject.components.Contains(behaviour);
        }

        internal static void Call(Component component, string method)
        {
            MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null) info.Invoke(component, null);
        }
    }

    public static class Time
    {
        public static float unscaledDeltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public class HideInInspector : Attribute
    {
    }
}
