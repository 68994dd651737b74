// A plain stand-in for the Unity engine: its UI components and click events, with only the members the project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private List<Action> calls = new List<Action>();

        public void AddListener(Action call)
        {
            calls.Add(call);
        }

        public void RemoveAllListeners()
        {
            calls.Clear();
        }

        public void Invoke()
        {
            foreach (Action call in calls.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public float fillAmount = 1;
    }

    public class Text : Component
    {
        public string text = string.Empty;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : Component
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}
