/*
 * Pulses an object's scale while enabled: Update adds unscaled frame time t and sets x and y to 1
 * + 0.1·sin(4t), between 0.9 and 1.1. Setting Enabled either way restarts t and resets the scale
 * to 1.
 */
using UnityEngine;

namespace Survival
{
    public class UITween : MonoBehaviour
    {
        private bool tweenEnabled;
        private float tweenTime;

        public bool Enabled
        {
            get { return tweenEnabled; }
            set
            {
                tweenEnabled = value;
                tweenTime = 0;
                transform.localScale = Vector3.one;
            }
        }

        // Update is called once per frame
        void Update()
        {
            if (!tweenEnabled) return;

            tweenTime += Time.unscaledDeltaTime;
            float scale = 1 + 0.1f * Mathf.Sin(tweenTime * 4);
            transform.localScale = new Vector3(scale, scale, 1);
        }
    }
}
