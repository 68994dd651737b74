// A plain stand-in for the Unity engine: assets read from Resources/ beside the program, with only the members the project calls.
// A prefab is a text file, a line each:
//   object NAME PARENT COMPONENT...            (the first object is the root; its PARENT is -)
//   field OBJECT COMPONENT FIELD TARGET        (the field points at TARGET, or at its component of the field's type)
//   click OBJECT TARGET COMPONENT METHOD       (the Button on OBJECT calls METHOD of TARGET's component)
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string name = Path.GetFileName(path);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*") : new string[0];
            if (files.Length == 0) return null;
            if (typeof(T) == typeof(GameObject))
            {
                GameObject asset = new GameObject(name, false);
                asset.prefab = File.ReadAllLines(files[0]);
                return (T)(Object)asset;
            }
            T loaded = (T)Activator.CreateInstance(typeof(T));
            loaded.name = name;
            return loaded;
        }

        // A fresh copy of a prefab in the scene: its objects, components, fields and clicks, then Awake.
        internal static GameObject Build(string[] prefab)
        {
            Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
            GameObject root = null;
            foreach (string line in prefab)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                if (words[0] == "object")
                {
                    GameObject gameObject = new GameObject(words[1]);
                    if (root == null) root = gameObject;
                    else gameObject.transform.SetParent(objects[words[2]].transform);
                    objects[words[1]] = gameObject;
                    for (int i = 3; i < words.Length; i++) gameObject.Add(FindType(words[i]));
                }
                else if (words[0] == "field")
                {
                    Component component = objects[words[1]].GetComponent(FindType(words[2]));
                    FieldInfo field = component.GetType().GetField(words[3]);
                    GameObject target = objects[words[4]];
                    field.SetValue(component, field.FieldType == typeof(GameObject) ? (object)target : target.GetComponent(field.FieldType));
                }
                else if (words[0] == "click")
                {
                    Component component = objects[words[2]].GetComponent(FindType(words[3]));
                    MethodInfo method = component.GetType().GetMethod(words[4]);
                    objects[words[1]].GetComponent<Button>().onClick.AddListener(() => method.Invoke(component, null));
                }
            }
            foreach (GameObject gameObject in objects.Values)
            {
                foreach (Component component in gameObject.components.ToArray())
                {
                    Engine.Call(component, "Awake");
                }
            }
            return root;
        }

        private static Type FindType(string fullName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName);
                if (type != null) return type;
            }
            return null;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("sound: " + clip.name);
        }
    }
}
